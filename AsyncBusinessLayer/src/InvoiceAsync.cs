/*
 * Exposes invoice operations in two forms: blocking methods that forward straight to one
 * InvoiceSync instance, and Begin/End pairs that run those same blocking methods through an
 * Asynchronizer. Each Begin method binds the matching instance method to its own delegate type,
 * packs the arguments into an object array and returns the IAsyncResult the Asynchronizer
 * produces. The caller later passes that result to the matching End method to get the typed return
 * value. Because every path ends in the same InvoiceSync field, all calls and progress events on
 * one instance go through that one object.
 */
using System;
using System.Web;
using GarbeVel;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using GarbeVelServices;
using AsyncUIHelper;
using System.Web.Services;

namespace AsyncBusinessLayer				{
	
	/// <summary>
	/// Implements IInvoiceClientInternal; being internal, it can only be created directly by code
	/// in this assembly.
	/// </summary>
	internal class InvoiceAsync: IInvoiceClientInternal {

        /// <summary>
        /// Created with the instance and never replaced, so every synchronous call, every Begin
        /// call and every event subscription on this object reaches the same InvoiceSync.
        /// </summary>
        InvoiceSync bo = new InvoiceSync();

        /// <summary>
        /// Handlers are not stored here: add and remove pass them straight to the wrapped object's
        /// event, so a handler must be removed with the same delegate it was added with, and it
        /// fires whenever that object raises the event, including while Begin-started work runs.
        /// </summary>
        public event EventHandler StillWorkingOnRequest {
			add {
				bo.StillWorkingOnRequest += value;
			}
			remove {
				bo.StillWorkingOnRequest -= value;
			}
		}

        /// <summary>
        /// The synchronous methods add no logic of their own; results, exceptions and any changes
        /// to the passed TransactionStateWritable come from InvoiceSync unchanged.
        /// </summary>
        public GarbeVel.ClientDatasets.Invoices getInvoiceByKey(object RequestContext,
            GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, TransactionStateWritable tsw) {
            return bo.getInvoiceByKey(RequestContext,LookupKey,tsw);
        }

        public GarbeVel.ClientDatasets.Invoices updateInvoiceByValue(object RequestContext,
            GarbeVel.ClientDatasets.Invoices.InvoiceRow[] Changes, TransactionStateWritable tsw) {
            return bo.updateInvoiceByValue(RequestContext,Changes,tsw);
        }

        public GarbeVel.ClientDatasets.Invoices createInvoiceByValue(object RequestContext,
            GarbeVel.ClientDatasets.Invoices.InvoiceRow[] NewInvoice, TransactionStateWritable tsw) {
            return bo.createInvoiceByValue(RequestContext,NewInvoice,tsw);
        }

        public bool closeInvoiceByKey(object RequestContext,
            GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw) {
            return bo.closeInvoiceByKey(RequestContext,LookupKey,PrinterId,tsw);
        }

        public bool voidInvoiceByKey(object RequestContext,
            GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw) {
            return bo.voidInvoiceByKey(RequestContext,LookupKey,PrinterId,tsw);
        }

        public bool printInvoiceByKey(object RequestContext,
            GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey,
            string PrinterId, bool CloseInvoice, TransactionStateWritable tsw) {
            return bo.printInvoiceByKey(RequestContext,LookupKey,PrinterId,CloseInvoice,tsw);
        }

        public GarbeVel.ClientDatasets.Invoices convertQuoteToInvoice(object RequestContext,
            GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, TransactionStateWritable tsw) {
            return bo.convertQuoteToInvoice(RequestContext,LookupKey,tsw);
        }

        public bool printPickListFromInvoice(object RequestContext,
            string InvoiceId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw) {
            return bo.printPickListFromInvoice(RequestContext,
                InvoiceId,PrinterId,NewPartsOnly,tsw);
        }
				
		/// <summary>
		/// Each protected delegate type mirrors one synchronous method's signature exactly, so that
		/// method group can be bound to it and handed to the Asynchronizer.
		/// </summary>
		protected delegate GarbeVel.ClientDatasets.Invoices getInvoiceByKeyEventHandler(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey,TransactionStateWritable tsw);

		/// <summary>
		/// Uses a new Asynchronizer per call, carrying the caller's callback and state; the
		/// argument array lists values in the same order as the delegate's parameters, so adding or
		/// reordering a parameter means changing both.
		/// </summary>
		public IAsyncResult BeginGetInvoiceByKey(object RequestContext,GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey,TransactionStateWritable tsw,
				AsyncCallback callback, object state) {
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new getInvoiceByKeyEventHandler(this.getInvoiceByKey), new object[] { RequestContext,LookupKey, tsw  });
		}

		/// <summary>
		/// Must receive the IAsyncResult returned by BeginGetInvoiceByKey: the cast to
		/// AsynchronizerResult throws InvalidCastException for any other kind, and the untyped
		/// object from EndInvoke is cast back to Invoices.
		/// </summary>
		public GarbeVel.ClientDatasets.Invoices EndGetInvoiceByKey(IAsyncResult ar) {
			return (GarbeVel.ClientDatasets.Invoices) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		protected delegate GarbeVel.ClientDatasets.Invoices updateInvoiceByValueEventHandler(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] Changes,TransactionStateWritable tsw);

		public IAsyncResult BeginUpdateInvoiceByValue(object RequestContext,GarbeVel.ClientDatasets.Invoices.InvoiceRow[] Changes,TransactionStateWritable tsw,
				AsyncCallback callback, object state) {
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new updateInvoiceByValueEventHandler(this.updateInvoiceByValue), new object[] { RequestContext,Changes, tsw  });
		}

		/// <summary>
		/// Same pattern as EndGetInvoiceByKey; the Invoices returned is whatever
		/// updateInvoiceByValue produced.
		/// </summary>
		public GarbeVel.ClientDatasets.Invoices EndUpdateInvoiceByValue(IAsyncResult ar) {
			return (GarbeVel.ClientDatasets.Invoices) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		protected delegate GarbeVel.ClientDatasets.Invoices createInvoiceByValueEventHandler(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] NewInvoice,TransactionStateWritable tsw);

		public IAsyncResult BeginCreateInvoiceByValue(object RequestContext,GarbeVel.ClientDatasets.Invoices.InvoiceRow[] NewInvoice,TransactionStateWritable tsw,
				AsyncCallback callback, object state) {
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new createInvoiceByValueEventHandler(this.createInvoiceByValue), new object[] { RequestContext,NewInvoice, tsw  });
		}

		public GarbeVel.ClientDatasets.Invoices EndCreateInvoiceByValue(IAsyncResult ar) {
			return (GarbeVel.ClientDatasets.Invoices) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		protected delegate bool closeInvoiceByKeyEventHandler(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw);
			
		public IAsyncResult BeginCloseInvoiceByKey(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, string PrinterId,
			TransactionStateWritable tsw,
			AsyncCallback callback, object state) {
			
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new closeInvoiceByKeyEventHandler(this.closeInvoiceByKey), 
				new object[] { RequestContext,LookupKey,PrinterId, tsw  });
		}

		/// <summary>
		/// The untyped result is unboxed to bool, which matches only because the bound delegate,
		/// closeInvoiceByKeyEventHandler, returns bool.
		/// </summary>
		public bool EndCloseInvoiceByKey(IAsyncResult ar) {
			return (bool) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}


		protected delegate bool voidInvoiceByKeyEventHandler(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, string PrinterId, TransactionStateWritable tsw);
			
		public IAsyncResult BeginVoidInvoiceByKey(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey, string PrinterId,
			TransactionStateWritable tsw,
			AsyncCallback callback, object state) {
			
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new voidInvoiceByKeyEventHandler(this.voidInvoiceByKey), 
				new object[] { RequestContext,LookupKey,PrinterId, tsw  });
		}


		public bool EndVoidInvoiceByKey(IAsyncResult ar) {
			return (bool) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}


		protected delegate bool printInvoiceByKeyEventHandler(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey,
			string PrinterId, bool CloseInvoice, TransactionStateWritable tsw);
			
		/// <summary>
		/// CloseInvoice sits before tsw in the array, matching the delegate order; swapping them
		/// would pass a bool where a TransactionStateWritable is expected.
		/// </summary>
		public IAsyncResult BeginPrintInvoiceByKey(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey,
			string PrinterId, bool CloseInvoice,
			TransactionStateWritable tsw,
			AsyncCallback callback, object state) {
			
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new printInvoiceByKeyEventHandler(this.printInvoiceByKey), 
				new object[] { RequestContext,LookupKey,PrinterId,CloseInvoice, tsw  });
		}

		public bool EndPrintInvoiceByKey(IAsyncResult ar) {
			return (bool) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		protected delegate GarbeVel.ClientDatasets.Invoices convertQuoteToInvoiceEventHandler(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey,
			TransactionStateWritable tsw);
			
		public IAsyncResult BeginConvertQuoteToInvoice(object RequestContext,
			GarbeVel.ClientDatasets.Invoices.InvoiceRow[] LookupKey,	
			TransactionStateWritable tsw,
			AsyncCallback callback, object state) {
			
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new convertQuoteToInvoiceEventHandler(this.convertQuoteToInvoice), 
				new object[] { RequestContext,LookupKey, tsw  });
		}

		public GarbeVel.ClientDatasets.Invoices EndConvertQuoteToInvoice(IAsyncResult ar) {
			return (GarbeVel.ClientDatasets.Invoices) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		protected delegate bool printPickListFromInvoiceEventHandler(object RequestContext,
			string InvoiceId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw);
			
		/// <summary>
		/// Unlike the other Begin methods, this one passes an invoice id string instead of an
		/// InvoiceRow array, mirroring printPickListFromInvoice.
		/// </summary>
		public IAsyncResult BeginPrintPickListFromInvoice(object RequestContext,
			string InvoiceId,
			string PrinterId,
			bool NewPartsOnly,
			TransactionStateWritable tsw,
			AsyncCallback callback, object state) {
			
			Asynchronizer ar = new Asynchronizer(callback, state);
			return ar.BeginInvoke(new printPickListFromInvoiceEventHandler(
				this.printPickListFromInvoice), 
				new object[] { RequestContext,InvoiceId, PrinterId, 
					NewPartsOnly, tsw  });
		}

		/// <summary>
		/// Follows the same End pattern as the others, collecting the bool from the matching Begin
		/// call.
		/// </summary>
		public bool EndPrintPickListFromInvoice(IAsyncResult ar) {
			return (bool) ((AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

	}
}

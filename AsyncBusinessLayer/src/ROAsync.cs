using System;
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;
using System.Runtime.Remoting;
using GarbeVelServices;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Asynchronous wrapper to be called from C# clients.
	/// Adapts the business object to the Windows.Forms model implementing the Beginxxx and Endxxx methods.
	/// Only C# assemblies can invoke this asynchronous model directly using the Begin and End methods.
	/// C++ assemblies will have to use the business object directly, implementing a dispatch/poll mechanism for the entire operation.
	/// The async model here is based on standard .Net delegates and therefor have an additional overhead for marshalling.
	/// </summary>

	internal class ROAsync : IROClientInternal
	{
		// Exposes the events as required by IROClientSide
		public event System.EventHandler StillWorkingOnRequest
		{
			// Subscriptions go straight to the inner ROSync, so handlers are raised from whatever
			// thread that object fires on.
			add
			{	bo.StillWorkingOnRequest += value;		}
			remove
			{	bo.StillWorkingOnRequest -= value;		}
		}

		// Define an  instance of the actual implementation of the business object - in this case a synchronous one.
		// We must always work in one specific asynchronous mode.
		private ROSync bo = new ROSync();

		/// <summary>
		/// ROAsync constructor
		/// </summary>
		public ROAsync()
		{
		}

		// Make all the synchronous functions visible in the ROAsync object (synchronously)
		/// <summary>
		/// Synchronous call passed on to business object.
		/// </summary>
		public ROs getROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, TransactionStateWritable tsw)
		{
			// The synchronous methods forward directly and run on the caller's thread. The Begin
			// methods below call these same methods through a delegate.
			return bo.getROByKey(RequestContext, LookupKey, tsw);
		}

		/// <summary>
		/// MaxRecords is passed through unchanged, and nothing here validates its range.
		/// </summary>
		public ROs queryROByStatus(object RequestContext, GarbeVel.ClientInterfaces.ROStatusEnum Status, int MaxRecords, TransactionStateWritable tsw)
		{
			return bo.queryROByStatus(RequestContext, Status, MaxRecords, tsw);
		}

		public ROs queryROHeaderByCrossRef(object RequestContext, string CrossRef, GarbeVel.ClientInterfaces.ROCrossRefTypeEnum CrossRefType, int MaxResults, TransactionStateWritable tsw)
		{
			return bo.queryROHeaderByCrossRef(RequestContext, CrossRef, CrossRefType, MaxResults, tsw);
		}

		public ROs updateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, TransactionStateWritable tsw)
		{
			return bo.updateROByValue(RequestContext, Changes, tsw);
		}

		public ROs addPartsToRO(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, TransactionStateWritable tsw)
		{
			return bo.addPartsToRO(RequestContext, RO, tsw);
		}

		public ROs createROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, TransactionStateWritable tsw)
		{
			return bo.createROByValue(RequestContext, NewRO, tsw);
		}

		public bool closeROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw)
		{
			return bo.closeROByKey(RequestContext, LookupKey, PrinterId, tsw);
		}

		public bool voidROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw)
		{
			return bo.voidROByKey(RequestContext, LookupKey, PrinterId, tsw);
		}

		public bool printROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, TransactionStateWritable tsw)
		{
			return bo.printROByKey(RequestContext, LookupKey, PrinterId, CloseRO, tsw);
		}

		public bool printPartLabel(object RequestContext, string ROId, string PartLineNum, string PrinterId, TransactionStateWritable tsw)
		{
			return bo.printPartLabel(RequestContext, ROId, PartLineNum, PrinterId, tsw);
		}	

		public bool printPickListFromRO(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw)
		{
			return bo.printPickListFromRO(RequestContext, ROId, PrinterId, NewPartsOnly, tsw);
		}	

		// Make all async functions visible in ROAsync object.
		//
		// The BeginGetROByKey method initiates the corresponding synchronous method. 
		// The initial call must be made outside the ThreadPool thread to prevent a dispatcher to hang, if
		// the initial operation take too long.

		// This creates the delegate used to pass in the synchronous call.
		protected delegate GarbeVel.ClientDatasets.ROs getROByKeyEventHandler(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, TransactionStateWritable tsw);	

		public System.IAsyncResult BeginGetROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			// Each call creates its own Asynchronizer, and that instance is returned inside the
			// IAsyncResult. The matching End method needs that object to call EndInvoke. The
			// argument array must match the delegate's parameter order exactly, or the dynamic
			// invoke fails.
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new getROByKeyEventHandler(this.getROByKey), new object[] {RequestContext, LookupKey, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke operation of the underlying delegate. EndInvoke will automatically
		/// block until the original methos returns. Therefore you may call this method directly from the event hander
		/// that intercepts the CompletedCallback event as long as the original synchronous method is truly finished in that
		/// event.
		/// </summary>
		public GarbeVel.ClientDatasets.ROs EndGetROByKey(IAsyncResult ar)
		{
			// The argument must be the IAsyncResult returned by BeginGetROByKey. Any other
			// IAsyncResult fails the cast. An exception thrown by the sync method resurfaces here.
			return (GarbeVel.ClientDatasets.ROs)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate use to pass in the synchronous vall.
		protected delegate GarbeVel.ClientDatasets.ROs queryROByStatusEventHandler(object RequestContext, GarbeVel.ClientInterfaces.ROStatusEnum Status, int MaxRecords, TransactionStateWritable tsw);													

		/// <summary>
		/// The same Asynchronizer pattern applies here; Status and MaxRecords are boxed into the
		/// argument array.
		/// </summary>
		public System.IAsyncResult BeginQueryROByStatus(object RequestContext, GarbeVel.ClientInterfaces.ROStatusEnum Status, int MaxRecords, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new queryROByStatusEventHandler(this.queryROByStatus), new object[] {RequestContext, Status, MaxRecords, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public GarbeVel.ClientDatasets.ROs EndQueryROByStatus(IAsyncResult ar)
		{
			// This blocks until the query finishes. The result is cast to ROs, so a null result
			// comes back as null.
			return (GarbeVel.ClientDatasets.ROs)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call.
		protected delegate GarbeVel.ClientDatasets.ROs queryROHeaderByCrossRefEventHandler(object RequestContext, string CrossRef, GarbeVel.ClientInterfaces.ROCrossRefTypeEnum CrossRefType, int MaxRecords, TransactionStateWritable tsw);

		/// <summary>
		/// The order of the argument array follows the delegate: CrossRef, then CrossRefType, then
		/// MaxRecords, then tsw.
		/// </summary>
		public System.IAsyncResult BeginQueryROHeaderByCrossRef(object RequestContext, string CrossRef, GarbeVel.ClientInterfaces.ROCrossRefTypeEnum CrossRefType, int MaxRecords, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new queryROHeaderByCrossRefEventHandler(this.queryROHeaderByCrossRef), new object[] {RequestContext, CrossRef,CrossRefType, MaxRecords, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public GarbeVel.ClientDatasets.ROs EndQueryROHeaderByCrossRef(IAsyncResult ar)
		{
			return (GarbeVel.ClientDatasets.ROs)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		/// <summary>
		/// This creates the delegate used to pass in the synchronous call
		/// </summary>
		protected delegate GarbeVel.ClientDatasets.ROs updateROByValueEventHandler(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, TransactionStateWritable tsw);													

		/// <summary>
		/// tsw is shared with the worker thread. Its fields are written during the call and should
		/// be read only after the End method returns.
		/// </summary>
		public System.IAsyncResult BeginUpdateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new updateROByValueEventHandler(this.updateROByValue), new object[] {RequestContext, Changes, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public GarbeVel.ClientDatasets.ROs EndUpdateROByValue(IAsyncResult ar)
		{
			return (GarbeVel.ClientDatasets.ROs)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call
		protected delegate GarbeVel.ClientDatasets.ROs addPartsToROEventHandler(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, TransactionStateWritable tsw);													

		/// <summary>
		/// This is the same pattern as update. The RO rows are handed to the worker thread without
		/// being copied here.
		/// </summary>
		public System.IAsyncResult BeginAddPartsToRO(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new addPartsToROEventHandler(this.addPartsToRO), new object[] {RequestContext, RO, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public GarbeVel.ClientDatasets.ROs EndAddPartsToRO(IAsyncResult ar)
		{
			return (GarbeVel.ClientDatasets.ROs)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call
		protected delegate GarbeVel.ClientDatasets.ROs createROByValueEventHandler(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, TransactionStateWritable tsw);													

		/// <summary>
		/// Creation runs on the worker thread. Results come back only through EndCreateROByValue
		/// and tsw.
		/// </summary>
		public System.IAsyncResult BeginCreateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new createROByValueEventHandler(this.createROByValue), new object[] {RequestContext, NewRO, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public GarbeVel.ClientDatasets.ROs EndCreateROByValue(IAsyncResult ar)
		{
			return (GarbeVel.ClientDatasets.ROs)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call
		protected delegate bool closeROByKeyEventHandler(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw);													

		/// <summary>
		/// PrinterId is passed as given. Failures are reported through tsw and the boolean result.
		/// </summary>
		public System.IAsyncResult BeginCloseROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new closeROByKeyEventHandler(this.closeROByKey), new object[] {RequestContext, LookupKey, PrinterId, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public bool EndCloseROByKey(IAsyncResult ar)
		{
			// Unboxing to bool depends on the delegate returning bool. A null result would throw
			// here.
			return (bool)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call
		protected delegate bool voidROByKeyEventHandler(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw);													

		/// <summary>
		/// This matches the close call in shape, differing only in the target method.
		/// </summary>
		public System.IAsyncResult BeginVoidROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new voidROByKeyEventHandler(this.voidROByKey), new object[] {RequestContext, LookupKey, PrinterId, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public bool EndVoidROByKey(IAsyncResult ar)
		{
			return (bool)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call
		protected delegate bool printROByKeyEventHandler(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, TransactionStateWritable tsw);													

		/// <summary>
		/// CloseRO goes before tsw in the argument array, following the delegate's signature.
		/// </summary>
		public System.IAsyncResult BeginPrintROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, TransactionStateWritable tsw, System.AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new printROByKeyEventHandler(this.printROByKey), new object[] {RequestContext, LookupKey, PrinterId, CloseRO, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public bool EndPrintROByKey(IAsyncResult ar)
		{
			return (bool)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call
		protected delegate bool printPickListFromROEventHandler(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw);													

		/// <summary>
		/// NewPartsOnly is boxed fourth, ahead of tsw, to match printPickListFromROEventHandler.
		/// </summary>
		public IAsyncResult BeginPrintPickListFromRO(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, TransactionStateWritable tsw, AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new printPickListFromROEventHandler(this.printPickListFromRO), new object[] {RequestContext, ROId, PrinterId, NewPartsOnly, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public bool EndPrintPickListFromRO(IAsyncResult ar)
		{
			return (bool)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

		// This creates the delegate used to pass in the synchronous call
		protected delegate bool printPartLabelEventHandler(object RequestContext, string ROId, string PartLineNume, string PrinterId, TransactionStateWritable tsw);													

		/// <summary>
		/// The parameter order is ROId, PartLineNum, PrinterId, then tsw. The delegate parameter
		/// names do not affect binding; only the order does.
		/// </summary>
		public IAsyncResult BeginPrintPartLabel(object RequestContext, string ROId, string PartLineNum, string PrinterId, TransactionStateWritable tsw, AsyncCallback callback, object state)
		{
			return(new AsyncUIHelper.Asynchronizer(callback, state).BeginInvoke(new printPartLabelEventHandler(this.printPartLabel), new object[] {RequestContext, ROId, PartLineNum, PrinterId, tsw}));
		}

		/// <summary>
		/// Synchronously execute the EndInvoke. Calling this directly from the CompletedCallback event is ok.
		/// </summary>
		public bool EndPrintPartLabel(IAsyncResult ar)
		{
			// This must receive the result from BeginPrintPartLabel, because the cast targets the
			// result type of that Asynchronizer.
			return (bool)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke(ar);
		}

	}
}

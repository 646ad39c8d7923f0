/*
 * Exposes invoice operations by wrapping one InvoiceAsync business object (bo), offered in three
 * forms. Synchronous calls create a TransactionStateWritable, pass it to bo and return bo's
 * result. Asynchronous calls pack that state, the caller's state object and bo into an
 * InvoiceAsyncState, start the matching Begin call and return the transaction state once Begin
 * returns. Overloads that take a whole Invoices dataset copy its Invoice table rows into an array
 * and forward to the array form. When bo completes, a private Received callback calls the matching
 * End method and raises the matching CompleteEvent through Util.InvokeDelegateOnCorrectThread.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;

using AsyncUIHelper;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Marks the component so the Windows Forms designer can offer it in the toolbox.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class InvoiceComponent : System.ComponentModel.Component, IInvoiceClient, IInvoiceClientAsync
	{
		/// <summary>
		/// Designer container, created by InitializeComponent before bo exists.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// The one business object that every call of this component goes through. Each async call
		/// also stores this reference in its InvoiceAsyncState so that the callback ends the call
		/// on the same instance that began it.
		/// </summary>
		private InvoiceAsync bo;

#region Method Complete Event Handlers
		/// <summary>
		/// Raised only from GetInvoiceByKeyReceived. Each CompleteEvent below has the same pairing:
		/// it is raised only by the Received callback of the same name, after an async call on this
		/// component.
		/// </summary>
		public event GetInvoiceByKeyComponentEventHandler GetInvoiceByKeyCompleteEvent;
		public event ConvertQuoteToInvoiceComponentEventHandler ConvertQuoteToInvoiceCompleteEvent;
		public event PrintInvoiceByKeyComponentEventHandler PrintInvoiceByKeyCompleteEvent;
		public event PrintPickListFromInvoiceComponentEventHandler PrintPickListFromInvoiceCompleteEvent;
		public event CloseInvoiceByKeyComponentEventHandler CloseInvoiceByKeyCompleteEvent;
		public event UpdateInvoiceByValueComponentEventHandler UpdateInvoiceByValueCompleteEvent;
		public event VoidInvoiceByKeyComponentEventHandler VoidInvoiceByKeyCompleteEvent;
		public event CreateInvoiceByValueComponentEventHandler CreateInvoiceByValueCompleteEvent;
#endregion

		/// <summary>
		/// Subscriptions are not stored here but passed straight to bo, so handlers are invoked by
		/// whatever bo does. Both accessors dereference bo, which is why both constructors create
		/// bo before returning.
		/// </summary>
		public event System.EventHandler StillWorkingOnRequest
		{
			add
			{
				bo.StillWorkingOnRequest += value;
			}
			remove
			{
				bo.StillWorkingOnRequest -= value;
			}
		}

#region Construction/Destruction
		/// <summary>
		/// Designer constructor: the component is added to the container first so that disposing
		/// the container also disposes it; then the designer container is set up, and bo is created
		/// last.
		/// </summary>
		public InvoiceComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			CreateBusinessObjectAsync();
		}

		/// <summary>
		/// Code-created constructor; same setup as the designer constructor except that no
		/// container takes ownership.
		/// </summary>
		public InvoiceComponent()
		{
			InitializeComponent();

			CreateBusinessObjectAsync();
		}

		/// <summary>
		/// Called once from each constructor. Calling it again would replace bo, and handlers added
		/// through StillWorkingOnRequest would stay attached to the old object.
		/// </summary>
		private void CreateBusinessObjectAsync()
		{
			///
			/// BO
			///
			bo = new InvoiceAsync();
		}

		///<summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
#endregion

#region IInvoiceClient Members
		/// <summary>
		/// Each call gets its own new TransactionStateWritable, so states from separate calls never
		/// share an object. The cast cannot fail because the object was just created as that type;
		/// bo receives the writable type while the caller's out parameter is typed as
		/// TransactionState.
		/// </summary>
		public Invoices getInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.getInvoiceByKey(RequestContext, LookupKey, (TransactionStateWritable) TransState);
		}

		/// <summary>
		/// Same pattern as getInvoiceByKey: fresh state, forwarded rows, result of bo returned
		/// unchanged.
		/// </summary>
		public Invoices convertQuoteToInvoice(object RequestContext, Invoices.InvoiceRow[] LookupKey, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.convertQuoteToInvoice(RequestContext, LookupKey, (TransactionStateWritable) TransState);
		}

		/// <summary>
		/// CloseInvoice is passed through to bo as is; this method adds no logic around it.
		/// </summary>
		public bool printInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, bool CloseInvoice, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.printInvoiceByKey(RequestContext, LookupKey, PrinterId, CloseInvoice, (TransactionStateWritable) TransState);
		}

		/// <summary>
		/// Takes an invoice id string instead of rows, so neither the synchronous nor the
		/// asynchronous compatibility region has a dataset overload for it.
		/// </summary>
		public bool printPickListFromInvoice(object RequestContext, string InvoiceId, string PrinterId, bool NewPartsOnly, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.printPickListFromInvoice(RequestContext, InvoiceId, PrinterId, NewPartsOnly, (TransactionStateWritable) TransState);
		}

		public bool closeInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.closeInvoiceByKey(RequestContext, LookupKey, PrinterId, (TransactionStateWritable) TransState);
		}

		/// <summary>
		/// Changes is passed as rows; the Invoices returned comes entirely from bo.
		/// </summary>
		public Invoices updateInvoiceByValue(object RequestContext, Invoices.InvoiceRow[] Changes, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.updateInvoiceByValue(RequestContext, Changes, (TransactionStateWritable) TransState);
		}

		public bool voidInvoiceByKey(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.voidInvoiceByKey(RequestContext, LookupKey, PrinterId, (TransactionStateWritable) TransState);
		}

		/// <summary>
		/// NewInvoice rows are forwarded unchanged; this component does no validation.
		/// </summary>
		public Invoices createInvoiceByValue(object RequestContext, Invoices.InvoiceRow[] NewInvoice, out TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.createInvoiceByValue(RequestContext, NewInvoice, (TransactionStateWritable) TransState);
		}
#endregion

#region IInvoiceClient backwards compatibility
		/// <summary>
		/// Dataset overload: a null LookupKey is forwarded as a null array, and an empty Invoice
		/// table gives a zero-length array. Example: a dataset whose Invoice table has 3 rows
		/// produces an array of length 3, filled at indices 0 to 2.
		/// </summary>
		public Invoices getInvoiceByKey(object RequestContext, Invoices LookupKey, out TransactionState TransState)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				// The array holds the same row objects as the dataset, so changes bo makes to
				// those rows are visible in the caller's dataset.
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			// inFrom is declared as InvoiceRow[], so this call resolves to the array overload even
			// when inFrom is null, rather than calling this method again.
			return getInvoiceByKey(RequestContext, inFrom, out TransState);
		}

		/// <summary>
		/// Same row-copy conversion as getInvoiceByKey; null dataset in, null array out.
		/// </summary>
		public Invoices convertQuoteToInvoice(object RequestContext, Invoices LookupKey, out TransactionState TransState)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return convertQuoteToInvoice(RequestContext, inFrom, out TransState);
		}

		/// <summary>
		/// Converts the dataset to rows and passes PrinterId and CloseInvoice through untouched.
		/// </summary>
		public bool printInvoiceByKey(object RequestContext, Invoices LookupKey, string PrinterId, bool CloseInvoice, out TransactionState TransState)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return printInvoiceByKey(RequestContext, inFrom, PrinterId, CloseInvoice, out TransState);
		}

		/// <summary>
		/// Same conversion; PrinterId is forwarded as given.
		/// </summary>
		public bool closeInvoiceByKey(object RequestContext, Invoices LookupKey, string PrinterId, out TransactionState TransState)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return closeInvoiceByKey(RequestContext, inFrom, PrinterId, out TransState);
		}

		/// <summary>
		/// Converts Changes the same way; only the Invoice table's rows are forwarded, not other
		/// tables in the dataset.
		/// </summary>
		public Invoices updateInvoiceByValue(object RequestContext, Invoices Changes, out TransactionState TransState)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (Changes != null)
			{
				inFrom = new Invoices.InvoiceRow[Changes.Invoice.Rows.Count];
				Changes.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return updateInvoiceByValue(RequestContext, inFrom, out TransState);
		}

		/// <summary>
		/// Same conversion, then forwards to the array form of voidInvoiceByKey.
		/// </summary>
		public bool voidInvoiceByKey(object RequestContext, Invoices LookupKey, string PrinterId, out TransactionState TransState)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return voidInvoiceByKey(RequestContext, inFrom, PrinterId, out TransState);
		}

		/// <summary>
		/// Same conversion for a new invoice dataset; a null NewInvoice reaches bo as a null array.
		/// </summary>
		public Invoices createInvoiceByValue(object RequestContext, Invoices NewInvoice, out TransactionState TransState)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (NewInvoice != null)
			{
				inFrom = new Invoices.InvoiceRow[NewInvoice.Invoice.Rows.Count];
				NewInvoice.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return createInvoiceByValue(RequestContext, inFrom, out TransState);
		}
#endregion

#region IInvoiceClientAsync Members
		/// <summary>
		/// Starts the lookup and returns the transaction state as soon as BeginGetInvoiceByKey
		/// returns. The result arrives only through GetInvoiceByKeyCompleteEvent, whose args hold
		/// this same transaction state and the caller's state object, so a caller can match a
		/// completion to its request.
		/// </summary>
		public TransactionState getInvoiceByKeyAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			// The callback is bound to this component, and internalState travels as the AsyncState
			// of the IAsyncResult so that the callback can recover all three values.
			bo.BeginGetInvoiceByKey(RequestContext, LookupKey, (TransactionStateWritable) transState, new AsyncCallback(GetInvoiceByKeyReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Recovers the per-call state from ar, ends the call and raises the event. End must be
		/// given this same ar. The event delegate and its argument array {sender, args} are handed
		/// to the helper rather than invoked here.
		/// </summary>
		private void GetInvoiceByKeyReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			// Uses the BO stored with the call rather than the bo field, pairing End with the
			// object whose Begin produced ar.
			Invoices retVal = internalState.BO.EndGetInvoiceByKey(ar);
			Util.InvokeDelegateOnCorrectThread(this.GetInvoiceByKeyCompleteEvent, new object[] {this, new GetInvoiceByKeyEventArgs(retVal, internalState.TransState, internalState.State)});
		}

		/// <summary>
		/// Same begin pattern as getInvoiceByKeyAsync, with PrinterId forwarded; completion arrives
		/// through CloseInvoiceByKeyCompleteEvent.
		/// </summary>
		public TransactionState closeInvoiceByKeyAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			bo.BeginCloseInvoiceByKey(RequestContext, LookupKey, PrinterId, (TransactionStateWritable) transState, new AsyncCallback(CloseInvoiceByKeyReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Result is a bool, so the args type derives from BoolRetValEventArgs rather than
		/// InvoiceRetValEventArgs.
		/// </summary>
		private void CloseInvoiceByKeyReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			bool retVal = internalState.BO.EndCloseInvoiceByKey(ar);
			Util.InvokeDelegateOnCorrectThread(this.CloseInvoiceByKeyCompleteEvent, new object[] {this, new CloseInvoiceByKeyEventArgs(retVal, internalState.TransState, internalState.State)});
		}

		/// <summary>
		/// Begins a void; the returned state is the one later found in VoidInvoiceByKeyEventArgs.
		/// </summary>
		public TransactionState voidInvoiceByKeyAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			bo.BeginVoidInvoiceByKey(RequestContext, LookupKey, PrinterId, (TransactionStateWritable) transState, new AsyncCallback(VoidInvoiceByKeyReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Ends the void on the stored BO and raises VoidInvoiceByKeyCompleteEvent with the bool
		/// result.
		/// </summary>
		private void VoidInvoiceByKeyReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			bool retVal = internalState.BO.EndVoidInvoiceByKey(ar);
			Util.InvokeDelegateOnCorrectThread(this.VoidInvoiceByKeyCompleteEvent, new object[] {this, new VoidInvoiceByKeyEventArgs(retVal, internalState.TransState, internalState.State)});
		}

		/// <summary>
		/// Begins a quote conversion; the caller's state object is only carried through and never
		/// read by this component.
		/// </summary>
		public TransactionState convertQuoteToInvoiceAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			bo.BeginConvertQuoteToInvoice(RequestContext, LookupKey, (TransactionStateWritable) transState, new AsyncCallback(ConvertQuoteToInvoiceReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Ends the conversion and raises ConvertQuoteToInvoiceCompleteEvent with the Invoices
		/// result.
		/// </summary>
		private void ConvertQuoteToInvoiceReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			Invoices retVal = internalState.BO.EndConvertQuoteToInvoice(ar);
			Util.InvokeDelegateOnCorrectThread(this.ConvertQuoteToInvoiceCompleteEvent, new object[] {this, new ConvertQuoteToInvoiceEventArgs(retVal, internalState.TransState, internalState.State)});
		}

		/// <summary>
		/// Begins creation with the given rows; each call gets its own InvoiceAsyncState, so
		/// overlapping calls do not share state.
		/// </summary>
		public TransactionState createInvoiceByValueAsync(object RequestContext, Invoices.InvoiceRow[] NewInvoice, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			bo.BeginCreateInvoiceByValue(RequestContext, NewInvoice, (TransactionStateWritable) transState, new AsyncCallback(CreateInvoiceByValueReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Ends creation and raises CreateInvoiceByValueCompleteEvent.
		/// </summary>
		private void CreateInvoiceByValueReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			Invoices retVal = internalState.BO.EndCreateInvoiceByValue(ar);
			Util.InvokeDelegateOnCorrectThread(this.CreateInvoiceByValueCompleteEvent, new object[] {this, new CreateInvoiceByValueEventArgs(retVal, internalState.TransState, internalState.State)});
		}

		/// <summary>
		/// Begins an update with the changed rows; completion arrives on
		/// UpdateInvoiceByValueCompleteEvent.
		/// </summary>
		public TransactionState updateInvoiceByValueAsync(object RequestContext, Invoices.InvoiceRow[] Changes, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			bo.BeginUpdateInvoiceByValue(RequestContext, Changes, (TransactionStateWritable) transState, new AsyncCallback(UpdateInvoiceByValueReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Ends the update on the stored BO and raises the update event.
		/// </summary>
		private void UpdateInvoiceByValueReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			Invoices retVal = internalState.BO.EndUpdateInvoiceByValue(ar);
			Util.InvokeDelegateOnCorrectThread(this.UpdateInvoiceByValueCompleteEvent, new object[] {this, new UpdateInvoiceByValueEventArgs(retVal, internalState.TransState, internalState.State)});
		}

		/// <summary>
		/// Begins printing; PrinterId and CloseInvoice are passed through to BeginPrintInvoiceByKey
		/// unchanged.
		/// </summary>
		public TransactionState printInvoiceByKeyAsync(object RequestContext, Invoices.InvoiceRow[] LookupKey, string PrinterId, bool CloseInvoice, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			bo.BeginPrintInvoiceByKey(RequestContext, LookupKey, PrinterId, CloseInvoice, (TransactionStateWritable) transState, new AsyncCallback(PrintInvoiceByKeyReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Ends printing and raises PrintInvoiceByKeyCompleteEvent with its bool result.
		/// </summary>
		private void PrintInvoiceByKeyReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			bool retVal = internalState.BO.EndPrintInvoiceByKey(ar);
			Util.InvokeDelegateOnCorrectThread(this.PrintInvoiceByKeyCompleteEvent, new object[] {this, new PrintInvoiceByKeyEventArgs(retVal, internalState.TransState, internalState.State)});
		}

		/// <summary>
		/// Begins a pick-list print by invoice id; this is the only async method without a dataset
		/// overload.
		/// </summary>
		public TransactionState printPickListFromInvoiceAsync(object RequestContext, string InvoiceId, string PrinterId, bool NewPartsOnly, object state)
		{
			TransactionState transState = new TransactionStateWritable();
			InvoiceAsyncState internalState = new InvoiceAsyncState();
			internalState.TransState = transState;
			internalState.State = state;
			internalState.BO = bo;
			bo.BeginPrintPickListFromInvoice(RequestContext, InvoiceId, PrinterId, NewPartsOnly, (TransactionStateWritable) transState, new AsyncCallback(PrintPickListFromInvoiceReceived), internalState);
			return transState;
		}
		/// <summary>
		/// Ends the pick-list print and raises PrintPickListFromInvoiceCompleteEvent.
		/// </summary>
		private void PrintPickListFromInvoiceReceived(IAsyncResult ar)
		{
			InvoiceAsyncState internalState = (InvoiceAsyncState) ar.AsyncState;
			bool retVal = internalState.BO.EndPrintPickListFromInvoice(ar);
			Util.InvokeDelegateOnCorrectThread(this.PrintPickListFromInvoiceCompleteEvent, new object[] {this, new PrintPickListFromInvoiceEventArgs(retVal, internalState.TransState, internalState.State)});
		}
#endregion

#region IInvoiceClientAsync backwards compatibility
		/// <summary>
		/// Dataset overloads of the async methods use the same row-copy conversion as the
		/// synchronous ones and then return whatever transaction state the array form returns.
		/// </summary>
		public TransactionState getInvoiceByKeyAsync(object RequestContext, Invoices LookupKey, object state)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return getInvoiceByKeyAsync(RequestContext, inFrom, state);
		}

		/// <summary>
		/// Converts the dataset to rows, then begins the close through the array overload.
		/// </summary>
		public TransactionState closeInvoiceByKeyAsync(object RequestContext, Invoices LookupKey, string PrinterId, object state)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return closeInvoiceByKeyAsync(RequestContext, inFrom, PrinterId, state);
		}

		/// <summary>
		/// Converts the dataset to rows, then begins the void through the array overload.
		/// </summary>
		public TransactionState voidInvoiceByKeyAsync(object RequestContext, Invoices LookupKey, string PrinterId, object state)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return voidInvoiceByKeyAsync(RequestContext, inFrom, PrinterId, state);
		}

		/// <summary>
		/// Converts the dataset to rows, then begins the conversion through the array overload.
		/// </summary>
		public TransactionState convertQuoteToInvoiceAsync(object RequestContext, Invoices LookupKey, object state)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return convertQuoteToInvoiceAsync(RequestContext, inFrom, state);
		}

		/// <summary>
		/// A null NewInvoice is forwarded as a null array to createInvoiceByValueAsync.
		/// </summary>
		public TransactionState createInvoiceByValueAsync(object RequestContext, Invoices NewInvoice, object state)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (NewInvoice != null)
			{
				inFrom = new Invoices.InvoiceRow[NewInvoice.Invoice.Rows.Count];
				NewInvoice.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return createInvoiceByValueAsync(RequestContext, inFrom, state);
		}

		/// <summary>
		/// Converts Changes to rows, then begins the update through the array overload.
		/// </summary>
		public TransactionState updateInvoiceByValueAsync(object RequestContext, Invoices Changes, object state)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (Changes != null)
			{
				inFrom = new Invoices.InvoiceRow[Changes.Invoice.Rows.Count];
				Changes.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return updateInvoiceByValueAsync(RequestContext, inFrom, state);
		}

		/// <summary>
		/// Converts the dataset to rows and forwards PrinterId, CloseInvoice and state unchanged.
		/// </summary>
		public TransactionState printInvoiceByKeyAsync(object RequestContext, Invoices LookupKey, string PrinterId, bool CloseInvoice, object state)
		{
			Invoices.InvoiceRow[] inFrom = null;
			if (LookupKey != null)
			{
				inFrom = new Invoices.InvoiceRow[LookupKey.Invoice.Rows.Count];
				LookupKey.Invoice.Rows.CopyTo(inFrom, 0);
			}
			return printInvoiceByKeyAsync(RequestContext, inFrom, PrinterId, CloseInvoice, state);
		}
#endregion

#region Deferred Handler Test Event
		/// <summary>
		/// Shared base for completion args whose result is an Invoices dataset. Fields are public
		/// and settable, so handlers receive the values directly: RetVal from the End call,
		/// TransState as returned by the async method, and State as the caller passed it.
		/// </summary>
		public abstract class InvoiceRetValEventArgs : EventArgs
		{
			public Invoices RetVal;
			public TransactionState TransState;
			public object State;
			public InvoiceRetValEventArgs(Invoices retval, TransactionState transState, object state)
			{
				RetVal = retval;
				TransState = transState;
				State = state;
			}
		}
		/// <summary>
		/// Per-call package carried as the IAsyncResult's AsyncState from each async method to its
		/// Received callback; a new one is created for every call.
		/// </summary>
		protected internal class InvoiceAsyncState
		{
			internal TransactionState TransState;
			internal object State;
			internal InvoiceAsync BO;
		}


/// <summary>
/// These args classes and the delegates below are declared inside InvoiceComponent, so outside code
/// names them as nested types of it.
/// </summary>
public class GetInvoiceByKeyEventArgs : InvoiceComponent.InvoiceRetValEventArgs
{
public GetInvoiceByKeyEventArgs(Invoices retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}
public class ConvertQuoteToInvoiceEventArgs : InvoiceComponent.InvoiceRetValEventArgs
{
public ConvertQuoteToInvoiceEventArgs(Invoices retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}
/// <summary>
/// Bool-result args build on BoolRetValEventArgs, whose constructor takes the same three values.
/// </summary>
public class PrintInvoiceByKeyEventArgs : BoolRetValEventArgs
{
public PrintInvoiceByKeyEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}
/// <summary>
/// Carries the bool result of a pick-list print together with its transaction and caller state.
/// </summary>
public class PrintPickListFromInvoiceEventArgs : BoolRetValEventArgs
{
public PrintPickListFromInvoiceEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}
/// <summary>
/// Carries the bool result of a close together with its transaction and caller state.
/// </summary>
public class CloseInvoiceByKeyEventArgs : BoolRetValEventArgs
{
public CloseInvoiceByKeyEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}
/// <summary>
/// Carries the Invoices returned by an update.
/// </summary>
public class UpdateInvoiceByValueEventArgs : InvoiceComponent.InvoiceRetValEventArgs
{
public UpdateInvoiceByValueEventArgs(Invoices retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}
/// <summary>
/// Carries the bool result of a void.
/// </summary>
public class VoidInvoiceByKeyEventArgs : BoolRetValEventArgs
{
public VoidInvoiceByKeyEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}
/// <summary>
/// Carries the Invoices returned by a creation.
/// </summary>
public class CreateInvoiceByValueEventArgs : InvoiceComponent.InvoiceRetValEventArgs
{
public CreateInvoiceByValueEventArgs(Invoices retval, TransactionState transState, object state) : base(retval, transState, state)
{
}
}

#region Delegate Definitions
/// <summary>
/// Each delegate takes the specific args type for its operation, so handlers read the result
/// without casting.
/// </summary>
public delegate void CloseInvoiceByKeyComponentEventHandler(object sender, CloseInvoiceByKeyEventArgs args);
public delegate void ConvertQuoteToInvoiceComponentEventHandler(object sender, ConvertQuoteToInvoiceEventArgs args);
public delegate void CreateInvoiceByValueComponentEventHandler(object sender, CreateInvoiceByValueEventArgs args);
public delegate void GetInvoiceByKeyComponentEventHandler(object sender, GetInvoiceByKeyEventArgs args);
public delegate void PrintInvoiceByKeyComponentEventHandler(object sender, PrintInvoiceByKeyEventArgs args);
public delegate void PrintPickListFromInvoiceComponentEventHandler(object sender, PrintPickListFromInvoiceEventArgs args);
public delegate void UpdateInvoiceByValueComponentEventHandler(object sender, UpdateInvoiceByValueEventArgs args);
public delegate void VoidInvoiceByKeyComponentEventHandler(object sender, VoidInvoiceByKeyEventArgs args);
#endregion
#endregion
	}

	/// <summary>
	/// Sync-side class whose StillWorkingOnRequest handlers are kept in its own delegate field and
	/// raised through the same thread helper as the component's completion events.
	/// </summary>
	class InvoiceSync : InvoiceSyncSimple
	{
		/// <summary>
		/// Backing delegate for StillWorkingOnRequest; the event accessors only combine and remove
		/// handlers here.
		/// </summary>
		private System.EventHandler StillWorkingOnRequestInternal;
		public event System.EventHandler StillWorkingOnRequest
		{
			add
			{
				StillWorkingOnRequestInternal += value;
			}
			remove
			{
				StillWorkingOnRequestInternal -= value;
			}
		}


		#region InvoiceSync Overrides
		/// <summary>
		/// Hands the stored handlers and the given sender and args to
		/// Util.InvokeDelegateOnCorrectThread instead of invoking them directly.
		/// </summary>
		protected override void FireStillWorkingOnRequest(object sender, System.EventArgs args)
		{
			Util.InvokeDelegateOnCorrectThread(this.StillWorkingOnRequestInternal, new object[] {sender, args});
		}
		#endregion
	}
}

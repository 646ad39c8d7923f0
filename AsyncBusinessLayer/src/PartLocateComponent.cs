/*
 * A designer-usable component that offers part location lookups synchronously and asynchronously
 * over a PartLocateAsync created in each constructor. The asynchronous call returns a
 * TransactionState at once and starts the lookup with a private callback. That callback collects
 * the result and raises GetPartLocationByKeyCompleteEvent through InvokeDelegateOnCorrectThread,
 * passing back the caller's state object.
 */
using System;
using System.ComponentModel;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;

namespace AsyncBusinessLayer
{
	[ToolboxItem(true)]
	public class PartLocateComponent : System.ComponentModel.Component,
        IPartLocateClient, IPartLocateClientAsync
	{
		#region Events

		// Sync event indicates that the inquiry is taking longer than normal.
		// StillWorkingOnRequest applies to both synchronous and asynchronous calls.
		public event EventHandler StillWorkingOnRequest
		{
			// Forwards to bo, so it relies on bo having been created; both constructors create it.
			add { this.bo.StillWorkingOnRequest += value; }
			remove { this.bo.StillWorkingOnRequest -= value; }
		}

		#endregion


		private System.ComponentModel.Container components;
        private global::AsyncBusinessLayer.PartLocateAsync bo;
        
		#region Async events


		public delegate void GetPartLocationByKeyComponentEventHandler
			(object sender, GetPartLocationByKeyEventArgs args);
		public event GetPartLocationByKeyComponentEventHandler GetPartLocationByKeyCompleteEvent;


		#endregion

		public PartLocateComponent(System.ComponentModel.IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
			// bo is assigned only here; before this runs, the event accessors and lookups would
			// dereference a null field.
			CreateBusinessObjectAsync();    
		}

		public PartLocateComponent()
		{
			InitializeComponent();
			CreateBusinessObjectAsync();
		}

		private void CreateBusinessObjectAsync()
		{
			this.bo = new global::AsyncBusinessLayer.PartLocateAsync();
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }

		#region IPartLocateClient Members

		public GarbeVel.ClientDatasets.PartLocations getPartLocationByKey(
			object RequestContext 
			, GarbeVel.ClientDatasets.PartLocations.PartLocationRow[] LookupKeys
			, out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// The same object is handed to the lookup, so whatever the lookup writes into it is
			// what the caller reads through TransState.
			TransState = new TransactionStateWritable();

			return this.bo.getPartLocationByKey(RequestContext, LookupKeys, (TransactionStateWritable)TransState);
		}
		#endregion

		#region IPartLocateClientAsync Members

        public TransactionState getPartLocationByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.PartLocations.PartLocationRow[] LookupKeys, object state)
		{
			// This instance is returned before the background call has necessarily finished; the
			// completion event carries the same instance.
			TransactionState transState = new TransactionStateWritable();

			// Use an object to track returning call
			GetPartLocationByKeyState genState = new GetPartLocationByKeyState();
			genState.TransState = transState;
			genState.State = state;
			// Kept so the callback calls EndGetPartLocationByKey on the object that began the
			// call.
			genState.BO = this.bo;

			this.bo.BeginGetPartLocationByKey(
				RequestContext
				, LookupKeys
				, (TransactionStateWritable)transState
				, new System.AsyncCallback(this.GetPartLocationByKeyReceived)
				, genState);

			return transState;
		}

		protected internal class GetPartLocationByKeyState
		{
			internal TransactionState TransState;
			internal object State;
			internal PartLocateAsync BO;
		}
		public class GetPartLocationByKeyEventArgs : System.EventArgs
		{
			public GarbeVel.ClientDatasets.PartLocations RetVal;
			public TransactionState TransState;
			public object State;

			public GetPartLocationByKeyEventArgs(GarbeVel.ClientDatasets.PartLocations retval, TransactionState transState, object state)
			{
				this.RetVal = retval;
				this.TransState = transState;
				this.State = state;
			}
		}


		private void GetPartLocationByKeyReceived(System.IAsyncResult ar)
		{
			GetPartLocationByKeyState genState = (GetPartLocationByKeyState)ar.AsyncState;
			GarbeVel.ClientDatasets.PartLocations retval = genState.BO.EndGetPartLocationByKey(ar);

			// The event is raised through the helper rather than invoked directly, with this
			// component as sender and the result, transaction state and original state object as
			// arguments.
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread
					( (System.Delegate)GetPartLocationByKeyCompleteEvent, 
					new System.Object[]
				{
					this, 
					new GetPartLocationByKeyEventArgs(retval, genState.TransState
						, genState.State)
				} );

		}

		#endregion
	}
}

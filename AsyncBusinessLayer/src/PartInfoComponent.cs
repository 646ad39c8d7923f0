using System;
using System.ComponentModel;
using System.Collections;
using System.Data;

using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using GarbeVelServices;

namespace AsyncBusinessLayer
{
	[ToolboxItem(true)]
	public class PartInfoComponent : System.ComponentModel.Component, IPartInfoClient, IPartInfoClientAsync
	{
		private System.ComponentModel.Container components;
		PartInfoAsync bo;
		
		public event PartInfoComponent.GetPartByKeyComponentEventHandler GetPartByKeyCompleteEvent;
		public event PartInfoComponent.GetCustomerPriceByKeyComponentEventHandler GetCustomerPriceByKeyCompleteEvent;
		public event PartInfoComponent.AddPartsComponentEventHandler AddPartsCompleteEvent;
		/// <summary>
		/// Subscriptions are forwarded to bo, so bo must exist before anyone subscribes. Both
		/// constructors create it.
		/// </summary>
		public event System.EventHandler StillWorkingOnRequest
		{
			add { this.bo.StillWorkingOnRequest += value; }
			remove { this.bo.StillWorkingOnRequest -= value; }
		}
		
		/// <summary>
		/// This constructor registers with the designer's container, so the component is disposed
		/// along with its form.
		/// </summary>
		public PartInfoComponent(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			CreateBusinessObjectAsync();
		}
		public PartInfoComponent()
		{
			InitializeComponent();
			CreateBusinessObjectAsync();
		}
		private void CreateBusinessObjectAsync()
		{
			bo = new PartInfoAsync();
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		public Parts getPartByKey(object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax, out TransactionState TransState)
		{
			// Each call gets its own writable state, which the caller sees only as a
			// TransactionState through the out parameter.
			TransactionStateWritable ts = new TransactionStateWritable();
			TransState = ts;
			return bo.getPartByKey(RequestContext, LookupKeys, CustomerKey, bIncludeTax, ts);
		}
		public Parts getCustomerPriceByKey(object RequestContext, Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax, out TransactionState TransState)
		{
			TransactionStateWritable ts = new TransactionStateWritable();
			TransState = ts;
			return bo.getCustomerPriceByKey(RequestContext, LookupKeys, bIncludeTax, ts);
		}
		public Parts addParts(object RequestContext, Parts.PartRow[] Parts, out TransactionState TransState)
		{
			TransactionStateWritable ts = new TransactionStateWritable();
			TransState = ts;
			return bo.addParts(RequestContext, Parts, ts);
		}
		
		/// <summary>
		/// This lets a caller create a state up front and pass it to the overload that takes a
		/// TransactionState.
		/// </summary>
		public static TransactionState CreateTransaction()
		{
			return new TransactionStateWritable();
		}
		
		//Asynchronous functions
		public TransactionState getPartByKeyAsync(object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax, object state)
		{
			TransactionState myTransactionState = new TransactionStateWritable();
			return getPartByKeyAsync(RequestContext, LookupKeys, CustomerKey, bIncludeTax, state, myTransactionState);
		}
		public TransactionState getPartByKeyAsync(object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax, object state, TransactionState myTransactionState)
		{
			// A null state gets a fresh writable one, so callers may pass null to the six-argument
			// overload.
			if (myTransactionState == null)
			{
				myTransactionState = new TransactionStateWritable();
			}
			else
			{
				try
				{
					myTransactionState = (TransactionStateWritable) (myTransactionState);
				}
				catch
				{
					myTransactionState = new TransactionStateWritable();
				}
			}
			Parts LookupCopy = null;
			Parts InputDataSet = null;
			string contextId;
			string CustomerKeyCustomerId   = null;
			string CustomerKeyTransactionType = null;
			// These defaults mean that when LookupKeys is empty or the copy fails, the remote call
			// still runs with zero keys and no customer key, and the completion event still fires.
			// LookupKeys itself must not be null, because its Length is read.
			Parts.PartRow[] ActualLookupKeys = new Parts.PartRow[0];
			Parts.PartCustomerPriceRow ActualCustomerKey = null;
			
			// There are no errors associated with this, but by convention we should call this before we fire the event so that events with the event which has no copying also get null values returned for the LookupCopy, and null passed as the parameter.  Otherwise, we'll see differing behavior depending on the copying attempted
			if (LookupKeys.Length != 0)
			{
				try
				{
					// The source DataSet is taken from the first key's table, so all keys are
					// expected to belong to that one Parts DataSet. A detached row has no DataSet,
					// nothing is copied, and the call goes out with an empty key array.
					InputDataSet = (Parts)((System.Data.DataRow)(LookupKeys[0])).Table.DataSet;
					if (InputDataSet != null)
					{
						// CopyPartsRowsAndRelations will follow PartCustomerPrice
						// to get ProviderSaleType, but we need CustomerId and 
						// TransactionType in there, too, and they have to come from the 
						// official PartCustomerPriceRow
						
						// The application will know what context the Parts objects
						// are from.  Copy the context ID along for the ride so that
						// the receiver can send it back to the Integrator
						contextId = null;
						try
						{
							// RequestContext is read as an IDictionary. If it is not one, or
							// "ContextId" is not a string, the exception is swallowed and
							// contextId stays null, so the first key's ContextId is used instead.
							contextId = (string) ((IDictionary)RequestContext)["ContextId"]; // IRequestContextClient
						}
						catch{}
						if (contextId == null)
						{
							contextId = LookupKeys[0].ContextId;
						}
						if (CustomerKey != null)
						{
							CustomerKeyCustomerId = CustomerKey.CustomerId;
							if (CustomerKey.IsProviderSaleTypeNull() == false)
							{
								string CustomerKeyProviderSaleType = CustomerKey.ProviderSaleType;
							}
							CustomerKeyTransactionType = CustomerKey.TransactionType;
							try
							{
								// The parse is case-sensitive and its result is discarded, so an
								// unknown transaction type never stops the copy.
								GarbeVelServices.PriceContextEnum TransTypeEnum = (GarbeVelServices.PriceContextEnum) Enum.Parse(typeof(GarbeVelServices.PriceContextEnum), CustomerKeyTransactionType, false); // Validate
							}
							catch
							{
								// Ignore the error, we don't care if the string is unknown
								// as RetailManager provides a bunch of strings that aren't
								// actually matching the price context specified in the data
								// model
							}
						}
						else
						{
							// With no customer key, the copy is still made, using an empty
							// customer id and the transaction type "Unknown".
							CustomerKeyCustomerId = "";
							CustomerKeyTransactionType = "Unknown";
						}
						DataSetHelper myHelper = new DataSetHelper();
						LookupCopy = (Parts)
						myHelper.CopyPartsRowsAndRelations(LookupKeys, InputDataSet, CustomerKeyCustomerId, CustomerKeyTransactionType, null);
						if (LookupCopy != null && LookupCopy.Part.Rows.Count > 0)
						{
							// The keys sent to the back end are rows of the private copy, never
							// the caller's rows, so the background call does not touch the
							// caller's DataSet.
							ActualLookupKeys = new Parts.PartRow[LookupCopy.Part.Rows.Count];
							LookupCopy.Part.Rows.CopyTo(ActualLookupKeys, 0);
							if (CustomerKey != null)
							{
								// NewRow gives a row shaped like the copy's table, but it is not
								// added to its Rows. Both tables are the same typed
								// PartCustomerPrice table, so ItemArray copies the values column
								// by column.
								ActualCustomerKey = (Parts.PartCustomerPriceRow)LookupCopy.PartCustomerPrice.NewRow();
								ActualCustomerKey.ItemArray = CustomerKey.ItemArray;
							}
							((TransactionStateWritable) myTransactionState).errorMessage = "NOCOPY";
						}
					}
				}
				catch
				{
					// Don't send the parts off without copying, because we would
					// lose the attached relations.
				}
			}
			
			// Create a state object to hold things for the remote call
			GetPartByKeyState myRemoteState = new GetPartByKeyState();
			// The callback needs the transaction state, the caller's state object and the business
			// object that began the call. They travel together in AsyncState.
			myRemoteState.TransState = (TransactionStateWritable) myTransactionState;
			myRemoteState.State = state;
			myRemoteState.BO = this.bo;
			
			// Make the remote call, give it a method to call when done
			bo.BeginGetPartByKey(RequestContext, ActualLookupKeys, ActualCustomerKey, bIncludeTax, (TransactionStateWritable) myTransactionState, new System.AsyncCallback(this.GetPartByKeyReceived), myRemoteState);
			
			// This returns as soon as the call is started. The result arrives later through
			// GetPartByKeyCompleteEvent, which carries this same transaction state object.
			return myTransactionState;
		}
		
		public class GetPartByKeyEventArgs : EventArgs
		{
			public Parts RetVal;
			public TransactionState TransState;
			public object State;
			public GetPartByKeyEventArgs(Parts retval, TransactionState transState, object state)
			{
				RetVal = retval;
				TransState = transState;
				State = state;
			}
		}
		protected internal class GetPartByKeyState
		{
			internal TransactionState TransState;
			internal object State;
			internal PartInfoAsync BO;
			public GetPartByKeyState()
			{
			}
		}
		
		private void GetPartByKeyReceived(System.IAsyncResult ar)
		{
			GetPartByKeyState myState = (GetPartByKeyState) ar.AsyncState;
			// End must be called on the same business object that began the call, which is why BO
			// is kept in the state. An exception thrown by End surfaces here, on the callback
			// thread, and the event is then not raised.
			Parts retval = myState.BO.EndGetPartByKey(ar);
			// The event is raised through the helper so that handlers run on the UI thread rather
			// than the callback thread.
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(GetPartByKeyCompleteEvent, new object [] { this, new PartInfoComponent.GetPartByKeyEventArgs(retval, myState.TransState, myState.State) });
		}
		
		//Asynchronous functions
		public TransactionState getCustomerPriceByKeyAsync(object RequestContext, Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax, object state)
		{
			// Create an output state object
			TransactionState myTransactionState = new TransactionStateWritable();
			Parts LookupCopy = null;
			Parts InputDataSet = null;
			
			DataSetHelper myHelper = new DataSetHelper();
			Parts.PartCustomerPriceRow[] ActualLookupKeys = new Parts.PartCustomerPriceRow[0];
			
			// There are no errors associated with this, but by convention we 
			// should call this before we fire the event so that events with the 
			// event which has no copying also get null values returned for the
			// LookupCopy, and null passed as the parameter.  Otherwise, we'll see 
			// differing behavior depending on the copying attempted
			try
			{
				// Unlike the part lookup, a null key array is allowed here and is sent as an empty
				// array.
				if (LookupKeys != null && LookupKeys.Length != 0)
				{
					InputDataSet = (Parts)((System.Data.DataRow)(LookupKeys[0])).Table.DataSet;
					if (InputDataSet != null)
					{
						// This uses the general row-and-relation copy, because there is no
						// customer key to add to it.
						LookupCopy = (Parts)myHelper.CopyRowsAndRelations(LookupKeys, InputDataSet);
						if (LookupCopy != null)
						{
							if (LookupCopy.PartCustomerPrice.Rows.Count > 0)
							{
								ActualLookupKeys = new Parts.PartCustomerPriceRow[LookupCopy.PartCustomerPrice.Count];
								LookupCopy.PartCustomerPrice.Rows.CopyTo(ActualLookupKeys, 0);
							}
							((TransactionStateWritable) myTransactionState).errorMessage = "NOCOPY";
						}
					}
				}
			}
			catch
			{
				// Don't send the parts off without copying, because we would
				// lose the attached relations.
			}
			
			// Create a state object to hold things for the remote call
			GetCustomerPriceByKeyState myRemoteState = new GetCustomerPriceByKeyState();
			myRemoteState.TransState = (TransactionStateWritable) myTransactionState;
			myRemoteState.State = state;
			myRemoteState.BO = this.bo;
			
			// Make the remote call, give it a method to call when done
			bo.BeginGetCustomerPriceByKey(RequestContext, ActualLookupKeys, bIncludeTax, (TransactionStateWritable) myTransactionState, new System.AsyncCallback(this.GetCustomerPriceByKeyReceived), myRemoteState);
			
			return myTransactionState;
		}
		
		public class GetCustomerPriceByKeyEventArgs : EventArgs
		{
			public Parts RetVal;
			public TransactionState TransState;
			public object State;
			public GetCustomerPriceByKeyEventArgs(Parts retval, TransactionState transState, object state)
			{
				RetVal = retval;
				TransState = transState;
				State = state;
			}
		}
		protected internal class GetCustomerPriceByKeyState
		{
			internal TransactionState TransState;
			internal object State;
			internal PartInfoAsync BO;
			public GetCustomerPriceByKeyState()
			{
			}
		}
		
		private void GetCustomerPriceByKeyReceived(System.IAsyncResult ar)
		{
			GetCustomerPriceByKeyState myState = (GetCustomerPriceByKeyState) ar.AsyncState;
			// The business object that began the call ends it, and the event is then raised on the
			// UI thread.
			Parts retval = myState.BO.EndGetCustomerPriceByKey(ar);
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(GetCustomerPriceByKeyCompleteEvent, new object [] { this, new PartInfoComponent.GetCustomerPriceByKeyEventArgs(retval, myState.TransState, myState.State) });
		}
		
		//Asynchronous functions
		public TransactionState addPartsAsync(object RequestContext, Parts.PartRow[] Parts, object state)
		{
			// Create an output state object
			TransactionState myTransactionState = new TransactionStateWritable();
			Parts LookupCopy = new Parts();
			Parts.PartRow[] ActualParts = new Parts.PartRow[0];
			
			// There are no errors associated with this, but by convention we 
			// should call this before we fire the event so that events with the 
			// event which has no copying also get null values returned for the
			// LookupCopy, and null passed as the parameter.  Otherwise, we'll see 
			// differing behavior depending on the copying attempted
			if (Parts.Length != 0)
			{
				try
				{
					// Merge copies the caller's rows into a fresh Parts DataSet, so the rows sent
					// are detached from the caller's data. Parts must not be null, because its
					// Length is read first.
					LookupCopy.Merge(Parts);
					ActualParts = new Parts.PartRow[LookupCopy.Part.Count];
					LookupCopy.Part.Rows.CopyTo(ActualParts, 0);
					string contextId = Parts[0].ContextId;
					((TransactionStateWritable) myTransactionState).errorMessage = "NOCOPY";
				}
				catch
				{
					// Don't send copy off, because we'd lose relations
				}
			}
			
			// Create a state object to hold things for the remote call
			AddPartsState myRemoteState = new AddPartsState();
			myRemoteState.TransState = (TransactionStateWritable) myTransactionState;
			myRemoteState.State = state;
			myRemoteState.BO = this.bo;
			
			// Make the remote call, give it a method to call when done
			bo.BeginAddParts(RequestContext, ActualParts, (TransactionStateWritable) myTransactionState, new System.AsyncCallback(this.AddPartsReceived), myRemoteState);
			
			return myTransactionState;
		}
		
		public class AddPartsEventArgs : EventArgs
		{
			public Parts RetVal;
			public TransactionState TransState;
			public object State;
			public AddPartsEventArgs(Parts retval, TransactionState transState, object state)
			{
				RetVal = retval;
				TransState = transState;
				State = state;
			}
		}
		protected internal class AddPartsState
		{
			internal TransactionState TransState;
			internal object State;
			internal PartInfoAsync BO;
			public AddPartsState()
			{
			}
		}
		
		private void AddPartsReceived(System.IAsyncResult ar)
		{
			AddPartsState myState = (AddPartsState) ar.AsyncState;
			// The business object that began the call ends it, and the event is then raised on the
			// UI thread.
			Parts retval = myState.BO.EndAddParts(ar);
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(AddPartsCompleteEvent, new object [] { this, new PartInfoComponent.AddPartsEventArgs(retval, myState.TransState, myState.State) });
		}
		
		public delegate void AddPartsComponentEventHandler(object sender, PartInfoComponent.AddPartsEventArgs args);
		public delegate void GetCustomerPriceByKeyComponentEventHandler(object sender, PartInfoComponent.GetCustomerPriceByKeyEventArgs args);
		public delegate void GetPartByKeyComponentEventHandler(object sender, PartInfoComponent.GetPartByKeyEventArgs args);
	}
	
	internal class PartInfoKeyMap
	{
		public PartInfoKeyMap()
		{
		}
	}
	
	/// <summary>
	/// This raises StillWorkingOnRequest on the UI thread through the base class's hook, instead of
	/// on the thread that reports progress.
	/// </summary>
	internal class PartInfoSync : PartInfoSyncSimple
	{
		private System.EventHandler StillWorkingOnRequestInternal;
		public event System.EventHandler StillWorkingOnRequest
		{
			add { this.StillWorkingOnRequestInternal += value; }
			remove { this.StillWorkingOnRequestInternal -= value; }
		}
		protected override void FireStillWorkingOnRequest(object sender, EventArgs args)
		{
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(this.StillWorkingOnRequestInternal, new object [] { sender, args });
		}
	}
}

/*
 * Exposes vehicle lookups as a designer-usable component, both as blocking calls and as
 * fire-and-notify calls. Blocking calls create a TransactionStateWritable, pass it to a
 * VehicleInfoAsync, and return it through the out parameter. Async calls create that state object,
 * start the matching Begin call with a private state record holding the transaction state, the
 * caller's state and the business object, and return the transaction state at once. When the work
 * ends, the callback ends the call and raises the matching Complete event through
 * Util.InvokeDelegateOnCorrectThread. Both constructors must create bo, because the
 * StillWorkingOnRequest accessors forward to it.
 */
using System;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using AsyncBusinessLayer;
using ServiceLocator;
using AsyncUIHelper;
using System.Web.Services.Protocols;

namespace AsyncBusinessLayer
{
	[System.ComponentModel.ToolboxItem(true)]
	public class VehicleInfoComponent : System.ComponentModel.Component, IVehicleInfoClient, IVehicleInfoClientAsync
	{
		/// <summary>
		/// Assigned in both constructors; every call and the StillWorkingOnRequest accessors
		/// dereference it.
		/// </summary>
		private VehicleInfoAsync bo;

		#region GetVehicleByKeyComponentEventHandler Definition
		public delegate void GetVehicleByKeyComponentEventHandler(object sender, GetVehicleByKeyEventArgs args);
		/// <summary>
		/// Carries the lookup result, the same TransactionState object the async call returned, and
		/// the caller's own state object back to Complete event handlers.
		/// </summary>
		public class GetVehicleByKeyEventArgs : EventArgs
		{
			public GarbeVel.ClientDatasets.Vehicles RetVal;
			public GarbeVel.ClientInterfaces.TransactionState TransState;
			public Object State;

			public GetVehicleByKeyEventArgs(GarbeVel.ClientDatasets.Vehicles retval, GarbeVel.ClientInterfaces.TransactionState transState, Object state)
			{
				RetVal = retval;
				TransState = transState;
				State = state;
			}
		}
		#endregion
		/// <summary>
		/// Raised once per getVehicleByKeyAsync call, after the lookup finishes.
		/// </summary>
		public event GetVehicleByKeyComponentEventHandler GetVehicleByKeyCompleteEvent;
		#region QueryVehicleByTemplateComponentEventHandler Definition
		public delegate void QueryVehicleByTemplateComponentEventHandler(object sender, QueryVehicleByTemplateEventArgs args);
		public class QueryVehicleByTemplateEventArgs : EventArgs
		{
			public GarbeVel.ClientDatasets.Vehicles RetVal;
			public GarbeVel.ClientInterfaces.TransactionState TransState;
			public Object State;

			public QueryVehicleByTemplateEventArgs(GarbeVel.ClientDatasets.Vehicles retval, GarbeVel.ClientInterfaces.TransactionState transState, Object state)
			{
				RetVal = retval;
				TransState = transState;
				State = state;
			}
		}
		#endregion
		public event QueryVehicleByTemplateComponentEventHandler QueryVehicleByTemplateCompleteEvent;
		/// <summary>
		/// Handlers go to bo, so they are raised by the shared worker for both blocking and async
		/// calls.
		/// </summary>
		public event EventHandler StillWorkingOnRequest
		{
			add { bo.StillWorkingOnRequest += value;}
			remove { bo.StillWorkingOnRequest -= value;}
		}

		private System.ComponentModel.Container components;

		/// <summary>
		/// Registers with the designer container before building internals, then creates the
		/// worker.
		/// </summary>
		public VehicleInfoComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			CreateBusinessObjectAsync();
		}

		public VehicleInfoComponent()
		{
			InitializeComponent();

			CreateBusinessObjectAsync();
		}

		/// <summary>
		/// Each component gets its own VehicleInfoAsync, and with it its own VehicleInfoSync.
		/// </summary>
		private void CreateBusinessObjectAsync() 
		{  
			bo = new VehicleInfoAsync();	
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#region Synchronous Methods

		public GarbeVel.ClientDatasets.Vehicles getVehicleByKey(
			object RequestContext, 
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// The cast below cannot fail, because TransState was just built as a
			// TransactionStateWritable.
			TransState = new TransactionStateWritable();
			return bo.getVehicleByKey(RequestContext, LookupKeys, (TransactionStateWritable)TransState);
		}

		public GarbeVel.ClientDatasets.Vehicles queryVehicleByTemplate(
			object RequestContext,  
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			TransState = new TransactionStateWritable();
			return bo.queryVehicleByTemplate(RequestContext, LookupKeys, (TransactionStateWritable)TransState);
		}

		#endregion
		#region Asynchronous Methods

		/// <summary>
		/// Returns before the lookup finishes; the returned object is the one passed to the worker
		/// and later placed in the Complete event's args, so callers can match a result to its
		/// request by reference.
		/// </summary>
		public GarbeVel.ClientInterfaces.TransactionState getVehicleByKeyAsync(
			object RequestContext, 
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			object state)
		{
			GarbeVel.ClientInterfaces.TransactionState retVal;
			retVal = new TransactionStateWritable();
			
			// Build a unique state for the BeginGetVehicleByKey
			GetVehicleByKeyState bState = 
				new GetVehicleByKeyState();
			bState.TransState = retVal;
			bState.State = state;
			bState.BO = bo;

			bo.BeginGetVehicleByKey(RequestContext, LookupKeys,(TransactionStateWritable)retVal,
				new AsyncCallback(GetVehicleByKeyReceived), bState);
			
			return retVal;

		}

		/// <summary>
		/// Runs when the Asynchronizer completes; it ends the call through the stored business
		/// object, then hands the event delegate and its arguments to
		/// Util.InvokeDelegateOnCorrectThread instead of calling subscribers itself.
		/// </summary>
		private void GetVehicleByKeyReceived(IAsyncResult ar)
		{
			// Convert the state object into a GetVehicleByKeyState object
			GetVehicleByKeyState bState;
			bState = (GetVehicleByKeyState)ar.AsyncState;

			//// Convert the IAsyncResult ar to an ar pull the method return type
			GarbeVel.ClientDatasets.Vehicles retVal;
			retVal = bState.BO.EndGetVehicleByKey(ar);

			Util.InvokeDelegateOnCorrectThread(this.GetVehicleByKeyCompleteEvent,
				new object[] {this, new GetVehicleByKeyEventArgs(retVal, bState.TransState, bState.State)});

		}

		/// <summary>
		/// Per-call record passed as AsyncState; one is built for each getVehicleByKeyAsync call,
		/// so overlapping calls keep separate states.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA908:AvoidTypesThatRequireJitCompilationInPrecompiledAssemblies")]
		protected internal class GetVehicleByKeyState 
		{
			internal GarbeVel.ClientInterfaces.TransactionState TransState;
			internal object State;
			internal VehicleInfoAsync BO;
		}

		/// <summary>
		/// Same flow as getVehicleByKeyAsync, ending in QueryVehicleByTemplateCompleteEvent.
		/// </summary>
		public GarbeVel.ClientInterfaces.TransactionState queryVehicleByTemplateAsync(
			object RequestContext, 
			GarbeVel.ClientDatasets.Vehicles.VehicleRow[] LookupKeys,
			object state)
		{
			GarbeVel.ClientInterfaces.TransactionState retVal;
			retVal = new TransactionStateWritable();
			
			// Build a unique state for the BeginQueryVehicleByTemplate
			QueryVehicleByTemplateState bState = 
				new QueryVehicleByTemplateState();
			bState.TransState = retVal;
			bState.State = state;
			bState.BO = bo;

			bo.BeginQueryVehicleByTemplate(RequestContext, LookupKeys,(TransactionStateWritable)retVal,
				new AsyncCallback(QueryVehicleByTemplateReceived), bState);
			
			return retVal;

		}

		/// <summary>
		/// Mirrors GetVehicleByKeyReceived for template queries.
		/// </summary>
		private void QueryVehicleByTemplateReceived(IAsyncResult ar)
		{
			// Convert the state object into a QueryVehicleByTemplateState object
			QueryVehicleByTemplateState bState;
			bState = (QueryVehicleByTemplateState)ar.AsyncState;

			//// Convert the IAsyncResult ar to an ar pull the method return type
			GarbeVel.ClientDatasets.Vehicles retVal;
			retVal = bState.BO.EndQueryVehicleByTemplate(ar);

			Util.InvokeDelegateOnCorrectThread(this.QueryVehicleByTemplateCompleteEvent,
				new object[] {this, new QueryVehicleByTemplateEventArgs(retVal, bState.TransState, bState.State)});

		}

		/// <summary>
		/// Per-call AsyncState record for queryVehicleByTemplateAsync.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA908:AvoidTypesThatRequireJitCompilationInPrecompiledAssemblies")]
		protected internal class QueryVehicleByTemplateState 
		{
			internal GarbeVel.ClientInterfaces.TransactionState TransState;
			internal object State;
			internal VehicleInfoAsync BO;
		}

		#endregion
	}
}

using System;
using System.ComponentModel;

using GarbeVel.ClientInterfaces;

using GarbeVel.ClientDatasets;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// This is the hand-off point between the application and the 
	/// database-handling code.  Its purpose is to provide limited
	/// isolation to the business objects to limit their exposure + complexity,
	/// and to act as the context-enqueing point when operating as a WebService.
	/// </summary>
	[ToolboxItem(true)]
	public class SORComponent : System.ComponentModel.Component, ISORClient, ISORClientAsync
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Delegate declarations
		/// <summary>
		/// There is one delegate type per operation so that each completion event carries its own
		/// args type.
		/// </summary>
		public delegate void GetSORByKeyComponentEventHandler(object sender, GetSORByKeyEventArgs args);

		public delegate void VoidSORByKeyComponentEventHandler(object sender, VoidSORByKeyEventArgs args);

		public delegate void UpdateSORByValueComponentEventHandler(object sender, UpdateSORByValueEventArgs args);

		public delegate void QuerySORByRefIdComponentEventHandler(object sender, QuerySORByRefIdEventArgs args);

		public delegate void CreateSORByValueComponentEventHandler(object sender, CreateSORByValueEventArgs args);

		public delegate void CloseSORByKeyComponentEventHandler(object sender, CloseSORByKeyEventArgs args);
		
		public delegate void PrintSORByKeyComponentEventHandler(object sender, PrintSORByKeyEventArgs args);
		
		#endregion

		#region event declarationsect
		/// <summary>
		/// This is raised only for requests started through getSORByKeyAsync; synchronous calls do
		/// not raise it.
		/// </summary>
		public event GetSORByKeyComponentEventHandler GetSORByKeyCompleteEvent;

		public event VoidSORByKeyComponentEventHandler VoidSORByKeyCompleteEvent;

		public event UpdateSORByValueComponentEventHandler UpdateSORByValueCompleteEvent;

		public event QuerySORByRefIdComponentEventHandler QuerySORByRefIdCompleteEvent;

		public event CreateSORByValueComponentEventHandler CreateSORByValueCompleteEvent;

		public event CloseSORByKeyComponentEventHandler CloseSORByKeyCompleteEvent;
		
		public event PrintSORByKeyComponentEventHandler PrintSORByKeyCompleteEvent;
		
		/// <summary>
		/// Handlers are attached straight to the business object rather than stored here, so this
		/// forwarding only works once bo exists. Both constructors create bo before returning, and
		/// nothing else assigns it. If bo were ever replaced, every handler already added would
		/// stay on the old object and stop receiving notices.
		/// </summary>
		public event System.EventHandler StillWorkingOnRequest
		{
			add { bo.StillWorkingOnRequest += value; }
			remove { bo.StillWorkingOnRequest -= value; }
		}
		#endregion

		/// <summary>
		/// This is created once per component instance in CreateBusinessObjectAsync and is shared
		/// by every synchronous and asynchronous call on this component. Each async request also
		/// records it in its SORAsyncState, so a completion is ended on the same object that began
		/// it.
		/// </summary>
		private SORAsync bo;

		#region Event Args
		#region Event Arg Classes
		/// <summary>
		/// This is the base for the operations that return a dataset. The fields are public and
		/// writable, so a handler can change them for any handler that runs after it.
		/// </summary>
		public abstract class SORRetValEventArgs : System.EventArgs
		{	
			public GarbeVel.ClientDatasets.SpecialOrders				RetVal;
			public GarbeVel.ClientInterfaces.TransactionState			TransState;
			public object											State;

			/// <summary>
			/// All three values are stored as given, and none are checked for null.
			/// </summary>
			public SORRetValEventArgs(GarbeVel.ClientDatasets.SpecialOrders retval, GarbeVel.ClientInterfaces.TransactionState transState, object state)
			{
				this.RetVal = retval;
				this.TransState = transState;
				this.State = state;
			}
		}
		/// <summary>
		/// This carries three things through the Begin/End round trip: the TransactionState already
		/// handed back to the caller, the caller's own state object, and the business object that
		/// started the call. The receivers read all three back from IAsyncResult.AsyncState and
		/// cast it to this type. Any other object passed as the async state would make that cast
		/// throw.
		/// </summary>
		protected internal class SORAsyncState
		{
			internal GarbeVel.ClientInterfaces.TransactionState TransState;
			internal object State;
			internal SORAsync BO;
		}

		public class GetSORByKeyEventArgs : SORRetValEventArgs
		{	
			public GetSORByKeyEventArgs(GarbeVel.ClientDatasets.SpecialOrders retval, GarbeVel.ClientInterfaces.TransactionState transState, object state) : base(retval, transState, state)
			{
			}
		}

		public class VoidSORByKeyEventArgs : BoolRetValEventArgs
		{	
			public VoidSORByKeyEventArgs(bool retval, GarbeVel.ClientInterfaces.TransactionState transState, object state) : base(retval, transState, state)
			{
			}
		}

		public class UpdateSORByValueEventArgs : SORRetValEventArgs
		{	
			public UpdateSORByValueEventArgs(GarbeVel.ClientDatasets.SpecialOrders retval, GarbeVel.ClientInterfaces.TransactionState transState, object state) : base(retval, transState, state)
			{
			}
		}

		public class QuerySORByRefIdEventArgs : SORRetValEventArgs
		{	
			public QuerySORByRefIdEventArgs(GarbeVel.ClientDatasets.SpecialOrders retval, GarbeVel.ClientInterfaces.TransactionState transState, object state) : base(retval, transState, state)
			{
			}
		}

		public class CreateSORByValueEventArgs : SORRetValEventArgs
		{	
			public CreateSORByValueEventArgs(GarbeVel.ClientDatasets.SpecialOrders retval, GarbeVel.ClientInterfaces.TransactionState transState, object state) : base(retval, transState, state)
			{
			}
		}

		public class CloseSORByKeyEventArgs : BoolRetValEventArgs
		{	
			public CloseSORByKeyEventArgs(bool retval, GarbeVel.ClientInterfaces.TransactionState transState, object state) : base(retval, transState, state)
			{
			}
		}
		
		public class PrintSORByKeyEventArgs : BoolRetValEventArgs
		{	
			public PrintSORByKeyEventArgs(bool retval, GarbeVel.ClientInterfaces.TransactionState transState, object state) : base(retval, transState, state)
			{
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Constructs an instance of the component with a container.
		/// </summary>
		public SORComponent(System.ComponentModel.IContainer container)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add(this);
			// The designer container is set up before the business object is created.
			InitializeComponent();
			// The business object must exist before anyone subscribes to StillWorkingOnRequest,
			// because that event forwards straight to it.
			CreateBusinessObjectAsync();
		}

		/// <summary>
		/// Constructs an instance of the component.  Note that the default
		/// constructed object is async, not simple.
		/// </summary>
		public SORComponent()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			// This constructor also creates the business object, so both construction paths
			// support subscribing right away.
			CreateBusinessObjectAsync();
		}

		/// <summary>
		/// This creates the asynchronous business object used by both the blocking and the
		/// background methods.
		/// </summary>
		private void CreateBusinessObjectAsync()
		{
			bo = new SORAsync();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// SORComponent
			//
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Synchronous Methods
		/// <summary>
		/// This Operation voids a specified set of SORs: the SOR's 
		/// headers and line items are marked as having a Status of 
		/// 'Voided', and the SOR's non-shippable line items return to 
		/// the Open Merchandise Pool.
		/// </summary>
		/// <param name="LookupKey">(Required) Identifies the SORs to Void.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public bool voidSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// A fresh writable state is made for every call. It is then passed as
			// TransactionStateWritable so the business object can fill it in, while the caller
			// receives it through the read-only interface type.
			TransState = new TransactionStateWritable();
			return bo.voidSORByKey(
				RequestContext,
				LookupKey,
				(TransactionStateWritable)TransState);
		}

		/// <summary>
		/// This operation retrieves the complete information 
		/// for specified SORs.
		/// </summary>
		/// <param name="RequestContext">The context for this request</param>
		/// <param name="LookupKey">Identifies the SORs for which 
		/// information is requested.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders getSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// The state is created before the call. Because of that, the out parameter holds a
			// fresh object even if the business object throws partway through.
			TransState = new TransactionStateWritable();
			return bo.getSORByKey(
				RequestContext,
				LookupKey,
				(TransactionStateWritable)TransState);
		}
		
		/// <summary>
		/// Update will modify certain fields of the indicated Sales Orders.  
		/// 
		/// Eligible updates include:
		///   1) Lookup data can be changed (Customer name, alt. lookup), 
		///   2) item quantity can be changed,
		///   3) item price can be changed,
		///   4) new items can be added to an SOR,
		///   5) items can be removed from an SOR.  
		///       a minimum of one item must remain for a valid SOR
		///   
		/// Note that status must be 'Update-able,' since for example, a PUP 
		/// item may lose its shippable status if it is itemized, which could put 
		/// that item back into the Open Merchandise Pool.  As a result, a 
		/// corresponding update of the QtyReserved value(s) of said item(s) 
		/// would need to be done during an update.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="Changes">Information used to modify certain fields of the 
		/// SORs that will identified by this message.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders updateSORByValue(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] Changes,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// A new state object is made per call, so states are never shared between requests.
			TransState = new TransactionStateWritable();
			return bo.updateSORByValue(
				RequestContext,
				Changes,
				(TransactionStateWritable)TransState);
		}

		/// <summary>
		/// Search for SORs by key, using a loose match algorithm.
		/// We index in the 'reference' field, so either CustomerName, 
		/// Telephone, or RegistryNum.  Usually the reference value comes from 
		/// the F8 list.  In the interest of speeding up paging performance, 
		/// the reference data is de-duped, and retains a foreign key back to 
		/// the most-current SOR.
		/// 
		/// Gives an empty list in the event of no match (how do I distinguish 
		/// between this and a transactional error?)
		/// 
		/// The list maxes out at 75, so that all of the requests cross the 
		/// Line Manager boundary non-chunked.
		/// </summary>
		/// <param name="RequestContext"></param>
		/// <param name="LookupKey"></param>
		/// <param name="MaxRecords"></param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders querySORByRefId(
			object RequestContext,
			string LookupKey,
			int MaxRecords,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// MaxRecords is passed through unchanged; no limit is applied here.
			TransState = new TransactionStateWritable();
			return bo.querySORByRefId(
				RequestContext,
				LookupKey,
				MaxRecords,
				(TransactionStateWritable)TransState);
		}

		/// <summary>
		/// This operation creates a number of SORs, each from by-value 
		/// parameter data.  This is the main operation of the Special 
		/// Order Interface: call it to create special orders.
		/// 
		/// Initially, each SOR will be in one of three statuses: 
		///   1) Temp Save,
		///   2) Open
		///   3) Closed.  
		///    
		/// An SOR is Temp Saved when, if after completing the 
		/// Create process on the client, the Temp Save option is selected.  
		/// Temp Saved SOR's are deleted after X # of days, else they turn 
		/// into Open SOR's.  An SOR is Open when it is created but money 
		/// owed remains to be paid by the customer.  And finally, an SOR is 
		/// Closed when it is created and money owed is zero or negative.
		/// 
		/// An Open or Temp Saved SOR will result in QtyReserved increasing 
		/// by a value that equals the Qty of a shippable ItemRow.
		/// 
		/// An easy way to tell if a status is Open or Closed is to check 
		/// the TotalBalance value: Open SOR's will have a positive number, 
		/// whereas a Closed SOR's TotalBalance value will be 0.  
		/// 
		/// Note that the keys rain down from server.
		/// 
		/// This operation will ABEND if:
		///   QtyAvailable is less than the qty sold at the time of creat request execution.
		/// 
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="NewSOR">Identifies the SORs to Create, one per SORRow.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders createSORByValue(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] NewSOR,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// A new state object is made per call; the created orders come back only in the
			// returned dataset.
			TransState = new TransactionStateWritable();
			return bo.createSORByValue(
				RequestContext,
				NewSOR,
				(TransactionStateWritable)TransState);
		}

		/// <summary>
		/// CloseSORByKeyComponentEventHandler Tells the backend to mark 
		/// these SORs as closed.  Also Prints them.
		/// </summary>
		/// <param name="LookupKey">(Required) Identifies the SORs to Close.</param>
		/// <param name="PrinterId"></param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public bool closeSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, 
			string PrinterId,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// PrinterId is passed through unchanged; no check is made here.
			TransState = new TransactionStateWritable();
			return bo.closeSORByKey(
				RequestContext,
				LookupKey,
				PrinterId,
				(TransactionStateWritable)TransState);
		}
		
		/// <summary>
		/// This operation just prints SORs.  If the last argument is true, then
		/// the specified SORs will be closed before printing.
		/// </summary>
		/// <param name="RequestContext">The request context</param>
		/// <param name="LookupKey">Identifies the SORs to Print.</param>
		/// <param name="PrinterId"></param>
		/// <param name="CloseSOR">indicates the SOR should be closed prior to printing</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public bool printSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, 
			string PrinterId, 
			bool CloseSOR,					  
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// CloseSOR is passed through as given, and the choice of closing before printing is
			// left to the business object.
			TransState = new TransactionStateWritable();
			return bo.printSORByKey(
				RequestContext,
				LookupKey,
				PrinterId,
				CloseSOR,
				(TransactionStateWritable)TransState);
		}

		/// <summary>
		/// This Operation voids a specified set of SORs: the SOR's 
		/// headers and line items are marked as having a Status of 
		/// 'Voided', and the SOR's non-shippable line items return to 
		/// the Open Merchandise Pool.
		/// </summary>
		/// <param name="LookupKey">(Required) Identifies the SORs to Void.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public bool voidSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// If the dataset is null, a null array is passed on rather than an empty one, so the
			// callee receives the same null.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				// Only rows of the SOR table are copied. A dataset whose SOR table has 3 rows
				// yields a 3-element array in row order. An empty table yields a zero-length
				// array, not null.
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				// CopyTo puts the row references themselves into the array, so the callee works on
				// the caller's own rows.
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
			} 
			// This delegates to the array overload, so both overloads share one path to the
			// business object.
			return voidSORByKey(
				RequestContext,
				tempLookupKey,
				out TransState);
		}

		/// <summary>
		/// This operation retrieves the complete information 
		/// for specified SORs.
		/// </summary>
		/// <param name="RequestContext">The context for this request</param>
		/// <param name="LookupKey">Identifies the SORs for which 
		/// information is requested.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders getSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// Null input stays null all the way to the business object.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				// The array is sized from the current row count. For example, a table with 5 rows
				// gives an array of 5 elements.
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
			} 
			return getSORByKey(
				RequestContext,
				tempLookupKey,
				out TransState);
		}
		
		/// <summary>
		/// Update will modify certain fields of the indicated Sales Orders.  
		/// 
		/// Eligible updates include:
		///   1) Lookup data can be changed (Customer name, alt. lookup), 
		///   2) item quantity can be changed,
		///   3) item price can be changed,
		///   4) new items can be added to an SOR,
		///   5) items can be removed from an SOR.  
		///       a minimum of one item must remain for a valid SOR
		///   
		/// Note that status must be 'Update-able,' since for example, a PUP 
		/// item may lose its shippable status if it is itemized, which could put 
		/// that item back into the Open Merchandise Pool.  As a result, a 
		/// corresponding update of the QtyReserved value(s) of said item(s) 
		/// would need to be done during an update.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="Changes">Information used to modify certain fields of the 
		/// SORs that will identified by this message.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders updateSORByValue(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders Changes,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// Only the SOR table's rows are turned into the array; any other tables in Changes are
			// not passed on by this overload.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempChanges = null;
			if(Changes != null) 
			{
				// The array length equals the row count at this moment. Rows added to the table
				// afterwards are not included.
				tempChanges = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[Changes.SOR.Rows.Count];
				Changes.SOR.Rows.CopyTo(tempChanges, 0);
			} 
			return updateSORByValue(
				RequestContext,
				tempChanges,
				out TransState);
		}

		/// <summary>
		/// This operation creates a number of SORs, each from by-value 
		/// parameter data.  This is the main operation of the Special 
		/// Order Interface: call it to create special orders.
		/// 
		/// Initially, each SOR will be in one of three statuses: 
		///   1) Temp Save,
		///   2) Open
		///   3) Closed.  
		///    
		/// An SOR is Temp Saved when, if after completing the 
		/// Create process on the client, the Temp Save option is selected.  
		/// Temp Saved SOR's are deleted after X # of days, else they turn 
		/// into Open SOR's.  An SOR is Open when it is created but money 
		/// owed remains to be paid by the customer.  And finally, an SOR is 
		/// Closed when it is created and money owed is zero or negative.
		/// 
		/// An Open or Temp Saved SOR will result in QtyReserved increasing 
		/// by a value that equals the Qty of a shippable ItemRow.
		/// 
		/// An easy way to tell if a status is Open or Closed is to check 
		/// the TotalBalance value: Open SOR's will have a positive number, 
		/// whereas a Closed SOR's TotalBalance value will be 0.  
		/// 
		/// Note that the keys rain down from server.
		/// 
		/// This operation will ABEND if:
		///   QtyAvailable is less than the qty sold at the time of creat request execution.
		/// 
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="NewSOR">Identifies the SORs to Create, one per SORRow.</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public GarbeVel.ClientDatasets.SpecialOrders createSORByValue(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders NewSOR,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// A null dataset becomes a null array, which is passed on unchanged.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempNewSOR = null;
			if(NewSOR != null) 
			{
				// The result is one array element per SOR row, matching the one-order-per-row rule
				// for creation.
				tempNewSOR = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[NewSOR.SOR.Rows.Count];
				NewSOR.SOR.Rows.CopyTo(tempNewSOR, 0);
			} 
			return createSORByValue(
				RequestContext,
				tempNewSOR,
				out TransState);
		}

		/// <summary>
		/// CloseSORByKeyComponentEventHandler Tells the backend to mark 
		/// these SORs as closed.  Also Prints them.
		/// </summary>
		/// <param name="LookupKey">(Required) Identifies the SORs to Close.</param>
		/// <param name="PrinterId"></param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public bool closeSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey, 
			string PrinterId,
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// A null dataset becomes a null array rather than an empty one.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
			} 
			return closeSORByKey(
				RequestContext,
				tempLookupKey,
				PrinterId,
				out TransState);
		}
		
		/// <summary>
		/// This operation just prints SORs.  If the last argument is true, then
		/// the specified SORs will be closed before printing.
		/// </summary>
		/// <param name="RequestContext">The request context</param>
		/// <param name="LookupKey">Identifies the SORs to Print.</param>
		/// <param name="PrinterId"></param>
		/// <param name="CloseSOR">indicates the SOR should be closed prior to printing</param>
		/// <param name="TransState"></param>
		/// <returns></returns>
		public bool printSORByKey(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey, 
			string PrinterId, 
			bool CloseSOR,					  
			out GarbeVel.ClientInterfaces.TransactionState TransState)
		{
			// A null dataset becomes a null array, and PrinterId and CloseSOR pass through
			// untouched.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
				
			} 
			return printSORByKey(
				RequestContext,
				tempLookupKey,
				PrinterId,
				CloseSOR,
				out TransState);
		}
		#endregion //Synchronous Methods
	
		#region Async Methods
		#region Async Requests
		/// <summary>
		/// Update will modify certain fields of the indicated Sales Orders.  
		/// 
		/// Eligible updates include:
		///   1) Lookup data can be changed (Customer name, alt. lookup), 
		///   2) item quantity can be changed,
		///   3) item price can be changed,
		///   4) new items can be added to an SOR,
		///   5) items can be removed from an SOR.  
		///       a minimum of one item must remain for a valid SOR
		///   
		/// Note that status must be 'Update-able,' since for example, a PUP 
		/// item may lose its shippable status if it is itemized, which could put 
		/// that item back into the Open Merchandise Pool.  As a result, a 
		/// corresponding update of the QtyReserved value(s) of said item(s) 
		/// would need to be done during an update.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="Changes">Information used to modify certain fields of the 
		/// SORs that will identified by this message.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState updateSORByValueAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] Changes,
			object state)
		{
			// The state is returned to the caller before the request finishes. It is the same
			// object that later arrives in the completion event's TransState, and the business
			// object fills it in meanwhile.
			GarbeVel.ClientInterfaces.TransactionState transState = new TransactionStateWritable();
			SORAsyncState asyncState = new SORAsyncState();
			asyncState.TransState = transState;
			asyncState.State = state;
			// The business object is captured here so the receiver ends the call on this instance.
			asyncState.BO = this.bo;
			// The Begin call returns without waiting; the outcome arrives only through
			// UpdateSORByValueReceived and UpdateSORByValueCompleteEvent.
			this.bo.BeginUpdateSORByValue(
				RequestContext,
				Changes,
				(TransactionStateWritable)transState, 
				new System.AsyncCallback(this.UpdateSORByValueReceived),
				asyncState);
			// The returned state lets the caller track the request before the completion event is
			// raised.
			return transState;
		}
		
		/// <summary>
		/// Search for SORs by key, using a loose match algorithm.
		/// We index in the 'reference' field, so either CustomerName, 
		/// Telephone, or RegistryNum.  Usually the reference value comes from 
		/// the F8 list.  In the interest of speeding up paging performance, 
		/// the reference data is de-duped, and retains a foreign key back to 
		/// the most-current SOR.
		/// 
		/// Gives an empty list in the event of no match (how do I distinguish 
		/// between this and a transactional error?)
		/// 
		/// The list maxes out at 75, so that all of the requests cross the 
		/// Line Manager boundary non-chunked.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="LookupKey">The loose string to search for</param>
		/// <param name="MaxRecords">The maximum records that should be returned</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState querySORByRefIdAsync(
			object RequestContext,
			string LookupKey,
			int MaxRecords,
			object state)
		{
			// One state object per request, returned now and repeated in
			// QuerySORByRefIdCompleteEvent.
			GarbeVel.ClientInterfaces.TransactionState transState = new TransactionStateWritable();
			SORAsyncState asyncState = new SORAsyncState();
			asyncState.TransState = transState;
			asyncState.State = state;
			asyncState.BO = this.bo;
			// MaxRecords is passed through as given; no limit is enforced here.
			this.bo.BeginQuerySORByRefId(
				RequestContext,
				LookupKey,
				MaxRecords,
				(TransactionStateWritable)transState, 
				new System.AsyncCallback(this.QuerySORByRefIdReceived),
				asyncState);
			return transState;
		}
		
		/// <summary>
		/// This Operation voids a specified set of SORs: the SOR's 
		/// headers and line items are marked as having a Status of 
		/// 'Voided', and the SOR's non-shippable line items return to 
		/// the Open Merchandise Pool.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="LookupKey">(Required) Identifies the SORs to Void.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState voidSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			object state)
		{
			// One state object per request, returned now and repeated in
			// VoidSORByKeyCompleteEvent.
			GarbeVel.ClientInterfaces.TransactionState transState = new TransactionStateWritable();
			SORAsyncState asyncState = new SORAsyncState();
			asyncState.TransState = transState;
			asyncState.State = state;
			asyncState.BO = this.bo;
			this.bo.BeginVoidSORByKey(
				RequestContext,
				LookupKey,
				(TransactionStateWritable)transState, 
				new System.AsyncCallback(this.VoidSORByKeyReceived),
				asyncState);
			return transState;
		}
		
		/// <summary>
		/// This operation retrieves the complete information 
		/// for specified SORs.
		/// </summary>
		/// <param name="RequestContext">The context for this request</param>
		/// <param name="LookupKey">Identifies the SORs for which 
		/// information is requested.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState getSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey,
			object state)
		{
			// One state object per request, returned now and repeated in GetSORByKeyCompleteEvent.
			GarbeVel.ClientInterfaces.TransactionState transState = new TransactionStateWritable();
			SORAsyncState asyncState = new SORAsyncState();
			asyncState.TransState = transState;
			asyncState.State = state;
			asyncState.BO = this.bo;
			this.bo.BeginGetSORByKey(
				RequestContext,
				LookupKey,
				(TransactionStateWritable)transState, 
				new System.AsyncCallback(this.GetSORByKeyReceived),
				asyncState);
			return transState;
		}
		
		/// <summary>
		/// This operation just prints SORs.  If the last argument is true, then
		/// the specified SORs will be closed before printing.
		/// </summary>
		/// <param name="RequestContext">The request context</param>
		/// <param name="LookupKey">Identifies the SORs to Print.</param>
		/// <param name="PrinterId">The printer</param>
		/// <param name="CloseSOR">indicates the SOR should be closed prior to printing</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState printSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, 
			string PrinterId, 
			bool CloseSOR,
			object state)
		{
			// One state object per request, returned now and repeated in
			// PrintSORByKeyCompleteEvent.
			GarbeVel.ClientInterfaces.TransactionState transState = new TransactionStateWritable();
			SORAsyncState asyncState = new SORAsyncState();
			asyncState.TransState = transState;
			asyncState.State = state;
			asyncState.BO = this.bo;
			this.bo.BeginPrintSORByKey(
				RequestContext,
				LookupKey,
				PrinterId,
				CloseSOR,
				(TransactionStateWritable)transState, 
				new System.AsyncCallback(this.PrintSORByKeyReceived),
				asyncState);
			return transState;
		}
		
		/// <summary>
		/// CloseSORByKeyComponentEventHandler Tells the backend to mark 
		/// these SORs as closed.  Also Prints them.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="LookupKey">(Required) Identifies the SORs to Close.</param>
		/// <param name="PrinterId">The Printer for the request</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState closeSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] LookupKey, 
			string PrinterId,
			object state)
		{
			// One state object per request, returned now and repeated in
			// CloseSORByKeyCompleteEvent.
			GarbeVel.ClientInterfaces.TransactionState transState = new TransactionStateWritable();
			SORAsyncState asyncState = new SORAsyncState();
			asyncState.TransState = transState;
			asyncState.State = state;
			asyncState.BO = this.bo;
			this.bo.BeginCloseSORByKey(
				RequestContext,
				LookupKey,
				PrinterId,
				(TransactionStateWritable)transState, 
				new System.AsyncCallback(this.CloseSORByKeyReceived),
				asyncState);
			return transState;
		}
		
		/// <summary>
		/// This operation creates a number of SORs, each from by-value 
		/// parameter data.  This is the main operation of the Special 
		/// Order Interface: call it to create special orders.
		/// 
		/// Initially, each SOR will be in one of three statuses: 
		///   1) Temp Save,
		///   2) Open
		///   3) Closed.  
		///    
		/// An SOR is Temp Saved when, if after completing the 
		/// Create process on the client, the Temp Save option is selected.  
		/// Temp Saved SOR's are deleted after X # of days, else they turn 
		/// into Open SOR's.  An SOR is Open when it is created but money 
		/// owed remains to be paid by the customer.  And finally, an SOR is 
		/// Closed when it is created and money owed is zero or negative.
		/// 
		/// An Open or Temp Saved SOR will result in QtyReserved increasing 
		/// by a value that equals the Qty of a shippable ItemRow.
		/// 
		/// An easy way to tell if a status is Open or Closed is to check 
		/// the TotalBalance value: Open SOR's will have a positive number, 
		/// whereas a Closed SOR's TotalBalance value will be 0.  
		/// 
		/// Note that the keys rain down from server.
		/// 
		/// This operation will ABEND if:
		///   QtyAvailable is less than the qty sold at the time of creat request execution.
		/// 
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="NewSOR">Identifies the SORs to Create, one per SORRow.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState createSORByValueAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] NewSOR,
			object state)
		{
			// One state object per request, returned now and repeated in
			// CreateSORByValueCompleteEvent.
			GarbeVel.ClientInterfaces.TransactionState transState = new TransactionStateWritable();
			SORAsyncState asyncState = new SORAsyncState();
			asyncState.TransState = transState;
			asyncState.State = state;
			asyncState.BO = this.bo;
			this.bo.BeginCreateSORByValue(
				RequestContext,
				NewSOR,
				(TransactionStateWritable)transState, 
				new System.AsyncCallback(this.CreateSORByValueReceived),
				asyncState);
			return transState;
		}
				#region Request Methods - Exploded
		/// <summary>
		/// Update will modify certain fields of the indicated Sales Orders.  
		/// 
		/// Eligible updates include:
		///   1) Lookup data can be changed (Customer name, alt. lookup), 
		///   2) item quantity can be changed,
		///   3) item price can be changed,
		///   4) new items can be added to an SOR,
		///   5) items can be removed from an SOR.  
		///       a minimum of one item must remain for a valid SOR
		///   
		/// Note that status must be 'Update-able,' since for example, a PUP 
		/// item may lose its shippable status if it is itemized, which could put 
		/// that item back into the Open Merchandise Pool.  As a result, a 
		/// corresponding update of the QtyReserved value(s) of said item(s) 
		/// would need to be done during an update.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="Changes">Information used to modify certain fields of the 
		/// SORs that will identified by this message.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState updateSORByValueAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders Changes,
			object state)
		{
			// The dataset is flattened to SOR rows exactly as in the synchronous overload, and a
			// null dataset stays null.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempChanges = null;
			if(Changes != null) 
			{
				// The rows are copied into the array before the request starts. Later changes to
				// the table's row collection do not alter what is sent, although the row objects
				// themselves are shared with the caller.
				tempChanges = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[Changes.SOR.Rows.Count];
				Changes.SOR.Rows.CopyTo(tempChanges, 0);
			} 
			return updateSORByValueAsync(
				RequestContext,
				tempChanges,
				state);
		}
		
		/// <summary>
		/// This Operation voids a specified set of SORs: the SOR's 
		/// headers and line items are marked as having a Status of 
		/// 'Voided', and the SOR's non-shippable line items return to 
		/// the Open Merchandise Pool.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="LookupKey">(Required) Identifies the SORs to Void.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState voidSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey,
			object state)
		{
			// A null dataset becomes a null array, which is passed on unchanged.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
			} 
			return voidSORByKeyAsync(
				RequestContext,
				tempLookupKey,
				state);
		}
		
		/// <summary>
		/// This operation retrieves the complete information 
		/// for specified SORs.
		/// </summary>
		/// <param name="RequestContext">The context for this request</param>
		/// <param name="LookupKey">Identifies the SORs for which 
		/// information is requested.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState getSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey,
			object state)
		{
			// A null dataset becomes a null array, which is passed on unchanged.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
			} 
			return getSORByKeyAsync(
				RequestContext,
				tempLookupKey,
				state);
		}
		
		/// <summary>
		/// This operation just prints SORs.  If the last argument is true, then
		/// the specified SORs will be closed before printing.
		/// </summary>
		/// <param name="RequestContext">The request context</param>
		/// <param name="LookupKey">Identifies the SORs to Print.</param>
		/// <param name="PrinterId">The printer</param>
		/// <param name="CloseSOR">indicates the SOR should be closed prior to printing</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState printSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey, 
			string PrinterId, 
			bool CloseSOR,
			object state)
		{
			// A null dataset becomes a null array, and the printer and close flag are passed
			// through.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
				
			} 
			return printSORByKeyAsync(
				RequestContext,
				tempLookupKey,
				PrinterId,
				CloseSOR,
				state);
		}
		
		/// <summary>
		/// CloseSORByKeyComponentEventHandler Tells the backend to mark 
		/// these SORs as closed.  Also Prints them.
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="LookupKey">(Required) Identifies the SORs to Close.</param>
		/// <param name="PrinterId">The Printer for the request</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState closeSORByKeyAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders LookupKey, 
			string PrinterId,
			object state)
		{
			// A null dataset becomes a null array, and the printer is passed through.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempLookupKey = null;
			if(LookupKey != null) 
			{
				tempLookupKey = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[LookupKey.SOR.Rows.Count];
				LookupKey.SOR.Rows.CopyTo(tempLookupKey, 0);
			} 
			return closeSORByKeyAsync(
				RequestContext,
				tempLookupKey,
				PrinterId,
				state);
		}
		
		/// <summary>
		/// This operation creates a number of SORs, each from by-value 
		/// parameter data.  This is the main operation of the Special 
		/// Order Interface: call it to create special orders.
		/// 
		/// Initially, each SOR will be in one of three statuses: 
		///   1) Temp Save,
		///   2) Open
		///   3) Closed.  
		///    
		/// An SOR is Temp Saved when, if after completing the 
		/// Create process on the client, the Temp Save option is selected.  
		/// Temp Saved SOR's are deleted after X # of days, else they turn 
		/// into Open SOR's.  An SOR is Open when it is created but money 
		/// owed remains to be paid by the customer.  And finally, an SOR is 
		/// Closed when it is created and money owed is zero or negative.
		/// 
		/// An Open or Temp Saved SOR will result in QtyReserved increasing 
		/// by a value that equals the Qty of a shippable ItemRow.
		/// 
		/// An easy way to tell if a status is Open or Closed is to check 
		/// the TotalBalance value: Open SOR's will have a positive number, 
		/// whereas a Closed SOR's TotalBalance value will be 0.  
		/// 
		/// Note that the keys rain down from server.
		/// 
		/// This operation will ABEND if:
		///   QtyAvailable is less than the qty sold at the time of creat request execution.
		/// 
		/// </summary>
		/// <param name="RequestContext">The request context for this request</param>
		/// <param name="NewSOR">Identifies the SORs to Create, one per SORRow.</param>
		/// <param name="state">The state object that will assist you in associating this response with the original request</param>
		/// <returns>A TransactionState object to allow the caller to track the progress of this call</returns>
		public GarbeVel.ClientInterfaces.TransactionState createSORByValueAsync(
			object RequestContext,
			GarbeVel.ClientDatasets.SpecialOrders NewSOR,
			object state)
		{
			// A null dataset becomes a null array; otherwise each SOR row becomes one order to
			// create.
			GarbeVel.ClientDatasets.SpecialOrders.SORRow[] tempNewSOR = null;
			if(NewSOR != null) 
			{
				tempNewSOR = new GarbeVel.ClientDatasets.SpecialOrders.SORRow[NewSOR.SOR.Rows.Count];
				NewSOR.SOR.Rows.CopyTo(tempNewSOR, 0);
			} 
			return createSORByValueAsync(
				RequestContext,
				tempNewSOR,
				state);
		}
		#endregion //Request Methods - Exploded
		#endregion //Async Requests
		#region Async Receivers

		private void UpdateSORByValueReceived(IAsyncResult ar)
		{
			SORAsyncState asyncState = (SORAsyncState)ar.AsyncState;
			// The call is ended on the business object stored in the async state rather than on
			// this.bo. This keeps End paired with the instance whose Begin produced this
			// IAsyncResult.
			GarbeVel.ClientDatasets.SpecialOrders result = asyncState.BO.EndUpdateSORByValue(ar);
			// The event field is read when the request completes, not when it was started. A
			// handler added or removed while the request is in flight is therefore included or
			// left out accordingly. The TransState in the event args is the same instance
			// updateSORByValueAsync returned, so the caller can match the two by reference or by
			// its own state object.
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(UpdateSORByValueCompleteEvent, new object[] { this, new UpdateSORByValueEventArgs(result, asyncState.TransState, asyncState.State) });
		}
			
		private void QuerySORByRefIdReceived(IAsyncResult ar)
		{
			SORAsyncState asyncState = (SORAsyncState)ar.AsyncState;
			// Ended on the business object that began the query, taken from the async state.
			GarbeVel.ClientDatasets.SpecialOrders result = asyncState.BO.EndQuerySORByRefId(ar);
			// Raised through the helper with this component as sender; the args carry the caller's
			// state unchanged.
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(QuerySORByRefIdCompleteEvent, new object[] { this, new QuerySORByRefIdEventArgs(result, asyncState.TransState, asyncState.State) });
		}
			
		private void VoidSORByKeyReceived(IAsyncResult ar)
		{
			SORAsyncState asyncState = (SORAsyncState)ar.AsyncState;
			// Void reports only a bool, so the args type derives from BoolRetValEventArgs rather
			// than SORRetValEventArgs.
			bool result = asyncState.BO.EndVoidSORByKey(ar);
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(VoidSORByKeyCompleteEvent, new object[] { this, new VoidSORByKeyEventArgs(result, asyncState.TransState, asyncState.State) });
		}

		private void GetSORByKeyReceived(IAsyncResult ar)
		{
			SORAsyncState asyncState = (SORAsyncState)ar.AsyncState;
			// Ended on the business object that began the request, taken from the async state.
			GarbeVel.ClientDatasets.SpecialOrders result = asyncState.BO.EndGetSORByKey(ar);
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(GetSORByKeyCompleteEvent, new object[] { this, new GetSORByKeyEventArgs(result, asyncState.TransState, asyncState.State) });
		}

		private void PrintSORByKeyReceived(IAsyncResult ar)
		{
			SORAsyncState asyncState = (SORAsyncState)ar.AsyncState;
			// Print reports only a bool, whether or not CloseSOR was set on the request.
			bool result = asyncState.BO.EndPrintSORByKey(ar);
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(PrintSORByKeyCompleteEvent, new object[] { this, new PrintSORByKeyEventArgs(result, asyncState.TransState, asyncState.State) });
		}

		private void CloseSORByKeyReceived(IAsyncResult ar)
		{
			SORAsyncState asyncState = (SORAsyncState)ar.AsyncState;
			// Close reports only a bool, so no dataset comes back to the caller.
			bool result = asyncState.BO.EndCloseSORByKey(ar);
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(CloseSORByKeyCompleteEvent, new object[] { this, new CloseSORByKeyEventArgs(result, asyncState.TransState, asyncState.State) });
		}

		private void CreateSORByValueReceived(IAsyncResult ar)
		{
			SORAsyncState asyncState = (SORAsyncState)ar.AsyncState;
			// The returned dataset is the only place the caller sees what was created, because the
			// input rows are sent by value.
			GarbeVel.ClientDatasets.SpecialOrders result = asyncState.BO.EndCreateSORByValue(ar);
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(CreateSORByValueCompleteEvent, new object[] { this, new CreateSORByValueEventArgs(result, asyncState.TransState, asyncState.State) });
		}
		#endregion //Async Receivers
	}
	
	#endregion //Async Methods

	/// <summary>
	/// This keeps StillWorkingOnRequest handlers in its own delegate field. The base class's raise
	/// hook is overridden so that every notice passes through
	/// AsyncUIHelper.Util.InvokeDelegateOnCorrectThread instead of being invoked directly.
	/// </summary>
	internal class SORSync : SORSyncSimple
	{
		/// <summary>
		/// This holds the combined delegate and is null until the first handler is added and after
		/// the last one is removed.
		/// </summary>
		private System.EventHandler StillWorkingOnRequestInternal;
		public event System.EventHandler StillWorkingOnRequest
		{
			// Handlers are combined with +=. Adding the same handler twice makes it run twice per
			// notice.
			add
			{
				StillWorkingOnRequestInternal += value;
			}
			// Removing a handler that was never added leaves the delegate unchanged.
			remove
			{
				StillWorkingOnRequestInternal -= value;
			}
		}

		/// <summary>
		/// The sender and args from the base class are passed through unchanged, so handlers see
		/// the original sender rather than this object.
		/// </summary>
		protected override void FireStillWorkingOnRequest(object sender, EventArgs args)
		{
			// The delegate is read once, at the moment the notice fires; handlers changed
			// afterwards do not affect this call.
			AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(StillWorkingOnRequestInternal, new object[] { sender, args });
		}
	}
}

/*
 * Wraps a single ROAsync business object in a designer-placeable component. Each RO operation
 * comes in up to four shapes: a blocking call, a call that starts the work and later raises a
 * completion event, and dataset overloads of both that take a whole ROs dataset instead of a row
 * array. Blocking calls create a TransactionStateWritable, pass it to bo with the arguments, and
 * return bo's result with that same object as the out parameter. Async calls pack the state
 * object, the caller's state and bo into an ROAsyncState, then start the matching Begin method
 * with a private callback. They return the state object at once; the callback calls the matching
 * End method and raises the operation's event through
 * AsyncUIHelper.Util.InvokeDelegateOnCorrectThread.
 */
namespace AsyncBusinessLayer {
    using System;
    using System.ComponentModel;
    using GarbeVel.ClientInterfaces;
    using GarbeVel.ClientDatasets;

    /// <summary>
    /// ToolboxItem(true) lets the Visual Studio designer offer this component in the toolbox, which
    /// is why it derives from Component and keeps a parameterless constructor.
    /// </summary>
    [ToolboxItem(true)]
    public class ROComponent : System.ComponentModel.Component, IROClient, IROClientAsync {
        /// <summary>
        /// Carries everything a completion callback needs through the IAsyncResult.AsyncState slot,
        /// so one callback method per operation can serve any number of overlapping requests
        /// without shared fields.
        /// </summary>
        protected internal class ROAsyncState {
            /// <summary>
            /// The same object the async starter returned to its caller, so the value placed in the
            /// event args is the instance the caller already holds.
            /// </summary>
            internal TransactionState TransState;
            /// <summary>
            /// Opaque value supplied by the caller of an async method; it is handed back untouched
            /// in the completion event's State field and never read here.
            /// </summary>
            internal object State;
            /// <summary>
            /// The business object that began the call; the callback calls End on this stored
            /// reference rather than on the field.
            /// </summary>
            internal ROAsync BO;
        }

        /// <summary>
        /// Each completion event below is raised only from its matching private Received callback,
        /// with args that hold the result, the TransactionState and the caller's state.
        /// </summary>
        public event GetROByKeyComponentEventHandler GetROByKeyCompleteEvent;
        public event CloseROByKeyComponentEventHandler CloseROByKeyCompleteEvent;
        public event PrintROByKeyComponentEventHandler PrintROByKeyCompleteEvent;
        public event PrintPickListFromROComponentEventHandler PrintPickListFromROCompleteEvent;
        public event PrintPartLabelComponentEventHandler PrintPartLabelCompleteEvent;
        public event UpdateROByValueComponentEventHandler UpdateROByValueCompleteEvent;
        public event AddPartsToROComponentEventHandler AddPartsToROCompleteEvent;
        public event QueryROByStatusComponentEventHandler QueryROByStatusCompleteEvent;
        public event QueryROHeaderByCrossRefComponentEventHandler QueryROHeaderByCrossRefCompleteEvent;
        public event CreateROByValueComponentEventHandler CreateROByValueCompleteEvent;
        public event VoidROByKeyComponentEventHandler VoidROByKeyCompleteEvent;
        /// <summary>
        /// Subscriptions go straight onto bo's own event rather than onto a field of this
        /// component, so the accessors depend on bo already existing; both constructors create it
        /// before returning.
        /// </summary>
        public event EventHandler StillWorkingOnRequest {
            add { bo.StillWorkingOnRequest += value;}
            remove { bo.StillWorkingOnRequest -= value; }
        }
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created once in CreateBusinessObjectAsync and not reassigned anywhere in this class, so
        /// every sync and async call on this component goes through the same instance.
        /// </summary>
        private ROAsync bo;

        /// <summary>
        /// Designer constructor: the component registers itself with the container first, so a null
        /// container throws before bo is created.
        /// </summary>
        public ROComponent(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
            CreateBusinessObjectAsync();
        }

        /// <summary>
        /// Constructor for use in code; it runs the same initialization steps, in the same order,
        /// as the container overload, just without registering with a container.
        /// </summary>
        public ROComponent() {
            InitializeComponent();
            CreateBusinessObjectAsync();
        }

        #region Async business object
        /// <summary>
        /// Kept separate from InitializeComponent so the business object is created after the
        /// designer-managed setup in both constructors.
        /// </summary>
        private void CreateBusinessObjectAsync() {
            this.bo = new ROAsync();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

        #region Sync business object calls
        /// <summary>
        /// Blocking close; bo's bool result is returned as is, and TransState carries the
        /// transaction details for this one call.
        /// </summary>
        public bool closeROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            // Assigned before the call so the out parameter is set, and so the object given to bo
            // is the very one the caller receives.
            TransState = new TransactionStateWritable();
            // The cast is needed because the out parameter is typed as TransactionState while bo
            // takes the writable subtype; the object is the one created just above, so the cast
            // cannot fail.
            return this.bo.closeROByKey(RequestContext, LookupKey, PrinterId, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Same pattern as closeROByKey, with CloseRO passed through to bo unchanged.
        /// </summary>
        public bool printROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.printROByKey(RequestContext, LookupKey, PrinterId, CloseRO, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Part labels are addressed by RO id and line number strings, so this operation has no
        /// dataset overload.
        /// </summary>
        public bool printPartLabel(object RequestContext, string ROId, string PartLineNum, string PrinterId, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.printPartLabel(RequestContext, ROId, PartLineNum, PrinterId, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// NewPartsOnly is forwarded as is; like printPartLabel, it takes an id string and
        /// therefore has no dataset overload.
        /// </summary>
        public bool printPickListFromRO(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.printPickListFromRO(RequestContext, ROId, PrinterId, NewPartsOnly, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Returns the ROs dataset that bo produces from the changed rows.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs updateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.updateROByValue(RequestContext, Changes, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Same pattern as updateROByValue, with the RO rows forwarded to bo's addPartsToRO.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs addPartsToRO(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.addPartsToRO(RequestContext, RO, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Status and MaxRecords are passed through with no range check here; any limit is applied
        /// by bo.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs queryROByStatus(object RequestContext, ROStatusEnum Status, int MaxRecords, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.queryROByStatus(RequestContext, Status, MaxRecords, ((TransactionStateWritable)(TransState)));
        }
        
        /// <summary>
        /// CrossRef is interpreted by bo according to CrossRefType; MaxResults is not checked here.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs queryROHeaderByCrossRef(object RequestContext, string CrossRef, ROCrossRefTypeEnum CrossRefType, int MaxResults, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.queryROHeaderByCrossRef(RequestContext, CrossRef, CrossRefType, MaxResults, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Same pattern as updateROByValue, with the new RO rows forwarded to bo's createROByValue.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs createROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.createROByValue(RequestContext, NewRO, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Same shape as closeROByKey, forwarding the rows and printer id to bo's voidROByKey.
        /// </summary>
        public bool voidROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.voidROByKey(RequestContext, LookupKey, PrinterId, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Lookup by key rows; the returned dataset comes straight from bo.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs getROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            TransState = new TransactionStateWritable();
            return this.bo.getROByKey(RequestContext, LookupKey, ((TransactionStateWritable)(TransState)));
        }

        /// <summary>
        /// Dataset overload: only the rows of the dataset's RO table are used, and any other tables
        /// in LookupKey are ignored.
        /// </summary>
        public bool closeROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            // Stays null when no dataset is given, so a null dataset reaches bo as a null array
            // rather than an empty one.
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                // Sized to the table's row count, for example 3 rows give a 3-element array; an
                // empty table gives a zero-length array, not null.
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                // CopyTo places the same DataRow objects into the array starting at index 0, so bo
                // sees the caller's rows, not copies of their data.
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // The argument is statically RORow[], so overload resolution picks the row-array
            // version above; this is not a recursive call.
            return this.closeROByKey(RequestContext, _LookupKey, PrinterId, out TransState);
        }
        
        /// <summary>
        /// Dataset overload of printROByKey; it converts the RO table to a row array as in
        /// closeROByKey.
        /// </summary>
        public bool printROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, bool CloseRO, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // Binds to the RORow[] overload of printROByKey.
            return this.printROByKey(RequestContext, _LookupKey, PrinterId, CloseRO, out TransState);
        }

        /// <summary>
        /// Dataset overload; a null Changes dataset reaches bo as a null array.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs updateROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs Changes, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            GarbeVel.ClientDatasets.ROs.RORow[] _Changes = null;
            if ((Changes != null)) {
                _Changes = new GarbeVel.ClientDatasets.ROs.RORow[Changes.RO.Rows.Count];
                Changes.RO.Rows.CopyTo(_Changes, 0);
            }
            // Binds to the RORow[] overload of updateROByValue.
            return this.updateROByValue(RequestContext, _Changes, out TransState);
        }
        
        /// <summary>
        /// The parameter RO is the dataset, and RO.RO is its RO table, so the rows copied are that
        /// table's.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs addPartsToRO(object RequestContext, GarbeVel.ClientDatasets.ROs RO, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            GarbeVel.ClientDatasets.ROs.RORow[] _RO = null;
            if ((RO != null)) {
                _RO = new GarbeVel.ClientDatasets.ROs.RORow[RO.RO.Rows.Count];
                RO.RO.Rows.CopyTo(_RO, 0);
            }
            // Binds to the RORow[] overload of addPartsToRO.
            return this.addPartsToRO(RequestContext, _RO, out TransState);
        }

        /// <summary>
        /// Dataset overload of createROByValue; the rows are converted the same way.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs createROByValue(object RequestContext, GarbeVel.ClientDatasets.ROs NewRO, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            GarbeVel.ClientDatasets.ROs.RORow[] _NewRO = null;
            if ((NewRO != null)) {
                _NewRO = new GarbeVel.ClientDatasets.ROs.RORow[NewRO.RO.Rows.Count];
                NewRO.RO.Rows.CopyTo(_NewRO, 0);
            }
            // Binds to the RORow[] overload of createROByValue.
            return this.createROByValue(RequestContext, _NewRO, out TransState);
        }
        
        /// <summary>
        /// Dataset overload of voidROByKey; an empty RO table gives bo a zero-length array.
        /// </summary>
        public bool voidROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // Binds to the RORow[] overload of voidROByKey.
            return this.voidROByKey(RequestContext, _LookupKey, PrinterId, out TransState);
        }

        /// <summary>
        /// Dataset overload of getROByKey; the rows are converted the same way.
        /// </summary>
        public GarbeVel.ClientDatasets.ROs getROByKey(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, out GarbeVel.ClientInterfaces.TransactionState TransState) {
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // Binds to the RORow[] overload of getROByKey.
            return this.getROByKey(RequestContext, _LookupKey, out TransState);
        }
        #endregion

        #region Async EA calls
        /// <summary>
        /// Starts the update without waiting; the result arrives later through
        /// UpdateROByValueCompleteEvent, and the returned TransactionState is the same object found
        /// in that event's TransState field.
        /// </summary>
        public TransactionState updateROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] Changes, object state) {
            // One fresh state object per request, so concurrent requests never share transaction
            // state.
            TransactionState _TransState = new TransactionStateWritable();
            // Per-request context that travels to UpdateROByValueReceived through the
            // IAsyncResult.
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            // Stores the instance that begins the call, so the callback ends it on that same
            // object.
            RAS.BO = bo;
            // UpdateROByValueReceived is wrapped in an AsyncCallback; RAS becomes ar.AsyncState
            // when the callback runs.
            bo.BeginUpdateROByValue(RequestContext, Changes, ((TransactionStateWritable)(_TransState)), new AsyncCallback(UpdateROByValueReceived), RAS);
            // Returned right after Begin is called, so the caller may get it before the work has
            // finished.
            return _TransState;
        }
        
        /// <summary>
        /// Completion callback for updateROByValueAsync; it reads the request's context back from
        /// the IAsyncResult.
        /// </summary>
        private void UpdateROByValueReceived(IAsyncResult ar) {
            // The cast holds because the matching starter always passes an ROAsyncState as the
            // async state.
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            // End retrieves the dataset result; if it throws, the method exits before the event
            // below is raised.
            GarbeVel.ClientDatasets.ROs ret = RAS.BO.EndUpdateROByValue(ar);
            // The event delegate and its argument array, sender first and then the args, go to the
            // helper to be invoked; the args bundle the result with the request's TransState and
            // caller state.
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(UpdateROByValueCompleteEvent, new object[]{this, new UpdateROByValueEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Same start pattern as updateROByValueAsync; completion raises AddPartsToROCompleteEvent.
        /// </summary>
        public TransactionState addPartsToROAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] RO, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginAddPartsToRO(RequestContext, RO, ((TransactionStateWritable)(_TransState)), new AsyncCallback(AddPartsToROReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends an addPartsToRO request and raises AddPartsToROCompleteEvent with the returned
        /// dataset.
        /// </summary>
        private void AddPartsToROReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            GarbeVel.ClientDatasets.ROs ret = RAS.BO.EndAddPartsToRO(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(AddPartsToROCompleteEvent, new object[]{this, new AddPartsToROEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async print; CloseRO is forwarded to BeginPrintROByKey and the bool outcome comes back
        /// in PrintROByKeyEventArgs.
        /// </summary>
        public TransactionState printROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, bool CloseRO, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginPrintROByKey(RequestContext, LookupKey, PrinterId, CloseRO, ((TransactionStateWritable)(_TransState)), new AsyncCallback(PrintROByKeyReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a print request; its bool result goes into the event args instead of a dataset.
        /// </summary>
        private void PrintROByKeyReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            bool ret = RAS.BO.EndPrintROByKey(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(PrintROByKeyCompleteEvent, new object[]{this, new PrintROByKeyEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async label print addressed by RO id and line number; completion raises
        /// PrintPartLabelCompleteEvent.
        /// </summary>
        public TransactionState printPartLabelAsync(object RequestContext, string ROId, string PartLineNum, string PrinterId, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginPrintPartLabel(RequestContext, ROId, PartLineNum, PrinterId, ((TransactionStateWritable)(_TransState)), new AsyncCallback(PrintPartLabelReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a part-label print and raises PrintPartLabelCompleteEvent with the bool result.
        /// </summary>
        private void PrintPartLabelReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            bool ret = RAS.BO.EndPrintPartLabel(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(PrintPartLabelCompleteEvent, new object[]{this, new PrintPartLabelEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async pick-list print; NewPartsOnly is forwarded unchanged to BeginPrintPickListFromRO.
        /// </summary>
        public TransactionState printPickListFromROAsync(object RequestContext, string ROId, string PrinterId, bool NewPartsOnly, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginPrintPickListFromRO(RequestContext, ROId, PrinterId, NewPartsOnly, ((TransactionStateWritable)(_TransState)), new AsyncCallback(PrintPickListFromROReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a pick-list print and raises PrintPickListFromROCompleteEvent with the bool result.
        /// </summary>
        private void PrintPickListFromROReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            bool ret = RAS.BO.EndPrintPickListFromRO(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(PrintPickListFromROCompleteEvent, new object[]{this, new PrintPickListFromROEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async void by key rows; completion raises VoidROByKeyCompleteEvent.
        /// </summary>
        public TransactionState voidROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginVoidROByKey(RequestContext, LookupKey, PrinterId, ((TransactionStateWritable)(_TransState)), new AsyncCallback(VoidROByKeyReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a void request and raises VoidROByKeyCompleteEvent with the bool result.
        /// </summary>
        private void VoidROByKeyReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            bool ret = RAS.BO.EndVoidROByKey(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(VoidROByKeyCompleteEvent, new object[]{this, new VoidROByKeyEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async close by key rows; completion raises CloseROByKeyCompleteEvent.
        /// </summary>
        public TransactionState closeROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, string PrinterId, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginCloseROByKey(RequestContext, LookupKey, PrinterId, ((TransactionStateWritable)(_TransState)), new AsyncCallback(CloseROByKeyReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a close request and raises CloseROByKeyCompleteEvent with the bool result.
        /// </summary>
        private void CloseROByKeyReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            bool ret = RAS.BO.EndCloseROByKey(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(CloseROByKeyCompleteEvent, new object[]{this, new CloseROByKeyEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async create from new RO rows; the created dataset arrives in CreateROByValueEventArgs.
        /// </summary>
        public TransactionState createROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] NewRO, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginCreateROByValue(RequestContext, NewRO, ((TransactionStateWritable)(_TransState)), new AsyncCallback(CreateROByValueReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a create request and raises CreateROByValueCompleteEvent with the returned dataset.
        /// </summary>
        private void CreateROByValueReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            GarbeVel.ClientDatasets.ROs ret = RAS.BO.EndCreateROByValue(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(CreateROByValueCompleteEvent, new object[]{this, new CreateROByValueEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async status query; MaxRecords is forwarded unchecked and the dataset arrives in
        /// QueryROByStatusEventArgs.
        /// </summary>
        public TransactionState queryROByStatusAsync(object RequestContext, ROStatusEnum Status, int MaxRecords, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginQueryROByStatus(RequestContext, Status, MaxRecords, ((TransactionStateWritable)(_TransState)), new AsyncCallback(QueryROByStatusReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a status query and raises QueryROByStatusCompleteEvent with the returned dataset.
        /// </summary>
        private void QueryROByStatusReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            GarbeVel.ClientDatasets.ROs ret = RAS.BO.EndQueryROByStatus(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(QueryROByStatusCompleteEvent, new object[]{this, new QueryROByStatusEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async cross-reference header query; completion raises
        /// QueryROHeaderByCrossRefCompleteEvent.
        /// </summary>
        public TransactionState queryROHeaderByCrossRefAsync(object RequestContext, string CrossRef, ROCrossRefTypeEnum CrossRefType, int MaxResults, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginQueryROHeaderByCrossRef(RequestContext, CrossRef, CrossRefType, MaxResults, ((TransactionStateWritable)(_TransState)), new AsyncCallback(QueryROHeaderByCrossRefReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a cross-reference query and raises QueryROHeaderByCrossRefCompleteEvent with the
        /// returned dataset.
        /// </summary>
        private void QueryROHeaderByCrossRefReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            GarbeVel.ClientDatasets.ROs ret = RAS.BO.EndQueryROHeaderByCrossRef(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(QueryROHeaderByCrossRefCompleteEvent, new object[]{this, new QueryROHeaderByCrossRefEventArgs(ret, RAS.TransState, RAS.State)});
        }
        
        /// <summary>
        /// Async lookup by key rows; completion raises GetROByKeyCompleteEvent.
        /// </summary>
        public TransactionState getROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs.RORow[] LookupKey, object state) {
            TransactionState _TransState = new TransactionStateWritable();
            ROAsyncState RAS = new ROAsyncState();
            RAS.TransState = _TransState;
            RAS.State = state;
            RAS.BO = bo;
            bo.BeginGetROByKey(RequestContext, LookupKey, ((TransactionStateWritable)(_TransState)), new AsyncCallback(GetROByKeyReceived), RAS);
            return _TransState;
        }
        
        /// <summary>
        /// Ends a lookup and raises GetROByKeyCompleteEvent with the returned dataset.
        /// </summary>
        private void GetROByKeyReceived(IAsyncResult ar) {
            ROAsyncState RAS = (ROAsyncState)ar.AsyncState;
            GarbeVel.ClientDatasets.ROs ret = RAS.BO.EndGetROByKey(ar);
            AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(GetROByKeyCompleteEvent, new object[]{this, new GetROByKeyEventArgs(ret, RAS.TransState, RAS.State)});
        }
        #endregion

        #region Async EA calls by dataset
        /// <summary>
        /// Dataset form of updateROByValueAsync: the RO table's rows become an array, or null for a
        /// null dataset, and the row-array version does the actual start.
        /// </summary>
        public TransactionState updateROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs Changes, object state) {
            GarbeVel.ClientDatasets.ROs.RORow[] _Changes = null;
            if ((Changes != null)) {
                _Changes = new GarbeVel.ClientDatasets.ROs.RORow[Changes.RO.Rows.Count];
                Changes.RO.Rows.CopyTo(_Changes, 0);
            }
            // Returns the TransactionState from the row-array overload, so the caller still gets
            // the object that will appear in the completion event.
            return this.updateROByValueAsync(RequestContext, _Changes, state);
        }
        
        /// <summary>
        /// Dataset form of addPartsToROAsync; the RO table's rows are copied into an array the same
        /// way.
        /// </summary>
        public TransactionState addPartsToROAsync(object RequestContext, GarbeVel.ClientDatasets.ROs RO, object state) {
            GarbeVel.ClientDatasets.ROs.RORow[] _RO = null;
            if ((RO != null)) {
                _RO = new GarbeVel.ClientDatasets.ROs.RORow[RO.RO.Rows.Count];
                RO.RO.Rows.CopyTo(_RO, 0);
            }
            // Binds to the RORow[] overload of addPartsToROAsync.
            return this.addPartsToROAsync(RequestContext, _RO, state);
        }
        
        /// <summary>
        /// Dataset form of printROByKeyAsync; its rows are converted the same way before the print
        /// starts.
        /// </summary>
        public TransactionState printROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, bool CloseRO, object state) {
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // Binds to the RORow[] overload of printROByKeyAsync.
            return this.printROByKeyAsync(RequestContext, _LookupKey, PrinterId, CloseRO, state);
        }
        
        /// <summary>
        /// Dataset form of voidROByKeyAsync; its rows are converted the same way.
        /// </summary>
        public TransactionState voidROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, object state) {
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // Binds to the RORow[] overload of voidROByKeyAsync.
            return this.voidROByKeyAsync(RequestContext, _LookupKey, PrinterId, state);
        }
        
        /// <summary>
        /// Dataset form of closeROByKeyAsync; its rows are converted the same way.
        /// </summary>
        public TransactionState closeROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, string PrinterId, object state) {
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // Binds to the RORow[] overload of closeROByKeyAsync.
            return this.closeROByKeyAsync(RequestContext, _LookupKey, PrinterId, state);
        }
        
        /// <summary>
        /// Dataset form of createROByValueAsync; its rows are converted the same way.
        /// </summary>
        public TransactionState createROByValueAsync(object RequestContext, GarbeVel.ClientDatasets.ROs NewRO, object state) {
            GarbeVel.ClientDatasets.ROs.RORow[] _NewRO = null;
            if ((NewRO != null)) {
                _NewRO = new GarbeVel.ClientDatasets.ROs.RORow[NewRO.RO.Rows.Count];
                NewRO.RO.Rows.CopyTo(_NewRO, 0);
            }
            // Binds to the RORow[] overload of createROByValueAsync.
            return this.createROByValueAsync(RequestContext, _NewRO, state);
        }
        
        /// <summary>
        /// Dataset form of getROByKeyAsync; its rows are converted the same way.
        /// </summary>
        public TransactionState getROByKeyAsync(object RequestContext, GarbeVel.ClientDatasets.ROs LookupKey, object state) {
            GarbeVel.ClientDatasets.ROs.RORow[] _LookupKey = null;
            if ((LookupKey != null)) {
                _LookupKey = new GarbeVel.ClientDatasets.ROs.RORow[LookupKey.RO.Rows.Count];
                LookupKey.RO.Rows.CopyTo(_LookupKey, 0);
            }
            // Binds to the RORow[] overload of getROByKeyAsync.
            return this.getROByKeyAsync(RequestContext, _LookupKey, state);
        }
        #endregion

        /// <summary>
        /// Shared base for every completion event whose operation returns an ROs dataset; abstract
        /// so each operation still gets its own args type and delegate.
        /// </summary>
        public abstract class RORetValEventArgs : EventArgs
        {
            /// <summary>
            /// The dataset from the End call, stored exactly as received.
            /// </summary>
            public GarbeVel.ClientDatasets.ROs RetVal;
            /// <summary>
            /// Same instance the async starter returned, so a handler can match an event to the
            /// request that caused it.
            /// </summary>
            public TransactionState TransState;
            /// <summary>
            /// The caller-supplied state object from the async starter, returned unchanged.
            /// </summary>
            public object State;
            public RORetValEventArgs(GarbeVel.ClientDatasets.ROs retval, TransactionState transState, object state) : base() {
                this.RetVal = retval;
                this.TransState = transState;
                this.State = state;
            }
        }
        #region Event Args
        /// <summary>
        /// Dataset-returning operations derive from RORetValEventArgs and add nothing beyond a
        /// matching constructor.
        /// </summary>
        public class GetROByKeyEventArgs : RORetValEventArgs {
            public GetROByKeyEventArgs(GarbeVel.ClientDatasets.ROs retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }

        /// <summary>
        /// Operations that return bool derive from BoolRetValEventArgs, whose constructor takes the
        /// bool result, the TransactionState and the caller state.
        /// </summary>
        public class CloseROByKeyEventArgs : BoolRetValEventArgs {
            public CloseROByKeyEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }
        
        public class PrintROByKeyEventArgs : BoolRetValEventArgs {
            public PrintROByKeyEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }

        public class PrintPickListFromROEventArgs : BoolRetValEventArgs {
            public PrintPickListFromROEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }

        public class PrintPartLabelEventArgs : BoolRetValEventArgs {
            public PrintPartLabelEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }

        public class UpdateROByValueEventArgs : RORetValEventArgs {
            public UpdateROByValueEventArgs(GarbeVel.ClientDatasets.ROs retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }
        
        public class AddPartsToROEventArgs : RORetValEventArgs {
            public AddPartsToROEventArgs(GarbeVel.ClientDatasets.ROs retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }

        public class QueryROByStatusEventArgs : RORetValEventArgs {
            public QueryROByStatusEventArgs(GarbeVel.ClientDatasets.ROs retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }
        
        public class QueryROHeaderByCrossRefEventArgs : RORetValEventArgs {
            public QueryROHeaderByCrossRefEventArgs(GarbeVel.ClientDatasets.ROs retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }

        public class CreateROByValueEventArgs : RORetValEventArgs {
            public CreateROByValueEventArgs(GarbeVel.ClientDatasets.ROs retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }

        public class VoidROByKeyEventArgs : BoolRetValEventArgs {
            public VoidROByKeyEventArgs(bool retval, TransactionState transState, object state) : base(retval, transState, state) { }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// One delegate per operation, so each public completion event only accepts handlers for
        /// its own args type.
        /// </summary>
        public delegate void AddPartsToROComponentEventHandler(object sender, AddPartsToROEventArgs args);
        public delegate void CloseROByKeyComponentEventHandler(object sender, CloseROByKeyEventArgs args);
        public delegate void CreateROByValueComponentEventHandler(object sender, CreateROByValueEventArgs args);
        public delegate void GetROByKeyComponentEventHandler(object sender, GetROByKeyEventArgs args);
        public delegate void PrintPartLabelComponentEventHandler(object sender, PrintPartLabelEventArgs args);
        public delegate void PrintPickListFromROComponentEventHandler(object sender, PrintPickListFromROEventArgs args);
        public delegate void PrintROByKeyComponentEventHandler(object sender, PrintROByKeyEventArgs args);
        public delegate void QueryROByStatusComponentEventHandler(object sender, QueryROByStatusEventArgs args);
        public delegate void QueryROHeaderByCrossRefComponentEventHandler(object sender, QueryROHeaderByCrossRefEventArgs args);
        public delegate void UpdateROByValueComponentEventHandler(object sender, UpdateROByValueEventArgs args);
        public delegate void VoidROByKeyComponentEventHandler(object sender, VoidROByKeyEventArgs args);
        #endregion
    }
}

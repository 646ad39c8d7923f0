using System;
using System.ComponentModel;
using System.Data;
using GarbeVel.ClientInterfaces;
using AsyncUIHelper;

namespace AsyncBusinessLayer
{
    /// <summary>
    /// Implementierung des Bootstrap-Services mit asynchronen Methoden. Hier die
    /// Clientseiten-Aufrufe.
    /// </summary>

    [ToolboxItem(true)]
    public class BootstrapComponent : System.ComponentModel.Component,
        IBootstrapClient, IBootstrapClientAsync
    {
        /// <summary>
        /// Kann vom Client gesetzt werden, um nach einiger Zeit eine Rückmeldung zu bekommen,
        /// dass der Web Service noch bearbeitet.
        /// </summary>
        public event EventHandler StillWorkingOnRequest
        {
            // The handler is attached to the business object, so bo must exist before any
            // subscription; both constructors create it.
            add {bo.StillWorkingOnRequest += value;}
            remove{bo.StillWorkingOnRequest -= value;}
        }

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The business Layer object
        /// Achtung: Im Konstruktor zu erzeugen!
        /// </summary>
        private BootstrapAsync bo;

        /// <summary>
        /// The designer calls this constructor; the container disposes the component together with
        /// the form.
        /// </summary>
        public BootstrapComponent(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            // Must run in every constructor, because the event accessors and all calls dereference
            // bo.
            CreateBusinessObjectAsync();
        }

        public BootstrapComponent()
        {
            InitializeComponent();
            CreateBusinessObjectAsync();
        }

        private void CreateBusinessObjectAsync()
        {
            bo = new BootstrapAsync();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Prüft ob ein Update aller Startup-Datasets notwendig ist
        /// </summary>
        public static bool NeedsUpdate(DataSet dsStartupData)
        {
            // Defaults to true, so a null or empty set, a missing Source table or row, or any
            // lookup failure all request a reload.
            bool NeedsUpdate = true;

            try
            {
                if ((dsStartupData != null) &&
                    (dsStartupData.Tables.Count > 0))
                {
                    string Endpoint = null;
                    try
                    {
                        // A missing table, row or column throws here; the empty catch leaves
                        // Endpoint null, which counts as needing an update.
                        Endpoint = dsStartupData.Tables["Source"].Rows[0]["Endpoint"].ToString();
                    }
                    catch{}
                    if ((Endpoint != null) &&
                        (Endpoint.Trim() != ""))
                    {
                        // Only the first registered bootstrap provider is compared, although
                        // getStartupData may fall back to a later one.
                        ServiceLocator.Provider[] prov = ServiceLocator.Locator.GetInstance().GetServices(ServiceLocator.CategoryEnum.Bootstrap);
                        if ((prov != null) &&
                            (prov.Length > 0))
                        {
                            // The cached endpoint is trimmed but the provider endpoint is not, and
                            // the comparison is case-sensitive, so "Svc " equals "Svc" while "svc"
                            // does not.
                            if (prov[0].Endpoint == Endpoint.Trim())
                            {
                                NeedsUpdate = false;
                            }
                        }
                    }
                }
            }
            catch{}

            return NeedsUpdate;
        }

        /// <summary>
        /// Fragt die Start-Informationen ab
        /// </summary>

        public DataSet getStartupData(Object RequestContext, out TransactionState TransState) 
        {
            // A fresh state object is created on every call, so the caller always receives a
            // non-null TransState, even when the call fails.
            TransState = new TransactionStateWritable();
            return bo.getStartupData(RequestContext, (TransactionStateWritable)TransState);
        }
        /// <summary>
        /// Fragt die Start-Informationen asynchron ab.
        /// </summary>
        /// <param name="RequestContext">Identifizierung des aufrufenden Kontexts</param>
        /// <param name="state">Zustand, der mit dem Ergebnis zurückgegeben wird</param>
        /// <returns>Status der Transaktion</returns>

        public TransactionState getStartupDataAsync(Object RequestContext, Object state) 
        {
            // The same instance is returned at once and also handed to the background call, so its
            // fields stay unset until the completion event fires.
            TransactionState TransState = new TransactionStateWritable();
            GetStartupDataState myState = new GetStartupDataState();

            myState.TransState = TransState;
            myState.State = state;
            // The business object is stored with the state so the callback can call
            // EndGetStartupData on the same instance that started the call.
            myState.BO = bo;

            // The call is not awaited; the result arrives only through
            // GetStartupDataCompleteEvent.
            bo.BeginGetStartupData(RequestContext, (TransactionStateWritable)TransState,
                new AsyncCallback(GetStartupDataReceived),myState);

            return TransState;
        }

        private void GetStartupDataReceived(IAsyncResult ar)
        {
            GetStartupDataState myState = (GetStartupDataState)ar.AsyncState;
            DataSet retval =  myState.BO.EndGetStartupData(ar);
            // The event is copied to a local first, so a handler removed concurrently cannot turn
            // the field null between the check and the call.
            GetStartupDataComponentEventHandler compEvent = GetStartupDataCompleteEvent;
            // Marshals the handler onto the UI thread; this callback itself runs on the background
            // worker.
            Util.InvokeDelegateOnCorrectThread(compEvent,
                this,
                new GetStartupDataEventArgs(retval,myState.TransState,myState.State));
        }
        public delegate void GetStartupDataComponentEventHandler(Object sender, GetStartupDataEventArgs args);
        public event GetStartupDataComponentEventHandler GetStartupDataCompleteEvent;
        public class GetStartupDataEventArgs : EventArgs
        {
            public DataSet RetVal;
            public TransactionState TransState;
            public Object State;

            public GetStartupDataEventArgs(DataSet retval, TransactionState transState,object state)
            {
                RetVal = retval;
                TransState = transState;
                State = state;
            }
        }
        /// <summary>
        /// Carries everything the callback needs, because the callback receives nothing but the
        /// IAsyncResult.
        /// </summary>
        protected internal class GetStartupDataState
        {
            internal TransactionState TransState;
            internal Object State;
            internal BootstrapAsync BO;
        }

    }
}

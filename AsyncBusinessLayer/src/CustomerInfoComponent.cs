using System;
using System.ComponentModel;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using AsyncUIHelper;

namespace AsyncBusinessLayer
{
    /// <summary>
    /// Implementierung des CustomerInfo-Services mit asynchronen Methoden. Hier die
    /// Clientseiten-Aufrufe.
    /// </summary>

    [ToolboxItem(true)]
    public class CustomerInfoComponent : System.ComponentModel.Component,
        ICustomerInfoClient, ICustomerInfoClientAsync
    {
        /// <summary>
        /// Kann vom Client gesetzt werden, um nach einiger Zeit eine Rückmeldung zu bekommen,
        /// dass der Web Service noch bearbeitet.
        /// </summary>
        public event EventHandler StillWorkingOnRequest
        {
            // Forwards to bo, which both constructors create before any subscription can happen.
            add {bo.StillWorkingOnRequest += value;}
            remove{bo.StillWorkingOnRequest -= value;}
        }

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The business Layer object
        /// Achtung: Im Konstruktor zu erzeugen!
        /// </summary>
        private CustomerInfoAsync bo;

        /// <summary>
        /// The designer calls this constructor; the container disposes the component together with
        /// the form.
        /// </summary>
        public CustomerInfoComponent(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            // Must run in every constructor, because the events and all query methods dereference
            // bo.
            CreateBusinessObjectAsync();
        }

        public CustomerInfoComponent()
        {
            InitializeComponent();
            CreateBusinessObjectAsync();
        }

        private void CreateBusinessObjectAsync()
        {
            bo = new CustomerInfoAsync();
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
        /// Liest die Informationen über den Kunden, die per Telefonnummer gefunden werden.
        /// </summary>
        /// <param name="RequestContext">Identifizierung des aufrufenden Kontexts</param>
        /// <param name="Phone">Die (Teile der) Telefonnummer des Kunden</param>
        /// <param name="MatchType">Art der Suche: StartsWith, Contains (SqlServer only)</param>
        /// <param name="MaxResults">Maximale Anzahl der Ergebnisse</param>
        /// <param name="TransState">Status der Transaktion [out]</param>
        /// <returns>Eine typisierte Datatable der Typ Customers</returns>

        public Customers queryCustomerByPhone(Object RequestContext,string Phone,
            MatchTypeEnum MatchType,int MaxResults,out TransactionState TransState)
        {
            // A new state object is created for every call, so TransState is always assigned, even
            // when the query fails.
            TransState = new TransactionStateWritable();
            return bo.queryCustomerByPhone(RequestContext,Phone,MatchType,MaxResults,
                (TransactionStateWritable)TransState);
        }
        /// <summary>
        /// Liest die Informationen über die Kunden, die per Name gefunden werden.
        /// </summary>
        public Customers queryCustomerByName(Object RequestContext,string CustName,
            MatchTypeEnum MatchType,int MaxResults,out TransactionState TransState)
        {
            TransState = new TransactionStateWritable();
            return bo.queryCustomerByName(RequestContext,CustName,MatchType,MaxResults,
                (TransactionStateWritable)TransState);
        }

        /// <summary>
        /// Liest die Informationen über die Kunden, die per Cross-Reference gefunden werden.
        /// </summary>

        public Customers queryCustomerByCrossRef(Object RequestContext,string CrossRef,int MaxResults,
            out TransactionState TransState)
        {
            TransState = new TransactionStateWritable();
            return bo.queryCustomerByCrossRef(RequestContext,CrossRef,MaxResults,
                (TransactionStateWritable)TransState);
        }

        /// <summary>
        /// Liest die Informationen über die Kunden anhand von Schlüsseln
        /// </summary>

        public Customers getCustomerByKey(Object RequestContext,Customers.CustomerRow[] LookupKeys,
            out TransactionState TransState)
        {
            TransState = new TransactionStateWritable();
            return bo.getCustomerByKey(RequestContext,LookupKeys,
                (TransactionStateWritable)TransState);
        }
        public TransactionState queryCustomerByPhoneAsync(Object RequestContext,string Phone,
            MatchTypeEnum MatchType,int MaxResults,Object state)
        {
            // The same state instance is returned to the caller now and filled in by the
            // background call later; read it only after the completion event.
            TransactionState TransState = new TransactionStateWritable();
            QueryCustomerByPhoneState myState = new QueryCustomerByPhoneState();

            myState.TransState = TransState;
            myState.State = state;
            // Stored so the callback calls End on the same business object that started the
            // request.
            myState.BO = bo;

            // Returns without waiting; results arrive only through
            // QueryCustomerByPhoneCompleteEvent.
            bo.BeginQueryCustomerByPhone(RequestContext,Phone,MatchType,MaxResults,(TransactionStateWritable)TransState,
                new AsyncCallback(QueryCustomerByPhoneReceived),myState);

            return TransState;
        }

        private void QueryCustomerByPhoneReceived(IAsyncResult ar)
        {
            QueryCustomerByPhoneState myState = (QueryCustomerByPhoneState)ar.AsyncState;
            // Any exception from the worker is thrown again here on the worker thread, and then no
            // completion event is raised.
            Customers retval =  myState.BO.EndQueryCustomerByPhone(ar);
            // Copied to a local so that unsubscribing concurrently cannot null the delegate
            // between check and invocation.
            QueryCustomerByPhoneComponentEventHandler compEvent = QueryCustomerByPhoneCompleteEvent;
            // Raises the event on the UI thread; handlers may touch controls directly.
            Util.InvokeDelegateOnCorrectThread(compEvent,
                this,
                new QueryCustomerByPhoneEventArgs(retval,myState.TransState,myState.State));
        }
        /// <summary>
        /// Liest die Informationen über den Kunden per Name
        /// </summary>
        /// <param name="RequestContext">Identifizierung des aufrufenden Kontexts</param>
        /// <param name="CustName">Der Name des Kunden</param>
        /// <param name="MatchType">Art der Suche: StartsWith, Contains (SqlServer only)</param>
        /// <param name="MaxResults">Maximale Anzahl der Ergebnisse</param>
        /// <param name="state">Zustand, der mit dem Ergebnis zurückgegeben wird</param>
        /// <returns>Status der Transaktion</returns>

        public TransactionState queryCustomerByNameAsync(Object RequestContext,string CustName,
            MatchTypeEnum MatchType,int MaxResults,Object state)
        {
            TransactionState TransState = new TransactionStateWritable();
            QueryCustomerByNameState myState = new QueryCustomerByNameState();

            myState.TransState = TransState;
            myState.State = state;
            myState.BO = bo;

            // Returns without waiting; results arrive only through
            // QueryCustomerByNameCompleteEvent.
            bo.BeginQueryCustomerByName(RequestContext,CustName,MatchType,MaxResults,(TransactionStateWritable)TransState,
                new AsyncCallback(QueryCustomerByNameReceived),myState);

            return TransState;
        }

        private void QueryCustomerByNameReceived(IAsyncResult ar)
        {
            QueryCustomerByNameState myState = (QueryCustomerByNameState)ar.AsyncState;
            Customers retval =  myState.BO.EndQueryCustomerByName(ar);
            QueryCustomerByNameComponentEventHandler compEvent = QueryCustomerByNameCompleteEvent;
            // Raises the event on the UI thread with the caller's state object passed through
            // unchanged.
            Util.InvokeDelegateOnCorrectThread(compEvent,
                this,
                new QueryCustomerByNameEventArgs(retval,myState.TransState,myState.State));
        }
        /// <summary>
        /// Liest die Informationen über den Kunden per Cross-Reference
        /// </summary>
        /// <param name="RequestContext">Identifizierung des aufrufenden Kontexts</param>
        /// <param name="CrossRef">Erweiterter Identifizierungsschlüssel</param>
        /// <param name="MaxResults">Maximale Anzahl der Ergebnisse</param>
        /// <param name="state">Zustand, der mit dem Ergebnis zurückgegeben wird</param>
        /// <returns>Status der Transaktion</returns>

        public TransactionState queryCustomerByCrossRefAsync(Object RequestContext,string CrossRef,int MaxResults,
            Object state)
        {
            TransactionState TransState = new TransactionStateWritable();
            QueryCustomerByCrossRefState myState = new QueryCustomerByCrossRefState();

            myState.TransState = TransState;
            myState.State = state;
            myState.BO = bo;

            // Returns without waiting; results arrive only through
            // QueryCustomerByCrossRefCompleteEvent.
            bo.BeginQueryCustomerByCrossRef(RequestContext,CrossRef,MaxResults,(TransactionStateWritable)TransState,
                new AsyncCallback(QueryCustomerByCrossRefReceived),myState);

            return TransState;
        }

        private void QueryCustomerByCrossRefReceived(IAsyncResult ar)
        {
            QueryCustomerByCrossRefState myState = (QueryCustomerByCrossRefState)ar.AsyncState;
            Customers retval =  myState.BO.EndQueryCustomerByCrossRef(ar);
            QueryCustomerByCrossRefComponentEventHandler compEvent = QueryCustomerByCrossRefCompleteEvent;
            // Raises the event on the UI thread with the caller's state object passed through
            // unchanged.
            Util.InvokeDelegateOnCorrectThread(compEvent,
                this,
                new QueryCustomerByCrossRefEventArgs(retval,myState.TransState,myState.State));
        }

        /// <summary>
        /// Liest die Informationen über den Kunden anhand von Schlüsseln
        /// </summary>
        /// <param name="RequestContext">Identifizierung des aufrufenden Kontexts</param>
        /// <param name="LookupKeys">Ein Array mit den Keys, die zum Suchen verwendet werden</param>
        /// <param name="state">Zustand, der mit dem Ergebnis zurückgegeben wird</param>
        /// <returns>Status der Transaktion</returns>

        public TransactionState getCustomerByKeyAsync(Object RequestContext,Customers.CustomerRow[] LookupKeys,
            Object state)
        {
            TransactionState TransState = new TransactionStateWritable();
            GetCustomerByKeyState myState = new GetCustomerByKeyState();

            myState.TransState = TransState;
            myState.State = state;
            myState.BO = bo;

            // The key array is not copied, so the caller must leave it unchanged until the
            // completion event fires.
            bo.BeginGetCustomerByKey(RequestContext,LookupKeys,(TransactionStateWritable)TransState,
                new AsyncCallback(GetCustomerByKeyReceived),myState);

            return TransState;
        }

        private void GetCustomerByKeyReceived(IAsyncResult ar)
        {
            GetCustomerByKeyState myState = (GetCustomerByKeyState)ar.AsyncState;
            Customers retval =  myState.BO.EndGetCustomerByKey(ar);
            GetCustomerByKeyComponentEventHandler compEvent = GetCustomerByKeyCompleteEvent;
            // Raises the event on the UI thread with the caller's state object passed through
            // unchanged.
            Util.InvokeDelegateOnCorrectThread(compEvent,
                this,
                new GetCustomerByKeyEventArgs(retval,myState.TransState,myState.State));
        }
        public delegate void QueryCustomerByPhoneComponentEventHandler(Object sender, QueryCustomerByPhoneEventArgs args);
        public event QueryCustomerByPhoneComponentEventHandler QueryCustomerByPhoneCompleteEvent;
        /// <summary>
        /// Carries the result, the same TransState instance returned by the Async call, and the
        /// caller's state, so one handler can tell concurrent requests apart.
        /// </summary>
        public class QueryCustomerByPhoneEventArgs : EventArgs
        {
            public Customers RetVal;
            public TransactionState TransState;
            public Object State;

            public QueryCustomerByPhoneEventArgs(Customers retval, TransactionState transState,Object state)
            {
                RetVal = retval;
                TransState = transState;
                State = state;
            }
        }
        /// <summary>
        /// Holds what the callback needs, because the callback receives nothing but the
        /// IAsyncResult.
        /// </summary>
        protected internal class QueryCustomerByPhoneState
        {
            internal Object State;
            internal TransactionState TransState;
            internal CustomerInfoAsync BO;
        }
        public delegate void QueryCustomerByNameComponentEventHandler(Object sender, QueryCustomerByNameEventArgs args);
        public event QueryCustomerByNameComponentEventHandler QueryCustomerByNameCompleteEvent;
        public class QueryCustomerByNameEventArgs : EventArgs
        {
            public Customers RetVal;
            public TransactionState TransState;
            public Object State;

            public QueryCustomerByNameEventArgs(Customers retval, TransactionState transState,Object state)
            {
                RetVal = retval;
                TransState = transState;
                State = state;
            }
        }
        protected internal class QueryCustomerByNameState
        {
            internal Object State;
            internal TransactionState TransState;
            internal CustomerInfoAsync BO;
        }
        public delegate void QueryCustomerByCrossRefComponentEventHandler(Object sender, QueryCustomerByCrossRefEventArgs args);
        public event QueryCustomerByCrossRefComponentEventHandler QueryCustomerByCrossRefCompleteEvent;
        public class QueryCustomerByCrossRefEventArgs : EventArgs
        {
            public Customers RetVal;
            public TransactionState TransState;
            public Object State;

            public QueryCustomerByCrossRefEventArgs(Customers retval, TransactionState transState,Object state)
            {
                RetVal = retval;
                TransState = transState;
                State = state;
            }
        }
        protected internal class QueryCustomerByCrossRefState
        {
            internal Object State;
            internal TransactionState TransState;
            internal CustomerInfoAsync BO;
        }
        public delegate void GetCustomerByKeyComponentEventHandler(Object sender, GetCustomerByKeyEventArgs args);
        public event GetCustomerByKeyComponentEventHandler GetCustomerByKeyCompleteEvent;
        public class GetCustomerByKeyEventArgs : EventArgs
        {
            public Customers RetVal;
            public TransactionState TransState;
            public Object State;

            public GetCustomerByKeyEventArgs(Customers retval, TransactionState transState,Object state)
            {
                RetVal = retval;
                TransState = transState;
                State = state;
            }
        }
        protected internal class GetCustomerByKeyState
        {
            internal Object State;
            internal TransactionState TransState;
            internal CustomerInfoAsync BO;
        }
    }
}

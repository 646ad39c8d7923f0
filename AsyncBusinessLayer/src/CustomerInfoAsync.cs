/*
 * Exposes the four customer lookups of CustomerInfoSync both as direct calls and as Begin/End
 * pairs. The direct methods pass every argument, including the caller's TransactionStateWritable,
 * through unchanged. Each Begin method wraps its direct method in a protected delegate and hands
 * it, with an argument array, to a new Asynchronizer. The matching End method pulls that
 * Asynchronizer out of the result to collect the typed Customers table, so it needs a result
 * returned by a Begin method of this class.
 */
using System;
using GarbeVel;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using AsyncUIHelper;
using ServiceLocator;

namespace AsyncBusinessLayer
{
    /// <summary>
    /// Delegate to the Customer Information Service.
    /// </summary>

    internal class CustomerInfoAsync : ICustomerInfoClientInternal
    {
        /// <summary>
        /// This is the class's only state; every query and every StillWorkingOnRequest subscription
        /// goes to this one object.
        /// </summary>
        private CustomerInfoSync bo = new CustomerInfoSync();

        /// <summary>
        /// Because bo is typed as CustomerInfoSync, add and remove reach the event that class
        /// declares with new, not the one it hides.
        /// </summary>
        public event EventHandler StillWorkingOnRequest
        {
            add   {bo.StillWorkingOnRequest += value;}
            remove{bo.StillWorkingOnRequest -= value;}
        }

        /// <summary>
        /// Liest die Informationen über die Kunden, die per Telefonnummer gefunden werden.
        /// </summary>

        public Customers queryCustomerByPhone(Object RequestContext,string Phone,
            MatchTypeEnum MatchType,int MaxResults,TransactionStateWritable tsw)
        {
            return bo.queryCustomerByPhone(RequestContext,Phone,MatchType,MaxResults,tsw);
        }
        /// <summary>
        /// Liest die Informationen über die Kunden, die per Name gefunden werden.
        /// </summary>
        public Customers queryCustomerByName(Object RequestContext,string CustName,
            MatchTypeEnum MatchType,int MaxResults,TransactionStateWritable tsw)
        {
            return bo.queryCustomerByName(RequestContext,CustName,MatchType,MaxResults,tsw);
        }

        /// <summary>
        /// Liest die Informationen über die Kunden anhand von Schlüsseln
        /// </summary>

        public Customers getCustomerByKey(Object RequestContext,Customers.CustomerRow[] LookupKeys,TransactionStateWritable tsw)
        {
            return bo.getCustomerByKey(RequestContext,LookupKeys,tsw);
        }

        /// <summary>
        /// Liest die Informationen über die Kunden, die per Cross-Reference gefunden werden.
        /// </summary>

        public Customers queryCustomerByCrossRef(Object RequestContext,string CrossRef,int MaxResults,
            TransactionStateWritable tsw)
        {
            return bo.queryCustomerByCrossRef(RequestContext,CrossRef,MaxResults,tsw);
        }
#region Async support methods
        /// <summary>
        /// The delegate signature must match queryCustomerByPhone so the method group converts to
        /// it, and its parameter order fixes the order of the argument array below.
        /// </summary>
        protected delegate Customers queryCustomerByPhoneEventHandler(Object RequestContext,string Phone,
            MatchTypeEnum MatchType,int MaxResults,TransactionStateWritable tsw);
        public IAsyncResult BeginQueryCustomerByPhone(Object RequestContext,string Phone,
            MatchTypeEnum MatchType,int MaxResults,TransactionStateWritable tsw, AsyncCallback callback,object state)
        {
            Asynchronizer AL = new Asynchronizer(callback,state);
            // Arguments are packed as objects in parameter order; MatchType and MaxResults are
            // boxed.
            return AL.BeginInvoke(new queryCustomerByPhoneEventHandler(queryCustomerByPhone),
                new object[]{RequestContext,Phone,MatchType,MaxResults,tsw});
        }
        public Customers EndQueryCustomerByPhone(IAsyncResult ar)
        {
            // The Asynchronizer is taken from the result rather than a field, since each Begin
            // call makes its own; a result not of type AsynchronizerResult fails this cast.
            Asynchronizer AL = (Asynchronizer)((AsynchronizerResult)ar).SynchronizeInvoke;
            // EndInvoke yields an object; the cast restores the Customers table, and a null result
            // stays null.
            return (Customers)AL.EndInvoke(ar);
        }
        protected delegate Customers queryCustomerByNameEventHandler(Object RequestContext,string CustName,
            MatchTypeEnum MatchType,int MaxResults,TransactionStateWritable tsw);
        public IAsyncResult BeginQueryCustomerByName(Object RequestContext,string CustName,
            MatchTypeEnum MatchType,int MaxResults,TransactionStateWritable tsw, AsyncCallback callback,object state)
        {
            Asynchronizer AL = new Asynchronizer(callback,state);
            return AL.BeginInvoke(new queryCustomerByNameEventHandler(queryCustomerByName),
                new object[]{RequestContext,CustName,MatchType,MaxResults,tsw});
        }
        public Customers EndQueryCustomerByName(IAsyncResult ar)
        {
            Asynchronizer AL = (Asynchronizer)((AsynchronizerResult)ar).SynchronizeInvoke;
            return (Customers)AL.EndInvoke(ar);
        }
        /// <summary>
        /// LookupKeys goes into the argument array as a single element, so the row array is not
        /// spread into separate arguments.
        /// </summary>
        protected delegate Customers getCustomerByKeyEventHandler(Object RequestContext,Customers.CustomerRow[] LookupKeys,TransactionStateWritable tsw);
        public IAsyncResult BeginGetCustomerByKey(Object RequestContext,Customers.CustomerRow[] LookupKeys,TransactionStateWritable tsw, AsyncCallback callback,object state)
        {
            Asynchronizer AL = new Asynchronizer(callback,state);
            return AL.BeginInvoke(new getCustomerByKeyEventHandler(getCustomerByKey),
                new object[]{RequestContext,LookupKeys,tsw});
        }
        public Customers EndGetCustomerByKey(IAsyncResult ar)
        {
            Asynchronizer AL = (Asynchronizer)((AsynchronizerResult)ar).SynchronizeInvoke;
            return (Customers)AL.EndInvoke(ar);
        }
        /// <summary>
        /// Cross-reference search has no match type, so its delegate and argument array carry four
        /// values instead of five.
        /// </summary>
        protected delegate Customers queryCustomerByCrossRefEventHandler(Object RequestContext,string CrossRef,int MaxResults,
            TransactionStateWritable tsw);
        public IAsyncResult BeginQueryCustomerByCrossRef(Object RequestContext,string CrossRef,int MaxResults,
            TransactionStateWritable tsw, AsyncCallback callback,object state)
        {
            Asynchronizer AL = new Asynchronizer(callback,state);
            return AL.BeginInvoke(new queryCustomerByCrossRefEventHandler(queryCustomerByCrossRef),
                new object[]{RequestContext,CrossRef,MaxResults,tsw});
        }
        public Customers EndQueryCustomerByCrossRef(IAsyncResult ar)
        {
            Asynchronizer AL = (Asynchronizer)((AsynchronizerResult)ar).SynchronizeInvoke;
            return (Customers)AL.EndInvoke(ar);
        }
#endregion

    }
}

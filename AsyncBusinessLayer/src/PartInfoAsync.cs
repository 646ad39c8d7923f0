/*
 * Exposes part lookups both synchronously and through Begin/End pairs, delegating all real work to
 * a single PartInfoSync instance. The synchronous methods pass their arguments straight through,
 * and each Begin method wraps the matching synchronous method in a delegate that an
 * AsyncUIHelper.Asynchronizer invokes. The matching End method casts its IAsyncResult back to
 * AsynchronizerResult and collects the Parts result from it.
 */
namespace AsyncBusinessLayer
{
    using System;
    using System.Data;

    using GarbeVel.ClientDatasets;   //DataSet

    internal class PartInfoAsync : IPartInfoClientInternal
    {
        /// <summary>
        /// Subscriptions are forwarded to the wrapped object's event, so handlers are raised from
        /// there and this class keeps no handler list.
        /// </summary>
        public event EventHandler StillWorkingOnRequest
        {
            add { this.bo.StillWorkingOnRequest += value; }
            remove { this.bo.StillWorkingOnRequest -= value; }
        }
        
        /// <summary>
        /// Delegates straight to the wrapped instance; any errors are reported as that instance
        /// reports them.
        /// </summary>
        public GarbeVel.ClientDatasets.Parts getCustomerPriceByKey( object RequestContext, GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax, TransactionStateWritable tsw )
        {
            return this.bo.getCustomerPriceByKey( RequestContext, LookupKeys, bIncludeTax, tsw );
        }
        
        public GarbeVel.ClientDatasets.Parts getPartByKey( object RequestContext, GarbeVel.ClientDatasets.Parts.PartRow[] LookupKeys, GarbeVel.ClientDatasets.Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax, TransactionStateWritable tsw )
        {
            return this.bo.getPartByKey( RequestContext, LookupKeys, CustomerKey, bIncludeTax, tsw );
        }
        
        public GarbeVel.ClientDatasets.Parts addParts( object RequestContext, GarbeVel.ClientDatasets.Parts.PartRow[] Parts, TransactionStateWritable tsw )
        {
            return this.bo.addParts( RequestContext, Parts, tsw );
        }

        
        /// <summary>
        /// Created with this object and shared by every synchronous and asynchronous call it makes.
        /// </summary>
        private PartInfoSync bo = new PartInfoSync();
        
        /// <summary>
        /// Delegate types whose signatures match the synchronous methods, so the argument arrays
        /// built in the Begin methods must list values in the same order.
        /// </summary>
        protected delegate Parts getPartByKeyEventHandler( object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax, TransactionStateWritable tsw);
        protected delegate Parts getCustomerPriceByKeyEventHandler( object RequestContext, Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax, TransactionStateWritable tsw );
        protected delegate Parts addPartsEventHandler(object RequestContext, Parts.PartRow[] Parts, TransactionStateWritable tsw );

        /// <summary>
        /// The callback and state go to the Asynchronizer, which runs getPartByKey with the five
        /// arguments in the array.
        /// </summary>
        public IAsyncResult BeginGetPartByKey( object RequestContext, Parts.PartRow[] LookupKeys, Parts.PartCustomerPriceRow CustomerKey, bool bIncludeTax, TransactionStateWritable tsw, AsyncCallback callback, object state)
        {
            AsyncUIHelper.Asynchronizer async = new AsyncUIHelper.Asynchronizer(callback, state);
            // The argument array follows the delegate's parameter order exactly: context, keys,
            // customer key, tax flag and transaction state.
            return async.BeginInvoke( new getPartByKeyEventHandler(this.getPartByKey), new object[]{RequestContext, LookupKeys, CustomerKey, bIncludeTax, tsw} );
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetPartByKey; any other kind of
        /// IAsyncResult fails the cast to AsynchronizerResult.
        /// </summary>
        public Parts EndGetPartByKey( IAsyncResult ar )
        {
            // EndInvoke on the result's SynchronizeInvoke returns the method's return value as an
            // object, which is cast back to Parts.
            return (Parts)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke( ar );
        }

        public IAsyncResult BeginGetCustomerPriceByKey( object RequestContext, Parts.PartCustomerPriceRow[] LookupKeys, bool bIncludeTax, TransactionStateWritable tsw, AsyncCallback callback, object state)
        {
            AsyncUIHelper.Asynchronizer async = new AsyncUIHelper.Asynchronizer(callback, state);
            return async.BeginInvoke( new getCustomerPriceByKeyEventHandler(getCustomerPriceByKey), new object[]{RequestContext, LookupKeys, bIncludeTax, tsw } );
        }

        public Parts EndGetCustomerPriceByKey( IAsyncResult ar )
        {
            return (Parts)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke( ar );
        }

        public IAsyncResult BeginAddParts( object RequestContext, Parts.PartRow[] Parts, TransactionStateWritable tsw, AsyncCallback callback, object state)
        {
            AsyncUIHelper.Asynchronizer async = new AsyncUIHelper.Asynchronizer(callback, state);
            return async.BeginInvoke( new addPartsEventHandler(addParts), new object[]{RequestContext, Parts, tsw} );
        }

        public Parts EndAddParts( IAsyncResult ar )
        {
            return (Parts)((AsyncUIHelper.AsynchronizerResult)ar).SynchronizeInvoke.EndInvoke( ar );
        }        
    }
}

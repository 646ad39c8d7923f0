/*
 * Exposes part location lookup both as a direct call and as a Begin/End pair over one
 * PartLocateSync instance it creates itself. The direct call forwards unchanged.
 * BeginGetPartLocationByKey hands that same method to AsyncUIHelper.Asynchronizer with the
 * caller's callback and state, and EndGetPartLocationByKey collects the result.
 */
using System;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;

namespace AsyncBusinessLayer
{
	internal class PartLocateAsync : IPartLocateClientInternal
	{
        private PartLocateSync bo = new PartLocateSync();
        /// <summary>
        /// Subscriptions are stored on the wrapped object, so these are the handlers PartLocateSync
        /// raises.
        /// </summary>
        public event EventHandler StillWorkingOnRequest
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
        public GarbeVel.ClientDatasets.PartLocations getPartLocationByKey(
			object RequestContext
			, GarbeVel.ClientDatasets.PartLocations.PartLocationRow[] LookupKeys
			, TransactionStateWritable tsw)
		{
			return bo.getPartLocationByKey(RequestContext, LookupKeys, tsw);
		}

		protected delegate GarbeVel.ClientDatasets.PartLocations getPartLocationByKeyEventHandler(
			object RequestContext
			, GarbeVel.ClientDatasets.PartLocations.PartLocationRow[] LookupKeys
			, TransactionStateWritable tsw);

		public IAsyncResult BeginGetPartLocationByKey(
			object RequestContext
			, GarbeVel.ClientDatasets.PartLocations.PartLocationRow[] LookupKeys
			, TransactionStateWritable tsw
			, AsyncCallback callback, object state)
		{
			AsyncUIHelper.Asynchronizer async = new AsyncUIHelper.Asynchronizer(callback, state);

			// The delegate is bound to getPartLocationByKey, so the background work is the
			// synchronous lookup; the array order must match its parameters.
			return async.BeginInvoke(new getPartLocationByKeyEventHandler(getPartLocationByKey)
				, new object[] {
				    RequestContext
				    , LookupKeys
				    , tsw
								} );
		}

		public GarbeVel.ClientDatasets.PartLocations EndGetPartLocationByKey(IAsyncResult ar)
		{
			AsyncUIHelper.AsynchronizerResult myResult = (AsyncUIHelper.AsynchronizerResult)ar;
			// ar must come from BeginGetPartLocationByKey, because it is cast to
			// AsynchronizerResult.
			return (GarbeVel.ClientDatasets.PartLocations)myResult.SynchronizeInvoke.EndInvoke(ar);
		}

	}
}

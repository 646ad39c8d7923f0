/*
 * Wraps the synchronous bootstrap object so the startup-data query can also run through the
 * Begin/End pattern. The direct call is passed straight through. BeginGetStartupData hands that
 * same method and its arguments to a new Asynchronizer, and EndGetStartupData takes the
 * Asynchronizer back out of the result to collect the DataSet.
 */
using System;
using System.Data;
using GarbeVel;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using AsyncUIHelper;
using ServiceLocator;
namespace AsyncBusinessLayer
{
    /// <summary>
    /// Implementation des Bootstrap-Services mit asynchronen Methoden.
    /// Nur die Basis-Methoden, also die Methoden, die die externe Funktionalität durchführen,
    /// müssen implementiert werden.
    /// </summary>

    internal class BootstrapAsync : IBootstrapClientInternal
    {
        private BootstrapSync bo = new BootstrapSync();

        /// <summary>
        /// Subscriptions are stored on the event that BootstrapSync declares with new, because bo
        /// is typed as BootstrapSync.
        /// </summary>
        public event EventHandler StillWorkingOnRequest
        {
            add   {bo.StillWorkingOnRequest += value;}
            remove{bo.StillWorkingOnRequest -= value;}
        }
 
        /// <summary>
        /// Fragt die Start-Informationen ab
        /// </summary>

        public DataSet getStartupData(Object RequestContext, TransactionStateWritable tsw) 
        {
            return bo.getStartupData(RequestContext, tsw);
        }

        protected delegate DataSet getStartupDataEventHandler(Object RequestContext, TransactionStateWritable tsw);
        public IAsyncResult BeginGetStartupData(Object RequestContext, TransactionStateWritable tsw, AsyncCallback callback,object state)
        {
            Asynchronizer AL = new Asynchronizer(callback,state);
            return AL.BeginInvoke(new getStartupDataEventHandler(getStartupData),
                new object[]{RequestContext,tsw});
        }
        public DataSet EndGetStartupData(IAsyncResult ar)
        {
            // Each Begin call creates its own Asynchronizer, so it is recovered from the result;
            // ar must be a result returned by a Begin call, or the cast throws.
            Asynchronizer AL = (Asynchronizer)((AsynchronizerResult)ar).SynchronizeInvoke;
            return (DataSet)AL.EndInvoke(ar);
        }
    }
}

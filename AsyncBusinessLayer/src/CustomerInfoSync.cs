using System;
using GarbeVel;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
using AsyncUIHelper;

namespace AsyncBusinessLayer
{
    /// <summary>
    /// Implementation des CustomerInfo-Services.
    /// Nur die Basis-Methoden, also die Methoden, die die externe Funktionalität durchführen,
    /// müssen implementiert werden.
    /// </summary>
    internal class CustomerInfoSync : CustomerInfoSyncSimple
    {
        /// <summary>
        /// A private backing event keeps subscribers off the base class event, so raising it always
        /// goes through the UI-thread dispatch below.
        /// </summary>
        private event EventHandler StillWorkingOnRequestInternal;

        /// <summary>
        /// Hides the base event; subscriptions made through this type never reach the base class
        /// event.
        /// </summary>
        public new event EventHandler StillWorkingOnRequest
        {
            add   {StillWorkingOnRequestInternal += value;}
            remove{StillWorkingOnRequestInternal -= value;}
        }
 
        protected override void FireStillWorkingOnRequest(Object sender,EventArgs args)
        {
            // Long-running notifications reach handlers on the UI thread, not on the worker that
            // is waiting for the web service.
            Util.InvokeDelegateOnCorrectThread(StillWorkingOnRequestInternal,
                sender,
                args);
        }
    }
}

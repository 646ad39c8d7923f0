using System;
using GarbeVel;
using GarbeVel.ClientInterfaces;
using AsyncUIHelper;

namespace AsyncBusinessLayer
{
    /// <summary>
    /// Implementation des Bootstrap-Services.
    /// Nur die Basis-Methoden, also die Methoden, die die externe Funktionalität durchführen,
    /// müssen implementiert werden.
    /// </summary>
    internal class BootstrapSync : BootstrapSyncSimple
    {
        /// <summary>
        /// A private backing event is used so that raising it goes through the UI-thread dispatch
        /// below instead of the base class event.
        /// </summary>
        private event EventHandler StillWorkingOnRequestInternal;

        /// <summary>
        /// Hides the base event; callers going through this type subscribe to the internal event,
        /// while the base event is left without subscribers.
        /// </summary>
        public new event EventHandler StillWorkingOnRequest
        {
            add   {StillWorkingOnRequestInternal += value;}
            remove{StillWorkingOnRequestInternal -= value;}
        }
 
        protected override void FireStillWorkingOnRequest(Object sender,EventArgs args)
        {
            // Handlers are invoked on the UI thread, not on the worker that is still waiting for
            // the web service.
            Util.InvokeDelegateOnCorrectThread(StillWorkingOnRequestInternal,
                sender,
                args);
        }
    }
}

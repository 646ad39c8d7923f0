/*
 * Raises the still-working notification through its own event: handlers are kept in a private
 * delegate field, which the override hands to Util.InvokeDelegateOnCorrectThread along with the
 * sender and args.
 */
using System;
using AsyncUIHelper;

namespace AsyncBusinessLayer
{
	internal class ROSync : ROSyncSimple
	{
		private EventHandler StillWorkingOnRequestInternal;
		/// <summary>
		/// Hides the base class event of the same name, so only handlers added through this type
		/// are the ones the override below passes on.
		/// </summary>
		public event EventHandler StillWorkingOnRequest
		{
			add{StillWorkingOnRequestInternal += value;}
			remove{StillWorkingOnRequestInternal-=value;}
		}
        protected override void FireStillWorkingOnRequest(Object sender, EventArgs args)
        {
            Util.InvokeDelegateOnCorrectThread(this.StillWorkingOnRequestInternal, new object[] {sender, args});
        }
	}
}

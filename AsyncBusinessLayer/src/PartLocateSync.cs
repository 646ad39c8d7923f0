/*
 * Re-raises the still-working notification through its own event, delivered via
 * InvokeDelegateOnCorrectThread.
 */
using System;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;

namespace AsyncBusinessLayer
{
	internal class PartLocateSync : PartLocateSyncSimple
	{
		/// <summary>
		/// Hides the base class event; subscribers attach here.
		/// </summary>
		public new event EventHandler StillWorkingOnRequest;

		protected override void FireStillWorkingOnRequest(object sender, EventArgs args)
		{
                        AsyncUIHelper.Util.InvokeDelegateOnCorrectThread(StillWorkingOnRequest, new object[] { sender, args });
		}

	}
}

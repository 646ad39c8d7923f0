/*
 * Subclasses VehicleInfoSyncSimple so StillWorkingOnRequest handlers land in a private delegate,
 * which the overridden fire method raises through Util.InvokeDelegateOnCorrectThread rather than
 * invoking directly.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Timers;
using GarbeVel.ClientInterfaces;
using GarbeVel.ClientDatasets;
using GarbeVelServices;
using AsyncBusinessLayer;

using AsyncUIHelper;

namespace AsyncBusinessLayer
{
	internal class VehicleInfoSync : VehicleInfoSyncSimple
	{
		/// <summary>
		/// Because new hides the base event, only subscriptions made through a VehicleInfoSync
		/// reference are stored here.
		/// </summary>
		new public event EventHandler StillWorkingOnRequest
		{
			add { StillWorkingOnRequestInternal += value;}
			remove { StillWorkingOnRequestInternal -= value;}
		}
		private EventHandler StillWorkingOnRequestInternal;
		protected override void FireStillWorkingOnRequest(object sender, EventArgs args)
		{
			Util.InvokeDelegateOnCorrectThread(this.StillWorkingOnRequestInternal,
				new object[] {sender, args});
		}

	}
}

/*
 * Keeps one runner per application ID in a static Hashtable, each owning a timer whose interval is
 * the configured synchronization period in milliseconds. Start enables the timer, each elapse
 * calls the shared synchronizer's doSync, and Stop stops and disposes the timer. Failures in all
 * three are logged and not rethrown.
 */
using System;
using System.Timers;
using System.Collections;

using com.dortatro.Licensing.Library.Logger;

namespace com.dortatro.Licensing.Library
{
	public class LicenseSynchronizationRunner
	{
		private System.Timers.Timer synTimer;
		private LicenseSynchronizer licenseSynchronizer;

		private static Hashtable sRun;
		//-------------------------------------------------------
		private LicenseSynchronizationRunner(LocalLicenseConfig offLicConfig)
		{
			licenseSynchronizer = LicenseSynchronizer.getInstance(offLicConfig);
			synTimer = new System.Timers.Timer(offLicConfig.SynchronizationTimeoutMS);
			synTimer.Elapsed += new ElapsedEventHandler(StartSynchroniz);
		}
		//-------------------------------------------------------
		public static LicenseSynchronizationRunner getInstance(LocalLicenseConfig offLicConfig)
		{
			if (sRun == null)
			{
				sRun = new Hashtable();
			}
			// A missing key gives null from the Hashtable indexer, so only the first call for an
			// ID builds a runner. Later calls for that ID return the same runner and ignore the
			// config they pass.
			LicenseSynchronizationRunner lSR = (LicenseSynchronizationRunner)sRun[offLicConfig.ApplicationID];
			if (lSR == null)
			{
				lSR = new LicenseSynchronizationRunner(offLicConfig);
				sRun.Add(offLicConfig.ApplicationID, lSR);
			}

			return lSR;
		}
		//-------------------------------------------------------
		public void Stop()
		{
			try
			{
				synTimer.Stop();
				synTimer.Dispose();
			}
			catch (Exception e)
			{
				ErrorLog.ErrorRoutine(e);
			}
		}
		//-------------------------------------------------------
		public void Start()
		{
			try
			{
				// The first sync runs one full interval after this, not at once. With AutoReset
				// left at its default, the timer then fires again every interval.
				synTimer.Enabled = true;
			}
			catch (Exception e)
			{
				ErrorLog.ErrorRoutine(e);
			}
		}
		//-------------------------------------------------------
		void StartSynchroniz(object sender, ElapsedEventArgs e)
		{
			try
			{
				licenseSynchronizer.doSync();
			}
			catch (Exception ex)
			{
				ErrorLog.ErrorRoutine(ex);
			}
		}
	}
}

/*
 * Downloads the licenses for the configured dealers from the hosted service and rebuilds local
 * storage from them, keeping only entries that have a machine ID and pass signature and date
 * checks. One instance serves the whole process: each getInstance call swaps in the given config,
 * while the static storage stays bound to the config from the first call. doSync logs and swallows
 * every failure, so callers such as the runner's timer never see an exception from it.
 */
using System;
using System.Linq;
using DALTETEC.Licensing.Clients.VBNet;

using com.dortatro.Licensing.Library.Logger;
using com.dortatro.Licensing.Library.Exceptions;

namespace com.dortatro.Licensing.Library
{
	public class LicenseSynchronizer
	{
		private LocalLicenseConfig cfg;

		private static LicenseSynchronizer instance;
		private static Storage storage;

		//-------------------------------------------------------
		private LicenseSynchronizer(LocalLicenseConfig config)
		{
			this.cfg = config;
			storage = Storage.getInstance(config);
		}
		//-------------------------------------------------------
		public static LicenseSynchronizer getInstance(LocalLicenseConfig config)
		{
			if (instance == null)
			{
				instance = new LicenseSynchronizer(config);
			}
			else
			{
				// Only cfg is replaced here; storage keeps the instance obtained for the config
				// passed on the first call.
				instance.cfg = config;
			}
			return instance;
		}
		//-------------------------------------------------------
		public void doSync()
		{
			try
			{
				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Trying to do License Synchronize");

				// Both IDs are checked before any network call; a failure goes to the outer catch
				// and is only logged.
				if (!(cfg != null && cfg.ApplicationID != null && cfg.ApplicationID.Length != 0))
				{
					throw new LicensingException("Application ID is empty");
				}
				if (cfg.DealerIDs == null || cfg.DealerIDs.Length == 0)
				{
					throw new LicensingException("Dealer ID is empty");
				}

				// init the webReference
				HostedService service = new HostedService(cfg);
				LicenseInfo[] licInfos = service.synchronizeLicenses(cfg.DealerIDs);
				// Clearing happens before the result is checked, so a null result leaves these
				// entries removed with nothing added. An exception later in this block also leaves
				// them removed.
				storage.DeleteAllNotANY();
				if (licInfos != null)
				{
					// Slots mirror licInfos positions, and skipped entries stay null. For example,
					// with three entries where the second has no machine ID, addAllLicenses
					// receives [lic0, null, lic2].
					License[] licenses = new License[licInfos.Length];
					for (int licInfoPos = 0; licInfoPos < licInfos.Length; licInfoPos++)
					{
						License lic = new License();
						lic.ApplicationID = licInfos[licInfoPos].ApplicationID;
						lic.ApplicationString = licInfos[licInfoPos].Features;
						lic.StartDate = licInfos[licInfoPos].StartDate;
						lic.EndDate = licInfos[licInfoPos].EndDate;
						lic.DealerID = licInfos[licInfoPos].DealerID;
						lic.Signature = licInfos[licInfoPos].Signature;
						lic.MachineID = licInfos[licInfoPos].MachineID;
						lic.MachineDescription = licInfos[licInfoPos].MachineDescription;
						lic.MachineComments = licInfos[licInfoPos].MachineComments;
						lic.ClientID = licInfos[licInfoPos].ClientID;
						lic.Count = licInfos[licInfoPos].Count;
						lic.LicenseType = licInfos[licInfoPos].LicenseType;

						if (lic.MachineID == null || lic.MachineID.Length < 1)
                        {
							continue;
                        }
						// regen licenses without a signature are not added to the storage
						if (lic.Signature != null && lic.Signature.Length >= 1 && lic.Signature != "REGEN")
						{
							//Verify signature here to ensure that no manipulation in 
							//xml file had happened after downloaded from server
							try
							{
								// The signature is checked before the dates. Either of the two
								// caught exception types drops just this entry, while any other
								// exception aborts the whole sync.
								lic.validateWithSignature();
								checkIfExpiredOrNotStarted(lic);
							}
							catch (LicensingConfigurationException lce)
							{
								continue;
							}
							catch (LicenseClientValidatorException lce)
							{
								continue;
							}
							licenses[licInfoPos] = lic;
						}
					}
					storage.addAllLicenses(licenses);
					ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "License Synchronize completed");
				}
			}
			catch (Exception e)
			{
				ErrorLog.ErrorRoutine(e);
			}
		}
		//-------------------------------------------------------
		private static void checkIfExpiredOrNotStarted(License lic)
		{
			// The start check runs first and gives code 1; an expired license gives code 2.
			if (lic.isNotStarted())
			{
				throw new LicenseClientValidatorException("Date Validation Exception", 1);
			}

			if (lic.isExpired())
			{
				throw new LicenseClientValidatorException("Date Validation Exception", 2);
			}
		}
	}
}

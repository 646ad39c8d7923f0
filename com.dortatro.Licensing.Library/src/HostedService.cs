using System;
using System.Collections;
using System.Net;

using COM.Dortatro.DALTETEC.Proxy.Helper;
using DALTETEC.Licensing.Clients.VBNet;

namespace com.dortatro.Licensing.Library
{
	/// <summary>
	/// Calls the online licence server named by the configuration, through the proxy settings
	/// stored for the application.
	/// </summary>
	public class HostedService
	{
		private LocalLicenseConfig cfg;

		public HostedService(LocalLicenseConfig config)
		{
			cfg = config;
		}

		/// <summary>
		/// Downloads the licences of every dealer; any failure is thrown, so the caller keeps the
		/// licences it has.
		/// </summary>
		public LicenseInfo[] synchronizeLicenses(string[] dealerIDs)
		{
			LicensingService service = new LicensingService();
			service.Url = cfg.ONLINE_SERVER_URL;
			ProxySettings proxySettings = new ProxySettings();
			proxySettings.Load(cfg.ApplicationID);
			service.Proxy = service.Url.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? proxySettings.HttpsProxy : proxySettings.HttpProxy;

			ArrayList result = new ArrayList();
			try
			{
				foreach (string dealerID in dealerIDs)
				{
					SynchronizationRequest request = new SynchronizationRequest();
					request.ApplicationID = cfg.ApplicationID;
					request.DealerID = dealerID;
					LicenseInfo[] infos = service.SynchronizeLicenses(request);
					if (infos != null)
						result.AddRange(infos);
				}
			}
			catch (WebException)
			{
				cfg.IsOnlineServerAvailable = false;
				throw;
			}
			cfg.IsOnlineServerAvailable = true;
			return (LicenseInfo[])result.ToArray(typeof(LicenseInfo));
		}
	}
}

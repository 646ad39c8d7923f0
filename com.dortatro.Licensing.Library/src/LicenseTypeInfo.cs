using System;

namespace com.dortatro.Licensing.Library
{
	/// <summary>
	/// The licence type of an application: "Client", "Server" or "Standalone"; any other value is
	/// treated as "Client".
	/// </summary>
	public class LicenseTypeInfo
	{
		public static readonly LicenseTypeInfo Default = new LicenseTypeInfo("Client");

		private string type;

		public LicenseTypeInfo(string licenseType)
		{
			string lower = licenseType == null ? "" : licenseType.Trim().ToLowerInvariant();
			if (lower == "server")
				type = "Server";
			else if (lower == "standalone")
				type = "Standalone";
			else
				type = "Client";
		}
	}
}

using System;
using System.Globalization;
using System.Threading;

using com.dortatro.Licensing.Library.Exceptions;

namespace com.dortatro.Licensing.Library
{
	/// <summary>
	/// Entry point of the licensing library for the hosting service: loads the configuration of one
	/// application and starts or stops its licence synchronization.
	/// </summary>
	public sealed class Init
	{
		/// <summary>
		/// The culture that the library restores on the current thread after writing.
		/// </summary>
		public static CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;

		private static LocalLicenseConfig config;

		private Init()
		{
		}

		/// <summary>
		/// Loads the licensing configuration of the application; configuration errors are thrown.
		/// </summary>
		public static void init(string applicationID)
		{
			oldCulture = Thread.CurrentThread.CurrentCulture;
			config = null;
			config = new LocalLicenseConfig(applicationID);
		}

		public static void StartSync()
		{
			if (config == null)
				throw new LicensingConfigurationException("Licensing is not initialized");
			LicenseSynchronizationRunner.getInstance(config).Start();
		}

		/// <summary>
		/// Does nothing when init did not succeed.
		/// </summary>
		public static void StopSync()
		{
			if (config != null)
				LicenseSynchronizationRunner.getInstance(config).Stop();
		}
	}
}

/*
 * Builds the per-application licensing settings from two XML files in a folder under the common
 * application data directory, named by DORTATRO_DIR and the application ID. The constructor first
 * calls LoadLicenseCheckLibrary, which sets that folder, reads the server URL and license type,
 * and passes the application keys to the native crypto library. Only then are the file paths built
 * and the manager file read for description, dealer IDs, sync interval and language. A missing
 * file or required value is logged and thrown as LicensingConfigurationException, while
 * setDealerID and createDealerElement edit Dealer elements and save the manager file.
 */
using System;
using System.IO;
using System.Xml;

using com.dortatro.Licensing.Library.Xml.LicenseManagersParser;
using com.dortatro.Licensing.Library.Xml.LicenseCheckLibraryParser;
using com.dortatro.Licensing.Library.Exceptions;
using com.dortatro.Licensing.Library.Logger;

namespace com.dortatro.Licensing.Library
{
	public class LocalLicenseConfig : LicensingConfig
	{
		// constants
		public new const string CURRENT_VERSION = "1.0";

		//-------------------------------------------------------
		String LICENSES_LIST = "Licenses.xml";
		/// <summary>
		/// The constructor joins both file names to configFolder.
		/// </summary>
		String OFFLINE_MANAGER_CONFIG = "LicenseManagers.xml";


		// fields used by property getters/setters 
		private String configFolder;
		private String licenseManagersFN;
		private String licenseFN;
		private String applicationDescription;
		/// <summary>
		/// This array is read once in the constructor; setDealerID rewrites the file but leaves the
		/// array as it was.
		/// </summary>
		private String[] dealerIDs;
		private int synchronizationTimeoutMS;
		private String languageID;
		//-------------------------------------------------------
		private XmlLicenseManagersConfiguration xLicManagerConfig;
		private XmlLicenseManager xLicManager;

		//-------------------------------------------------
		public LocalLicenseConfig(String applicationID)
			: base(applicationID)
		{
			// This call must run first, because it sets configFolder, which the two paths below
			// are built from.
			LoadLicenseCheckLibrary(applicationID);
			licenseFN = configFolder + Path.DirectorySeparatorChar + LICENSES_LIST;
			licenseManagersFN = configFolder + Path.DirectorySeparatorChar + OFFLINE_MANAGER_CONFIG;

			if (!File.Exists(licenseManagersFN))
			{
				ErrorLog.LogRoutine(ErrorLog.LogType.WARN, String.Format("Configuration file {0} is missed", licenseManagersFN));
				throw new LicensingConfigurationException("Configuration file " + licenseManagersFN + " is missed");
			}
			xLicManagerConfig = new XmlLicenseManagersConfiguration(licenseManagersFN);
			// The manager element parsed here backs every value read below and the Dealer edits
			// made by setDealerID and createDealerElement.
			xLicManager = new XmlLicenseManager(xLicManagerConfig.xeLicenseManagers);

			//Parse application description + check for null or empty
			applicationDescription = xLicManager.Description;
			if (applicationDescription == null || applicationDescription.Length == 0)
			{
				ErrorLog.LogRoutine(ErrorLog.LogType.WARN, String.Format("Application Description is not set in  {0} for [{1}] application", licenseManagersFN, ApplicationID));
				throw new LicensingConfigurationException("Application Description is not set in " + licenseManagersFN + " for [" + ApplicationID + "] application");
			}

			dealerIDs = xLicManager.DealerID;
			if (dealerIDs == null || dealerIDs.Length == 0)
			{
				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Creating Dealer Element");
				// dealerIDs is not re-read afterwards, so DealerIDs stays null or empty for this
				// object and doSync rejects it.
				createDealerElement();
			}

			//Parse Synchronization Timeout + SetDefault
			String strSynchronizationTimeout = xLicManager.SynchronizationTimeout;
			// The value is in hours. The default of 48 holds when the setting is absent or not a
			// number, and a present value is clamped to 48..168: "24" gives 48, "200" gives 168
			// and "abc" gives 48.
			int synchronizationTimeout = 48;	// default value
			if (strSynchronizationTimeout != null)
			{
				try
				{
					synchronizationTimeout = Convert.ToInt32(strSynchronizationTimeout);
				}
				catch (Exception) { }
				if (synchronizationTimeout < 48) synchronizationTimeout = 48;
				else if (synchronizationTimeout > 168) synchronizationTimeout = 168;
			}
			ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Synchronization Timeout in hours = " + synchronizationTimeout.ToString());
			// 48 hours gives 172,800,000 ms and 168 hours gives 604,800,000 ms, both within int
			// range.
			synchronizationTimeoutMS = synchronizationTimeout * 60 * 60 * 1000;

			languageID = xLicManager.LanguageID;
		}

		//-------------------------------------------------------

		// Functional part

		public void LoadLicenseCheckLibrary(String app)
		{
			String appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			// The path is the common application data folder, then DORTATRO_DIR, then the
			// application ID.
			configFolder = appDataFolder + Path.DirectorySeparatorChar + DORTATRO_DIR + Path.DirectorySeparatorChar + app;
			configFileName = configFolder + Path.DirectorySeparatorChar + LIBRARY_CONFIG;

			if (!File.Exists(configFileName))
			{
				ErrorLog.LogRoutine(ErrorLog.LogType.ERROR, String.Format("Configuration file {0} is missed", configFileName));
				throw new LicensingConfigurationException("Configuration file " + configFileName + " is missed");
			}

			ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, String.Format("Configuration file is:{0} ", configFileName));

			try
			{
				XmlLicenseCheckLibraryConfiguration xLCLC = new XmlLicenseCheckLibraryConfiguration(configFileName);
				XmlElement xL = xLCLC.xElement;
				XmlLibrary aLibrary = new XmlLibrary(xL);

				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Configuration file is parsed successfully");

				ONLINE_SERVER_URL = aLibrary.OnlineServerUrl;
				if (ONLINE_SERVER_URL == null || ONLINE_SERVER_URL.Length == 0)
				{
					ErrorLog.LogRoutine(ErrorLog.LogType.WARN, String.Format("Online server URL is not set in {0} for {1} application", configFileName, ApplicationID));
					throw new LicensingConfigurationException("Online server URL is not set in " + configFileName + " for [" + ApplicationID + "] application");
				}
				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Online server URL: " + ONLINE_SERVER_URL);
				LicenseType = aLibrary.LicenseType;

				unsafe
				{
					byte[] keys = aLibrary.ApplicationKeys;
					try
					{
						// fixed pins the array so the native call gets a stable pointer. A null
						// keys array gives a null pointer, and keys.Length then throws, which the
						// catch below turns into a configuration exception.
						fixed (byte* bytes = keys)
						{
							if (!CryptoDll.CryptoLibrary.loadConfiguration(app, bytes, keys.Length))
							{
								ErrorLog.LogRoutine(ErrorLog.LogType.ERROR, String.Format("Failed to load configuration for {0} application:", ApplicationID));
								throw new LicensingConfigurationException("Failed to load configuration for [" + ApplicationID + "] application: ");
							}
						}
					}
					catch (Exception e)
					{
						// This catch also takes the exception thrown just above, so a false return
						// is logged twice before being rethrown with the same message.
						ErrorLog.LogRoutine(ErrorLog.LogType.ERROR, String.Format("Failed to load configuration for {0} application:", ApplicationID));
						ErrorLog.ErrorRoutine(e);
						throw new LicensingConfigurationException("Failed to load configuration for [" + ApplicationID + "] application: ");
					}
				}
			}
			catch (LicensingConfigurationException lce)
			{
				throw lce;
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		//-------------------------------------------------------
		public void setDealerID(String dealerIDs)
		{
			// Split returns at least one element for any non-null string, so an empty argument
			// writes one Dealer with an empty ID, while "A,B" writes two. A null argument throws
			// before the try.
			String[] strDealerIDArray = dealerIDs.Split(new char[] { ',' });
			if (strDealerIDArray.Length != 0)
			{
				try
				{
					XmlNodeList xLicMans = xLicManager.xLicenseManager.SelectNodes("Dealer");
					for (int xLMpos = 0; xLMpos < xLicMans.Count; xLMpos++)
					{
						xLicManager.xLicenseManager.RemoveChild(xLicMans[xLMpos]);
					}
					// The file is saved after the removal and again after the additions, so a
					// failure while adding leaves the file with no Dealer elements.
					xLicManagerConfig.SaveToFile();

					for (int i = 0; i < strDealerIDArray.Length; i++)
					{
						XmlElement xInfo = xLicManagerConfig.CreateManagerElement("Dealer");
						xInfo.SetAttribute("ID", strDealerIDArray[i]);
						xLicManager.xLicenseManager.AppendChild(xInfo);
					}
					xLicManagerConfig.SaveToFile();
				}
				catch (Exception e)
				{
					ErrorLog.ErrorRoutine(e);
					// throw without an operand keeps the original stack trace after logging.
					throw;
				}
			}
		}
		//-------------------------------------------------------
		public void createDealerElement()
		{
			XmlElement xInfo = xLicManagerConfig.CreateManagerElement("Dealer");
			// This placeholder has an empty ID and is saved to disk at once.
			xInfo.SetAttribute("ID", "");
			xLicManager.xLicenseManager.AppendChild(xInfo);
			xLicManagerConfig.SaveToFile();
		}
		//-------------------------------------------------------

		// Property getters/setters

		public String ApplicationDescription
		{
			get { return applicationDescription; }
		}
		//-------------------------------------------------------
		public String[] DealerIDs
		{
			get { return dealerIDs; }
		}
		//-------------------------------------------------------
		public int SynchronizationTimeoutMS
		{
			get { return synchronizationTimeoutMS; }
		}
		//-------------------------------------------------------
		public String LanguageID
		{
			get { return languageID; }
		}
		//-------------------------------------------------------
		public String LicenseFileName
		{
			get { return licenseFN; }
		}
		//-------------------------------------------------------
		public String LicenseManagersFileName
		{
			get { return licenseManagersFN; }
		}
		//-------------------------------------------------------
		public String ConfigFolder
		{
			get { return configFolder; }
		}
		//-------------------------------------------------------
		public Boolean IsOnlineServerAvailable
		{
			set
			{
				base.IsOnlineServerAvailable = value;
			}
			get
			{
				return base.IsOnlineServerAvailable;
			}
		}
	}
}

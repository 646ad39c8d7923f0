/*
 * Finds the stored license that applies to an application, machine and dealer by querying the
 * storage XML in three tiers: exact machine ID with the dealer, then machine 'ANY' with the
 * dealer, then machine 'ANY' with an empty dealer. Each match becomes a License that must pass its
 * signature and date checks. The first one that passes yields LocalLicenseData with features, end
 * date, client ID and count. A candidate that fails ends the whole search with an exception
 * instead of moving on, and finding nothing throws LicenseClientValidatorException.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
using System.Globalization;

using com.dortatro.Licensing.Library.Logger;
using com.dortatro.Licensing.Library.Exceptions;
using com.dortatro.Licensing.Library.Xml.LicenseParser;

namespace com.dortatro.Licensing.Library
{
	public class LocalValidator
	{
		/// <summary>
		/// This is the result returned by validate. ClientID holds the license's own ID for a
		/// machine match and a generated string for the ANY tiers.
		/// </summary>
		public class LocalLicenseData
		{
			private string features;
			private DateTime endDate;
			private string clientID;
			private int count;

			//---------------------------------------------------------------------
			public String Features
			{
				get { return features; }
				set { features = value; }
			}
			//---------------------------------------------------------------------
			public DateTime EndDate
			{
				get { return endDate; }
				set { endDate = value; }
			}
			//---------------------------------------------------------------------
			public string ClientID
			{
				get { return clientID; }
				set { clientID = value; }
			}
			//---------------------------------------------------------------------
			public int Count
			{
				get { return count; }
				set { count = value; }
			}
			//---------------------------------------------------------------------
			public LocalLicenseData()
			{

			}
			//---------------------------------------------------------------------
		}
		//---------------------------------------------------------------------
		private LocalLicenseConfig config;
		private XmlElement root;
		private Storage storage;

        private CultureInfo invariantCulture = CultureInfo.InvariantCulture;


        /// <summary>
        /// Any failure getting the storage is rethrown as LicensingConfigurationException, carrying
        /// only the original message.
        /// </summary>
        public LocalValidator(LocalLicenseConfig config)
		{
			try
			{
				this.config = config;
				storage = Storage.getInstance(this.config);
			}
			catch (Exception e)
			{
				throw new LicensingConfigurationException(e.Message);
			}
		}
		//-------------------------------------------------------
		public LocalLicenseData validate(String applicationID, String machineID, String dealerID)
		{
			LocalLicenseData lLD = null;
			try
			{
				// dealerID is not checked. A null value becomes '' through XPathLiteral, so the
				// queries then look for an empty DealerID.
				if (applicationID == null || applicationID.Length == 0 || machineID == null || machineID.Length == 0)
				{
					ErrorLog.LogRoutine(ErrorLog.LogType.WARN, "Input parameters Application ID or Machine ID is null or empty");
					throw new LicensingConfigurationException("Input parameters Application ID or Machine ID is null or empty");
				}
				root = storage.getRoot();
				if (root == null)
				{
					ErrorLog.LogRoutine(ErrorLog.LogType.WARN, "Licenses Node is null");
					throw new LicensingConfigurationException("Licenses Node is null");
				}
				ClientLicense cl = new ClientLicense(root);
				XmlNodeList xns = null;

				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Client ID is not null or empty --> so, trying to find licenses by ApplicationID and ClienID");
				// With "App", "M1" and "D1" this becomes
				// //ClientLicense[@ApplicationID='App'][MachineID='M1' and DealerID[.='D1']],
				// which matches a ClientLicense anywhere under the root.
				xns = root.SelectNodes("//ClientLicense[@ApplicationID=" + XPathLiteral(applicationID) + "][MachineID=" + XPathLiteral(machineID) + " and DealerID[.=" + XPathLiteral(dealerID) + "]]");
				lLD = CheckWithMachineId(cl, xns);
				if (lLD != null)
				{
					ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "License with requested machineID is found in the storage");
					return lLD;
				}
				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "License is not found by MachineID.Trying to find machine neutral dealer temporary license");
				// This query runs only if the machine tier found no match. An exception from that
				// tier leaves validate before this point.
				xns = root.SelectNodes("//ClientLicense[@ApplicationID=" + XPathLiteral(applicationID) + "][MachineID='ANY' and DealerID[.=" + XPathLiteral(dealerID) + "]]");
				lLD = CheckWithDealerTemporary(cl, xns);
				if (lLD != null)
				{
					ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Machine neutral dealer temporary license is found");
					return lLD;
				}
				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Machine neutral dealer temporary license is not found.Trying to find machine neutral non-dealer temporary license");
				xns = root.SelectNodes("//ClientLicense[@ApplicationID=" + XPathLiteral(applicationID) + "][MachineID='ANY' and DealerID[.='']]");
				lLD = CheckWithNonDealerId(cl, xns);
				if (lLD != null)
				{
					ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Machine neutral non-dealer temporary license is found");
					return lLD;
				}
				ErrorLog.LogRoutine(ErrorLog.LogType.INFORMATION, "Did not find any licenses");
				// Code 1 is used here, the same as every other failure leaving this method.
				throw new LicenseClientValidatorException("Did not find any licenses", 1);
			}
			catch (LicenseClientValidatorException lce)
			{
				// Any LicenseClientValidatorException, including a code 2 date failure from the
				// tier checks, is logged and rebuilt with code 1, so callers see only code 1.
				// Exceptions of other types are not caught here.
				ErrorLog.ErrorRoutine(lce);
				throw new LicenseClientValidatorException(lce.Message, 1);
			}
		}
		//-------------------------------------------------------
		private static string XPathLiteral(string value)
		{
			// XPath 1.0 literals have no escape, so the value is wrapped in whichever quote it
			// does not contain, and a value holding both becomes a concat. For example, it's gives
			// "it's", a'b"c gives concat('a',"'",'b"c'), and null gives ''.
			if (value == null) return "''";
			if (value.IndexOf('\'') < 0) return "'" + value + "'";
			if (value.IndexOf('"') < 0) return "\"" + value + "\"";
			return "concat('" + value.Replace("'", "',\"'\",'") + "')";
		}
		//-------------------------------------------------------
		private static void checkIfExpiredOrNotStarted(License license)
		{
			// Not-started is tested first and gives code 1; an expired license gives code 2.
			if (license.isNotStarted())
			{
				throw new LicenseClientValidatorException("Date Validation Exception", 1);
			}

			if (license.isExpired())
			{
				throw new LicenseClientValidatorException("Date Validation Exception", 2);
			}
		}
		//-------------------------------------------------------
		private static LocalLicenseData prepareLocalLicenseData(License licence, String clientId)
		{
			LocalLicenseData result = new LocalLicenseData();
			result.Features = licence.ApplicationString;
			result.EndDate = LicensingUtils.getLicenseEndDate(licence.EndDate);
			result.ClientID = clientId;
			result.Count = licence.Count;
			return result;
		}
		//-------------------------------------------------------
		private static LocalLicenseData CheckWithMachineId(ClientLicense clintLic, XmlNodeList xns)
		{
			LocalLicenseData lLD = null;
			if (xns != null)
			{
				for (int xnsPos = 0; xnsPos < xns.Count; xnsPos++)
				{
					try
					{
						

						License l = new License();
						l = clintLic.GetLicense((XmlElement)xns[xnsPos]);
						l.validateWithSignature();
						checkIfExpiredOrNotStarted(l);
						lLD = prepareLocalLicenseData(l, l.ClientID);
						// prepareLocalLicenseData never returns null, so the first candidate
						// passing both checks always ends the loop.
						if (lLD != null) break;
					}
					catch (LicenseClientValidatorException lce)
					{
                        // The first candidate that fails stops the loop and, through validate, the
                        // whole lookup, so later matches and the ANY tiers are not tried.
                        ErrorLog.LogRoutine(ErrorLog.LogType.ERROR, lce.Message);
                        throw new LicenseClientValidatorException(lce.Message, lce.getCode());
                    }
                    catch (Exception e)
                    {
                        ErrorLog.LogRoutine(ErrorLog.LogType.ERROR, e.Message);
                        throw new LicenseClientValidatorException(e.Message, 1);
                    }
				}
			}
			return lLD;
		}
		//-------------------------------------------------------
		private LocalLicenseData CheckWithDealerTemporary(ClientLicense clintLic, XmlNodeList xns)
		{
			LocalLicenseData lLD = null;
			if (xns != null)
			{
				for (int xnsPos = 0; xnsPos < xns.Count; xnsPos++)
				{
					try
					{
						License l = new License();
						l = clintLic.GetLicense((XmlElement)xns[xnsPos]);
						l.validateWithSignature();
						checkIfExpiredOrNotStarted(l);
						Random rnd = new Random();                        

                        // Next(0, 1) excludes its upper bound and returns 0, so rndX is always
                        // 6000000000. Every ANY-tier license therefore gets the client ID string
                        // "6000000000".
                        Double rndX = rnd.Next(0, 1) * 1000000000 + 6000000000;
						// The invariant culture keeps the client ID string free of
						// culture-specific formatting.
						lLD = prepareLocalLicenseData(l, rndX.ToString(this.invariantCulture));
						if (lLD != null) break;
					}
					catch (LicenseClientValidatorException lce)
					{
						// This path is not logged here, unlike the machine-ID tier; validate logs
						// it before rebuilding it.
						throw new LicenseClientValidatorException(lce.Message, lce.getCode());
					}
                    catch (Exception e)
                    {
                        ErrorLog.LogRoutine(ErrorLog.LogType.ERROR, e.Message);
                        throw new LicenseClientValidatorException(e.Message, 1);
                    }
                }
			}
			return lLD;
		}
		//-------------------------------------------------------
		private LocalLicenseData CheckWithNonDealerId(ClientLicense clintLic, XmlNodeList xns)
		{
			LocalLicenseData lLD = null;
			if (xns != null)
			{
				for (int xnsPos = 0; xnsPos < xns.Count; xnsPos++)
				{
					try
					{
						License l = new License();
						l = clintLic.GetLicense((XmlElement)xns[xnsPos]);
						l.validateWithSignature();
						checkIfExpiredOrNotStarted(l);
						Random rnd = new Random();

                        // This is the same computation as in the dealer tier, again giving
                        // 6000000000.
                        Double rndX = rnd.Next(0, 1) * 1000000000 + 6000000000;
						lLD = prepareLocalLicenseData(l, rndX.ToString(this.invariantCulture));
						if (lLD != null) break;
					}
					catch (LicenseClientValidatorException lce)
					{
						throw new LicenseClientValidatorException(lce.Message, lce.getCode());
					}
					catch (Exception e)
					{
                        ErrorLog.LogRoutine(ErrorLog.LogType.ERROR, e.Message);
                        throw new LicenseClientValidatorException(e.Message, 1);
                    }
                }
			}
			return lLD;
		}
	}
}

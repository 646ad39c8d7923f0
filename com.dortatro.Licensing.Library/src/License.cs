using System;
using System.Globalization;
using System.Text;

using com.dortatro.Licensing.Library.Exceptions;

namespace com.dortatro.Licensing.Library
{
	/// <summary>
	/// One licence of an application, as stored in the licences file or sent by the licence server.
	/// </summary>
	public class License : ILicense
	{
		public string ApplicationID { get; set; }
		public string ApplicationString { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public string Signature { get; set; }
		public string DealerID { get; set; }
		public string MachineID { get; set; }
		public string MachineDescription { get; set; }
		public string MachineComments { get; set; }
		public string ClientID { get; set; }
		public string LicenseType { get; set; }
		public int Count { get; set; }

		public bool isNotStarted()
		{
			return DateTime.Now < LicensingUtils.getLicenseStartDate(StartDate);
		}

		public bool isExpired()
		{
			return DateTime.Now > LicensingUtils.getLicenseEndDate(EndDate);
		}

		/// <summary>
		/// True when the signature is valid and the licence has started and not expired.
		/// </summary>
		public bool validate()
		{
			try
			{
				validateWithSignature();
			}
			catch (LicensingException)
			{
				return false;
			}
			return !isNotStarted() && !isExpired();
		}

		/// <summary>
		/// Checks the signature against the application's key.
		/// </summary>
		/// <exception cref="LicensingConfigurationException">no key is loaded for the application</exception>
		/// <exception cref="LicenseClientValidatorException">the licence is unsigned or the signature is wrong</exception>
		public void validateWithSignature()
		{
			if (!CryptoDll.CryptoLibrary.isConfigured(ApplicationID))
				throw new LicensingConfigurationException("No keys are loaded for [" + ApplicationID + "] application");
			if (Signature == null || Signature.Length == 0)
				throw new LicenseClientValidatorException("License for machine [" + MachineID + "] is not signed", LicenseClientValidatorException.LICENSE_DOESNOT_EXIST);
			byte[] signature;
			try
			{
				signature = Convert.FromBase64String(Signature);
			}
			catch (FormatException)
			{
				signature = null;
			}
			if (signature == null || !CryptoDll.CryptoLibrary.verify(ApplicationID, Encoding.UTF8.GetBytes(SignedText()), signature))
				throw new LicenseClientValidatorException("License signature for machine [" + MachineID + "] is invalid", LicenseClientValidatorException.LICENSE_DOESNOT_EXIST);
		}

		/// <summary>
		/// The signed text: the fields joined by '|', nulls as empty, dates per day as yyyyMMdd.
		/// </summary>
		private string SignedText()
		{
			return String.Join("|", new string[] { ApplicationID, ApplicationString,
				LicensingUtils.getSignatureStartDate(StartDate).ToString("yyyyMMdd", CultureInfo.InvariantCulture),
				LicensingUtils.getSignatureEndDate(EndDate).ToString("yyyyMMdd", CultureInfo.InvariantCulture),
				DealerID, MachineID, MachineDescription, MachineComments, ClientID, LicenseType,
				Count.ToString(CultureInfo.InvariantCulture) });
		}
	}
}

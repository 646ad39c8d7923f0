/*
 * Wraps the first LicenseManager child of a given element and reads each setting straight from the
 * XML on every property access: application ID, description, dealer IDs, synchronization timeout
 * and language ID. Nothing is cached, so edits to the underlying element show up at once.
 */
using System;
using System.Xml;

namespace com.dortatro.Licensing.Library.Xml.LicenseManagersParser
{
	public class  XmlLicenseManager 
	{
		public readonly XmlElement xLicenseManager;

		internal XmlLicenseManager(XmlElement xLicenseManager)
		{			
			if (xLicenseManager == null)
				throw new ArgumentException("xLicenseManager");
			XmlNodeList nl = xLicenseManager.SelectNodes(XmlConstants.OFFLINE_MANAGER_CONFIG_ELEMENT);
			// With no LicenseManager child, index 0 yields null; the field is then null, and each
			// property throws NullReferenceException.
			this.xLicenseManager = (XmlElement)nl[0];
		

		}


		public string ApplicationID
		{
			get
			{
				// A missing attribute and an empty one both yield null.
				string ApplicationId = xLicenseManager.GetAttribute("ApplicationID");
				if ((ApplicationId == null) || (ApplicationId == ""))
					return null;
				return ApplicationId;
			}
		}

        public string Description
        {
            get
            {
                XmlNode xmn = xLicenseManager.SelectSingleNode("@Description");
                if (xmn == null)
                    return null;
                return xmn.Value;
            }
        }
		public string[] DealerID
		{
			get
			{
				// Dealer IDs come back in document order; for example, two Dealer elements with ID
				// attributes give a two-element array, and no dealers give an empty array.
				XmlNodeList nl = xLicenseManager.SelectNodes("Dealer/@ID");
				if (nl == null)
					return null;

				String[] result = new String[nl.Count];
				for (int i = 0;i < nl.Count;i++)
				{
					result[i] = nl[i].Value;
				}
				return result;
			}

		}


        public string SynchronizationTimeout
        {
            get
            {
                XmlNode xmn = xLicenseManager.SelectSingleNode("SynchronizationTimeout");
                if (xmn == null)
                    return null;
                // Returned as raw text, with no parsing or unit applied.
                return xmn.InnerText;
            }
        }


		public string LanguageID
		{
			get
			{
                XmlNode xmn = xLicenseManager.SelectSingleNode("Language/@ID");
                if (xmn == null)
                    return null;
                return xmn.Value;
			}
		}

	}
}

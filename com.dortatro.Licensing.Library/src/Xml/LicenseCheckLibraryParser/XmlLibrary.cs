/*
 * Reads application settings from the first Library child of a configuration element: the
 * application ID attribute, the online server text, a license type and a base64 key blob.
 * LicenseType and ApplicationKeys are parsed on first access and cached in fields, so later calls
 * return the same objects.
 */
using System;
using System.Xml;
using com.dortatro.Licensing.Library.Logger;
using com.dortatro.Licensing.Library.Exceptions;
using System.Security.Cryptography;

namespace com.dortatro.Licensing.Library.Xml.LicenseCheckLibraryParser
{
	/// <summary>
	/// Summary description for XmlLibrary.
	/// </summary>
	public class XmlLibrary
	{
		private readonly XmlElement xeLibrary;
		private LicenseTypeInfo licenseType = null;
		private byte[] keys = null;

		internal XmlLibrary(XmlElement xeLibrary)
		{			
			if (xeLibrary == null)
				throw new ArgumentNullException("xeLibrary");
			// XmlNodeList's indexer returns null when there is no Library child; xeLibrary is then
			// null, and each property access throws NullReferenceException.
			XmlNodeList nl = xeLibrary.SelectNodes( XmlConstants.LIBRARY_ELEMENT);
			this.xeLibrary = (XmlElement)nl[0];
		}

		public string ApplicationID
		{
			get
			{
				// GetAttribute returns an empty string for a missing attribute, so a missing
				// attribute and an empty one both map to null.
				string ApplicationId = xeLibrary.GetAttribute("ApplicationID");
				if ((ApplicationId == null) || (ApplicationId == ""))
					return null;
				return ApplicationId;
			}
		}

        public string OnlineServerUrl
        {
            get
            {
                XmlNode xmn = xeLibrary.SelectSingleNode(XmlConstants.ONLINE_SERVER_ELEMENT);
                if (xmn == null)
                    return null;
                else
                    return xmn.InnerText;
            }
        }

		public LicenseTypeInfo LicenseType
		{
			get
			{
				if (licenseType == null)
				{
					XmlNode xmn = xeLibrary.SelectSingleNode(XmlConstants.LICENSE_TYPE_ELEMENT);
					if (xmn == null)
						licenseType = LicenseTypeInfo.Default; 
					else 
						licenseType = new LicenseTypeInfo(xmn.InnerText);
				}
				return licenseType;
			}
		}

		public byte[] ApplicationKeys
		{
			get
			{
				if (keys == null)
				{
					XmlNode xmn = xeLibrary.SelectSingleNode(XmlConstants.APPLICATION_KEYS_ELEMENT);
					// A missing ProtectedData element throws NullReferenceException and malformed
					// base64 throws FormatException. Neither result is cached, so the next access
					// tries again.
					keys = Convert.FromBase64String(xmn.InnerText);
				}
				return keys;
			}
		}


	}
}

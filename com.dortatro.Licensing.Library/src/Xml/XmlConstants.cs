/*
 * Central list of the element and attribute names used to read the configuration files and to read
 * and write the licenses file. The class is sealed with a private constructor, so it is used only
 * through its constants.
 */
using System;

namespace com.dortatro.Licensing.Library.Xml
{
	/// <summary>
	/// Summary description for XmlConstants.
	/// </summary>
	public sealed class XmlConstants
	{
		// offline licensing elements start
		public const String LIBRARY_ELEMENT = "Library";
        public const String ONLINE_SERVER_ELEMENT = "OnlineServer";
        public const String FORWARD_URL_ELEMENT = "ForwardUrl";
        public const String KEYSTORE_NAME_ELEMENT = "KeystoreName";
		public const String LICENSE_TYPE_ELEMENT = "LicenseType";
		/// <summary>
		/// Element holding the base64 key data that XmlLibrary.ApplicationKeys decodes.
		/// </summary>
		public const String APPLICATION_KEYS_ELEMENT = "ProtectedData";
        public const String IS_ONLINE_ELEMENT = "IsOnline";
        public const String HTTP_PARAMETERS = "HTTPParameters";
        public const String SOAP_AUTHENTICATION = "SOAPAuthentication";

        public const String OFFLINE_MANAGERS_CONFIG_ELEMENT = "LicenseManagers";
        /// <summary>
        /// Child element that XmlLicenseManager selects from the LicenseManagers root; only the
        /// first one is used.
        /// </summary>
        public const String OFFLINE_MANAGER_CONFIG_ELEMENT =  "LicenseManager";
        public const String OFFLINE_DEALER_ELEMENT = "Dealer";
        public const String OFFLINE_DEALER_ID_ATTRIBUTE = "ID";
        public const String OFFLINE_LANG = "Language";        
        public const String OFFLINE_DESCRIPTION_ATTRIBUTE = "Description";
        public const String OFFLINE_SYNCHRONIZATION_TIMEOUT = "SynchronizationTimeout";

        public const String LICENSES = "Licenses";
		/// <summary>
		/// Element name that Storage writes for each license and that ClientLicense selects as a
		/// direct child of the root.
		/// </summary>
		public const String CLIENT_LICENSE = "ClientLicense";
		/// <summary>
		/// Also used in Storage's XPath filters for Delete and DeleteAll.
		/// </summary>
		public const String APPLICATION_ID_ATTRIBUTE = "ApplicationID";

		// license info element start
        public const String APPLICATIONINFO_ELEMENT = "ApplicationInfo";
		public const String DEALER_ID_ELEMENT = "DealerID";
		public const String CLIENT_ID_ELEMENT = "ClientID";
		public const String APPLICATION_STRING_ELEMENT = "ApplicationString";
		public const String MACHINE_ID_ELEMENT = "MachineID";
		public const String MACHINE_DESCRIPTION_ELEMENT = "MachineDescription";
		/// <summary>
		/// Singular form: Storage writes the element under this name and ClientLicense reads the
		/// same literal.
		/// </summary>
		public const String MACHINE_COMMENT_ELEMENT = "MachineComment";
		public const String START_DATE_ELEMENT = "StartDate";
		public const String END_DATE_ELEMENT = "EndDate";
		public const String SIGNATURE_ELEMENT = "Signature";
						
		// license info element end
		public const string LICENSEINFO = "LicenseInfo";
		public const string CLIENT_STRING_ELEMENT = "Clientstring";
		/// <summary>
		/// Written as an invariant-culture integer; ClientLicense reads a missing Count as 0.
		/// </summary>
		public const string COUNT_ELEMENT = "Count";

		private XmlConstants()
		{
		}
	}
}

/*
 * Holds the string constants that SIPConfig appends to a base folder to build file paths, along
 * with the XML element and key names it searches for.
 */
namespace SIPUtility
{
    public class PELiteServiceConstants
    {
        public const string SERVICE_NAME = "Dortatro Integration - Professional";

        /// <summary>
        /// Path constants here begin with a separator so they can be appended directly to a folder
        /// path that has no trailing backslash.
        /// </summary>
        public const string SERVICE_DIRECTORY = "\\DortaTro Business Solutions\\";
        public const string SERVICE_LOG = "\\logs\\WindowsService.log";
        public const string CONFIG_PATH = "\\usercfg\\PELiteConfig.xml";

        public const string CONFIG_FOLDER = "\\usercfg";

        public const string REGISTRY_PATH = "\\usercfg\\PQGarbeVelRegistry.xml";
        public const string BIN_PATH = "\\bin";
        /// <summary>
        /// Element name whose first text child holds the port number read by SIPConfig.
        /// </summary>
        public const string PORT = "Port";
        public const string SERVICE_LOCATOR_CONFIG = "\\bin\\ServiceLocator.dll.config";

        /// <summary>
        /// Key of the add element whose value readRegistryPath replaces in the locator config.
        /// </summary>
        public const string REGISTRY_TAG = "registry_path";
        public const string SERVICE = "Service";
        public const string ENDPOINT = "endpoint";


        public const string APPLICATION_ID_CONFIG_PATH = "//usercfg//AppIDConfig.xml";


        public const string APPLICATION_ID_TAG = "ApplicationID";

        public const string OEMSETTINGS_CONFIG_PATH = "\\usercfg\\OEMSettings.xml";

    }
}

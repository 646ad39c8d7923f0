/*
 * Holds the string constants used as configuration keys, file paths, a service name, currency and
 * language codes, and help file name parts. Callers read them as PERConfigurationConstants.NAME
 * without creating an instance.
 */
namespace PERConfiguration
{
    /// <summary>
    /// Being abstract with only const members, the class can't be instantiated. C# copies const
    /// values into each compiled caller, so changing one here means rebuilding those callers.
    /// </summary>
    public abstract class PERConfigurationConstants
    {
        public const string GROUP = "Group";
        public const string CURRENCY = "Currency";
        public const string ADPLOG_STATUS = "PRIRORIOLog";
        public const string ADPLOG_FILE_LOCATION = "PRIRORIOLogLocation";
        public const string ADPTRACE = "PRIRORIOTrace";
        public const string MACHINE = "machine";
        public const string LOG_FLAG = "on";
        public const string LOG_FILE_PATH = "path";
        public const string GROUP_NAME = "Name";
        public const string PRIRORIO_CONFIG = "PRIRORIOConfig";
        public const string PATH_CONFIG = "//usercfg//PELiteConfig.xml";
        public const string APPLICATION_ID_CONFIG_PATH = @"//usercfg//AppIDConfig.xml";
        /// <summary>
        /// This is a verbatim string, so both backslashes stay literal characters.
        /// </summary>
        public const string PER_CONFIGURATION_LOG = @"\logs\PRIRORIOConfiguration.log";
        public const string PER_WINDOW_SERVICE_NAME = "Dortatro Integration - Professional";
        public const string APPLICATION_ID_TAG = "ApplicationID";

        // Currency Settings
        public const string CURRENCY_USD = "USD";
        public const string CURRENCY_CAD = "CAD";

        public const string PRIRORIO_LOG_FILE_NAME = "CDKLog.txt";

        // Language Codes (xx-XX)
        public const string LANGUAGE_CODE_EN_US = "en-US";
        public const string LANGUAGE_CODE_ES_ES = "es-ES";
        public const string LANGUAGE_CODE_FR_FR = "fr-FR";

        //Help File Name :<ConfigurationAppName><.chm>
        public const string HELP_FILE_NAME = "SIPConfiguration";
        /// <summary>
        /// Appended to HELP_FILE_NAME it gives SIPConfiguration.chm.
        /// </summary>
        public const string HELP_FILE_NAME_EXTENTION = ".chm";
    }
}

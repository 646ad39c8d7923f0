using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Web;
using com.dortatro.Licensing.Library.Exceptions;
using System.IO;
namespace com.dortatro.Licensing.Library {
    /// <summary>
    /// The abstract class used to hold the license check library configuration.
    /// </summary>
    public abstract class LicensingConfig {

        /// <summary>
        /// Relative path segment joined with the platform separator. It is public and not readonly,
        /// so any caller can reassign it.
        /// </summary>
        public static string DORTATRO_DIR = "DortaTro Business Solutions" + Path.DirectorySeparatorChar + "Licensing";
        protected const string LIBRARY_CONFIG = "LicenseCheckLibrary.xml";
        /// <summary>
        /// One timer is shared by every LicensingConfig instance and subclass in the process.
        /// </summary>
        private static System.Timers.Timer timer = null;
        internal string ONLINE_SERVER_URL = null;
        private string applicationID;
        private LicenseTypeInfo licenseType = null;
        internal string configFileName;

        /// <summary>
        /// Volatile so a change from one thread, such as a timer callback, is seen by threads
        /// reading IsOnlineServerAvailable. It starts true, so the server counts as available until
        /// something sets it false.
        /// </summary>
        private volatile bool isOnlineServerAvailable = true;

        /// <summary>
        /// Creates a new instance of LicensingConfig.
        /// </summary>
        /// <param name="applicationID">application ID or application name</param>
        /// <exception cref="LicensingConfigurationException"></exception>
        public LicensingConfig(string applicationID) {
            // Null and empty IDs are rejected here, but the public ApplicationID setter accepts
            // any value afterwards.
            if (applicationID == null || applicationID.Length == 0)
                throw new LicensingConfigurationException("ApplicationID is not set");

            ApplicationID = applicationID;

        }

        /// <summary>
        /// Gets or sets the application ID.
        /// </summary>
        public string ApplicationID { get => applicationID; set => applicationID = value; }

        /// <summary>
        /// Gets or sets the license type (e.g. client, server).
        /// </summary>
        public LicenseTypeInfo LicenseType { get => licenseType; set => licenseType = value; }

        /// <summary>
        /// Gets or sets the boolean flag which tells whether the online server is available.
        /// </summary>
        public bool IsOnlineServerAvailable { get => isOnlineServerAvailable; set => isOnlineServerAvailable = value; }

        /// <summary>
        /// Gets the shared timer instance, creating it on first use.
        /// </summary>
        public static System.Timers.Timer Timer {
            get {
                // The lazy creation has no lock, so two threads reaching this together can each
                // create a Timer, and one of them is then lost.
                if (timer == null) {
                    timer = new System.Timers.Timer();
                }
                return timer;
            }
        }
    }

    /// <summary>
    /// License check library utility class; used to control license date semantics.
    /// </summary>
    public sealed class LicensingUtils {

        /// <summary>
        /// A single static flag shared by every caller in the process. Changing it alters the
        /// results of all six date methods at once.
        /// </summary>
        private static bool isShowTime = false;

        public static bool IsShowTime {
            get { return LicensingUtils.isShowTime; }
            set { LicensingUtils.isShowTime = value; }
        }

        /// <summary>
        /// Makes a private constructor to protect the class used from instantiation. 
        /// </summary>
        private LicensingUtils() {
            //prevent from being instantiated
        }

        /// <summary>
        /// Gets the license end date depending on the isShowTime flag. If isShowTime is set to true, then the end date will contain timestamp captured and othwerwise set to 11:59:59 PM.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime getLicenseEndDate(DateTime date) {
            DateTime licenseEndDate;
            if (!isShowTime) {
                // Moves the end to the last millisecond of the same calendar day, so a licence
                // ending on 2024-03-05 stays valid through 2024-03-05 23:59:59.999. The Kind of
                // the input is dropped and the result is Unspecified.
                licenseEndDate = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);
            } else {
                licenseEndDate = date;
            }

            return licenseEndDate;
        }

        /// <summary>
        /// Gets the license start date depending on the isShowTime flag. If isShowTime is set to true, then the start date will contain timestamp captured and othwerwise set to 12:00:00 AM.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime getLicenseStartDate(DateTime date) {
            DateTime licenseStartDate;
            if (!isShowTime) {
                // Truncates to midnight of the input's calendar day, e.g. 2024-03-05 14:30 becomes
                // 2024-03-05 00:00. Kind becomes Unspecified.
                licenseStartDate = new DateTime(date.Year, date.Month, date.Day);
            } else {
                licenseStartDate = date;
            }

            return licenseStartDate;
        }

        /// <summary>
        /// Gets the signature end date taking into account timeZone to convert UTC time and isShowTime flag. If isShowTime is set to true, then the date returned will contain timestamp captured and othwerwise set to 12:00:00 AM.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="timeZone">time zone in which the login instance is located</param>
        /// <returns></returns>
        public static DateTime getSignatureEndDate(DateTime date, TimeZone timeZone) {
            // The date is converted to the zone's local time before the day is taken, so the
            // calendar day depends on the zone. For example 2024-03-05 23:30 UTC with a UTC+2 zone
            // gives 2024-03-06. With a null zone the date is used as passed.
            DateTime dateTime = (timeZone != null) ? timeZone.ToLocalTime(date) : date;

            if (!isShowTime) {
                // Signature end truncates to midnight, unlike getLicenseEndDate, which extends to
                // 23:59:59.999. A signature ending on a day is therefore treated as ending at that
                // day's start.
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the signature end date. If isShowTime is set to true, then the date returned will contain timestamp captured and othwerwise set to 12:00:00 AM.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime getSignatureEndDate(DateTime date) {
            return getSignatureEndDate(date, null);
        }

        /// <summary>
        /// Gets the signature start date taking into account timeZone to convert UTC time and isShowTime flag. If isShowTime is set to true, then the date returned will contain timestamp captured and othwerwise set to 12:00:00 AM.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="timeZone">time zone in which the login instance is located</param>
        /// <returns></returns>
        public static DateTime getSignatureStartDate(DateTime date, TimeZone timeZone) {
            // Same zone conversion as getSignatureEndDate, so the start and end of one signature
            // are cut on the same local calendar.
            DateTime dateTime = (timeZone != null) ? timeZone.ToLocalTime(date) : date;

            if (!isShowTime) {
                dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the signature start date. If isShowTime is set to true, then the date returned will contain timestamp captured and othwerwise set to 12:00:00 AM.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime getSignatureStartDate(DateTime date) {
            return getSignatureStartDate(date, null);
        }

    }

    /// <summary>
    /// The contract names must match the licensing service payload, so renaming them breaks the
    /// exchange even when the C# property names stay the same.
    /// </summary>
    [DataContract(Name = "listlicense")]
    public class ListLicense {

        /// <summary>
        /// Gets or sets the list of licenses.
        /// </summary>
        [DataMember(Name = "license")]
        public List<License1> Licenses { get; set; }

    }


    /// <summary>
    /// The license class.
    /// </summary>
    [DataContract(Name = "license")]
    public class License1 {
        /// <summary>
        /// Gets or sets the application id for licensing.
        /// </summary>
        [DataMember(Name = "applicationId")]
        public string ApplicationId { get; set; }

        /// <summary>
        /// Gets or sets the client id (optional) for licensing.
        /// </summary>
        [DataMember(Name = "clientId")]
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or sets the dealer id (optional) for licensing.
        /// </summary>
        [DataMember(Name = "dealerId")]
        public string DealerId { get; set; }

        /// <summary>
        /// Gets or sets the machine id.
        /// </summary>
        [DataMember(Name = "machineId")]
        public string MachineId { get; set; }

        /// <summary>
        /// Gets or sets the machine description.
        /// </summary>
        [DataMember(Name = "machineDesc")]
        public string MachineDesc { get; set; }

        /// <summary>
        /// Gets or sets the machine comment.
        /// </summary>
        [DataMember(Name = "machineComment")]
        public string MachineComment { get; set; }

        /// <summary>
        /// Gets or sets the license type.
        /// Client License  = "Client"
        /// Server License  = "Server"
        /// Standalone License  = "Standalone"
        /// Any other value is treated as "Client".
        /// </summary>
        [DataMember(Name = "licenseType")]
        public string LicenseType {
            get {
                return licenseType;
            }

            set {
                // Only lowercased values matching client, server or standalone are kept; null and
                // anything else become "Client", so the getter never returns null or an
                // unrecognised type. ToLower uses the current culture, so under a culture with
                // different casing rules an input such as "CLIENT" may not match and falls back to
                // "Client".
                if (value == null)
                    licenseType = "Client";
                else if (value.ToLower().Equals("client"))
                    licenseType = "Client";
                else if (value.ToLower().Equals("server"))
                    licenseType = "Server";
                else if (value.ToLower().Equals("standalone"))
                    licenseType = "Standalone";
                else
                    licenseType = "Client";
            }
        }

        /// <summary>
        /// Gets or sets the license start date.
        /// </summary>
        [DataMember(Name = "startDate")]
        public string StartDate { get; set; }

        /// <summary>
        /// Gets or sets the license end date.
        /// </summary>
        [DataMember(Name = "endDate")]
        public string EndDate { get; set; }

        /// <summary>
        /// Gets or sets the application features for licensing.
        /// </summary>
        [DataMember(Name = "applicationFeatures")]
        public string ApplicationFeatures { get; set; }

        /// <summary>
        /// Gets or sets the number of seats available.
        /// </summary>
        [DataMember(Name = "count")]
        public string Count { get; set; }

        /// <summary>
        /// Carried as an opaque string, and this class never checks it.
        /// </summary>
        [DataMember(Name = "signature")]
        public string Signature { get; set; }

        /// <summary>
        /// Gets or sets the license version
        /// </summary>
        [DataMember(Name = "licenseVersion")]
        public string LicenseVersion { get; set; }

        /// <summary>
        /// The license type can be "Client", "Server" or "Standalone".
        /// </summary>
        private string licenseType = "Client"; // Client by default.
    }
}

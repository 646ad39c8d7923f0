/*
 * Loads the license managers configuration file, keeps the parsed document, and lets callers build
 * new elements in it and save the whole document back to the same path. Elements from
 * CreateManagerElement belong to this document but are not inserted. The caller appends them under
 * xeLicenseManagers before calling SaveToFile.
 */
using System;
using System.Xml;
using com.dortatro.Licensing.Library.Logger;
using com.dortatro.Licensing.Library.Exceptions;
using System.Security.Cryptography;

namespace com.dortatro.Licensing.Library.Xml.LicenseManagersParser
{
    /// <summary>
    /// Summary description for XmlLicenseManagersConfiguration.
    /// </summary>
    public class XmlLicenseManagersConfiguration
    {
        private readonly XmlDocument xDoc;
        /// <summary>
        /// The interned literal is the same monitor as Storage's licenceFileLock and ErrorLog's
        /// loggerLock, so saves here and Storage's license file writes wait on each other.
        /// </summary>
        private static String licenceFileLock = "lock";
        public readonly XmlElement xeLicenseManagers;
        private String LicenseManagerFN;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="fileName">path to the configuration file.</param>
        public XmlLicenseManagersConfiguration(String fileName)
        {
            LicenseManagerFN = fileName;
            xDoc = new XmlDocument();            
            // Load errors, whether a missing file or bad XML, propagate unwrapped; only an absent
            // root becomes a LicensingConfigurationException.
            xDoc.Load(fileName);
            xeLicenseManagers = xDoc.DocumentElement; ;
            if (xeLicenseManagers == null)
            {
                ErrorLog.LogRoutine(ErrorLog.LogType.WARN,
                    String.Format("License Manager configuration file is empty: [{0}]", fileName));
                throw new LicensingConfigurationException(
                    "License Manager configuration file is empty: [{0}]", fileName);
            }
        }

         
        public void SaveToFile()
        {
                        lock (licenceFileLock)
                        {
                            try
                            {
                                // Save failures are caught and not reported, and the method
                                // returns nothing either way.
                                xDoc.Save(LicenseManagerFN);
                            }
                            catch (Exception exc)
                            {
                                
                            }
                        }
            
        }

        public XmlElement CreateManagerElement(string ElementName)
        {
            // The element is owned by this document, which lets it be appended here later; it has
            // no parent until the caller inserts it.
            XmlElement ManagerElement = xDoc.CreateElement(ElementName);
            return ManagerElement;
        
        }
       
    }
}

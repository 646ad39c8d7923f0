/*
 * Loads the license check library configuration file and exposes its root element, turning load
 * failures and a missing root into a logged LicensingConfigurationException.
 */
using System;
using System.Xml;
using com.dortatro.Licensing.Library.Logger;
using com.dortatro.Licensing.Library.Exceptions;
using System.Security.Cryptography;

namespace com.dortatro.Licensing.Library.Xml.LicenseCheckLibraryParser
{
    /// <summary>
    /// Summary description for LicenseCheckLibraryCOnfiguration.
    /// </summary>
    public class XmlLicenseCheckLibraryConfiguration
    {
        private readonly XmlDocument xDoc;
        public readonly XmlElement xElement;

        public XmlLicenseCheckLibraryConfiguration(String fileName)
        {
            try
            {
                xDoc = new XmlDocument();
                // Any load failure, whether a missing file or malformed XML, is logged and
                // rethrown as LicensingConfigurationException with the file name and the original
                // message. The original exception is not attached as the inner exception.
                xDoc.Load(fileName);
                xElement = xDoc.DocumentElement;
            }
            catch (Exception e)
            {
                ErrorLog.LogRoutine(ErrorLog.LogType.ERROR,
                    String.Format("License Check Library configuration file can't be processed: [{0}],"+
                    " (Inner exception message: [{1}])", fileName, e.Message));
                throw new LicensingConfigurationException(
                    "License Check Library configuration file can't be processed: [{0}], (Inner exception message: [{1}])", fileName, e.Message);
            }
            // Covers a load that succeeds but yields no root element; it is logged and thrown in
            // the same form as the load failures.
            if (xElement == null)
            {
                ErrorLog.LogRoutine(ErrorLog.LogType.ERROR,
                    String.Format("License Check Library configuration file is empty: [{0}]", fileName));
                throw new LicensingConfigurationException(
                    "License Check Library configuration file is empty: [{0}]", fileName);
            }
        }
    }
}

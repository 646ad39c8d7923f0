using System;
using System.Xml;
using System.Collections;
using com.dortatro.Licensing.Library.Logger;
using com.dortatro.Licensing.Library.Exceptions;

namespace com.dortatro.Licensing.Library.Xml.LicenseParser
{
    /// <summary>
    /// Parses ClientLicense elements into licenses.
    /// </summary>
    public class ClientLicense
    {
        private XmlNodeList xn;
        private XmlElement xeLicense;

        public ClientLicense(XmlElement clientLicenseXmlElement)
        {
            if (clientLicenseXmlElement == null)
                throw new ArgumentNullException("clientLicenseXmlElement");

              // A relative path, so only direct children are found; licenses nested deeper are not
              // parsed.
              xn = clientLicenseXmlElement.SelectNodes(XmlConstants.CLIENT_LICENSE);
        }

        /// <summary>
        /// Get list of ClientLicense elements whose signature is valid
        /// </summary>
        /// <returns>
        /// Returns  ArrayList  with all compiled License i.e. the base structure 
        /// </returns>
        public ArrayList GetLicenseList()
        {
            // Entries that fail validation are logged and skipped, so the list can be shorter than
            // the number of elements, or empty.
            ArrayList ALicenseList = new ArrayList(xn.Count);

            for (int i = 0; i < xn.Count; i++)
            {
                License Lic = new License();

                // Each field reader works on the shared xeLicense field, so one instance must not
                // parse from two threads at once.
                xeLicense = (XmlElement) xn[i];

                Lic.ApplicationID = ApplicationID();
                Lic.ApplicationString = ApplicationString();
                Lic.ClientID = ClientID();
                Lic.DealerID = DealerID();
                Lic.MachineID = MachineID();
                Lic.MachineDescription = MachineDescription();
                Lic.MachineComments = MachineComments();
                Lic.Signature = Signature();
                Lic.LicenseType = LicenseType();
                Lic.StartDate = StartDate();
                Lic.EndDate = EndDate();
                // A Count that is not numeric throws a FormatException here, which is not caught,
                // so one bad entry stops the whole list.
                Lic.Count = Count();
                
                try
                {
                    Lic.validateWithSignature();
                }
                catch (LicenseClientValidatorException e)
                {
                    ErrorLog.ErrorRoutine(e);
                    continue;
                }
                catch (LicensingConfigurationException e)
                {
                    ErrorLog.ErrorRoutine(e);
                    continue;
                }

                ALicenseList.Add(Lic);
            }
            return ALicenseList;
        }
        /// <summary>
        /// Builds a License from the given ClientLicense element
        /// </summary>
        /// <returns>
        /// Returns the License without validating its signature
        /// </returns>
        public License GetLicense(XmlElement licElement)
        {
            License Lic = new License();

            xeLicense = licElement ;

            Lic.ApplicationID = ApplicationID();
            Lic.ApplicationString = ApplicationString();
            Lic.ClientID = ClientID();
            Lic.DealerID = DealerID();
            Lic.MachineID = MachineID();
            Lic.MachineDescription = MachineDescription();
            Lic.MachineComments = MachineComments();
            Lic.Signature = Signature();
            Lic.LicenseType = LicenseType();
            Lic.StartDate = StartDate();
            Lic.EndDate = EndDate();
            Lic.Count = Count();

            return Lic;
        }
        /// <summary>
        /// Get value of ApplicationID parameter
        /// </summary>
        private string ApplicationID()
        {
            string ApplicationId = xeLicense.GetAttribute("ApplicationID");
            // A missing attribute gives an empty string from GetAttribute, which is returned as
            // null here.
            if ((ApplicationId == null) || (ApplicationId == ""))
                return null;
            return ApplicationId;
        }
        /// <summary>
        /// Get the value of ApplicationStirng 
        /// </summary>
        private string ApplicationString()
        {
            XmlNode xmn = xeLicense. SelectSingleNode("ApplicationString");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }
        /// <summary>
        /// get the value of Signature
        /// </summary>
        private string Signature()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("Signature");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }
        /// <summary>
        /// Get value of Dealer ID
        /// </summary>
        private string DealerID()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("DealerID");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }
        /// <summary>
        /// Get the value of Machines ID
        /// </summary>
        private string MachineID()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("MachineID");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }
        /// <summary>
        /// Get the value of Machines description
        /// </summary>
        private string MachineDescription()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("MachineDescription");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }
        /// <summary>
        /// Get the value of Machines comments
        /// </summary>
        private string MachineComments()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("MachineComment");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }   
        /// <summary>
        /// Get the value of the Client ID
        /// </summary>
        private string ClientID()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("ClientID");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }
        /// <summary>
        /// Get the value of machines license type
        /// </summary>
        private string LicenseType()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("LicenseType");
            if (xmn == null)
                return null;
            return xmn.InnerText;
        }
        /// <summary>
        /// Get the value of License start date.
        /// </summary>
        private DateTime StartDate()
        {
            // A missing or unparsable date gives DateTime.MinValue instead of an exception; a
            // parse failure is also logged as a warning.
            XmlNode xmn = xeLicense.SelectSingleNode("StartDate");
            if (xmn == null)
                return DateTime.MinValue;
            try 
            {
                DateTime xDate = DateTimeHelper.LicenseXmlFormatter.ToDateTime(xmn.InnerText);                
                return xDate;
            }
            catch (Exception)
            {
                ErrorLog.LogRoutine(ErrorLog.LogType.WARN, 
                    String.Format("Storage contains license for Machine " + MachineID() + " with unparsable start date " + xmn.InnerText));
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Get the value of License's end date.
        /// </summary>
        private DateTime EndDate()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("EndDate");
            if (xmn == null)
                return DateTime.MinValue;
            try
            {
                DateTime xDate = DateTimeHelper.LicenseXmlFormatter.ToDateTime(xmn.InnerText);                
                return xDate;
            }
            catch (Exception)
            {
                // This message says start date even though it is reporting the end date.
                ErrorLog.LogRoutine(ErrorLog.LogType.WARN, 
                    String.Format("Storage contains license for Machine " + MachineID() + " with unparsable start date " + xmn.InnerText));
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Get the value of machine count for a General Bay License
        /// </summary>
        private int Count()
        {
            XmlNode xmn = xeLicense.SelectSingleNode("Count");
            if (xmn == null)
                return 0;
            else
            {
                // A missing element gives 0; surrounding whitespace is trimmed before the convert.
                return Convert.ToInt32(xmn.InnerText.Trim());
            }
        }
    }
}

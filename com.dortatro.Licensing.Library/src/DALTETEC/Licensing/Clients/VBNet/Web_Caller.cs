/*
 * Client for a SOAP licensing web service with two operations: synchronizing licenses for an
 * application and dealer, and validating one license for a machine. Each operation has a blocking
 * method and a Begin/End pair that send the same SOAP action through the base class. Requests and
 * responses are plain public-field classes that XmlSerializer maps to elements in the data-types
 * namespace. The endpoint comes from the Url property, so a caller must change it before calling
 * if the default does not apply.
 */
namespace DALTETEC.Licensing.Clients.VBNet
{
    using System;
    using System.ComponentModel;
	using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    using System.Net.Http;
    using System.Net.NetworkInformation;
    using System.Xml;
    using Daltetec.Licensing;
    using ProxyHelper;
    using System.Windows.Forms;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "OnlineLicenseManagerSOAP", Namespace = "http://www.licensing.example/Licensing/OnlineLicenseManager/1.0")]
    public class LicensingService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Sets the default endpoint; Url is a settable base-class property, so each instance can
        /// be pointed elsewhere afterwards.
        /// </summary>
        public LicensingService()
        {
            this.Url = "http://localhost/OnlineServer/TestLicensingService/LicensingService.asmx";
        }

        /// <summary>
        /// Bare style makes the request object itself the SOAP body element instead of wrapping it
        /// in an operation element, and the response is read as a SynchResponse array of
        /// LicenseInfo items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/Licensing/OnlineLicenseManager/1.0/SyncronizeLicenses", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("SynchResponse", Namespace = "http://www.licensing.example/Licensing/OnlineLicenseManager/1.0")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.licensing.example/Licensing/DataTypes/1.0", IsNullable = false)]
        public LicenseInfo[] SynchronizeLicenses([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.licensing.example/Licensing/OnlineLicenseManager/1.0")] SynchronizationRequest SynchRequest)
        {
            // Invoke blocks until the reply arrives and throws on a SOAP fault; element 0 of its
            // result array holds the return value.
            object[] results = this.Invoke("SynchronizeLicenses", new object[] {
                        SynchRequest});
            return ((LicenseInfo[])(results[0]));
        }

        /// <summary>
        /// Starts the same call without blocking; asyncState comes back through the returned
        /// IAsyncResult for the callback to use.
        /// </summary>
        public System.IAsyncResult BeginSynchronizeLicenses(SynchronizationRequest SynchRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("SynchronizeLicenses", new object[] {
                        SynchRequest}, callback, asyncState);
        }

        /// <summary>
        /// Needs the IAsyncResult from BeginSynchronizeLicenses; EndInvoke waits if the call is
        /// still running and raises any error the call produced.
        /// </summary>
        public LicenseInfo[] EndSynchronizeLicenses(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((LicenseInfo[])(results[0]));
        }

        /// <summary>
        /// The reply is read from a ValidateLicenseResponse element and mapped onto
        /// ValidationResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.licensing.example/Licensing/OnlineLicenseManager/1.0/ValidateLicense", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ValidateLicenseResponse", Namespace = "http://www.licensing.example/Licensing/OnlineLicenseManager/1.0")]
        public ValidationResult ValidateLicense([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.licensing.example/Licensing/OnlineLicenseManager/1.0")] ValidationRequest ValidateLicenseRequest)
        {
            object[] results = this.Invoke("ValidateLicense", new object[] {
                        ValidateLicenseRequest});
            return ((ValidationResult)(results[0]));
        }

        public System.IAsyncResult BeginValidateLicense(ValidationRequest ValidateLicenseRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ValidateLicense", new object[] {
                        ValidateLicenseRequest}, callback, asyncState);
        }

        /// <summary>
        /// Pairs only with BeginValidateLicense, since the cast expects a ValidationResult.
        /// </summary>
        public ValidationResult EndValidateLicense(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ValidationResult)(results[0]));
        }
    }

    /// <summary>
    /// Null string fields are left out of the serialized request rather than sent as empty
    /// elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.licensing.example/Licensing/DataTypes/1.0")]
    public class SynchronizationRequest
    {
        public string ApplicationID;
        public string DealerID;
    }

    /// <summary>
    /// ExpirationDate and Count are value types, so a reply that omits them leaves
    /// DateTime.MinValue and 0 instead of null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.licensing.example/Licensing/DataTypes/1.0")]
    public class ValidationResult
    {
        public string ClientID;
        public string DealerID;
        public string ApplicationInfo;
        public System.DateTime ExpirationDate;
        /// <summary>
        /// Enum fields are matched by member name; a value with no matching member makes
        /// deserialization fail.
        /// </summary>
        public ApplicationAction Action;
        public LicenseCheckResult Success;
        public string LicenseType;
        public int Count;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.licensing.example/Licensing/DataTypes/1.0")]
    public class ValidationRequest
    {
        public string ApplicationID;
        public string DealerID;
        public string MachineID;
        public string ClientID;
        public string MachineDescription;
    }

    /// <summary>
    /// Fields serialize as child elements in declaration order, so reordering them changes the XML
    /// this type reads and writes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.licensing.example/Licensing/DataTypes/1.0")]
    public class LicenseInfo
    {
        public string DealerID;
        public string ClientID;
        public string ApplicationID;
        public string Features;
        public string MachineID;
        public string MachineDescription;
        public string MachineComments;
        public System.DateTime StartDate;
        public System.DateTime EndDate;
        public string Signature;
        public string LicenseType;
        public int Count;
    }
}

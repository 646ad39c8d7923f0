/*
 * Declares a SOAP web-service binding with one abstract operation that exchanges untyped XML.
 * Callers send arbitrary elements, and a subclass supplies the body that decides what comes back.
 */
namespace GarbeVelServices {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.Web.Services.WebServiceBindingAttribute(Name="BootstrapServiceSoap", Namespace="http://partsvc.example/GarbeVel/BootstrapService.wsdl")]
    public abstract class BootstrapServiceSoap : System.Web.Services.WebService, IBootstrapServiceSoap {

        /// <summary>
        /// Document/literal wrapped: the request wrapper is getStartupData and every child element
        /// inside it lands in any; because any is a ref parameter, whatever array the override
        /// leaves there is serialized back in the response.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/BootstrapService.wsdl/getStartupData", RequestElementName="getStartupData", RequestNamespace="http://partsvc.example/GarbeVel/BootstrapService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/BootstrapService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void getStartupData([System.Xml.Serialization.XmlAnyElementAttribute()] ref System.Xml.XmlElement[] any);
    }
}

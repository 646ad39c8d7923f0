/*
 * Declares one SOAP operation that exchanges untyped XML. The any parameter is a ref XmlElement
 * array marked XmlAnyElement, so whatever elements it holds are sent inside the request wrapper,
 * and the elements found in the response replace the caller's array.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GarbeVelServices;

namespace GarbeVelServices
{
    public interface IBootstrapServiceSoap {
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/BootstrapService.wsdl/getStartupData", RequestElementName="getStartupDataResponse", RequestNamespace="http://velvatix.braronor.com/GarbeVel/BootstrapService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/BootstrapService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void getStartupData([System.Xml.Serialization.XmlAnyElementAttribute()] ref System.Xml.XmlElement[] any);
    }
}

/*
 * Declares one SOAP operation that takes an array of PartLocateKey items and returns PartLocation
 * items under a PartLocations wrapper. Both are qualified with the objects namespace, in the same
 * document/literal wrapped style as the other service interfaces.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GarbeVelServices;

namespace GarbeVelServices
{
    public interface IPartLocateServiceSoap {
        /// <summary>
        /// Null result items are not written as nil elements, because the item attribute sets
        /// IsNullable to false.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartLocateService.wsdl/getPartLocationByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartLocateService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartLocateService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("PartLocations", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.PartLocation[] getPartLocationByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] GarbeVelServices.PartLocateKey[] Keys);
    }
}

/*
 * Declares the part lookup, pricing and add operations of a document/literal wrapped SOAP service.
 * Keys go out as PartKey items qualified with the objects namespace. The two customer-aware
 * lookups take the same context: CustomerId, CustomerType, IncludeTax, TaxCode and PriceContext.
 * getStdPricesByKey takes the keys alone. Results come back as arrays whose items are not written
 * as nil.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GarbeVelServices;

namespace GarbeVelServices
{
    public interface IPartInfoServiceSoap {
        /// <summary>
        /// getCustomerPriceByKey takes identical arguments. The two differ only in result type and
        /// wrapper: Part items under Parts here, CustomerPrice items under CustomerPrices there.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/getPartByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Parts", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.Part[] getPartByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] GarbeVelServices.PartKey[] Keys, string CustomerId, GarbeVelServices.CustomerTypeEnum CustomerType, bool IncludeTax, string TaxCode, string PriceContext);

        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/getCustomerPriceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("CustomerPrices", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.CustomerPrice[] getCustomerPriceByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] GarbeVelServices.PartKey[] Keys, string CustomerId, GarbeVelServices.CustomerTypeEnum CustomerType, bool IncludeTax, string TaxCode, string PriceContext);

        /// <summary>
        /// Sends only the keys, with no customer, tax or price-context arguments, yet returns Part
        /// items under the same Parts wrapper as getPartByKey.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/getStdPricesByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Parts", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.Part[] getStdPricesByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] GarbeVelServices.PartKey[] Keys);

        /// <summary>
        /// Parts is in/out. The array is sent wrapped and qualified with the objects namespace, and
        /// the Parts element in the response is deserialized into a new array that replaces the
        /// caller's reference, so results must be read from the variable after the call. Because
        /// items are not nullable, null entries are not sent as nil.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/addParts", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void addParts([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)] ref GarbeVelServices.Part[] Parts);
    }
}

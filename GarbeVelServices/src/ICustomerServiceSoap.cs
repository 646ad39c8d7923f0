/*
 * Declares the customer lookup operations of a document/literal wrapped SOAP service. Each returns
 * a Customers array element in the objects namespace, and because items are marked not nullable,
 * null entries are not written as nil elements. The name and phone lookups share one shape: a
 * search string, a CustomerType, a MatchType and a MaxResults cap.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GarbeVelServices;

namespace GarbeVelServices
{
    public interface ICustomerServiceSoap {
        /// <summary>
        /// The Keys items are qualified with the objects namespace, while the Keys element itself
        /// sits in the service request namespace, so both namespaces must match the service
        /// description for the keys to bind.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/getCustomerByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.Customer[] getCustomerByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] GarbeVelServices.CustomerKey[] Keys);

        /// <summary>
        /// MaxResults is sent as its own int element, and this interface sets no range on it, so
        /// what zero or a negative value does is up to the service.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/queryCustomerByName", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.Customer[] queryCustomerByName(string Name, GarbeVelServices.CustomerTypeEnum CustomerType, GarbeVelServices.MatchTypeEnum MatchType, int MaxResults);

        /// <summary>
        /// Same parameter list and result shape as queryCustomerByName, with the phone text in
        /// place of the name.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/queryCustomerByPhone", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.Customer[] queryCustomerByPhone(string Phone, GarbeVelServices.CustomerTypeEnum CustomerType, GarbeVelServices.MatchTypeEnum MatchType, int MaxResults);

        /// <summary>
        /// Unlike the name and phone queries, this one takes no MatchType, so this signature gives
        /// the caller no way to choose how CrossRef is matched.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/queryCustomerByCrossRef", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        GarbeVelServices.Customer[] queryCustomerByCrossRef(string CrossRef, GarbeVelServices.CustomerTypeEnum CustomerType, int MaxResults);
    }
}

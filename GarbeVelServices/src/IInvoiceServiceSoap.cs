/*
 * Declares the invoice operations of a document/literal wrapped SOAP service. Every operation is
 * keyed by InvoiceKey except the pick-list print, which takes a bare InvoiceId string. The reads
 * return one Invoice element in the objects namespace. Create and update pass the Invoice by ref,
 * so it travels in the request and the service's copy comes back in the response. Close, void and
 * the two print operations report a bool, written as a Success element.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GarbeVelServices;

namespace GarbeVelServices
{
    public interface IInvoiceServiceSoap {
        /// <summary>
        /// The header and details variants below return the same Invoice type under the same
        /// Invoice element, so the type alone does not show callers which fields were filled.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/getInvoiceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        GarbeVelServices.Invoice getInvoiceByKey(GarbeVelServices.InvoiceKey Key);

        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/getInvoiceHeaderByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        GarbeVelServices.Invoice getInvoiceHeaderByKey(GarbeVelServices.InvoiceKey Key);

        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/getInvoiceDetailsByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        GarbeVelServices.Invoice getInvoiceDetailsByKey(GarbeVelServices.InvoiceKey Key);

        /// <summary>
        /// Invoice is in/out. The request carries the caller's invoice, and the same-named element
        /// in the response is deserialized back into the reference, so after the call the variable
        /// points at the returned object, not the one sent.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/createInvoiceByValue", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void createInvoiceByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref GarbeVelServices.Invoice Invoice);

        /// <summary>
        /// Same in/out contract as createInvoiceByValue. The Invoice's UpdateAction and
        /// ModifiedFields attributes travel with it, because they are part of the serialized
        /// Invoice.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/updateInvoiceByValue", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void updateInvoiceByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref GarbeVelServices.Invoice Invoice);

        /// <summary>
        /// The result is read from an unqualified Success element holding true or false. PrinterId
        /// is sent as a plain string next to the key.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/closeInvoiceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool closeInvoiceByKey(GarbeVelServices.InvoiceKey Key, string PrinterId);

        /// <summary>
        /// Same request and result shape as closeInvoiceByKey; only the SOAP action differs.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/voidInvoiceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool voidInvoiceByKey(GarbeVelServices.InvoiceKey Key, string PrinterId);

        /// <summary>
        /// Takes the invoice id as a plain string rather than an InvoiceKey, so no InvoiceType is
        /// sent. NewPartsOnly is sent as a bool element.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/printPickListFromInvoice", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool printPickListFromInvoice(string InvoiceId, string PrinterId, bool NewPartsOnly);

        /// <summary>
        /// Returns an Invoice element rather than filling a ref argument, so the caller must use
        /// the returned object.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/convertQuoteToInvoice", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        GarbeVelServices.Invoice convertQuoteToInvoice(GarbeVelServices.InvoiceKey Key);

        /// <summary>
        /// The SOAP action in the attribute ends in printInvoice while the method is named
        /// printInvoiceByKey, so the action URI comes from the attribute, not from the method name.
        /// CloseInvoice carries a DefaultValue of false.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/printInvoice", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool printInvoiceByKey(GarbeVelServices.InvoiceKey Key, string PrinterId, [System.ComponentModel.DefaultValueAttribute(false)] bool CloseInvoice);
    }
}

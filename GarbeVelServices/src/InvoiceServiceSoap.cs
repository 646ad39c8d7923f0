namespace GarbeVelServices {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services.Description;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InvoiceServiceSoap", Namespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl")]
    public abstract class InvoiceServiceSoap : System.Web.Services.WebService {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/getInvoiceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract Invoice getInvoiceByKey(InvoiceKey Key);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/getInvoiceHeaderByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract Invoice getInvoiceHeaderByKey(InvoiceKey Key);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/getInvoiceDetailsByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract Invoice getInvoiceDetailsByKey(InvoiceKey Key);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/createInvoiceByValue", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void createInvoiceByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref Invoice Invoice);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/updateInvoiceByValue", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void updateInvoiceByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref Invoice Invoice);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/closeInvoiceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool closeInvoiceByKey(InvoiceKey Key, string PrinterId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/voidInvoiceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool voidInvoiceByKey(InvoiceKey Key, string PrinterId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/printPickListFromInvoice", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool printPickListFromInvoice(string InvoiceId, string PrinterId, bool NewPartsOnly);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/convertQuoteToInvoice", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Invoice", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract Invoice convertQuoteToInvoice(InvoiceKey Key);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl/printInvoice", RequestNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/InvoiceService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool printInvoiceByKey(InvoiceKey Key, string PrinterId, [DefaultValueAttribute(false)] bool CloseInvoice);
    }
}

namespace GarbeVelServices {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PartInfoServiceSoap", Namespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl")]
    public abstract class PartInfoServiceSoap : System.Web.Services.WebService, IPartInfoServiceSoap {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/getPartByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Parts", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract Part[] getPartByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] PartKey[] Keys, string CustomerId, CustomerTypeEnum CustomerType, bool IncludeTax, string TaxCode, string PriceContext);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/getCustomerPriceByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("CustomerPrices", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract CustomerPrice[] getCustomerPriceByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] PartKey[] Keys, string CustomerId, CustomerTypeEnum CustomerType, bool IncludeTax, string TaxCode, string PriceContext);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/getStdPricesByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Parts", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract Part[] getStdPricesByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] PartKey[] Keys);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl/addParts", RequestNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/PartInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void addParts([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)] ref Part[] Parts);
    }
}

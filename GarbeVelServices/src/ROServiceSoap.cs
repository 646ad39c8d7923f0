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
    [System.Web.Services.WebServiceBindingAttribute(Name="ROServiceSoap", Namespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl")]
    public abstract class ROServiceSoap : System.Web.Services.WebService {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/getROByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RO", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract RO getROByKey(string ROId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/getROHeaderByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RO", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract RO getROHeaderByKey(string ROId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/getRODetailsByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RO", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract RO getRODetailsByKey(string ROId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/createROByValue", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void createROByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref RO RO);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/updateROByValue", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void updateROByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref RO RO);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/addPartsToRO", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void addPartsToRO([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref RO RO);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/closeROByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool closeROByKey(string ROId, string PrinterId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/voidROByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool voidROByKey(string ROId, string PrinterId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/printPickListFromRO", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool printPickListFromRO(string ROId, string PrinterId, bool NewPartsOnly);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/printPartLabel", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool printPartLabel(string ROId, string PartLineNum, string PrinterId);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/printRO", RequestElementName="printROByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseElementName="printROByKeyResponse", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool printRO(string ROId, string PrinterId, [DefaultValueAttribute(false)] bool CloseRO);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/queryROByStatus", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ROs", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract RO[] queryROByStatus(TransStatusEnum ROStatus, int MaxResults);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/ROService.wsdl/queryROHeaderByCrossRef", RequestNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ROs", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract RO[] queryROHeaderByCrossRef(string CrossRef, ROCrossRefTypeEnum CrossRefType, int MaxResults);
    }
}

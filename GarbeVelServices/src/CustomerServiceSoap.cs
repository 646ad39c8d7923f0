namespace GarbeVelServices {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CustomerServiceSoap", Namespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl")]
    public abstract class CustomerServiceSoap : System.Web.Services.WebService, ICustomerServiceSoap {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/getCustomerByKey", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract Customer[] getCustomerByKey([System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] CustomerKey[] Keys);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/queryCustomerByName", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract Customer[] queryCustomerByName(string Name, CustomerTypeEnum CustomerType, MatchTypeEnum MatchType, int MaxResults);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/queryCustomerByPhone", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract Customer[] queryCustomerByPhone(string Phone, CustomerTypeEnum CustomerType, MatchTypeEnum MatchType, int MaxResults);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl/queryCustomerByCrossRef", RequestNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", ResponseNamespace="http://velvatix.braronor.com/GarbeVel/CustomerService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Customers", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract Customer[] queryCustomerByCrossRef(string CrossRef, CustomerTypeEnum CustomerType, int MaxResults);
    }
}

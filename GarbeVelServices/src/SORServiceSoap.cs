/*
 * Declares the SOAP binding for reading, querying, creating, updating, closing, voiding and
 * printing SOR records. All nine operations are abstract, so a subclass supplies the behavior
 * while these attributes fix the wire format. Every operation is document/literal wrapped:
 * parameters travel as children of an element named after the method, and SOR data uses the
 * objects schema namespace rather than the service namespace. The three get operations share one
 * signature and one return element name, so they differ on the wire only by SOAP action and
 * request wrapper.
 */
namespace GarbeVelServices {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.Web.Services.WebServiceBindingAttribute(Name="SORServiceSoap", Namespace="http://partsvc.example/GarbeVel/SORService.wsdl")]
    public abstract class SORServiceSoap : System.Web.Services.WebService, ISORServiceSoap {

        /// <summary>
        /// The returned SOR is written as one element named SOR, in the objects namespace, inside
        /// the response wrapper.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/getSORByKey", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SOR", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract SOR getSORByKey(string SORId);
        
        /// <summary>
        /// Same signature and return element as getSORByKey; only the action and wrapper name
        /// differ, so the subclass decides which parts of the SOR it fills in.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/getSORHeaderByKey", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SOR", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract SOR getSORHeaderByKey(string SORId);
        
        /// <summary>
        /// Same wire shape again; the returned SOR still arrives under an element named SOR.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/getSORDetailsByKey", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SOR", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        public abstract SOR getSORDetailsByKey(string SORId);
        
        /// <summary>
        /// Results are wrapped in a SpecialOrders element with one child per SOR; IsNullable=false
        /// means a null entry produces no element rather than a nil one. MaxResults is passed
        /// straight to the override, and any limit it implies is applied there.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/querySORByRefId", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("SpecialOrders", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract SOR[] querySORByRefId(string RefId, RefIdTypeEnum RefType, int MaxResults);
        
        /// <summary>
        /// SOR is a ref parameter, so it is sent in the request and the object the override leaves
        /// in it is serialized back in the response; the caller sees every change the
        /// implementation makes to it.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/createSORByValue", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void createSORByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref SOR SOR);

        /// <summary>
        /// Same request and response round trip as createSORByValue; the UpdateAction and
        /// ModifiedFields attributes on the SOR and its lines travel with the request.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/updateSORByValue", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void updateSORByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref SOR SOR);
        
        /// <summary>
        /// The bool result is returned in an element named Success; PrinterId is passed to the
        /// override unchanged.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/closeSORByKey", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool closeSORByKey(string SORId, string PrinterId);

        /// <summary>
        /// Returns its bool in a Success element.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/voidSORByKey", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool voidSORByKey(string SORId);
        
        /// <summary>
        /// The SOAP action ends in printSOR while the request wrapper defaults to the method name
        /// printSORByKey, so clients must send that action together with a printSORByKey element.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/SORService.wsdl/printSOR", RequestNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        public abstract bool printSORByKey(string SORId, string PrinterId);
    }
}

/*
 * Declares the SOAP binding for vehicle lookup with two abstract document/literal wrapped
 * operations whose bodies a subclass supplies. Vehicle data in both uses the objects schema
 * namespace.
 */
namespace GarbeVelServices {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.Web.Services.WebServiceBindingAttribute(Name="VehicleInfoServiceSoap", Namespace="http://partsvc.example/GarbeVel/VehicleInfoService.wsdl")]
    public abstract class VehicleInfoServiceSoap : System.Web.Services.WebService, IVehicleInfoServiceSoap {

        /// <summary>
        /// Takes identifiers as repeated VehicleId children of the request wrapper and returns the
        /// matches inside a Vehicles element; IsNullable=false means null entries are skipped
        /// rather than written as nil.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/VehicleInfoService.wsdl/getVehicleByKey", RequestNamespace="http://partsvc.example/GarbeVel/VehicleInfoService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/VehicleInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Vehicles", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)]
        public abstract Vehicle[] getVehicleByKey(string[] VehicleId);
        
        /// <summary>
        /// Query by example: the caller sends Vehicle templates in a Vehicles array, and because
        /// the parameter is ref, the array the override leaves behind is returned in the response.
        /// The request wrapper is queryVehicleByTemplate while the SOAP action ends in
        /// getVehicleByTemplate, so clients must pair that action with that element name.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://partsvc.example/GarbeVel/VehicleInfoService.wsdl/getVehicleByTemplate", RequestElementName="queryVehicleByTemplate", RequestNamespace="http://partsvc.example/GarbeVel/VehicleInfoService.wsdl", ResponseNamespace="http://partsvc.example/GarbeVel/VehicleInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public abstract void queryVehicleByTemplate([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd", IsNullable=false)] ref Vehicle[] Vehicles);
    }
}

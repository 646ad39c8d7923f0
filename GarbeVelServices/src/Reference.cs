/*
 * Describes three SOAP services as .NET interfaces: repair orders, special orders and vehicle
 * lookup, along with the enums their messages carry. The behaviour lives entirely in the
 * attributes. They fix each operation's SOAPAction URI, the namespace of the wrapper elements, and
 * the literal XML that XmlSerializer writes. Business objects go into a separate objects
 * namespace, while each operation's wrapper elements stay in that service's WSDL namespace.
 * Nothing here holds state or logic. What matters when editing is the exact strings: element
 * names, namespaces and enum member names all appear verbatim in the messages.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Schema;
    
    
    /// <summary>
    /// Contract for the repair order service. Each operation is document/literal and wrapped, so
    /// the request and response wrapper elements sit in the ROService.wsdl namespace. The RO
    /// payloads are in the GarbeVelObjects.xsd namespace. Changing either namespace string stops the
    /// XML from matching what the service exchanges.
    /// </summary>
    public interface IROServiceSoap {
        
        /// <summary>
        /// The SOAPAction URI is what the service dispatches on, so it must match the WSDL exactly.
        /// The result is read from one RO element in the objects namespace inside the response
        /// wrapper. If that element is absent, XmlSerializer yields null rather than throwing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/getROByKey", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("RO", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        RO getROByKey(string ROId);
        
        /// <summary>
        /// Same request and result shape as getROByKey. Only the action URI and the wrapper element
        /// names (taken from the method name) differ, and these are all that tell the calls apart
        /// on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/getROHeaderByKey", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("RO", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        RO getROHeaderByKey(string ROId);
        
        /// <summary>
        /// Also shares getROByKey's shape. The RO result element and the ROId parameter are
        /// identical across the three lookups.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/getRODetailsByKey", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("RO", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        RO getRODetailsByKey(string ROId);
        
        /// <summary>
        /// Because the RO is passed by ref, it is written into the request and also read back from
        /// the response wrapper. After the call, the caller's variable refers to the service's
        /// returned RO, not the instance it passed in.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/createROByValue", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        void createROByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref RO RO);
        
        /// <summary>
        /// Same ref round trip as createROByValue. Any change the service makes to the RO replaces
        /// the caller's object once the response is deserialized.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/updateROByValue", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        void updateROByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref RO RO);
        
        /// <summary>
        /// Also a ref round trip. The RO the caller holds afterwards is the one the service sent
        /// back, so later calls should use that returned instance.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/addPartsToRO", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        void addPartsToRO([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref RO RO);
        
        /// <summary>
        /// The bool result is written as a Success element. Unlike the RO results, it carries no
        /// explicit Namespace, so it does not sit in the objects namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/closeROByKey", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool closeROByKey(string ROId, string PrinterId);
        
        /// <summary>
        /// Takes both an ROId and a PrinterId, whereas voidSORByKey takes only the id. Code shared
        /// between the two services cannot treat them alike.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/voidROByKey", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool voidROByKey(string ROId, string PrinterId);
        
        /// <summary>
        /// NewPartsOnly has no DefaultValue attribute. It is therefore always written into the
        /// request, even when false, unlike CloseRO on printRO.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/printPickListFromRO", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool printPickListFromRO(string ROId, string PrinterId, bool NewPartsOnly);
        
        /// <summary>
        /// PartLineNum travels as a string, not a number. Whatever text the caller passes goes into
        /// the element unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/printPartLabel", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool printPartLabel(string ROId, string PartLineNum, string PrinterId);
        
        /// <summary>
        /// RequestElementName and ResponseElementName override the wrapper names, so the XML uses
        /// printROByKey while the C# method is printRO. Renaming the method leaves the wire format
        /// untouched; editing these two strings changes it. With DefaultValue(false), XmlSerializer
        /// can omit the CloseRO element when it is false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/printRO", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestElementName="printROByKey", ResponseElementName="printROByKeyResponse")]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool printRO(string ROId, string PrinterId, [System.ComponentModel.DefaultValueAttribute(false)] bool CloseRO);
        
        /// <summary>
        /// The results arrive as a ROs array element with one RO child per item. IsNullable=false
        /// means no xsi:nil placeholders are written for null entries. ROStatus is sent as the
        /// member name of TransStatusEnum, for example "Open", not as its number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/queryROByStatus", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute("ROs", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        RO[] queryROByStatus(TransStatusEnum ROStatus, int MaxResults);
        
        /// <summary>
        /// Same ROs array shape as queryROByStatus. CrossRefType goes out as the member's name, and
        /// an unset value sends All, because All is that enum's zero member.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/ROService.wsdl/queryROHeaderByCrossRef", RequestNamespace="http://services.example/GarbeVel/ROService.wsdl", ResponseNamespace="http://services.example/GarbeVel/ROService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute("ROs", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        RO[] queryROHeaderByCrossRef(string CrossRef, ROCrossRefTypeEnum CrossRefType, int MaxResults);
    }

    /// <summary>
    /// Mirrors the repair order contract but uses the SORService.wsdl namespace for its actions and
    /// wrappers. The SOR payloads remain in the shared objects namespace, so both services exchange
    /// one set of object schemas.
    /// </summary>
    public interface ISORServiceSoap {
        
        /// <summary>
        /// The result is a single SOR element in the objects namespace. An absent element comes
        /// back as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/getSORByKey", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("SOR", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        SOR getSORByKey(string SORId);
        
        /// <summary>
        /// Same request and result shape as getSORByKey. Only the action URI and the wrapper
        /// element names differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/getSORHeaderByKey", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("SOR", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        SOR getSORHeaderByKey(string SORId);
        
        /// <summary>
        /// Also shares getSORByKey's shape. The calls differ on the wire only by action and element
        /// names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/getSORDetailsByKey", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("SOR", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        SOR getSORDetailsByKey(string SORId);
        
        /// <summary>
        /// The array element is named SpecialOrders rather than SORs, and each item is an SOR
        /// element. RefType is serialized by its RefIdTypeEnum member name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/querySORByRefId", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute("SpecialOrders", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        SOR[] querySORByRefId(string RefId, RefIdTypeEnum RefType, int MaxResults);
        
        /// <summary>
        /// The SOR is sent and read back by ref, so the caller's variable afterwards holds the SOR
        /// the service returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/createSORByValue", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        void createSORByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref SOR SOR);
        
        /// <summary>
        /// Same ref round trip as createSORByValue. The returned SOR replaces the caller's
        /// instance.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/updateSORByValue", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        void updateSORByValue([System.Xml.Serialization.XmlElementAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref SOR SOR);
        
        /// <summary>
        /// The result is a Success boolean without an explicit Namespace, matching the RO close and
        /// void operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/closeSORByKey", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool closeSORByKey(string SORId, string PrinterId);
        
        /// <summary>
        /// Only the SORId is sent. There is no printer argument, unlike voidROByKey.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/voidSORByKey", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool voidSORByKey(string SORId);
        
        /// <summary>
        /// The action URI ends in printSOR. Because no RequestElementName is set, the request
        /// wrapper element takes the method name, printSORByKey.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/SORService.wsdl/printSOR", RequestNamespace="http://services.example/GarbeVel/SORService.wsdl", ResponseNamespace="http://services.example/GarbeVel/SORService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Success")]
        bool printSORByKey(string SORId, string PrinterId);
    }
    
    /// <summary>
    /// Vehicle operations work on arrays in both directions. Their actions and wrappers use the
    /// VehicleInfoService.wsdl namespace, and the Vehicle payloads use the objects namespace.
    /// </summary>
    public interface IVehicleInfoServiceSoap {
        
        /// <summary>
        /// With no attributes, the string[] parameter becomes a VehicleId element whose items
        /// XmlSerializer names string by default. The matches come back inside a Vehicles array
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/VehicleInfoService.wsdl/getVehicleByKey", RequestNamespace="http://services.example/GarbeVel/VehicleInfoService.wsdl", ResponseNamespace="http://services.example/GarbeVel/VehicleInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute("Vehicles", Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
        Vehicle[] getVehicleByKey(string[] VehicleId);
        
        /// <summary>
        /// The Vehicles array is written into the request and read back by ref. After the call, the
        /// caller's array is whatever the response held. The request wrapper name comes from
        /// RequestElementName, so the C# method name does not appear in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GarbeVel/VehicleInfoService.wsdl/getVehicleByTemplate", RequestNamespace="http://services.example/GarbeVel/VehicleInfoService.wsdl", ResponseNamespace="http://services.example/GarbeVel/VehicleInfoService.wsdl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestElementName="queryVehicleByTemplateResponse")]
        [System.Web.Services.WebMethodAttribute()]
        void queryVehicleByTemplate([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")] ref Vehicle[] Vehicles);
    }
    
    /// <summary>
    /// XmlType puts this enum's schema type in the objects namespace. XmlSerializer writes each
    /// value as its member name, so renaming a member changes the XML. An incoming name with no
    /// matching member makes deserialization throw InvalidOperationException.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum InvoiceTypeEnum {
        
        /// <summary>
        /// As the first member, Unknown is value 0 and so is default(InvoiceTypeEnum). A field that
        /// is never set is sent as "Unknown".
        /// </summary>
        Unknown,
        
        Invoice,
        
        Quote,
        
        PrePaid,
        
        CreditMemo,
        
        Other,
        
        /// <summary>
        /// Unspecified is a distinct wire value from Unknown. Code that checks for a missing type
        /// has to handle both names.
        /// </summary>
        Unspecified,
    }
    
    /// <summary>
    /// Member names are the wire values. Unknown, at 0, is what an unset field serializes as.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum MatchTypeEnum {
        
        Unknown,
        
        Exact,
        
        Like,
    }
    
    /// <summary>
    /// Serialized by member name in the objects namespace. Unknown is the zero default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum PriceContextEnum {
        
        Unknown,
        
        Invoice,
        
        RepairOrder,
        
        Other,
    }

    /// <summary>
    /// Unlike the other enums here, the zero member is All, not Unknown. An unset
    /// ROCrossRefTypeEnum therefore serializes as "All", which widens a cross-reference query
    /// instead of marking it unknown.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum ROCrossRefTypeEnum {
        
        All,
        
        Customer,
        
        License,
        
        RO,
        
        Sticker,
        
        Tag,
        
        VIN,
        
        VehicleId,
        
        /// <summary>
        /// Unknown is the last member here, so it is not the default value. Moving it to the top
        /// would change what unset fields send.
        /// </summary>
        Unknown,
    }
    
    /// <summary>
    /// Supplies the RefType argument of querySORByRefId. Each member travels as its name, with
    /// Unknown as the zero default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum RefIdTypeEnum {
        
        Unknown,
        
        Invoice,
        
        Quote,
        
        CreditMemo,
        
        PrePaid,
        
        RepairOrder,
        
        SpecialOrder,
        
        Other,
    }
    
    /// <summary>
    /// Serialized by member name in the objects namespace. Unknown is the zero default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum ReplacementTypeEnum {
        
        Unknown,
        
        ReplacedBy,
        
        Was,
        
        Delay,
        
        Delete,
        
        Other,
    }
    
    /// <summary>
    /// Supplies the ROStatus argument of queryROByStatus. Only the member names reach the service,
    /// so reordering members does not change the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum TransStatusEnum {
        
        Unknown,
        
        Open,
        
        Closed,
        
        Void,
        
        Hold,
        
        Other,
        
        /// <summary>
        /// AnyVoid is a separate wire value from Void. A status filter sends whichever of the two
        /// names the caller picks.
        /// </summary>
        AnyVoid,
    }
    
    /// <summary>
    /// The members are lowercase, and XmlSerializer writes them exactly as spelled. Changing their
    /// case changes the values the service receives.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public enum UpdateActionTypeEnum {
        
        /// <summary>
        /// none is the zero member and therefore the default. An object whose action is never set
        /// is sent with "none".
        /// </summary>
        none,
        
        update,
        
        add,
        
        delete,
    }
}

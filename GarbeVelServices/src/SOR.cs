/*
 * Serializable SOR header that nests its SORDetail lines and is passed whole through the SOR
 * service operations. Null strings are omitted, CustomerType appears only when its flag is set,
 * and update metadata sits in attributes on the SOR element.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class SOR {
        
        public string SORId;
        
        public string CustomerId;
        
        /// <summary>
        /// Written only when CustomerTypeSpecified is true.
        /// </summary>
        public CustomerTypeEnum CustomerType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerTypeSpecified;
        
        public string CustomerName;
        
        public string CustomerName2;
        
        public string CustomerAddress;
        
        public string CustomerCity;
        
        public string CustomerState;
        
        public string CustomerZip;
        
        public string HomePhone;
        
        public string BusinessPhone;
        
        public string VehicleId;
        
        public string ServiceAdvisorId;
        
        /// <summary>
        /// Dates are strings, not parsed or validated here.
        /// </summary>
        public string OpenDate;
        
        public string VoidDate;
        
        public string CloseDate;
        
        public string NotifyDate;
        
        public string PO;
        
        public string Comment1;
        
        public string Comment2;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
        
        /// <summary>
        /// Detail lines are repeated SORDetail elements directly under SOR; a null array writes
        /// none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SORDetail")]
        public SORDetail[] SORDetail;
        
        /// <summary>
        /// Attribute written only when UpdateActionSpecified is true; ModifiedFields is a
        /// space-separated token list.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UpdateActionTypeEnum UpdateAction;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateActionSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKENS")]
        public string ModifiedFields;
    }
}

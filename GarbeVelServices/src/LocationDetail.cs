/*
 * Serializable address and contact record for one place holding a located part, together with its
 * on-hand quantity. Every string member is written only when non-null.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class LocationDetail {
        
        public string BusinessName;
        
        public string ContactName;
        
        public string ContactTitle;
        
        public string Phone;
        
        public string AddressLine1;
        
        public string AddressLine2;
        
        public string Village;
        
        public string City;
        
        public string State;
        
        public string County;
        
        public string Region;
        
        public string PostalCode;
        
        public string PostalCode2;
        
        public string Country;
        
        public string LocatedPartNum;
        
        public string Comments;
        
        /// <summary>
        /// OnHand has no default or flag, so it is always serialized, as 0 when unset.
        /// </summary>
        public decimal OnHand;
        
        public string CustomProperty;
    }
}

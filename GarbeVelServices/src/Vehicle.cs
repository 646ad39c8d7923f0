/*
 * Serializable vehicle record with registration, build details, owning customer and service
 * history fields; null strings are omitted from the XML.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class Vehicle {
        
        public string VehicleId;
        
        public string VIN;
        
        public string RegNum;
        
        public string RegState;
        
        public string RegCountry;
        
        public string Make;
        
        public string Model;
        
        public string Year;
        
        public string EngineSummary;
        
        public string BuildDate;
        
        public string TagNum;
        
        public string CustomerId;
        
        /// <summary>
        /// Left out while it equals Unknown; the other members have no defaults.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(CustomerTypeEnum.Unknown)]
        public CustomerTypeEnum CustomerType;
        
        /// <summary>
        /// Mileage and all dates are strings, carried as sent without parsing.
        /// </summary>
        public string Mileage;
        
        public string Color;
        
        public string Transmission;
        
        public string LastServiceDate;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
    }
}

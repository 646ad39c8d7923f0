/*
 * Serializable customer price nested inside a Part, with tax, source and error members plus any
 * number of MfgAddlPrice elements placed directly under it.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class PartCustomerPrice {
        
        public string CustomerId;
        
        public CustomerTypeEnum CustomerType;
        
        public PriceContextEnum TransactionType;
        
        public decimal Price;
        
        [System.Xml.Serialization.XmlElementAttribute("MfgAddlPrice")]
        public MfgAddlPrice[] MfgAddlPrice;
        
        /// <summary>
        /// Unlike TaxCode in CustomerPrice there is no initializer or default, so an absent TaxCode
        /// reads back as null.
        /// </summary>
        public string TaxCode;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TaxAmount;
        
        public string SaleType;
        
        public string Source;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
    }
}

/*
 * Serializable price answer for one part and customer, carrying tax, source and an error code and
 * message alongside the price. The two enum members have no default or flag, so they are always
 * written.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class CustomerPrice {
        
        public string PartNum;
        
        public string PartMfg;
        
        public string CustomerId;
        
        public CustomerTypeEnum CustomerType;
        
        public PriceContextEnum TransactionType;
        
        public decimal Price;
        
        /// <summary>
        /// The initializer equals the DefaultValue, so an unchanged single space is not written and
        /// a message without TaxCode reads back as " " rather than null.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string TaxCode = " ";
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TaxAmount;
        
        public string SaleType;
        
        public string Source;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
    }
}

/*
 * Serializable invoice line item. Its optional values follow two serializer rules: a member with a
 * DefaultValue is left out of the XML while it equals that default, and a decimal paired with a
 * Specified flag is written only when the flag is true, which lets an explicit 0 be sent. Update
 * metadata travels as attributes on the InvoiceDetail element.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class InvoiceDetail {
        
        public string SeqNum;
        
        public string PartNum;
        
        /// <summary>
        /// The initializer matches the DefaultValue, so an absent PartMfg element reads back as one
        /// space, not null.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string PartMfg = " ";
        
        /// <summary>
        /// QtyOrdered, and the decimal amounts below that carry a 0 default, are omitted whenever
        /// they are zero.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int QtyOrdered;
        
        public string Description;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal CustomerPrice;
        
        /// <summary>
        /// Setting Cost alone sends nothing; it is emitted only when CostSpecified is true, for
        /// example Cost = 0 with the flag set gives an element holding 0. Comp, List and
        /// ExtendedSale follow the same rule.
        /// </summary>
        public decimal Cost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostSpecified;
        
        public decimal Comp;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompSpecified;
        
        public decimal List;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListSpecified;
        
        public decimal ExtendedSale;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedSaleSpecified;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TaxAmount;
        
        /// <summary>
        /// Each Override flag defaults to false and appears in the XML only when true.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideCost;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideCustomerPrice;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideList;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideComp;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal ServiceCharge;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal QtySold;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal QtyFilled;
        
        public string MenuId;
        
        public string OEMenuId;
        
        public string SalesmanId;
        
        public string Comments;
        
        public string EmployeeId;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
        
        /// <summary>
        /// Written as an attribute on the InvoiceDetail element, and only when
        /// UpdateActionSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UpdateActionTypeEnum UpdateAction;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateActionSpecified;
        
        /// <summary>
        /// NMTOKENS attribute: one string holding space-separated tokens, so no single token may
        /// contain whitespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKENS")]
        public string ModifiedFields;
    }
}

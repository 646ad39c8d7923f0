/*
 * Serializable part record combining identity, stock counts, price tiers, bins, replacements and
 * one customer price. Counts and prices use DefaultValue, so zero values are dropped from the XML
 * and read back as 0. The repeated children are flattened into sibling elements with no wrapper
 * element.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class Part {
        
        public string PartNum;
        
        public string PartMfg;
        
        public string Description;
        
        public string OEPartNum;
        
        public string OEPartMfg;
        
        public string OEPartDescription;
        
        public string MfgClass;
        
        public string InterchangeCode;
        
        public string MfgAddlInfo;
        
        public string Source;
        
        public string Comments;
        
        public string SpecialStatus;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LostSales;
        
        /// <summary>
        /// OnHand, OnOrder, PreSold and Requested are omitted when 0.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int OnHand;
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int OnOrder;
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int PreSold;
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Requested;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Cost;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal List;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Trade;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Comp;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Exchange;
        
        /// <summary>
        /// Each entry becomes its own MfgAddlPrice element directly under Part; a null array writes
        /// nothing, and on read all such elements are gathered into this array. Bin and
        /// ReplacementPart below work the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MfgAddlPrice")]
        public MfgAddlPrice[] MfgAddlPrice;
        
        /// <summary>
        /// Omitted while equal to Unknown; when the element is absent on read, the field keeps the
        /// value it had on construction.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(CurrencyIdEnum.Unknown)]
        public CurrencyIdEnum CurrencyId;
        
        public string BinSummary;
        
        [System.Xml.Serialization.XmlElementAttribute("Bin")]
        public Bin[] Bin;
        
        [System.Xml.Serialization.XmlElementAttribute("ReplacementPart")]
        public ReplacementPart[] ReplacementPart;
        
        /// <summary>
        /// A single nested object, written only when non-null.
        /// </summary>
        public PartCustomerPrice PartCustomerPrice;
        
        /// <summary>
        /// Written only when NOFSpecified is true; reading a message that contains NOF sets the
        /// flag.
        /// </summary>
        public bool NOF;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NOFSpecified;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
    }
}

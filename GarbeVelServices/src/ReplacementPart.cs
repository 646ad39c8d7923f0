/*
 * Serializable replacement entry listed inside a Part, with stock counts, price tiers and an
 * optional second replacement number and type.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class ReplacementPart {
        
        public string ReplacementPartNum;
        
        /// <summary>
        /// The first type has no default or flag, so it is always written; ReplacementType2 below
        /// is omitted while it equals Unknown.
        /// </summary>
        public ReplacementTypeEnum ReplacementType;
        
        public string Description;
        
        /// <summary>
        /// OnHand, OnOrder and Cost are written only when their Specified flags are true.
        /// </summary>
        public int OnHand;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnHandSpecified;
        
        public int OnOrder;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnOrderSpecified;
        
        public decimal Cost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostSpecified;
        
        /// <summary>
        /// List, Trade, Comp and Exchange are dropped when 0.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal List;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Trade;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Comp;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Exchange;
        
        public string ReplacementPartNum2;
        
        [System.ComponentModel.DefaultValueAttribute(ReplacementTypeEnum.Unknown)]
        public ReplacementTypeEnum ReplacementType2;
    }
}

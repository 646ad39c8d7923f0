/*
 * Serializable labor line of an RO. Time units, rate, totals and the lessor, lessee, warranty and
 * internal value and hours pairs default to 0 and are dropped when zero. The labor, part and misc
 * value and cost amounts instead each have a Specified flag, so they can be sent as an explicit 0.
 * Update metadata is carried as attributes.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class ROLaborDetail {
        
        /// <summary>
        /// The initializer matches the DefaultValue of one space, so an unset number is not written
        /// and a line without LaborLineNum reads back as " ", not null.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string LaborLineNum = " ";
        
        public string LineCode;
        
        public string LineDesc;
        
        public string LaborCode;
        
        public string LaborDesc;
        
        public string MenuId;
        
        public string OELaborCode;
        
        public string OELaborDesc;
        
        public string OEMenuId;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TimeUnits;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LaborRate;
        
        public string ServiceTech;
        
        /// <summary>
        /// Omitted while equal to Unknown.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(CurrencyIdEnum.Unknown)]
        public CurrencyIdEnum CurrencyId;
        
        /// <summary>
        /// TotalValue and TotalHours are stored as sent; nothing here derives them from TimeUnits
        /// or LaborRate.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalValue;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalHours;
        
        /// <summary>
        /// LaborValue is written only when LaborValueSpecified is true: LaborValue = 0 with the
        /// flag set yields an element holding 0, while the same value with the flag clear yields no
        /// element. LaborCost, PartValue, PartCost, MiscValue and MiscCost follow the same rule.
        /// </summary>
        public decimal LaborValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborValueSpecified;
        
        public decimal LaborCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborCostSpecified;
        
        public decimal PartValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartValueSpecified;
        
        public decimal PartCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartCostSpecified;
        
        public decimal MiscValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MiscValueSpecified;
        
        public decimal MiscCost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MiscCostSpecified;
        
        /// <summary>
        /// Each party's value and hours are independent members; a zero in either one is simply
        /// omitted.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LessorValue;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LessorHours;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LesseeValue;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal LesseeHours;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal WarrantyValue;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal WarrantyHours;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal InternalValue;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal InternalHours;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
        
        /// <summary>
        /// Attribute on the ROLaborDetail element, written only when UpdateActionSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UpdateActionTypeEnum UpdateAction;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateActionSpecified;
        
        /// <summary>
        /// Space-separated token list held in one string.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKENS")]
        public string ModifiedFields;
    }
}

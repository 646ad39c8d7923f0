/*
 * Serializable part line of an RO. QtyOrdered and the override flags are dropped at their
 * defaults, while the sold and filled quantities and every money amount have Specified flags, so
 * zero can be sent explicitly. Update metadata is carried as attributes.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class ROPartDetail {
        
        public string PartNum;
        
        /// <summary>
        /// PartLineNum and PartMfg both start as one space, matching their DefaultValue, so they
        /// are omitted until changed and read back as a space when absent.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string PartLineNum = " ";
        
        public string LaborLineNum;
        
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string PartMfg = " ";
        
        public string Description;
        
        public string EmployeeId;
        
        public string SalesmanId;
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int QtyOrdered;
        
        /// <summary>
        /// QtySold and QtyFilled are ints here and are written only when their Specified flags are
        /// true, whereas InvoiceDetail keeps them as decimals with a 0 default.
        /// </summary>
        public int QtySold;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtySoldSpecified;
        
        public int QtyFilled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtyFilledSpecified;
        
        /// <summary>
        /// Each override flag defaults to false and appears only when true.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideCost;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideCustomerPrice;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideList;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OverrideComp;
        
        /// <summary>
        /// Cost, SalePrice, Comp, List, ExtendedSale and ServiceCharge are each emitted only when
        /// the matching Specified flag is true.
        /// </summary>
        public decimal Cost;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostSpecified;
        
        public decimal SalePrice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SalePriceSpecified;
        
        public decimal Comp;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompSpecified;
        
        public decimal List;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListSpecified;
        
        public decimal ExtendedSale;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedSaleSpecified;
        
        public decimal ServiceCharge;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceChargeSpecified;
        
        public string Source;
        
        public string LineStatus;
        
        public string Comments;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
        
        /// <summary>
        /// Attribute written only when UpdateActionSpecified is true; ModifiedFields below is a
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

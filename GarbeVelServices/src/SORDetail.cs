/*
 * Serializable SOR line tying a part to an order, a referenced document line and a set of dates.
 * String defaults of one space and zero quantities are left out of the XML.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class SORDetail {
        
        public string LineNum;
        
        public string PartNum;
        
        /// <summary>
        /// PartMfg and Description both initialize to one space to match their DefaultValue, so
        /// unset values are not written and missing elements read back as a space.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string PartMfg = " ";
        
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string Description = " ";
        
        /// <summary>
        /// QtyOrdered and QtyFilled are omitted when 0.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int QtyOrdered;
        
        public string PrimaryBin;
        
        public string PartOrderId;
        
        public string PartOrderDate;
        
        public string PartOrderType;
        
        public string RefId;
        
        public string RefLineNum;
        
        /// <summary>
        /// Written only when RefTypeSpecified is true; the RefType parameter of querySORByRefId
        /// uses the same enum.
        /// </summary>
        public RefIdTypeEnum RefType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefTypeSpecified;
        
        public string EmployeeId;
        
        public string SalesmanId;
        
        public string Priority;
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int QtyFilled;
        
        /// <summary>
        /// Every date member is an unparsed string.
        /// </summary>
        public string RequiredDate;
        
        public string PromiseDate;
        
        public string ReceiptDate;
        
        public string CloseDate;
        
        public string VoidDate;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
        
        /// <summary>
        /// Attribute written only when UpdateActionSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UpdateActionTypeEnum UpdateAction;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateActionSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKENS")]
        public string ModifiedFields;
    }
}

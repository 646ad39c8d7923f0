/*
 * Serializable RO header that nests its labor and part lines. Optional values are controlled three
 * ways: enum members with DefaultValue Unknown and decimal totals defaulting to 0 are omitted
 * while they equal those defaults, CustomerWaiting and BillToRelationship are written only when
 * their Specified flags are true, and null strings are omitted. UpdateAction and ModifiedFields
 * are attributes on the RO element itself.
 */
namespace GarbeVelServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://velvatix.braronor.com/GarbeVelObjects.xsd")]
    public class RO {
        
        public string ROId;
        
        public string RefId;
        
        /// <summary>
        /// Omitted from the XML while it equals Unknown; on read an absent element leaves the field
        /// as constructed.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(RefIdTypeEnum.Unknown)]
        public RefIdTypeEnum RefType;
        
        public string Tag;
        
        public string VehicleId;
        
        public string VIN;
        
        public string Year;
        
        public string Make;
        
        public string MakeName;
        
        public string Model;
        
        public string ModelName;
        
        public string CustomerId;
        
        [System.ComponentModel.DefaultValueAttribute(CustomerTypeEnum.Unknown)]
        public CustomerTypeEnum CustomerType;
        
        public string CustomerName;
        
        public string CustomerName2;
        
        public string CustomerAddress;
        
        public string CustomerCityStateZip;
        
        public string ContactPhone;
        
        /// <summary>
        /// Written only when CustomerWaitingSpecified is true, so an explicit false can be sent by
        /// setting the flag.
        /// </summary>
        public bool CustomerWaiting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerWaitingSpecified;
        
        public string BillToCustomerId;
        
        /// <summary>
        /// No DefaultValue here, so the Specified flag alone decides whether the element appears.
        /// </summary>
        public BillToRelationshipEnum BillToRelationship;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillToRelationshipSpecified;
        
        public string BillToCustomerName;
        
        public string PaymentMethod;
        
        /// <summary>
        /// Dates and times are plain strings; the serializer neither parses nor checks their
        /// format.
        /// </summary>
        public string OpenDate;
        
        public string VoidDate;
        
        public string CloseDate;
        
        public string PromiseDate;
        
        public string PromiseTime;
        
        public string EstDate;
        
        public string EstTime;
        
        public string PO;
        
        public string TaxCode;
        
        public string TaxNum;
        
        public string Taxability;
        
        [System.ComponentModel.DefaultValueAttribute(CurrencyIdEnum.Unknown)]
        public CurrencyIdEnum CurrencyId;
        
        /// <summary>
        /// Totals equal to 0 are dropped on write and read back as 0.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalRO;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalTax;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalParts;
        
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalPartCost;
        
        public string Comments;
        
        public string CrossRefType;
        
        public string ServiceAdvisorId;
        
        public string CustomProperty;
        
        public string ErrorCode;
        
        public string ErrorMessage;
        
        /// <summary>
        /// Lines are repeated ROLaborDetail and then ROPartDetail elements directly under RO, in
        /// field declaration order; a null array emits none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ROLaborDetail")]
        public ROLaborDetail[] ROLaborDetail;
        
        [System.Xml.Serialization.XmlElementAttribute("ROPartDetail")]
        public ROPartDetail[] ROPartDetail;
        
        /// <summary>
        /// Emitted as an attribute only when UpdateActionSpecified is true; each line type carries
        /// its own pair, so header and lines can be marked separately.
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

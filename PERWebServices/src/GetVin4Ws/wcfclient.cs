namespace GetVin4Ws
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class PartsProductItemType
    {
        
        private IdentifierType itemIDField;
        
        private TextType[] partNameField;
        
        private TextType[] partItemDescriptionField;
        
        private PartTypeContentType partTypeCodeField;
        
        private bool partTypeCodeFieldSpecified;
        
        private CodeType partClassCodeField;
        
        private TextType partManufacturerField;
        
        private CodeType classCodeField;
        
        private bool hazmatIndicatorField;
        
        private bool hazmatIndicatorFieldSpecified;
        
        private TextType hazardousMaterialDescriptionField;
        
        private ItemIDCategoryTypeCodeType itemIDCategoryTypeCodeField;
        
        private bool itemIDCategoryTypeCodeFieldSpecified;
        
        private AlternateItemIDsType[] alternateItemIDsField;
        
        private ItemIdentificationType[] itemIdentificationGroupField;
        
        private IdentifierType serialNumberIDField;
        
        private bool serialNumberIDRequiredIndicatorField;
        
        private bool serialNumberIDRequiredIndicatorFieldSpecified;
        
        private QuantityType packageQuantityField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType ItemID
        {
            get
            {
                return this.itemIDField;
            }
            set
            {
                this.itemIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PartName", Order=1)]
        public TextType[] PartName
        {
            get
            {
                return this.partNameField;
            }
            set
            {
                this.partNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PartItemDescription", Order=2)]
        public TextType[] PartItemDescription
        {
            get
            {
                return this.partItemDescriptionField;
            }
            set
            {
                this.partItemDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PartTypeContentType PartTypeCode
        {
            get
            {
                return this.partTypeCodeField;
            }
            set
            {
                this.partTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartTypeCodeSpecified
        {
            get
            {
                return this.partTypeCodeFieldSpecified;
            }
            set
            {
                this.partTypeCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType PartClassCode
        {
            get
            {
                return this.partClassCodeField;
            }
            set
            {
                this.partClassCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType PartManufacturer
        {
            get
            {
                return this.partManufacturerField;
            }
            set
            {
                this.partManufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType ClassCode
        {
            get
            {
                return this.classCodeField;
            }
            set
            {
                this.classCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool HazmatIndicator
        {
            get
            {
                return this.hazmatIndicatorField;
            }
            set
            {
                this.hazmatIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HazmatIndicatorSpecified
        {
            get
            {
                return this.hazmatIndicatorFieldSpecified;
            }
            set
            {
                this.hazmatIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public TextType HazardousMaterialDescription
        {
            get
            {
                return this.hazardousMaterialDescriptionField;
            }
            set
            {
                this.hazardousMaterialDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ItemIDCategoryTypeCodeType ItemIDCategoryTypeCode
        {
            get
            {
                return this.itemIDCategoryTypeCodeField;
            }
            set
            {
                this.itemIDCategoryTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemIDCategoryTypeCodeSpecified
        {
            get
            {
                return this.itemIDCategoryTypeCodeFieldSpecified;
            }
            set
            {
                this.itemIDCategoryTypeCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlternateItemIDs", Order=10)]
        public AlternateItemIDsType[] AlternateItemIDs
        {
            get
            {
                return this.alternateItemIDsField;
            }
            set
            {
                this.alternateItemIDsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemIdentification", IsNullable=false)]
        public ItemIdentificationType[] ItemIdentificationGroup
        {
            get
            {
                return this.itemIdentificationGroupField;
            }
            set
            {
                this.itemIdentificationGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public IdentifierType SerialNumberID
        {
            get
            {
                return this.serialNumberIDField;
            }
            set
            {
                this.serialNumberIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool SerialNumberIDRequiredIndicator
        {
            get
            {
                return this.serialNumberIDRequiredIndicatorField;
            }
            set
            {
                this.serialNumberIDRequiredIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SerialNumberIDRequiredIndicatorSpecified
        {
            get
            {
                return this.serialNumberIDRequiredIndicatorFieldSpecified;
            }
            set
            {
                this.serialNumberIDRequiredIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public QuantityType PackageQuantity
        {
            get
            {
                return this.packageQuantityField;
            }
            set
            {
                this.packageQuantityField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class AlternateItemIDsType
    {
        
        private IdentifierType itemIDField;
        
        private ItemIDCategoryTypeCodeType itemIDCategoryTypeCodeField;
        
        private bool itemIDCategoryTypeCodeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType ItemID
        {
            get
            {
                return this.itemIDField;
            }
            set
            {
                this.itemIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ItemIDCategoryTypeCodeType ItemIDCategoryTypeCode
        {
            get
            {
                return this.itemIDCategoryTypeCodeField;
            }
            set
            {
                this.itemIDCategoryTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemIDCategoryTypeCodeSpecified
        {
            get
            {
                return this.itemIDCategoryTypeCodeFieldSpecified;
            }
            set
            {
                this.itemIDCategoryTypeCodeFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class ItemIdentificationType
    {
        
        private IdentifierType itemIDField;
        
        private AgencyRoleCodeType agencyRoleCodeField;
        
        private bool agencyRoleCodeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType ItemID
        {
            get
            {
                return this.itemIDField;
            }
            set
            {
                this.itemIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AgencyRoleCodeType AgencyRoleCode
        {
            get
            {
                return this.agencyRoleCodeField;
            }
            set
            {
                this.agencyRoleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgencyRoleCodeSpecified
        {
            get
            {
                return this.agencyRoleCodeFieldSpecified;
            }
            set
            {
                this.agencyRoleCodeFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class ServiceCampaignExtendedType : ServiceCampaignType
    {
        
        private IdentifierType campaignBulletinIDField;
        
        private ServiceLaborHistoryType[] campaignAssociatedServiceLaborHistoryField;
        
        private RepairStatusCodeType repairStatusCodeField;
        
        private bool repairStatusCodeFieldSpecified;
        
        private string serviceBulletinURIField;
        
        private string superceededCampaignNumberStringField;
        
        private bool alternateRepairCenterIndicatorField;
        
        private bool alternateRepairCenterIndicatorFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType CampaignBulletinID
        {
            get
            {
                return this.campaignBulletinIDField;
            }
            set
            {
                this.campaignBulletinIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CampaignAssociatedServiceLaborHistory", Order=1)]
        public ServiceLaborHistoryType[] CampaignAssociatedServiceLaborHistory
        {
            get
            {
                return this.campaignAssociatedServiceLaborHistoryField;
            }
            set
            {
                this.campaignAssociatedServiceLaborHistoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RepairStatusCodeType RepairStatusCode
        {
            get
            {
                return this.repairStatusCodeField;
            }
            set
            {
                this.repairStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepairStatusCodeSpecified
        {
            get
            {
                return this.repairStatusCodeFieldSpecified;
            }
            set
            {
                this.repairStatusCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=3)]
        public string ServiceBulletinURI
        {
            get
            {
                return this.serviceBulletinURIField;
            }
            set
            {
                this.serviceBulletinURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SuperceededCampaignNumberString
        {
            get
            {
                return this.superceededCampaignNumberStringField;
            }
            set
            {
                this.superceededCampaignNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool AlternateRepairCenterIndicator
        {
            get
            {
                return this.alternateRepairCenterIndicatorField;
            }
            set
            {
                this.alternateRepairCenterIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlternateRepairCenterIndicatorSpecified
        {
            get
            {
                return this.alternateRepairCenterIndicatorFieldSpecified;
            }
            set
            {
                this.alternateRepairCenterIndicatorFieldSpecified = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceCampaignExtendedType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class ServiceCampaignType
    {
        
        private string campaignNumberStringField;
        
        private CodeType campaignOptionCodeField;
        
        private CodeType campaignReimbursementCodeField;
        
        private TextType[] campaignDescriptionField;
        
        private CodeType campaignDispositionCodeField;
        
        private bool supplementalCampaignIndicatorField;
        
        private bool supplementalCampaignIndicatorFieldSpecified;
        
        private TextType campaignNotesField;
        
        private CodeType campaignTypeCodeField;
        
        private System.DateTime campaignDateField;
        
        private bool campaignDateFieldSpecified;
        
        private CodeType campaignGroupCodeField;
        
        private CodeType campaignSubGroupCodeField;
        
        private System.DateTime campaignExpirationDateField;
        
        private bool campaignExpirationDateFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CampaignNumberString
        {
            get
            {
                return this.campaignNumberStringField;
            }
            set
            {
                this.campaignNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType CampaignOptionCode
        {
            get
            {
                return this.campaignOptionCodeField;
            }
            set
            {
                this.campaignOptionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CodeType CampaignReimbursementCode
        {
            get
            {
                return this.campaignReimbursementCodeField;
            }
            set
            {
                this.campaignReimbursementCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CampaignDescription", Order=3)]
        public TextType[] CampaignDescription
        {
            get
            {
                return this.campaignDescriptionField;
            }
            set
            {
                this.campaignDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType CampaignDispositionCode
        {
            get
            {
                return this.campaignDispositionCodeField;
            }
            set
            {
                this.campaignDispositionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool SupplementalCampaignIndicator
        {
            get
            {
                return this.supplementalCampaignIndicatorField;
            }
            set
            {
                this.supplementalCampaignIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupplementalCampaignIndicatorSpecified
        {
            get
            {
                return this.supplementalCampaignIndicatorFieldSpecified;
            }
            set
            {
                this.supplementalCampaignIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TextType CampaignNotes
        {
            get
            {
                return this.campaignNotesField;
            }
            set
            {
                this.campaignNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeType CampaignTypeCode
        {
            get
            {
                return this.campaignTypeCodeField;
            }
            set
            {
                this.campaignTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=8)]
        public System.DateTime CampaignDate
        {
            get
            {
                return this.campaignDateField;
            }
            set
            {
                this.campaignDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CampaignDateSpecified
        {
            get
            {
                return this.campaignDateFieldSpecified;
            }
            set
            {
                this.campaignDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CodeType CampaignGroupCode
        {
            get
            {
                return this.campaignGroupCodeField;
            }
            set
            {
                this.campaignGroupCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public CodeType CampaignSubGroupCode
        {
            get
            {
                return this.campaignSubGroupCodeField;
            }
            set
            {
                this.campaignSubGroupCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=11)]
        public System.DateTime CampaignExpirationDate
        {
            get
            {
                return this.campaignExpirationDateField;
            }
            set
            {
                this.campaignExpirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CampaignExpirationDateSpecified
        {
            get
            {
                return this.campaignExpirationDateFieldSpecified;
            }
            set
            {
                this.campaignExpirationDateFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class CouponType
    {
        
        private IdentifierType couponIDField;
        
        private TextType[] couponDescriptionField;
        
        private AmountType couponDiscountAmountField;
        
        private TextType couponCommentField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType CouponID
        {
            get
            {
                return this.couponIDField;
            }
            set
            {
                this.couponIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CouponDescription", Order=1)]
        public TextType[] CouponDescription
        {
            get
            {
                return this.couponDescriptionField;
            }
            set
            {
                this.couponDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AmountType CouponDiscountAmount
        {
            get
            {
                return this.couponDiscountAmountField;
            }
            set
            {
                this.couponDiscountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TextType CouponComment
        {
            get
            {
                return this.couponCommentField;
            }
            set
            {
                this.couponCommentField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class ServiceComponentsType
    {
        
        private ComponentTypeContentType componentTypeCodeField;
        
        private CodeType serviceCodeField;
        
        private TextType[] serviceDescriptionField;
        
        private PricingABIEType[] pricingField;
        
        private QuantityType itemQuantityField;
        
        private decimal expenseHoursNumericField;
        
        private bool expenseHoursNumericFieldSpecified;
        
        private CodeType appealActionCodeField;
        
        private IdentifierType documentIDField;
        
        private SplitsType splitsField;
        
        private TaxType[] taxField;
        
        private IdentifierType carrierIDField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ComponentTypeContentType ComponentTypeCode
        {
            get
            {
                return this.componentTypeCodeField;
            }
            set
            {
                this.componentTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType ServiceCode
        {
            get
            {
                return this.serviceCodeField;
            }
            set
            {
                this.serviceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceDescription", Order=2)]
        public TextType[] ServiceDescription
        {
            get
            {
                return this.serviceDescriptionField;
            }
            set
            {
                this.serviceDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=3)]
        public PricingABIEType[] Pricing
        {
            get
            {
                return this.pricingField;
            }
            set
            {
                this.pricingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public QuantityType ItemQuantity
        {
            get
            {
                return this.itemQuantityField;
            }
            set
            {
                this.itemQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal ExpenseHoursNumeric
        {
            get
            {
                return this.expenseHoursNumericField;
            }
            set
            {
                this.expenseHoursNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpenseHoursNumericSpecified
        {
            get
            {
                return this.expenseHoursNumericFieldSpecified;
            }
            set
            {
                this.expenseHoursNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType AppealActionCode
        {
            get
            {
                return this.appealActionCodeField;
            }
            set
            {
                this.appealActionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public IdentifierType DocumentID
        {
            get
            {
                return this.documentIDField;
            }
            set
            {
                this.documentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public SplitsType Splits
        {
            get
            {
                return this.splitsField;
            }
            set
            {
                this.splitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=9)]
        public TaxType[] Tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public IdentifierType CarrierID
        {
            get
            {
                return this.carrierIDField;
            }
            set
            {
                this.carrierIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class TransportationType
    {
        
        private NameType transportationCarrierNameField;
        
        private string receiptNumberStringField;
        
        private System.DateTime vehicleArrivalDateField;
        
        private bool vehicleArrivalDateFieldSpecified;
        
        private System.DateTime notificationDateField;
        
        private bool notificationDateFieldSpecified;
        
        private TextType notificationReasonField;
        
        private string registeredMailReceiptNumberStringField;
        
        private CodeType majorDamageCodeField;
        
        private DamageType[] damageField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NameType TransportationCarrierName
        {
            get
            {
                return this.transportationCarrierNameField;
            }
            set
            {
                this.transportationCarrierNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ReceiptNumberString
        {
            get
            {
                return this.receiptNumberStringField;
            }
            set
            {
                this.receiptNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime VehicleArrivalDate
        {
            get
            {
                return this.vehicleArrivalDateField;
            }
            set
            {
                this.vehicleArrivalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleArrivalDateSpecified
        {
            get
            {
                return this.vehicleArrivalDateFieldSpecified;
            }
            set
            {
                this.vehicleArrivalDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime NotificationDate
        {
            get
            {
                return this.notificationDateField;
            }
            set
            {
                this.notificationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotificationDateSpecified
        {
            get
            {
                return this.notificationDateFieldSpecified;
            }
            set
            {
                this.notificationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TextType NotificationReason
        {
            get
            {
                return this.notificationReasonField;
            }
            set
            {
                this.notificationReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string RegisteredMailReceiptNumberString
        {
            get
            {
                return this.registeredMailReceiptNumberStringField;
            }
            set
            {
                this.registeredMailReceiptNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType MajorDamageCode
        {
            get
            {
                return this.majorDamageCodeField;
            }
            set
            {
                this.majorDamageCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Damage", Order=7)]
        public DamageType[] Damage
        {
            get
            {
                return this.damageField;
            }
            set
            {
                this.damageField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class DamageType
    {
        
        private CodeType areaCodeField;
        
        private CodeType damageCodeField;
        
        private CodeType severityCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType AreaCode
        {
            get
            {
                return this.areaCodeField;
            }
            set
            {
                this.areaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType DamageCode
        {
            get
            {
                return this.damageCodeField;
            }
            set
            {
                this.damageCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CodeType SeverityCode
        {
            get
            {
                return this.severityCodeField;
            }
            set
            {
                this.severityCodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class RentLoanerType : RentLoanerBaseType
    {
        
        private CodeType rentLoanerCodeField;
        
        private string rentLoanerInvoiceNumberStringField;
        
        private PricingABIEType[] pricingField;
        
        private decimal rentLoanerHoursNumericField;
        
        private bool rentLoanerHoursNumericFieldSpecified;
        
        private string makeStringField;
        
        private AmountType dailyRateAmountField;
        
        private CodeType rentLoanerReasonCodeField;
        
        private TaxType[] taxField;
        
        private NameType providerNameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType RentLoanerCode
        {
            get
            {
                return this.rentLoanerCodeField;
            }
            set
            {
                this.rentLoanerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RentLoanerInvoiceNumberString
        {
            get
            {
                return this.rentLoanerInvoiceNumberStringField;
            }
            set
            {
                this.rentLoanerInvoiceNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=2)]
        public PricingABIEType[] Pricing
        {
            get
            {
                return this.pricingField;
            }
            set
            {
                this.pricingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal RentLoanerHoursNumeric
        {
            get
            {
                return this.rentLoanerHoursNumericField;
            }
            set
            {
                this.rentLoanerHoursNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RentLoanerHoursNumericSpecified
        {
            get
            {
                return this.rentLoanerHoursNumericFieldSpecified;
            }
            set
            {
                this.rentLoanerHoursNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MakeString
        {
            get
            {
                return this.makeStringField;
            }
            set
            {
                this.makeStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AmountType DailyRateAmount
        {
            get
            {
                return this.dailyRateAmountField;
            }
            set
            {
                this.dailyRateAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType RentLoanerReasonCode
        {
            get
            {
                return this.rentLoanerReasonCodeField;
            }
            set
            {
                this.rentLoanerReasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=7)]
        public TaxType[] Tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public NameType ProviderName
        {
            get
            {
                return this.providerNameField;
            }
            set
            {
                this.providerNameField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RentLoanerType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [Serializable()]
    public partial class RentLoanerBaseType
    {
        
        private string vINField;
        
        private decimal rentDaysQuantityNumericField;
        
        private bool rentDaysQuantityNumericFieldSpecified;
        
        private System.DateTime rentOutDateField;
        
        private bool rentOutDateFieldSpecified;
        
        private System.DateTime rentInDateField;
        
        private bool rentInDateFieldSpecified;
        
        private TextType modelField;
        
        private TextType rentNotesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VIN
        {
            get
            {
                return this.vINField;
            }
            set
            {
                this.vINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal RentDaysQuantityNumeric
        {
            get
            {
                return this.rentDaysQuantityNumericField;
            }
            set
            {
                this.rentDaysQuantityNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RentDaysQuantityNumericSpecified
        {
            get
            {
                return this.rentDaysQuantityNumericFieldSpecified;
            }
            set
            {
                this.rentDaysQuantityNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime RentOutDate
        {
            get
            {
                return this.rentOutDateField;
            }
            set
            {
                this.rentOutDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RentOutDateSpecified
        {
            get
            {
                return this.rentOutDateFieldSpecified;
            }
            set
            {
                this.rentOutDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime RentInDate
        {
            get
            {
                return this.rentInDateField;
            }
            set
            {
                this.rentInDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RentInDateSpecified
        {
            get
            {
                return this.rentInDateFieldSpecified;
            }
            set
            {
                this.rentInDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TextType Model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType RentNotes
        {
            get
            {
                return this.rentNotesField;
            }
            set
            {
                this.rentNotesField = value;
            }
        }
    }
}

namespace GetVin4Ws
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class JobType {
        
        private string jobNumberStringField;
        
        private IdentifierType operationIDField;
        
        private TextType operationNameField;
        
        private CodesAndCommentsExpandedType codesAndCommentsExpandedField;
        
        private DiagnosticsType[] diagnosticsField;
        
        private ServicePartsType[] servicePartsField;
        
        private ServiceLaborType[] serviceLaborField;
        
        private CASEType[] cASEField;
        
        private WarrantyClaimType[] warrantyClaimField;
        
        private bool hazmatIndicatorField;
        
        private bool hazmatIndicatorFieldSpecified;
        
        private LanguageCodeType languageCodeField;
        
        private bool languageCodeFieldSpecified;
        
        private bool addOnRepairIndicatorField;
        
        private bool addOnRepairIndicatorFieldSpecified;
        
        private AmountType jobLaborRateAmountField;
        
        private PricingABIEType[] pricingField;
        
        private decimal laborAllowanceHoursNumericField;
        
        private bool laborAllowanceHoursNumericFieldSpecified;
        
        private decimal laborActualHoursNumericField;
        
        private bool jobGoodwillIndicatorField;
        
        private bool jobGoodwillIndicatorFieldSpecified;
        
        private bool repeatRepairIndicatorField;
        
        private bool repeatRepairIndicatorFieldSpecified;
        
        private CodeType jobStatusCodeField;
        
        private string jobTypeStringField;
        
        private string listNumberStringField;
        
        private CodeType originCodeField;
        
        private RentLoanerType[] rentLoanerField;
        
        private ServiceCampaignExtendedType[] serviceCampaignField;
        
        private CouponType[] couponField;
        
        private PartyABIEType[] serviceTechnicianPartyField;
        
        private ServiceComponentsType[] serviceComponentsField;
        
        private SplitsType[] splitsField;
        
        private TransportationType[] transportationField;
        
        private TaxType[] taxField;
        
        private bool towedInIndicatorField;
        
        private bool towedInIndicatorFieldSpecified;
        
        private CodeType packageCodeField;
        
        private bool treadActIndicatorField;
        
        private bool treadActIndicatorFieldSpecified;
        
        private System.DateTime jobCompletionDateField;
        
        private bool jobCompletionDateFieldSpecified;
        
        private TowingType towingField;
        
        private GoodwillType goodwillField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobNumberString {
            get {
                return this.jobNumberStringField;
            }
            set {
                this.jobNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IdentifierType OperationID {
            get {
                return this.operationIDField;
            }
            set {
                this.operationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType OperationName {
            get {
                return this.operationNameField;
            }
            set {
                this.operationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CodesAndCommentsExpandedType CodesAndCommentsExpanded {
            get {
                return this.codesAndCommentsExpandedField;
            }
            set {
                this.codesAndCommentsExpandedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Diagnostics", Order=4)]
        public DiagnosticsType[] Diagnostics {
            get {
                return this.diagnosticsField;
            }
            set {
                this.diagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceParts", Order=5)]
        public ServicePartsType[] ServiceParts {
            get {
                return this.servicePartsField;
            }
            set {
                this.servicePartsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceLabor", Order=6)]
        public ServiceLaborType[] ServiceLabor {
            get {
                return this.serviceLaborField;
            }
            set {
                this.serviceLaborField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CASE", Order=7)]
        public CASEType[] CASE {
            get {
                return this.cASEField;
            }
            set {
                this.cASEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarrantyClaim", Order=8)]
        public WarrantyClaimType[] WarrantyClaim {
            get {
                return this.warrantyClaimField;
            }
            set {
                this.warrantyClaimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool HazmatIndicator {
            get {
                return this.hazmatIndicatorField;
            }
            set {
                this.hazmatIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HazmatIndicatorSpecified {
            get {
                return this.hazmatIndicatorFieldSpecified;
            }
            set {
                this.hazmatIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public LanguageCodeType LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LanguageCodeSpecified {
            get {
                return this.languageCodeFieldSpecified;
            }
            set {
                this.languageCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool AddOnRepairIndicator {
            get {
                return this.addOnRepairIndicatorField;
            }
            set {
                this.addOnRepairIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddOnRepairIndicatorSpecified {
            get {
                return this.addOnRepairIndicatorFieldSpecified;
            }
            set {
                this.addOnRepairIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public AmountType JobLaborRateAmount {
            get {
                return this.jobLaborRateAmountField;
            }
            set {
                this.jobLaborRateAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=13)]
        public PricingABIEType[] Pricing {
            get {
                return this.pricingField;
            }
            set {
                this.pricingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal LaborAllowanceHoursNumeric {
            get {
                return this.laborAllowanceHoursNumericField;
            }
            set {
                this.laborAllowanceHoursNumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborAllowanceHoursNumericSpecified {
            get {
                return this.laborAllowanceHoursNumericFieldSpecified;
            }
            set {
                this.laborAllowanceHoursNumericFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal LaborActualHoursNumeric {
            get {
                return this.laborActualHoursNumericField;
            }
            set {
                this.laborActualHoursNumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool JobGoodwillIndicator {
            get {
                return this.jobGoodwillIndicatorField;
            }
            set {
                this.jobGoodwillIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobGoodwillIndicatorSpecified {
            get {
                return this.jobGoodwillIndicatorFieldSpecified;
            }
            set {
                this.jobGoodwillIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool RepeatRepairIndicator {
            get {
                return this.repeatRepairIndicatorField;
            }
            set {
                this.repeatRepairIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepeatRepairIndicatorSpecified {
            get {
                return this.repeatRepairIndicatorFieldSpecified;
            }
            set {
                this.repeatRepairIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public CodeType JobStatusCode {
            get {
                return this.jobStatusCodeField;
            }
            set {
                this.jobStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string JobTypeString {
            get {
                return this.jobTypeStringField;
            }
            set {
                this.jobTypeStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ListNumberString {
            get {
                return this.listNumberStringField;
            }
            set {
                this.listNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public CodeType OriginCode {
            get {
                return this.originCodeField;
            }
            set {
                this.originCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RentLoaner", Order=22)]
        public RentLoanerType[] RentLoaner {
            get {
                return this.rentLoanerField;
            }
            set {
                this.rentLoanerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceCampaign", Order=23)]
        public ServiceCampaignExtendedType[] ServiceCampaign {
            get {
                return this.serviceCampaignField;
            }
            set {
                this.serviceCampaignField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Coupon", Order=24)]
        public CouponType[] Coupon {
            get {
                return this.couponField;
            }
            set {
                this.couponField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceTechnicianParty", Order=25)]
        public PartyABIEType[] ServiceTechnicianParty {
            get {
                return this.serviceTechnicianPartyField;
            }
            set {
                this.serviceTechnicianPartyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceComponents", Order=26)]
        public ServiceComponentsType[] ServiceComponents {
            get {
                return this.serviceComponentsField;
            }
            set {
                this.serviceComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Splits", Order=27)]
        public SplitsType[] Splits {
            get {
                return this.splitsField;
            }
            set {
                this.splitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Transportation", Order=28)]
        public TransportationType[] Transportation {
            get {
                return this.transportationField;
            }
            set {
                this.transportationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=29)]
        public TaxType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool TowedInIndicator {
            get {
                return this.towedInIndicatorField;
            }
            set {
                this.towedInIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TowedInIndicatorSpecified {
            get {
                return this.towedInIndicatorFieldSpecified;
            }
            set {
                this.towedInIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public CodeType PackageCode {
            get {
                return this.packageCodeField;
            }
            set {
                this.packageCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public bool TreadActIndicator {
            get {
                return this.treadActIndicatorField;
            }
            set {
                this.treadActIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TreadActIndicatorSpecified {
            get {
                return this.treadActIndicatorFieldSpecified;
            }
            set {
                this.treadActIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=33)]
        public System.DateTime JobCompletionDate {
            get {
                return this.jobCompletionDateField;
            }
            set {
                this.jobCompletionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobCompletionDateSpecified {
            get {
                return this.jobCompletionDateFieldSpecified;
            }
            set {
                this.jobCompletionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public TowingType Towing {
            get {
                return this.towingField;
            }
            set {
                this.towingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public GoodwillType Goodwill {
            get {
                return this.goodwillField;
            }
            set {
                this.goodwillField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class WarrantyClaimType : WarrantyClaimHistoryType {
        
        private IdentifierType partDealerNumerIDField;
        
        private NameType partDealerNameField;
        
        private bool dealerInstallationIndicatorField;
        
        private bool dealerInstallationIndicatorFieldSpecified;
        
        private decimal batteryProrationNumericField;
        
        private bool batteryProrationNumericFieldSpecified;
        
        private bool oEMVehicleIndicatorField;
        
        private bool oEMVehicleIndicatorFieldSpecified;
        
        private CodeType warrantyProgramCodeField;
        
        private string[] claimCategoryStringField;
        
        private string authorizationNumberStringField;
        
        private CodeType authorizationCodeField;
        
        private AmountType authorizationPayMaximumAmountField;
        
        private decimal authorizationPayPercentField;
        
        private bool authorizationPayPercentFieldSpecified;
        
        private string authorizationPayTypeStringField;
        
        private PricingABIEType[] pricingField;
        
        private TaxType[] taxField;
        
        private CodeType appealReasonCodeField;
        
        private CodeType manualReviewCodeField;
        
        private IdentifierType subDealerNumberIDField;
        
        private bool dataCollectionStatusField;
        
        private bool dataCollectionStatusFieldSpecified;
        
        private decimal claimSubmissionCountNumericField;
        
        private bool claimSubmissionCountNumericFieldSpecified;
        
        private string originalRepairOrderNumberStringField;
        
        private SplitsType splitsField;
        
        private RentLoanerType[] rentLoanerField;
        
        private ServiceComponentsType[] serviceComponentsField;
        
        private TransportationType[] transportationField;
        
        private SubletType[] subletField;
        
        private JobType[] jobField;
        
        private JobReferbackType[] jobReferbackField;
        
        private WarrantyClaimDeductibleType[] warrantyClaimDeductibleField;
        
        private string priorClaimNumberStringField;
        
        private CodeType claimContinuationCodeField;
        
        private bool treadActIndicatorField;
        
        private bool treadActIndicatorFieldSpecified;
        
        private IdentifierType laborOperationIDField;
        
        private TextType oEMClaimVersionNumberField;
        
        private bool additionalCreditIndicatorField;
        
        private bool additionalCreditIndicatorFieldSpecified;
        
        private bool fullDebitIndicatorField;
        
        private bool fullDebitIndicatorFieldSpecified;
        
        private bool partialDebitIndicatorField;
        
        private bool partialDebitIndicatorFieldSpecified;
        
        private CodeType debitReasonCodeField;
        
        private AuthorizationType wholesalePreauthorizationField;
        
        private AuthorizationType serviceManagementAuthorizationField;
        
        private bool authorizationRequestIndicatorField;
        
        private bool authorizationRequestIndicatorFieldSpecified;
        
        private TextType[] authorizationRequestedReasonField;
        
        private IdentifierType jobberIDField;
        
        private IdentifierType shipDirectIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType PartDealerNumerID {
            get {
                return this.partDealerNumerIDField;
            }
            set {
                this.partDealerNumerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NameType PartDealerName {
            get {
                return this.partDealerNameField;
            }
            set {
                this.partDealerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool DealerInstallationIndicator {
            get {
                return this.dealerInstallationIndicatorField;
            }
            set {
                this.dealerInstallationIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DealerInstallationIndicatorSpecified {
            get {
                return this.dealerInstallationIndicatorFieldSpecified;
            }
            set {
                this.dealerInstallationIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal BatteryProrationNumeric {
            get {
                return this.batteryProrationNumericField;
            }
            set {
                this.batteryProrationNumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryProrationNumericSpecified {
            get {
                return this.batteryProrationNumericFieldSpecified;
            }
            set {
                this.batteryProrationNumericFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool OEMVehicleIndicator {
            get {
                return this.oEMVehicleIndicatorField;
            }
            set {
                this.oEMVehicleIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OEMVehicleIndicatorSpecified {
            get {
                return this.oEMVehicleIndicatorFieldSpecified;
            }
            set {
                this.oEMVehicleIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CodeType WarrantyProgramCode {
            get {
                return this.warrantyProgramCodeField;
            }
            set {
                this.warrantyProgramCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ClaimCategoryString", Order=6)]
        public string[] ClaimCategoryString {
            get {
                return this.claimCategoryStringField;
            }
            set {
                this.claimCategoryStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AuthorizationNumberString {
            get {
                return this.authorizationNumberStringField;
            }
            set {
                this.authorizationNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CodeType AuthorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public AmountType AuthorizationPayMaximumAmount {
            get {
                return this.authorizationPayMaximumAmountField;
            }
            set {
                this.authorizationPayMaximumAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal AuthorizationPayPercent {
            get {
                return this.authorizationPayPercentField;
            }
            set {
                this.authorizationPayPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizationPayPercentSpecified {
            get {
                return this.authorizationPayPercentFieldSpecified;
            }
            set {
                this.authorizationPayPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string AuthorizationPayTypeString {
            get {
                return this.authorizationPayTypeStringField;
            }
            set {
                this.authorizationPayTypeStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=12)]
        public PricingABIEType[] Pricing {
            get {
                return this.pricingField;
            }
            set {
                this.pricingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=13)]
        public TaxType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public CodeType AppealReasonCode {
            get {
                return this.appealReasonCodeField;
            }
            set {
                this.appealReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public CodeType ManualReviewCode {
            get {
                return this.manualReviewCodeField;
            }
            set {
                this.manualReviewCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public IdentifierType SubDealerNumberID {
            get {
                return this.subDealerNumberIDField;
            }
            set {
                this.subDealerNumberIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool DataCollectionStatus {
            get {
                return this.dataCollectionStatusField;
            }
            set {
                this.dataCollectionStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataCollectionStatusSpecified {
            get {
                return this.dataCollectionStatusFieldSpecified;
            }
            set {
                this.dataCollectionStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public decimal ClaimSubmissionCountNumeric {
            get {
                return this.claimSubmissionCountNumericField;
            }
            set {
                this.claimSubmissionCountNumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClaimSubmissionCountNumericSpecified {
            get {
                return this.claimSubmissionCountNumericFieldSpecified;
            }
            set {
                this.claimSubmissionCountNumericFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string OriginalRepairOrderNumberString {
            get {
                return this.originalRepairOrderNumberStringField;
            }
            set {
                this.originalRepairOrderNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public SplitsType Splits {
            get {
                return this.splitsField;
            }
            set {
                this.splitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RentLoaner", Order=21)]
        public RentLoanerType[] RentLoaner {
            get {
                return this.rentLoanerField;
            }
            set {
                this.rentLoanerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceComponents", Order=22)]
        public ServiceComponentsType[] ServiceComponents {
            get {
                return this.serviceComponentsField;
            }
            set {
                this.serviceComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Transportation", Order=23)]
        public TransportationType[] Transportation {
            get {
                return this.transportationField;
            }
            set {
                this.transportationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sublet", Order=24)]
        public SubletType[] Sublet {
            get {
                return this.subletField;
            }
            set {
                this.subletField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Job", Order=25)]
        public JobType[] Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JobReferback", Order=26)]
        public JobReferbackType[] JobReferback {
            get {
                return this.jobReferbackField;
            }
            set {
                this.jobReferbackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarrantyClaimDeductible", Order=27)]
        public WarrantyClaimDeductibleType[] WarrantyClaimDeductible {
            get {
                return this.warrantyClaimDeductibleField;
            }
            set {
                this.warrantyClaimDeductibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string PriorClaimNumberString {
            get {
                return this.priorClaimNumberStringField;
            }
            set {
                this.priorClaimNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public CodeType ClaimContinuationCode {
            get {
                return this.claimContinuationCodeField;
            }
            set {
                this.claimContinuationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool TreadActIndicator {
            get {
                return this.treadActIndicatorField;
            }
            set {
                this.treadActIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TreadActIndicatorSpecified {
            get {
                return this.treadActIndicatorFieldSpecified;
            }
            set {
                this.treadActIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public IdentifierType LaborOperationID {
            get {
                return this.laborOperationIDField;
            }
            set {
                this.laborOperationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public TextType OEMClaimVersionNumber {
            get {
                return this.oEMClaimVersionNumberField;
            }
            set {
                this.oEMClaimVersionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public bool AdditionalCreditIndicator {
            get {
                return this.additionalCreditIndicatorField;
            }
            set {
                this.additionalCreditIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdditionalCreditIndicatorSpecified {
            get {
                return this.additionalCreditIndicatorFieldSpecified;
            }
            set {
                this.additionalCreditIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public bool FullDebitIndicator {
            get {
                return this.fullDebitIndicatorField;
            }
            set {
                this.fullDebitIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FullDebitIndicatorSpecified {
            get {
                return this.fullDebitIndicatorFieldSpecified;
            }
            set {
                this.fullDebitIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public bool PartialDebitIndicator {
            get {
                return this.partialDebitIndicatorField;
            }
            set {
                this.partialDebitIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartialDebitIndicatorSpecified {
            get {
                return this.partialDebitIndicatorFieldSpecified;
            }
            set {
                this.partialDebitIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public CodeType DebitReasonCode {
            get {
                return this.debitReasonCodeField;
            }
            set {
                this.debitReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public AuthorizationType WholesalePreauthorization {
            get {
                return this.wholesalePreauthorizationField;
            }
            set {
                this.wholesalePreauthorizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public AuthorizationType ServiceManagementAuthorization {
            get {
                return this.serviceManagementAuthorizationField;
            }
            set {
                this.serviceManagementAuthorizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public bool AuthorizationRequestIndicator {
            get {
                return this.authorizationRequestIndicatorField;
            }
            set {
                this.authorizationRequestIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizationRequestIndicatorSpecified {
            get {
                return this.authorizationRequestIndicatorFieldSpecified;
            }
            set {
                this.authorizationRequestIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorizationRequestedReason", Order=40)]
        public TextType[] AuthorizationRequestedReason {
            get {
                return this.authorizationRequestedReasonField;
            }
            set {
                this.authorizationRequestedReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public IdentifierType JobberID {
            get {
                return this.jobberIDField;
            }
            set {
                this.jobberIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public IdentifierType ShipDirectID {
            get {
                return this.shipDirectIDField;
            }
            set {
                this.shipDirectIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class JobReferbackType
    {
        
        private string jobReferbackNumberStringField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobReferbackNumberString
        {
            get
            {
                return this.jobReferbackNumberStringField;
            }
            set
            {
                this.jobReferbackNumberStringField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class WarrantyClaimDeductibleType
    {
        
        private string deductibleTypeStringField;
        
        private AmountType deductibleAmountField;
        
        private TaxType[] taxField;
        
        private bool deductibleWaiverIndicatorField;
        
        private bool deductibleWaiverIndicatorFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DeductibleTypeString
        {
            get
            {
                return this.deductibleTypeStringField;
            }
            set
            {
                this.deductibleTypeStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AmountType DeductibleAmount
        {
            get
            {
                return this.deductibleAmountField;
            }
            set
            {
                this.deductibleAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=2)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool DeductibleWaiverIndicator
        {
            get
            {
                return this.deductibleWaiverIndicatorField;
            }
            set
            {
                this.deductibleWaiverIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeductibleWaiverIndicatorSpecified
        {
            get
            {
                return this.deductibleWaiverIndicatorFieldSpecified;
            }
            set
            {
                this.deductibleWaiverIndicatorFieldSpecified = value;
            }
        }
    }
}

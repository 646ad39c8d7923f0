namespace GetVin4Ws {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleServiceHistoryRetrievalHeaderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RepairOrderHeaderType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class HeaderBaseType {
        
        private System.DateTime documentDateTimeField;
        
        private bool documentDateTimeFieldSpecified;
        
        private TextType secondaryPasswordField;
        
        private IdentifierType secondaryDealerNumberIDField;
        
        private DocumentIdentificationGroupType documentIdentificationGroupField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime DocumentDateTime {
            get {
                return this.documentDateTimeField;
            }
            set {
                this.documentDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentDateTimeSpecified {
            get {
                return this.documentDateTimeFieldSpecified;
            }
            set {
                this.documentDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TextType SecondaryPassword {
            get {
                return this.secondaryPasswordField;
            }
            set {
                this.secondaryPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IdentifierType SecondaryDealerNumberID {
            get {
                return this.secondaryDealerNumberIDField;
            }
            set {
                this.secondaryDealerNumberIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DocumentIdentificationGroupType DocumentIdentificationGroup {
            get {
                return this.documentIdentificationGroupField;
            }
            set {
                this.documentIdentificationGroupField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoteType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class DescriptionType : TextType {
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class NoteType : DescriptionType {
        
        private string authorField;
        
        private System.DateTime entryDateTimeField;
        
        private bool entryDateTimeFieldSpecified;

        private string statusField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime entryDateTime {
            get {
                return this.entryDateTimeField;
            }
            set {
                this.entryDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryDateTimeSpecified {
            get {
                return this.entryDateTimeFieldSpecified;
            }
            set {
                this.entryDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class IdentifierType {
        
        private string schemeIDField;
        
        private string schemeNameField;
        
        private string schemeAgencyIDField;
        
        private string schemeAgencyNameField;
        
        private string schemeVersionIDField;
        
        private string schemeDataURIField;
        
        private string schemeURIField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string schemeID {
            get {
                return this.schemeIDField;
            }
            set {
                this.schemeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string schemeName {
            get {
                return this.schemeNameField;
            }
            set {
                this.schemeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string schemeAgencyID {
            get {
                return this.schemeAgencyIDField;
            }
            set {
                this.schemeAgencyIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string schemeAgencyName {
            get {
                return this.schemeAgencyNameField;
            }
            set {
                this.schemeAgencyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string schemeVersionID {
            get {
                return this.schemeVersionIDField;
            }
            set {
                this.schemeVersionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string schemeDataURI {
            get {
                return this.schemeDataURIField;
            }
            set {
                this.schemeDataURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string schemeURI {
            get {
                return this.schemeURIField;
            }
            set {
                this.schemeURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="normalizedString")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class DocumentIdentificationGroupType {
        
        private DocumentIdentificationType documentIdentificationField;
        
        private DocumentIdentificationType[] alternateDocumentIdentificationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DocumentIdentificationType DocumentIdentification {
            get {
                return this.documentIdentificationField;
            }
            set {
                this.documentIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlternateDocumentIdentification", Order=1)]
        public DocumentIdentificationType[] AlternateDocumentIdentification {
            get {
                return this.alternateDocumentIdentificationField;
            }
            set {
                this.alternateDocumentIdentificationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class DocumentIdentificationType {
        
        private IdentifierType documentIDField;
        
        private AgencyRoleCodeType agencyRoleCodeField;
        
        private bool agencyRoleCodeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AgencyRoleCodeType AgencyRoleCode {
            get {
                return this.agencyRoleCodeField;
            }
            set {
                this.agencyRoleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgencyRoleCodeSpecified {
            get {
                return this.agencyRoleCodeFieldSpecified;
            }
            set {
                this.agencyRoleCodeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class RepairOrderHeaderType : HeaderBaseType {
        
        private string secondaryReferenceNumberStringField;
        
        private PartyABIEType dealerPartyField;
        
        private PartyABIEType ownerPartyField;
        
        private PartyABIEType coOwnerPartyField;
        
        private PrimaryDriverType primaryDriverField;
        
        private PrimaryDriverType[] secondaryPrimaryDriverField;
        
        private RepairOrderVehicleLineItemType repairOrderVehicleLineItemField;
        
        private WarrantyType[] warrantyField;
        
        private ServiceContractType[] serviceContractField;
        
        private CASEType[] cASEField;
        
        private System.DateTime repairOrderOpenedDateField;
        
        private bool repairOrderOpenedDateFieldSpecified;
        
        private System.DateTime repairOrderCompletedDateField;
        
        private bool repairOrderCompletedDateFieldSpecified;
        
        private System.DateTime repairOrderInvoiceDateField;
        
        private bool repairOrderInvoiceDateFieldSpecified;
        
        private PartyABIEType serviceAdvisorPartyField;
        
        private LengthMeasureType inDistanceMeasureField;
        
        private LengthMeasureType outDistanceMeasureField;
        
        private TextType orderNotesField;
        
        private TextType orderInternalNotesField;
        
        private TextType departmentTypeField;
        
        private RentLoanerType[] rentLoanerField;
        
        private ServiceComponentsType[] serviceComponentsField;
        
        private SubletType[] subletField;
        
        private AmountType laborRateAmountField;
        
        private PriceABIEType[] priceField;
        
        private TaxType[] taxField;

        private bool dataCollectionStatusField;
        
        private bool dataCollectionStatusFieldSpecified;
        
        private bool eSCFranchiseIndicatorField;

        private bool eSCFranchiseIndicatorFieldSpecified;
        
        private SplitsType splitsField;
        
        private bool treadActIndicatorField;

        private bool treadActIndicatorFieldSpecified;
        
        private IdentifierType locationIDField;
        
        private ServiceContractStatusType[] repairOrderStatusField;

        private bool returnDisallowedPartsIndicatorField;
      
        private bool returnDisallowedPartsIndicatorFieldSpecified;
        
        private decimal jobCountNumericField;
        
        private bool jobCountNumericFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SecondaryReferenceNumberString {
            get {
                return this.secondaryReferenceNumberStringField;
            }
            set {
                this.secondaryReferenceNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PartyABIEType DealerParty {
            get {
                return this.dealerPartyField;
            }
            set {
                this.dealerPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PartyABIEType OwnerParty {
            get {
                return this.ownerPartyField;
            }
            set {
                this.ownerPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Co-OwnerParty", Order=3)]
        public PartyABIEType CoOwnerParty {
            get {
                return this.coOwnerPartyField;
            }
            set {
                this.coOwnerPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PrimaryDriverType PrimaryDriver {
            get {
                return this.primaryDriverField;
            }
            set {
                this.primaryDriverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SecondaryPrimaryDriver", Order=5)]
        public PrimaryDriverType[] SecondaryPrimaryDriver {
            get {
                return this.secondaryPrimaryDriverField;
            }
            set {
                this.secondaryPrimaryDriverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public RepairOrderVehicleLineItemType RepairOrderVehicleLineItem {
            get {
                return this.repairOrderVehicleLineItemField;
            }
            set {
                this.repairOrderVehicleLineItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Warranty", Order=7)]
        public WarrantyType[] Warranty {
            get {
                return this.warrantyField;
            }
            set {
                this.warrantyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceContract", Order=8)]
        public ServiceContractType[] ServiceContract {
            get {
                return this.serviceContractField;
            }
            set {
                this.serviceContractField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CASE", Order=9)]
        public CASEType[] CASE {
            get {
                return this.cASEField;
            }
            set {
                this.cASEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=10)]
        public System.DateTime RepairOrderOpenedDate {
            get {
                return this.repairOrderOpenedDateField;
            }
            set {
                this.repairOrderOpenedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepairOrderOpenedDateSpecified {
            get {
                return this.repairOrderOpenedDateFieldSpecified;
            }
            set {
                this.repairOrderOpenedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=11)]
        public System.DateTime RepairOrderCompletedDate {
            get {
                return this.repairOrderCompletedDateField;
            }
            set {
                this.repairOrderCompletedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepairOrderCompletedDateSpecified {
            get {
                return this.repairOrderCompletedDateFieldSpecified;
            }
            set {
                this.repairOrderCompletedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=12)]
        public System.DateTime RepairOrderInvoiceDate {
            get {
                return this.repairOrderInvoiceDateField;
            }
            set {
                this.repairOrderInvoiceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepairOrderInvoiceDateSpecified {
            get {
                return this.repairOrderInvoiceDateFieldSpecified;
            }
            set {
                this.repairOrderInvoiceDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public PartyABIEType ServiceAdvisorParty {
            get {
                return this.serviceAdvisorPartyField;
            }
            set {
                this.serviceAdvisorPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public LengthMeasureType InDistanceMeasure {
            get {
                return this.inDistanceMeasureField;
            }
            set {
                this.inDistanceMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public LengthMeasureType OutDistanceMeasure {
            get {
                return this.outDistanceMeasureField;
            }
            set {
                this.outDistanceMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public TextType OrderNotes {
            get {
                return this.orderNotesField;
            }
            set {
                this.orderNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TextType OrderInternalNotes {
            get {
                return this.orderInternalNotesField;
            }
            set {
                this.orderInternalNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public TextType DepartmentType {
            get {
                return this.departmentTypeField;
            }
            set {
                this.departmentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RentLoaner", Order=19)]
        public RentLoanerType[] RentLoaner {
            get {
                return this.rentLoanerField;
            }
            set {
                this.rentLoanerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceComponents", Order=20)]
        public ServiceComponentsType[] ServiceComponents {
            get {
                return this.serviceComponentsField;
            }
            set {
                this.serviceComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Sublet", Order=21)]
        public SubletType[] Sublet {
            get {
                return this.subletField;
            }
            set {
                this.subletField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public AmountType LaborRateAmount {
            get {
                return this.laborRateAmountField;
            }
            set {
                this.laborRateAmountField = value;
            }
        }
        
      [System.Xml.Serialization.XmlElementAttribute("Price", Order=23)]
      public PriceABIEType[] Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=24)]
        public TaxType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool DataCollectionStatus {
            get {
                return this.dataCollectionStatusField;
            }
            set {
                this.dataCollectionStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataCollectionStatusSpecified {
            get {
                return this.dataCollectionStatusFieldSpecified;
            }
            set {
                this.dataCollectionStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool ESCFranchiseIndicator {
            get {
                return this.eSCFranchiseIndicatorField;
            }
            set {
                this.eSCFranchiseIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ESCFranchiseIndicatorSpecified {
            get {
                return this.eSCFranchiseIndicatorFieldSpecified;
            }
            set {
                this.eSCFranchiseIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public SplitsType Splits {
            get {
                return this.splitsField;
            }
            set {
                this.splitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool TreadActIndicator {
            get {
                return this.treadActIndicatorField;
            }
            set {
                this.treadActIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TreadActIndicatorSpecified {
            get {
                return this.treadActIndicatorFieldSpecified;
            }
            set {
                this.treadActIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public IdentifierType LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RepairOrderStatus", Order=30)]
        public ServiceContractStatusType[] RepairOrderStatus {
            get {
                return this.repairOrderStatusField;
            }
            set {
                this.repairOrderStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public bool ReturnDisallowedPartsIndicator {
            get {
                return this.returnDisallowedPartsIndicatorField;
            }
            set {
                this.returnDisallowedPartsIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturnDisallowedPartsIndicatorSpecified {
            get {
                return this.returnDisallowedPartsIndicatorFieldSpecified;
            }
            set {
                this.returnDisallowedPartsIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public decimal JobCountNumeric {
            get {
                return this.jobCountNumericField;
            }
            set {
                this.jobCountNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobCountNumericSpecified {
            get {
                return this.jobCountNumericFieldSpecified;
            }
            set {
                this.jobCountNumericFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class PartyABIEType {
        
        private IdentifierType partyIDField;
        
        private IdentifierType locationIDField;
        
        private IdentifierType dealerManagementSystemIDField;
        
        private IdentifierType authorizationIDField;
        
        private CodeType relationshipTypeCodeField;
        
        private TextType[] specialRemarksDescriptionField;
        
        private DocumentABIEType[] alternatePartyDocumentField;
        
        private object itemField;
        
        private PrivacyType[] privacyField;
        
        private LanguageCodeType preferredLanguageCodeField;
        
        private bool preferredLanguageCodeFieldSpecified;
        
        private IdentifierType manufacturerCustomerIDField;
        
        private IdentifierType manufacturerHouseholdIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType PartyID {
            get {
                return this.partyIDField;
            }
            set {
                this.partyIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IdentifierType LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IdentifierType DealerManagementSystemID {
            get {
                return this.dealerManagementSystemIDField;
            }
            set {
                this.dealerManagementSystemIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IdentifierType AuthorizationID {
            get {
                return this.authorizationIDField;
            }
            set {
                this.authorizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType RelationshipTypeCode {
            get {
                return this.relationshipTypeCodeField;
            }
            set {
                this.relationshipTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecialRemarksDescription", Order=5)]
        public TextType[] SpecialRemarksDescription {
            get {
                return this.specialRemarksDescriptionField;
            }
            set {
                this.specialRemarksDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlternatePartyDocument", Order=6)]
        public DocumentABIEType[] AlternatePartyDocument {
            get {
                return this.alternatePartyDocumentField;
            }
            set {
                this.alternatePartyDocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedOrganization", typeof(OrganizationABIEType), Order=7)]
        [System.Xml.Serialization.XmlElementAttribute("SpecifiedPerson", typeof(PersonType), Order=7)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Privacy", Order=8)]
        public PrivacyType[] Privacy {
            get {
                return this.privacyField;
            }
            set {
                this.privacyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LanguageCodeType PreferredLanguageCode {
            get {
                return this.preferredLanguageCodeField;
            }
            set {
                this.preferredLanguageCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredLanguageCodeSpecified {
            get {
                return this.preferredLanguageCodeFieldSpecified;
            }
            set {
                this.preferredLanguageCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public IdentifierType ManufacturerCustomerID {
            get {
                return this.manufacturerCustomerIDField;
            }
            set {
                this.manufacturerCustomerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public IdentifierType ManufacturerHouseholdID {
            get {
                return this.manufacturerHouseholdIDField;
            }
            set {
                this.manufacturerHouseholdIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class DocumentABIEType {
        
        private IdentifierType documentIDField;
        
        private AssigningOrganizationPartyIdType documentTypeField;
        
        private bool documentTypeFieldSpecified;
        
        private TextType issuingNameField;
        
        private PeriodABIEType effectivePeriodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AssigningOrganizationPartyIdType DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentTypeSpecified {
            get {
                return this.documentTypeFieldSpecified;
            }
            set {
                this.documentTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType IssuingName {
            get {
                return this.issuingNameField;
            }
            set {
                this.issuingNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PeriodABIEType EffectivePeriod {
            get {
                return this.effectivePeriodField;
            }
            set {
                this.effectivePeriodField = value;
            }
        }
    }
    
}

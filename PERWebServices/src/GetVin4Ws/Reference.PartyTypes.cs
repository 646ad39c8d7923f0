namespace GetVin4Ws {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class PeriodABIEType {
        
        private TimeMeasureType durationMeasureField;
        
        private bool inclusiveIndicatorField;
        
        private bool inclusiveIndicatorFieldSpecified;
        
        private System.DateTime startDateTimeField;
        
        private bool startDateTimeFieldSpecified;
        
        private System.DateTime endDateTimeField;
        
        private bool endDateTimeFieldSpecified;
        
        private System.DateTime completeDateTimeField;
        
        private bool completeDateTimeFieldSpecified;
        
        private bool openIndicatorField;
        
        private bool openIndicatorFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TimeMeasureType DurationMeasure {
            get {
                return this.durationMeasureField;
            }
            set {
                this.durationMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool InclusiveIndicator {
            get {
                return this.inclusiveIndicatorField;
            }
            set {
                this.inclusiveIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InclusiveIndicatorSpecified {
            get {
                return this.inclusiveIndicatorFieldSpecified;
            }
            set {
                this.inclusiveIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime StartDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateTimeSpecified {
            get {
                return this.startDateTimeFieldSpecified;
            }
            set {
                this.startDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateTimeSpecified {
            get {
                return this.endDateTimeFieldSpecified;
            }
            set {
                this.endDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime CompleteDateTime {
            get {
                return this.completeDateTimeField;
            }
            set {
                this.completeDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompleteDateTimeSpecified {
            get {
                return this.completeDateTimeFieldSpecified;
            }
            set {
                this.completeDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool OpenIndicator {
            get {
                return this.openIndicatorField;
            }
            set {
                this.openIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpenIndicatorSpecified {
            get {
                return this.openIndicatorFieldSpecified;
            }
            set {
                this.openIndicatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class TimeMeasureType {
        
        private TimeUnitsContentType unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TimeUnitsContentType unitCode {
            get {
                return this.unitCodeField;
            }
            set {
                this.unitCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class OrganizationABIEType {
        
        private CodeType businessTypeCodeField;
        
        private NameType companyNameField;
        
        private IdentifierType organizationIDField;
        
        private IdentifierType districtIDField;
        
        private CodeType branchCodeField;
        
        private CodeType companyCodeField;
        
        private CodeType divisionCodeField;
        
        private CodeType serviceCenterCodeField;
        
        private NameType holdingCompanyNameField;
        
        private ContactABIEType[] primaryContactField;
        
        private AddressABIEType postalAddressField;
        
        private TextType doingBusinessAsNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType BusinessTypeCode {
            get {
                return this.businessTypeCodeField;
            }
            set {
                this.businessTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NameType CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IdentifierType OrganizationID {
            get {
                return this.organizationIDField;
            }
            set {
                this.organizationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IdentifierType DistrictID {
            get {
                return this.districtIDField;
            }
            set {
                this.districtIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType BranchCode {
            get {
                return this.branchCodeField;
            }
            set {
                this.branchCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CodeType CompanyCode {
            get {
                return this.companyCodeField;
            }
            set {
                this.companyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType DivisionCode {
            get {
                return this.divisionCodeField;
            }
            set {
                this.divisionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeType ServiceCenterCode {
            get {
                return this.serviceCenterCodeField;
            }
            set {
                this.serviceCenterCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public NameType HoldingCompanyName {
            get {
                return this.holdingCompanyNameField;
            }
            set {
                this.holdingCompanyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrimaryContact", Order=9)]
        public ContactABIEType[] PrimaryContact {
            get {
                return this.primaryContactField;
            }
            set {
                this.primaryContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AddressABIEType PostalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                this.postalAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TextType DoingBusinessAsName {
            get {
                return this.doingBusinessAsNameField;
            }
            set {
                this.doingBusinessAsNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class ContactABIEType {
        
        private IdentifierType idField;
        
        private TextType jobTitleField;
        
        private TextType responsibilityField;
        
        private TextType departmentNameField;
        
        private CodeType typeCodeField;
        
        private TextType personNameField;
        
        private CommunicationABIEType[] telephoneCommunicationField;
        
        private PreferenceABIEType usagePreferenceField;
        
        private AddressABIEType postalAddressField;
        
        private CommunicationABIEType[] faxCommunicationField;
        
        private CommunicationABIEType[] uRICommunicationField;
        
        private ContactMethodTypeCodeType contactMethodTypeCodeField;
        
        private bool contactMethodTypeCodeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TextType JobTitle {
            get {
                return this.jobTitleField;
            }
            set {
                this.jobTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType Responsibility {
            get {
                return this.responsibilityField;
            }
            set {
                this.responsibilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TextType DepartmentName {
            get {
                return this.departmentNameField;
            }
            set {
                this.departmentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TelephoneCommunication", Order=6)]
        public CommunicationABIEType[] TelephoneCommunication {
            get {
                return this.telephoneCommunicationField;
            }
            set {
                this.telephoneCommunicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public PreferenceABIEType UsagePreference {
            get {
                return this.usagePreferenceField;
            }
            set {
                this.usagePreferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public AddressABIEType PostalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                this.postalAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FaxCommunication", Order=9)]
        public CommunicationABIEType[] FaxCommunication {
            get {
                return this.faxCommunicationField;
            }
            set {
                this.faxCommunicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("URICommunication", Order=10)]
        public CommunicationABIEType[] URICommunication {
            get {
                return this.uRICommunicationField;
            }
            set {
                this.uRICommunicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ContactMethodTypeCodeType ContactMethodTypeCode {
            get {
                return this.contactMethodTypeCodeField;
            }
            set {
                this.contactMethodTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContactMethodTypeCodeSpecified {
            get {
                return this.contactMethodTypeCodeFieldSpecified;
            }
            set {
                this.contactMethodTypeCodeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class CommunicationABIEType {
        
        private IdentifierType uRIIDField;
        
        private CodeType channelCodeField;
        
        private TextType localNumberField;
        
        private TextType completeNumberField;
        
        private CodeType countryNumberCodeField;
        
        private TextType extensionNumberField;
        
        private CodeType areaNumberCodeField;
        
        private TextType accessField;
        
        private CodeType useCodeField;
        
        private bool hTMLPreferredIndicatorField;
        
        private bool hTMLPreferredIndicatorFieldSpecified;
        
        private PreferenceABIEType usagePreferenceField;
        
        private PrivacyType[] privacyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType URIID {
            get {
                return this.uRIIDField;
            }
            set {
                this.uRIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType ChannelCode {
            get {
                return this.channelCodeField;
            }
            set {
                this.channelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType LocalNumber {
            get {
                return this.localNumberField;
            }
            set {
                this.localNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TextType CompleteNumber {
            get {
                return this.completeNumberField;
            }
            set {
                this.completeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType CountryNumberCode {
            get {
                return this.countryNumberCodeField;
            }
            set {
                this.countryNumberCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType ExtensionNumber {
            get {
                return this.extensionNumberField;
            }
            set {
                this.extensionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType AreaNumberCode {
            get {
                return this.areaNumberCodeField;
            }
            set {
                this.areaNumberCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TextType Access {
            get {
                return this.accessField;
            }
            set {
                this.accessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CodeType UseCode {
            get {
                return this.useCodeField;
            }
            set {
                this.useCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool HTMLPreferredIndicator {
            get {
                return this.hTMLPreferredIndicatorField;
            }
            set {
                this.hTMLPreferredIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HTMLPreferredIndicatorSpecified {
            get {
                return this.hTMLPreferredIndicatorFieldSpecified;
            }
            set {
                this.hTMLPreferredIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public PreferenceABIEType UsagePreference {
            get {
                return this.usagePreferenceField;
            }
            set {
                this.usagePreferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Privacy", Order=11)]
        public PrivacyType[] Privacy {
            get {
                return this.privacyField;
            }
            set {
                this.privacyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class PreferenceABIEType {
        
        private decimal priorityRankingNumericField;
        
        private bool priorityRankingNumericFieldSpecified;
        
        private bool preferredIndicatorField;
        
        private bool preferredIndicatorFieldSpecified;
        
        private PeriodABIEType unavailablePeriodField;
        
        private PeriodABIEType availablePeriodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal PriorityRankingNumeric {
            get {
                return this.priorityRankingNumericField;
            }
            set {
                this.priorityRankingNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriorityRankingNumericSpecified {
            get {
                return this.priorityRankingNumericFieldSpecified;
            }
            set {
                this.priorityRankingNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool PreferredIndicator {
            get {
                return this.preferredIndicatorField;
            }
            set {
                this.preferredIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredIndicatorSpecified {
            get {
                return this.preferredIndicatorFieldSpecified;
            }
            set {
                this.preferredIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PeriodABIEType UnavailablePeriod {
            get {
                return this.unavailablePeriodField;
            }
            set {
                this.unavailablePeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PeriodABIEType AvailablePeriod {
            get {
                return this.availablePeriodField;
            }
            set {
                this.availablePeriodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class PrivacyType {
        
        private bool privacyIndicatorField;
        
        private bool privacyIndicatorFieldSpecified;
        
        private string privacyTypeStringField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool PrivacyIndicator {
            get {
                return this.privacyIndicatorField;
            }
            set {
                this.privacyIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrivacyIndicatorSpecified {
            get {
                return this.privacyIndicatorFieldSpecified;
            }
            set {
                this.privacyIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PrivacyTypeString {
            get {
                return this.privacyTypeStringField;
            }
            set {
                this.privacyTypeStringField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class AddressABIEType {
        
        private IdentifierType addressIDField;
        
        private CodeType addressTypeField;
        
        private TextType[] attentionOfField;
        
        private TextType[] careOfField;
        
        private TextType[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private TextType[] citySubDivisionNameField;
        
        private TextType cityNameField;
        
        private CountryContentType countryIDField;
        
        private CodeType postcodeField;
        
        private IdentifierType stateOrProvinceCountrySubDivisionIDField;
        
        private TextType countyCountrySubDivisionField;
        
        private System.DateTime addressUpdateDateTimeField;
        
        private bool addressUpdateDateTimeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType AddressID {
            get {
                return this.addressIDField;
            }
            set {
                this.addressIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType AddressType {
            get {
                return this.addressTypeField;
            }
            set {
                this.addressTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AttentionOf", Order=2)]
        public TextType[] AttentionOf {
            get {
                return this.attentionOfField;
            }
            set {
                this.attentionOfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CareOf", Order=3)]
        public TextType[] CareOf {
            get {
                return this.careOfField;
            }
            set {
                this.careOfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BuildingName", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("BuildingNumber", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("FloorIdentification", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("LineFive", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("LineFour", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("LineOne", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("LineThree", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("LineTwo", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("PostOfficeBox", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("StreetName", typeof(TextType), Order=4)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public TextType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=5)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CitySub-DivisionName", Order=6)]
        public TextType[] CitySubDivisionName {
            get {
                return this.citySubDivisionNameField;
            }
            set {
                this.citySubDivisionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TextType CityName {
            get {
                return this.cityNameField;
            }
            set {
                this.cityNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CountryContentType CountryID {
            get {
                return this.countryIDField;
            }
            set {
                this.countryIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CodeType Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StateOrProvinceCountrySub-DivisionID", Order=10)]
        public IdentifierType StateOrProvinceCountrySubDivisionID {
            get {
                return this.stateOrProvinceCountrySubDivisionIDField;
            }
            set {
                this.stateOrProvinceCountrySubDivisionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CountyCountrySub-Division", Order=11)]
        public TextType CountyCountrySubDivision {
            get {
                return this.countyCountrySubDivisionField;
            }
            set {
                this.countyCountrySubDivisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.DateTime AddressUpdateDateTime {
            get {
                return this.addressUpdateDateTimeField;
            }
            set {
                this.addressUpdateDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddressUpdateDateTimeSpecified {
            get {
                return this.addressUpdateDateTimeFieldSpecified;
            }
            set {
                this.addressUpdateDateTimeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public partial class PersonType {
        
        private IdentifierType idField;
        
        private NameType givenNameField;
        
        private TextType aliasField;
        
        private NameType middleNameField;
        
        private NameType familyNameField;
        
        private TextType titleField;
        
        private TextType salutationField;
        
        private TextType nameSuffixField;
        
        private MaritalStatusContentType maritalStatusCodeField;
        
        private bool maritalStatusCodeFieldSpecified;
        
        private GenderContentType genderCodeField;
        
        private bool genderCodeFieldSpecified;
        
        private System.DateTime birthDateField;
        
        private bool birthDateFieldSpecified;
        
        private TimeMeasureType ageMeasureField;
        
        private TextType maidenNameField;
        
        private TextType preferredNameField;
        
        private AddressABIEType residenceAddressField;
        
        private CommunicationABIEType[] telephoneCommunicationField;
        
        private CommunicationABIEType faxCommunicationField;
        
        private CommunicationABIEType[] uRICommunicationField;
        
        private CountryContentType nationalityCountryIDField;
        
        private bool nationalityCountryIDFieldSpecified;
        
        private ContactMethodTypeCodeType contactMethodTypeCodeField;
        
        private bool contactMethodTypeCodeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NameType GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NameType MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NameType FamilyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TextType Salutation {
            get {
                return this.salutationField;
            }
            set {
                this.salutationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TextType NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public MaritalStatusContentType MaritalStatusCode {
            get {
                return this.maritalStatusCodeField;
            }
            set {
                this.maritalStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaritalStatusCodeSpecified {
            get {
                return this.maritalStatusCodeFieldSpecified;
            }
            set {
                this.maritalStatusCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public GenderContentType GenderCode {
            get {
                return this.genderCodeField;
            }
            set {
                this.genderCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenderCodeSpecified {
            get {
                return this.genderCodeFieldSpecified;
            }
            set {
                this.genderCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=10)]
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthDateSpecified {
            get {
                return this.birthDateFieldSpecified;
            }
            set {
                this.birthDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TimeMeasureType AgeMeasure {
            get {
                return this.ageMeasureField;
            }
            set {
                this.ageMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public TextType MaidenName {
            get {
                return this.maidenNameField;
            }
            set {
                this.maidenNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public TextType PreferredName {
            get {
                return this.preferredNameField;
            }
            set {
                this.preferredNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public AddressABIEType ResidenceAddress {
            get {
                return this.residenceAddressField;
            }
            set {
                this.residenceAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TelephoneCommunication", Order=15)]
        public CommunicationABIEType[] TelephoneCommunication {
            get {
                return this.telephoneCommunicationField;
            }
            set {
                this.telephoneCommunicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public CommunicationABIEType FaxCommunication {
            get {
                return this.faxCommunicationField;
            }
            set {
                this.faxCommunicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("URICommunication", Order=17)]
        public CommunicationABIEType[] URICommunication {
            get {
                return this.uRICommunicationField;
            }
            set {
                this.uRICommunicationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public CountryContentType NationalityCountryID {
            get {
                return this.nationalityCountryIDField;
            }
            set {
                this.nationalityCountryIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NationalityCountryIDSpecified {
            get {
                return this.nationalityCountryIDFieldSpecified;
            }
            set {
                this.nationalityCountryIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public ContactMethodTypeCodeType ContactMethodTypeCode {
            get {
                return this.contactMethodTypeCodeField;
            }
            set {
                this.contactMethodTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContactMethodTypeCodeSpecified {
            get {
                return this.contactMethodTypeCodeFieldSpecified;
            }
            set {
                this.contactMethodTypeCodeFieldSpecified = value;
            }
        }
    }
}

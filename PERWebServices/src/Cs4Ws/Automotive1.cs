namespace Cs4Ws {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public partial class VehicleABIEType {
        
        private TextType modelField;
        
        private string modelYearField;
        
        private TextType[] modelDescriptionField;
        
        private string makeStringField;
        
        private SaleClassEnumeratedType saleClassCodeField;
        
        private bool saleClassCodeFieldSpecified;
        
        private TextType conditionField;
        
        private TextType[] vehicleNoteField;
        
        private CodeType trimCodeField;
        
        private decimal doorsQuantityNumericField;
        
        private bool doorsQuantityNumericFieldSpecified;
        
        private TextType bodyStyleField;
        
        private TransmissionGroupType transmissionGroupField;
        
        private ColorGroupType[] colorGroupField;
        
        private VehicleClassEnumeratedType vehicleClassCodeField;
        
        private bool vehicleClassCodeFieldSpecified;
        
        private FuelTypeCodeType fuelTypeCodeField;
        
        private bool fuelTypeCodeFieldSpecified;
        
        private TextType driveTrainField;
        
        private DriveTypeEnumeratedType driveTypeCodeField;
        
        private bool driveTypeCodeFieldSpecified;
        
        private decimal vehiclePassengersNumericField;
        
        private bool vehiclePassengersNumericFieldSpecified;
        
        private EngineType engineField;
        
        private IdentifierType vehicleIDField;
        
        private CodeType axleCodeField;
        
        private NameType manufacturerNameField;
        
        private WeightMeasureType vehicleWeightMeasureField;
        
        private WeightMeasureType grossWeightMeasureField;
        
        private WeightMeasureType unloadedVehicleWeightMeasureField;
        
        private TextType modelGroupField;
        
        private bool modelYearChangeIndicatorField;
        
        private bool modelYearChangeIndicatorFieldSpecified;
        
        private TextType distributorModelCodeField;
        
        private TextType modelClassField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TextType Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear", Order=1)]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ModelDescription", Order=2)]
        public TextType[] ModelDescription {
            get {
                return this.modelDescriptionField;
            }
            set {
                this.modelDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MakeString {
            get {
                return this.makeStringField;
            }
            set {
                this.makeStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SaleClassEnumeratedType SaleClassCode {
            get {
                return this.saleClassCodeField;
            }
            set {
                this.saleClassCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SaleClassCodeSpecified {
            get {
                return this.saleClassCodeFieldSpecified;
            }
            set {
                this.saleClassCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VehicleNote", Order=6)]
        public TextType[] VehicleNote {
            get {
                return this.vehicleNoteField;
            }
            set {
                this.vehicleNoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeType TrimCode {
            get {
                return this.trimCodeField;
            }
            set {
                this.trimCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal DoorsQuantityNumeric {
            get {
                return this.doorsQuantityNumericField;
            }
            set {
                this.doorsQuantityNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoorsQuantityNumericSpecified {
            get {
                return this.doorsQuantityNumericFieldSpecified;
            }
            set {
                this.doorsQuantityNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public TextType BodyStyle {
            get {
                return this.bodyStyleField;
            }
            set {
                this.bodyStyleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public TransmissionGroupType TransmissionGroup {
            get {
                return this.transmissionGroupField;
            }
            set {
                this.transmissionGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ColorGroup", Order=11)]
        public ColorGroupType[] ColorGroup {
            get {
                return this.colorGroupField;
            }
            set {
                this.colorGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public VehicleClassEnumeratedType VehicleClassCode {
            get {
                return this.vehicleClassCodeField;
            }
            set {
                this.vehicleClassCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleClassCodeSpecified {
            get {
                return this.vehicleClassCodeFieldSpecified;
            }
            set {
                this.vehicleClassCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public FuelTypeCodeType FuelTypeCode {
            get {
                return this.fuelTypeCodeField;
            }
            set {
                this.fuelTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FuelTypeCodeSpecified {
            get {
                return this.fuelTypeCodeFieldSpecified;
            }
            set {
                this.fuelTypeCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public TextType DriveTrain {
            get {
                return this.driveTrainField;
            }
            set {
                this.driveTrainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public DriveTypeEnumeratedType DriveTypeCode {
            get {
                return this.driveTypeCodeField;
            }
            set {
                this.driveTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriveTypeCodeSpecified {
            get {
                return this.driveTypeCodeFieldSpecified;
            }
            set {
                this.driveTypeCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public decimal VehiclePassengersNumeric {
            get {
                return this.vehiclePassengersNumericField;
            }
            set {
                this.vehiclePassengersNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehiclePassengersNumericSpecified {
            get {
                return this.vehiclePassengersNumericFieldSpecified;
            }
            set {
                this.vehiclePassengersNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public EngineType Engine {
            get {
                return this.engineField;
            }
            set {
                this.engineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public IdentifierType VehicleID {
            get {
                return this.vehicleIDField;
            }
            set {
                this.vehicleIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public CodeType AxleCode {
            get {
                return this.axleCodeField;
            }
            set {
                this.axleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public NameType ManufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public WeightMeasureType VehicleWeightMeasure {
            get {
                return this.vehicleWeightMeasureField;
            }
            set {
                this.vehicleWeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public WeightMeasureType GrossWeightMeasure {
            get {
                return this.grossWeightMeasureField;
            }
            set {
                this.grossWeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public WeightMeasureType UnloadedVehicleWeightMeasure {
            get {
                return this.unloadedVehicleWeightMeasureField;
            }
            set {
                this.unloadedVehicleWeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public TextType ModelGroup {
            get {
                return this.modelGroupField;
            }
            set {
                this.modelGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool ModelYearChangeIndicator {
            get {
                return this.modelYearChangeIndicatorField;
            }
            set {
                this.modelYearChangeIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModelYearChangeIndicatorSpecified {
            get {
                return this.modelYearChangeIndicatorFieldSpecified;
            }
            set {
                this.modelYearChangeIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public TextType DistributorModelCode {
            get {
                return this.distributorModelCodeField;
            }
            set {
                this.distributorModelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public TextType ModelClass {
            get {
                return this.modelClassField;
            }
            set {
                this.modelClassField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public partial class VehicleType : VehicleABIEType {
        
        private string licenseNumberStringField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LicenseNumberString {
            get {
                return this.licenseNumberStringField;
            }
            set {
                this.licenseNumberStringField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public partial class PersonType {
        
        private IdentifierType idField;
        
        private NameType givenNameField;
        
        private TextType aliasField;
        
        private NameType middleNameField;
        
        private NameType familyNameField;
        
        private TextType titleField;
        
        private TextType salutationField;
        
        private TextType nameSuffixField;
        
        private MaritalStatusEnumeratedType maritalStatusCodeField;
        
        private bool maritalStatusCodeFieldSpecified;
        
        private GenderEnumeratedType genderCodeField;
        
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
        
        private CountryEnumeratedType nationalityCountryIDField;
        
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
        public MaritalStatusEnumeratedType MaritalStatusCode {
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
        public GenderEnumeratedType GenderCode {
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
        public CountryEnumeratedType NationalityCountryID {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public partial class AddressABIEType {
        
        private IdentifierType addressIDField;
        
        private CodeType addressTypeField;
        
        private TextType[] attentionOfField;
        
        private TextType[] careOfField;
        
        private TextType[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private TextType[] citySubDivisionNameField;
        
        private TextType cityNameField;
        
        private CountryEnumeratedType countryIDField;
        
        private CodeType postcodeField;
        
        private IdentifierType stateOrProvinceCountrySubDivisionIDField;
        
        private TextType countyCountrySubDivisionField;
        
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
        public CountryEnumeratedType CountryID {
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
}

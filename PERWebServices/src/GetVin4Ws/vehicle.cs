namespace GetVin4Ws {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class PrimaryDriverType {
        
        private CodeType relationshipTypeCodeField;
        
        private TextType[] relationshipDescriptionField;
        
        private bool primaryDriverIndicatorField;
        
        private bool primaryDriverIndicatorFieldSpecified;
        
        private decimal estimatedUsagePercentField;
        
        private bool estimatedUsagePercentFieldSpecified;
        
        private PartyABIEType driverPartyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType RelationshipTypeCode {
            get {
                return this.relationshipTypeCodeField;
            }
            set {
                this.relationshipTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RelationshipDescription", Order=1)]
        public TextType[] RelationshipDescription {
            get {
                return this.relationshipDescriptionField;
            }
            set {
                this.relationshipDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool PrimaryDriverIndicator {
            get {
                return this.primaryDriverIndicatorField;
            }
            set {
                this.primaryDriverIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryDriverIndicatorSpecified {
            get {
                return this.primaryDriverIndicatorFieldSpecified;
            }
            set {
                this.primaryDriverIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal EstimatedUsagePercent {
            get {
                return this.estimatedUsagePercentField;
            }
            set {
                this.estimatedUsagePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedUsagePercentSpecified {
            get {
                return this.estimatedUsagePercentFieldSpecified;
            }
            set {
                this.estimatedUsagePercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PartyABIEType DriverParty {
            get {
                return this.driverPartyField;
            }
            set {
                this.driverPartyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class RepairOrderVehicleLineItemType {
        
        private VehicleABIEType vehicleField;
        
        private BrandedInfoType brandedInfoField;
        
        private System.DateTime originalSoldDateField;
        
        private bool originalSoldDateFieldSpecified;
        
        private LengthMeasureType deliveryDistanceMeasureField;
        
        private string ignitionKeyNumberStringField;
        
        private bool nonUSVehicleIndicatorField;
        
        private bool nonUSVehicleIndicatorFieldSpecified;
        
        private TextType odometerStatusField;
        
        private bool restrictionIndicatorField;
        
        private bool restrictionIndicatorFieldSpecified;
        
        private TextType restrictionDescriptionField;
        
        private bool telematicsServiceIndicatorField;
        
        private bool telematicsServiceIndicatorFieldSpecified;
        
        private bool vehicleDemoIndicatorField;
        
        private bool vehicleDemoIndicatorFieldSpecified;
        
        private string vehicleStockStringField;
        
        private FleetAccountType fleetAccountField;
        
        private string licenseNumberStringField;
        
        private CodeType vehicleStatusCodeField;
        
        private bool alternateOEMVehicleIndicatorField;
        
        private bool alternateOEMVehicleIndicatorFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VehicleABIEType Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BrandedInfoType BrandedInfo {
            get {
                return this.brandedInfoField;
            }
            set {
                this.brandedInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime OriginalSoldDate {
            get {
                return this.originalSoldDateField;
            }
            set {
                this.originalSoldDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginalSoldDateSpecified {
            get {
                return this.originalSoldDateFieldSpecified;
            }
            set {
                this.originalSoldDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LengthMeasureType DeliveryDistanceMeasure {
            get {
                return this.deliveryDistanceMeasureField;
            }
            set {
                this.deliveryDistanceMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string IgnitionKeyNumberString {
            get {
                return this.ignitionKeyNumberStringField;
            }
            set {
                this.ignitionKeyNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool NonUSVehicleIndicator {
            get {
                return this.nonUSVehicleIndicatorField;
            }
            set {
                this.nonUSVehicleIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonUSVehicleIndicatorSpecified {
            get {
                return this.nonUSVehicleIndicatorFieldSpecified;
            }
            set {
                this.nonUSVehicleIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TextType OdometerStatus {
            get {
                return this.odometerStatusField;
            }
            set {
                this.odometerStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool RestrictionIndicator {
            get {
                return this.restrictionIndicatorField;
            }
            set {
                this.restrictionIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestrictionIndicatorSpecified {
            get {
                return this.restrictionIndicatorFieldSpecified;
            }
            set {
                this.restrictionIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public TextType RestrictionDescription {
            get {
                return this.restrictionDescriptionField;
            }
            set {
                this.restrictionDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool TelematicsServiceIndicator {
            get {
                return this.telematicsServiceIndicatorField;
            }
            set {
                this.telematicsServiceIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TelematicsServiceIndicatorSpecified {
            get {
                return this.telematicsServiceIndicatorFieldSpecified;
            }
            set {
                this.telematicsServiceIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool VehicleDemoIndicator {
            get {
                return this.vehicleDemoIndicatorField;
            }
            set {
                this.vehicleDemoIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleDemoIndicatorSpecified {
            get {
                return this.vehicleDemoIndicatorFieldSpecified;
            }
            set {
                this.vehicleDemoIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string VehicleStockString {
            get {
                return this.vehicleStockStringField;
            }
            set {
                this.vehicleStockStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public FleetAccountType FleetAccount {
            get {
                return this.fleetAccountField;
            }
            set {
                this.fleetAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string LicenseNumberString {
            get {
                return this.licenseNumberStringField;
            }
            set {
                this.licenseNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public CodeType VehicleStatusCode {
            get {
                return this.vehicleStatusCodeField;
            }
            set {
                this.vehicleStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool AlternateOEMVehicleIndicator {
            get {
                return this.alternateOEMVehicleIndicatorField;
            }
            set {
                this.alternateOEMVehicleIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlternateOEMVehicleIndicatorSpecified {
            get {
                return this.alternateOEMVehicleIndicatorFieldSpecified;
            }
            set {
                this.alternateOEMVehicleIndicatorFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class VehicleABIEType {
        
        private TextType modelField;
        
        private string modelYearField;
        
        private TextType[] modelDescriptionField;
        
        private string makeStringField;
        
        private SaleClassContentType saleClassCodeField;
        
        private bool saleClassCodeFieldSpecified;
        
        private TextType conditionField;
        
        private TextType[] vehicleNoteField;
        
        private CodeType trimCodeField;
        
        private decimal doorsQuantityNumericField;
        
        private bool doorsQuantityNumericFieldSpecified;
        
        private TextType bodyStyleField;
        
        private TransmissionGroupType transmissionGroupField;
        
        private ColorGroupType[] colorGroupField;
        
        private VehicleClassContentType vehicleClassCodeField;
        
        private bool vehicleClassCodeFieldSpecified;
        
        private FuelTypeCodeType fuelTypeCodeField;
        
        private bool fuelTypeCodeFieldSpecified;
        
        private TextType driveTrainField;
        
        private DriveTypeContentType driveTypeCodeField;
        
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
        
        private IdentifierType registrationIDField;
        
        private LengthMeasureType vehicleLengthMeasureField;
        
        private ChassisType chassisField;
        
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
        public SaleClassContentType SaleClassCode {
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
        public VehicleClassContentType VehicleClassCode {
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
        public DriveTypeContentType DriveTypeCode {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public IdentifierType RegistrationID {
            get {
                return this.registrationIDField;
            }
            set {
                this.registrationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public LengthMeasureType VehicleLengthMeasure {
            get {
                return this.vehicleLengthMeasureField;
            }
            set {
                this.vehicleLengthMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public ChassisType Chassis {
            get {
                return this.chassisField;
            }
            set {
                this.chassisField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class TransmissionGroupType {
        
        private CodeType transmissionCodeField;
        
        private TransmissionTypeContentType transmissionTypeCodeField;
        
        private bool transmissionTypeCodeFieldSpecified;
        
        private TextType transmissionTypeNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType TransmissionCode {
            get {
                return this.transmissionCodeField;
            }
            set {
                this.transmissionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TransmissionTypeContentType TransmissionTypeCode {
            get {
                return this.transmissionTypeCodeField;
            }
            set {
                this.transmissionTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransmissionTypeCodeSpecified {
            get {
                return this.transmissionTypeCodeFieldSpecified;
            }
            set {
                this.transmissionTypeCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType TransmissionTypeName {
            get {
                return this.transmissionTypeNameField;
            }
            set {
                this.transmissionTypeNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class ColorGroupType {
        
        private ColorItemContentType colorItemCodeField;
        
        private CodeType manufacturerColorCodeField;
        
        private TextType[] colorDescriptionField;
        
        private NameType colorNameField;
        
        private bool colorCodeChangeIndicatorField;
        
        private bool colorCodeChangeIndicatorFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ColorItemContentType ColorItemCode {
            get {
                return this.colorItemCodeField;
            }
            set {
                this.colorItemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType ManufacturerColorCode {
            get {
                return this.manufacturerColorCodeField;
            }
            set {
                this.manufacturerColorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ColorDescription", Order=2)]
        public TextType[] ColorDescription {
            get {
                return this.colorDescriptionField;
            }
            set {
                this.colorDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NameType ColorName {
            get {
                return this.colorNameField;
            }
            set {
                this.colorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ColorCodeChangeIndicator {
            get {
                return this.colorCodeChangeIndicatorField;
            }
            set {
                this.colorCodeChangeIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorCodeChangeIndicatorSpecified {
            get {
                return this.colorCodeChangeIndicatorFieldSpecified;
            }
            set {
                this.colorCodeChangeIndicatorFieldSpecified = value;
            }
        }
    }
}

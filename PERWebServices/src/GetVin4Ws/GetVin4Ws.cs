namespace GetVin4Ws {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class EngineType {
        
        private string makeStringField;
        
        private TextType[] modelDescriptionField;
        
        private string modelYearField;
        
        private SaleClassContentType saleClassCodeField;
        
        private bool saleClassCodeFieldSpecified;
        
        private TextType conditionField;
        
        private TextType modelField;
        
        private string vehicleStockStringField;
        
        private ColorGroupType[] colorGroupField;
        
        private BoatEngineTypeContentType boatEngineTypeCodeField;
        
        private bool boatEngineTypeCodeFieldSpecified;
        
        private FuelTypeCodeType fuelTypeCodeField;
        
        private bool fuelTypeCodeFieldSpecified;
        
        private SpeedMeasureType fullThrottleOperatingRangeMaximumMeasureField;
        
        private SpeedMeasureType idleRevolutionPerMinuteForwardGearMinimumMeasureField;
        
        private ElectricityMeasureType alternatorOutputMeasureField;
        
        private ElectricityMeasureType batterySizeRequirementsMeasureField;
        
        private ElectricityMeasureType currentDrawMeasureField;
        
        private ForceMeasureType peakThrustMeasureField;
        
        private LengthMeasureType boreMeasureField;
        
        private LengthMeasureType strokeMeasureField;
        
        private CylinderConfigurationContentType cylinderConfigurationCodeField;
        
        private bool cylinderConfigurationCodeFieldSpecified;
        
        private decimal numberOfEngineCylindersNumericField;
        
        private bool numberOfEngineCylindersNumericFieldSpecified;
        
        private CodeType fuelInductionSystemCodeField;
        
        private BoatEngineLocationCodeType boatEngineLocationCodeField;
        
        private bool boatEngineLocationCodeFieldSpecified;
        
        private FuelConsumptionMeasureType fuelConsumptionMeasureField;
        
        private decimal totalEngineHoursNumericField;
        
        private bool totalEngineHoursNumericFieldSpecified;
        
        private bool powerTrimIndicatorField;
        
        private bool powerTrimIndicatorFieldSpecified;
        
        private StartingSystemTypeContentType startingSystemTypeCodeField;
        
        private bool startingSystemTypeCodeFieldSpecified;
        
        private TextType ignitionSystemField;
        
        private TextType lubricationSystemField;
        
        private TextType coolingSystemField;
        
        private TextType emissionsField;
        
        private TextType steeringSystemField;
        
        private TextType propellerTypeField;
        
        private TextType[] generalEngineDescriptionField;
        
        private TextType[] detailedEngineDescriptionField;
        
        private TextType[] driveTransmissionDescriptionField;
        
        private string engineSerialStringField;
        
        private string driveSerialStringField;
        
        private string transomShieldKitSerialStringField;
        
        private string vDriveSerialStringField;
        
        private string transmissionSerialStringField;
        
        private WeightMeasureType dryWeightMeasureField;
        
        private WeightMeasureType wetWeightMeasureField;
        
        private LengthMeasureType shaftLengthMeasureField;
        
        private MeasurementType[] effectiveMeanPressureMeasureField;
        
        private MeasurementType[] powerMeasureField;
        
        private MeasurementType[] meanPistonSpeedMeasureField;
        
        private PressureMeasureType compressionPressureMeasureField;
        
        private MeasurementType torqueMeasureField;
        
        private GearRatioGroupType[] gearRatioGroupField;
        
        private EngineDimensionsType[] engineDimensionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MakeString {
            get {
                return this.makeStringField;
            }
            set {
                this.makeStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ModelDescription", Order=1)]
        public TextType[] ModelDescription {
            get {
                return this.modelDescriptionField;
            }
            set {
                this.modelDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear", Order=2)]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TextType Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string VehicleStockString {
            get {
                return this.vehicleStockStringField;
            }
            set {
                this.vehicleStockStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ColorGroup", Order=7)]
        public ColorGroupType[] ColorGroup {
            get {
                return this.colorGroupField;
            }
            set {
                this.colorGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BoatEngineTypeContentType BoatEngineTypeCode {
            get {
                return this.boatEngineTypeCodeField;
            }
            set {
                this.boatEngineTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoatEngineTypeCodeSpecified {
            get {
                return this.boatEngineTypeCodeFieldSpecified;
            }
            set {
                this.boatEngineTypeCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public SpeedMeasureType FullThrottleOperatingRangeMaximumMeasure {
            get {
                return this.fullThrottleOperatingRangeMaximumMeasureField;
            }
            set {
                this.fullThrottleOperatingRangeMaximumMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public SpeedMeasureType IdleRevolutionPerMinuteForwardGearMinimumMeasure {
            get {
                return this.idleRevolutionPerMinuteForwardGearMinimumMeasureField;
            }
            set {
                this.idleRevolutionPerMinuteForwardGearMinimumMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ElectricityMeasureType AlternatorOutputMeasure {
            get {
                return this.alternatorOutputMeasureField;
            }
            set {
                this.alternatorOutputMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ElectricityMeasureType BatterySizeRequirementsMeasure {
            get {
                return this.batterySizeRequirementsMeasureField;
            }
            set {
                this.batterySizeRequirementsMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ElectricityMeasureType CurrentDrawMeasure {
            get {
                return this.currentDrawMeasureField;
            }
            set {
                this.currentDrawMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public ForceMeasureType PeakThrustMeasure {
            get {
                return this.peakThrustMeasureField;
            }
            set {
                this.peakThrustMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public LengthMeasureType BoreMeasure {
            get {
                return this.boreMeasureField;
            }
            set {
                this.boreMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public LengthMeasureType StrokeMeasure {
            get {
                return this.strokeMeasureField;
            }
            set {
                this.strokeMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public CylinderConfigurationContentType CylinderConfigurationCode {
            get {
                return this.cylinderConfigurationCodeField;
            }
            set {
                this.cylinderConfigurationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CylinderConfigurationCodeSpecified {
            get {
                return this.cylinderConfigurationCodeFieldSpecified;
            }
            set {
                this.cylinderConfigurationCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public decimal NumberOfEngineCylindersNumeric {
            get {
                return this.numberOfEngineCylindersNumericField;
            }
            set {
                this.numberOfEngineCylindersNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfEngineCylindersNumericSpecified {
            get {
                return this.numberOfEngineCylindersNumericFieldSpecified;
            }
            set {
                this.numberOfEngineCylindersNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public CodeType FuelInductionSystemCode {
            get {
                return this.fuelInductionSystemCodeField;
            }
            set {
                this.fuelInductionSystemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public BoatEngineLocationCodeType BoatEngineLocationCode {
            get {
                return this.boatEngineLocationCodeField;
            }
            set {
                this.boatEngineLocationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoatEngineLocationCodeSpecified {
            get {
                return this.boatEngineLocationCodeFieldSpecified;
            }
            set {
                this.boatEngineLocationCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public FuelConsumptionMeasureType FuelConsumptionMeasure {
            get {
                return this.fuelConsumptionMeasureField;
            }
            set {
                this.fuelConsumptionMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public decimal TotalEngineHoursNumeric {
            get {
                return this.totalEngineHoursNumericField;
            }
            set {
                this.totalEngineHoursNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalEngineHoursNumericSpecified {
            get {
                return this.totalEngineHoursNumericFieldSpecified;
            }
            set {
                this.totalEngineHoursNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool PowerTrimIndicator {
            get {
                return this.powerTrimIndicatorField;
            }
            set {
                this.powerTrimIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerTrimIndicatorSpecified {
            get {
                return this.powerTrimIndicatorFieldSpecified;
            }
            set {
                this.powerTrimIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public StartingSystemTypeContentType StartingSystemTypeCode {
            get {
                return this.startingSystemTypeCodeField;
            }
            set {
                this.startingSystemTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartingSystemTypeCodeSpecified {
            get {
                return this.startingSystemTypeCodeFieldSpecified;
            }
            set {
                this.startingSystemTypeCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public TextType IgnitionSystem {
            get {
                return this.ignitionSystemField;
            }
            set {
                this.ignitionSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public TextType LubricationSystem {
            get {
                return this.lubricationSystemField;
            }
            set {
                this.lubricationSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public TextType CoolingSystem {
            get {
                return this.coolingSystemField;
            }
            set {
                this.coolingSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public TextType Emissions {
            get {
                return this.emissionsField;
            }
            set {
                this.emissionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public TextType SteeringSystem {
            get {
                return this.steeringSystemField;
            }
            set {
                this.steeringSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public TextType PropellerType {
            get {
                return this.propellerTypeField;
            }
            set {
                this.propellerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GeneralEngineDescription", Order=32)]
        public TextType[] GeneralEngineDescription {
            get {
                return this.generalEngineDescriptionField;
            }
            set {
                this.generalEngineDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DetailedEngineDescription", Order=33)]
        public TextType[] DetailedEngineDescription {
            get {
                return this.detailedEngineDescriptionField;
            }
            set {
                this.detailedEngineDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DriveTransmissionDescription", Order=34)]
        public TextType[] DriveTransmissionDescription {
            get {
                return this.driveTransmissionDescriptionField;
            }
            set {
                this.driveTransmissionDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string EngineSerialString {
            get {
                return this.engineSerialStringField;
            }
            set {
                this.engineSerialStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string DriveSerialString {
            get {
                return this.driveSerialStringField;
            }
            set {
                this.driveSerialStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string TransomShieldKitSerialString {
            get {
                return this.transomShieldKitSerialStringField;
            }
            set {
                this.transomShieldKitSerialStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string VDriveSerialString {
            get {
                return this.vDriveSerialStringField;
            }
            set {
                this.vDriveSerialStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string TransmissionSerialString {
            get {
                return this.transmissionSerialStringField;
            }
            set {
                this.transmissionSerialStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public WeightMeasureType DryWeightMeasure {
            get {
                return this.dryWeightMeasureField;
            }
            set {
                this.dryWeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public WeightMeasureType WetWeightMeasure {
            get {
                return this.wetWeightMeasureField;
            }
            set {
                this.wetWeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public LengthMeasureType ShaftLengthMeasure {
            get {
                return this.shaftLengthMeasureField;
            }
            set {
                this.shaftLengthMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EffectiveMeanPressureMeasure", Order=43)]
        public MeasurementType[] EffectiveMeanPressureMeasure {
            get {
                return this.effectiveMeanPressureMeasureField;
            }
            set {
                this.effectiveMeanPressureMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PowerMeasure", Order=44)]
        public MeasurementType[] PowerMeasure {
            get {
                return this.powerMeasureField;
            }
            set {
                this.powerMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MeanPistonSpeedMeasure", Order=45)]
        public MeasurementType[] MeanPistonSpeedMeasure {
            get {
                return this.meanPistonSpeedMeasureField;
            }
            set {
                this.meanPistonSpeedMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public PressureMeasureType CompressionPressureMeasure {
            get {
                return this.compressionPressureMeasureField;
            }
            set {
                this.compressionPressureMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public MeasurementType TorqueMeasure {
            get {
                return this.torqueMeasureField;
            }
            set {
                this.torqueMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GearRatioGroup", Order=48)]
        public GearRatioGroupType[] GearRatioGroup {
            get {
                return this.gearRatioGroupField;
            }
            set {
                this.gearRatioGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EngineDimensions", Order=49)]
        public EngineDimensionsType[] EngineDimensions {
            get {
                return this.engineDimensionsField;
            }
            set {
                this.engineDimensionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class MeasurementType {
        
        private PressureMeasureType pressureMeasureField;
        
        private SpeedMeasureType speedMeasureField;
        
        private ElectricityMeasureType electricityMeasureField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PressureMeasureType PressureMeasure {
            get {
                return this.pressureMeasureField;
            }
            set {
                this.pressureMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SpeedMeasureType SpeedMeasure {
            get {
                return this.speedMeasureField;
            }
            set {
                this.speedMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ElectricityMeasureType ElectricityMeasure {
            get {
                return this.electricityMeasureField;
            }
            set {
                this.electricityMeasureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class GearRatioGroupType {
        private TextType gearRatioField;
        
        private TextType[] gearRatioDescriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TextType GearRatio {
            get {
                return this.gearRatioField;
            }
            set {
                this.gearRatioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GearRatioDescription", Order=1)]
        public TextType[] GearRatioDescription {
            get {
                return this.gearRatioDescriptionField;
            }
            set {
                this.gearRatioDescriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class EngineDimensionsType {
        
        private TextType[] engineDimensionDescriptionField;
        
        private LengthMeasureType engineHeightMeasureField;
        
        private LengthMeasureType engineWidthMeasureField;
        
        private LengthMeasureType engineDepthMeasureField;
        
        [System.Xml.Serialization.XmlElementAttribute("EngineDimensionDescription", Order=0)]
        public TextType[] EngineDimensionDescription {
            get {
                return this.engineDimensionDescriptionField;
            }
            set {
                this.engineDimensionDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LengthMeasureType EngineHeightMeasure {
            get {
                return this.engineHeightMeasureField;
            }
            set {
                this.engineHeightMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LengthMeasureType EngineWidthMeasure {
            get {
                return this.engineWidthMeasureField;
            }
            set {
                this.engineWidthMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LengthMeasureType EngineDepthMeasure {
            get {
                return this.engineDepthMeasureField;
            }
            set {
                this.engineDepthMeasureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class ChassisType {
        private TextType chassisMakeField;

        private TextType chassisModelField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TextType ChassisMake {
            get {
                return this.chassisMakeField;
            }
            set {
                this.chassisMakeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TextType ChassisModel {
            get {
                return this.chassisModelField;
            }
            set {
                this.chassisModelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class BrandedInfoType {
        
        private bool brandedTitleIndicatorField;
        
        private bool brandedTitleIndicatorFieldSpecified;
        
        private System.DateTime brandedTitleDateField;
        
        private bool brandedTitleDateFieldSpecified;
        
        private string brandingStateCodeStringField;
        
        private string brandingStateReferenceStringField;
        
        private TextType brandingSourceField;
        
        private IdentifierType titleIDField;
        
        private TextType[] brandingDescriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool BrandedTitleIndicator {
            get {
                return this.brandedTitleIndicatorField;
            }
            set {
                this.brandedTitleIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrandedTitleIndicatorSpecified {
            get {
                return this.brandedTitleIndicatorFieldSpecified;
            }
            set {
                this.brandedTitleIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime BrandedTitleDate {
            get {
                return this.brandedTitleDateField;
            }
            set {
                this.brandedTitleDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrandedTitleDateSpecified {
            get {
                return this.brandedTitleDateFieldSpecified;
            }
            set {
                this.brandedTitleDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BrandingStateCodeString {
            get {
                return this.brandingStateCodeStringField;
            }
            set {
                this.brandingStateCodeStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BrandingStateReferenceString {
            get {
                return this.brandingStateReferenceStringField;
            }
            set {
                this.brandingStateReferenceStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TextType BrandingSource {
            get {
                return this.brandingSourceField;
            }
            set {
                this.brandingSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IdentifierType TitleID {
            get {
                return this.titleIDField;
            }
            set {
                this.titleIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BrandingDescription", Order=6)]
        public TextType[] BrandingDescription {
            get {
                return this.brandingDescriptionField;
            }
            set {
                this.brandingDescriptionField = value;
            }
        }
    }
}

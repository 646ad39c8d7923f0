// Generated-style types that the svcutil files of this folder use and that were not in the tree, in the
// namespace of Automotive1.cs. The basic types and enums match their GetVin4Ws twins (no length unit list here,
// so LengthMeasureType keeps a plain unit code); MeasurementType, GearRatioGroupType, EngineDimensionsType,
// PeriodABIEType and BoatEngineLocationCodeType are copies of the GetVin4Ws types of those names.
namespace Cs4Ws {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public partial class TextType {
        
        private string languageIDField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="language")]
        public string languageID {
            get {
                return this.languageIDField;
            }
            set {
                this.languageIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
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
    public partial class CodeType {
        
        private string valueField;
        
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
    public partial class NameType {
        
        private string languageIDField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="language")]
        public string languageID {
            get {
                return this.languageIDField;
            }
            set {
                this.languageIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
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
    public partial class LengthMeasureType {
        
        private string unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string unitCode {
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
    public partial class WeightMeasureType {
        
        private WeightUnitsContentType unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public WeightUnitsContentType unitCode {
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
    public partial class SpeedMeasureType {
        
        private SpeedUnitsContentType unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SpeedUnitsContentType unitCode {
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
    public partial class PressureMeasureType {
        
        private PressureUnitsContentType unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PressureUnitsContentType unitCode {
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
    public partial class ElectricityMeasureType {
        
        private string unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string unitCode {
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
    public partial class ForceMeasureType {
        
        private string unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string unitCode {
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
    public partial class FuelConsumptionMeasureType {
        
        private string unitCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string unitCode {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum BoatEngineLocationCodeType {
        
        /// <remarks/>
        Port,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Center Port")]
        CenterPort,
        
        /// <remarks/>
        Starboard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Center Starboard")]
        CenterStarboard,
        
        /// <remarks/>
        Center,
        
        /// <remarks/>
        Bow,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false, Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        BuildingName,
        
        /// <remarks/>
        BuildingNumber,
        
        /// <remarks/>
        FloorIdentification,
        
        /// <remarks/>
        LineFive,
        
        /// <remarks/>
        LineFour,
        
        /// <remarks/>
        LineOne,
        
        /// <remarks/>
        LineThree,
        
        /// <remarks/>
        LineTwo,
        
        /// <remarks/>
        PostOfficeBox,
        
        /// <remarks/>
        StreetName,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum CountryEnumeratedType {
        
        /// <remarks/>
        US,
        
        /// <remarks/>
        CA,
        
        /// <remarks/>
        MX,
        
        /// <remarks/>
        GB,
        
        /// <remarks/>
        DE,
        
        /// <remarks/>
        FR,
        
        /// <remarks/>
        AU,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum GenderEnumeratedType {
        
        /// <remarks/>
        Male,
        
        /// <remarks/>
        Female,
        
        /// <remarks/>
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum ContactMethodTypeCodeType {
        
        /// <remarks/>
        Phone,
        
        /// <remarks/>
        Email,
        
        /// <remarks/>
        Fax,
        
        /// <remarks/>
        Mail,
        
        /// <remarks/>
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum DriveTypeEnumeratedType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4WD")]
        Item4WD,
        
        /// <remarks/>
        AWD,
        
        /// <remarks/>
        FWD,
        
        /// <remarks/>
        RWD,
        
        /// <remarks/>
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum FuelTypeCodeType {
        
        /// <remarks/>
        Gasoline,
        
        /// <remarks/>
        Diesel,
        
        /// <remarks/>
        Electric,
        
        /// <remarks/>
        Hybrid,
        
        /// <remarks/>
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum BoatEngineTypeEnumeratedType {
        
        /// <remarks/>
        Inboard,
        
        /// <remarks/>
        Outboard,
        
        /// <remarks/>
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum CylinderConfigurationEnumeratedType {
        
        /// <remarks/>
        V,
        
        /// <remarks/>
        Inline,
        
        /// <remarks/>
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/4/CustomerSearch.xsd")]
    public enum ColorItemEnumeratedType {
        
        /// <remarks/>
        Exterior,
        
        /// <remarks/>
        Interior,
        
        /// <remarks/>
        Other,
    }
}

#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class DiagnosticsType {
        
        private CodeType[] diagnosticCodesField;
        
        private ElectricityMeasureType batteryVoltageMeasureField;
        
        private bool engineLightIndicatorField;
        
        private bool engineLightIndicatorFieldSpecified;
        
        private CodeType pCMFailureCodeField;
        
        private CodeType diagnosticProcessCodeField;
        
        private string diagnosticResultTypeStringField;
        
        private TextType diagnosticResultValueField;
        
        private CodeType symptomCodeField;
        
        private TextType[] symptomCodeDescriptionField;
        
        private CodeType failureCodeField;
        
        private TextType[] failureCodeDescriptionField;
        
        private CodeType batteryWarrantyCodeField;
        
        private string aCCompressorSerialNumberStringField;
        
        private MeasureType tireTreadDepthMeasureField;
        
        [System.Xml.Serialization.XmlElementAttribute("DiagnosticCodes", Order=0)]
        public CodeType[] DiagnosticCodes {
            get {
                return this.diagnosticCodesField;
            }
            set {
                this.diagnosticCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ElectricityMeasureType BatteryVoltageMeasure {
            get {
                return this.batteryVoltageMeasureField;
            }
            set {
                this.batteryVoltageMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EngineLightIndicator {
            get {
                return this.engineLightIndicatorField;
            }
            set {
                this.engineLightIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EngineLightIndicatorSpecified {
            get {
                return this.engineLightIndicatorFieldSpecified;
            }
            set {
                this.engineLightIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CodeType PCMFailureCode {
            get {
                return this.pCMFailureCodeField;
            }
            set {
                this.pCMFailureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType DiagnosticProcessCode {
            get {
                return this.diagnosticProcessCodeField;
            }
            set {
                this.diagnosticProcessCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DiagnosticResultTypeString {
            get {
                return this.diagnosticResultTypeStringField;
            }
            set {
                this.diagnosticResultTypeStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TextType DiagnosticResultValue {
            get {
                return this.diagnosticResultValueField;
            }
            set {
                this.diagnosticResultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeType SymptomCode {
            get {
                return this.symptomCodeField;
            }
            set {
                this.symptomCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SymptomCodeDescription", Order=8)]
        public TextType[] SymptomCodeDescription {
            get {
                return this.symptomCodeDescriptionField;
            }
            set {
                this.symptomCodeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CodeType FailureCode {
            get {
                return this.failureCodeField;
            }
            set {
                this.failureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FailureCodeDescription", Order=10)]
        public TextType[] FailureCodeDescription {
            get {
                return this.failureCodeDescriptionField;
            }
            set {
                this.failureCodeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CodeType BatteryWarrantyCode {
            get {
                return this.batteryWarrantyCodeField;
            }
            set {
                this.batteryWarrantyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ACCompressorSerialNumberString {
            get {
                return this.aCCompressorSerialNumberStringField;
            }
            set {
                this.aCCompressorSerialNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public MeasureType TireTreadDepthMeasure {
            get {
                return this.tireTreadDepthMeasureField;
            }
            set {
                this.tireTreadDepthMeasureField = value;
            }
        }
    }
}

#pragma warning restore 1591

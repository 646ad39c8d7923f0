#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceLaborType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceLaborHistoryType))]
    public class ServiceLaborBaseType {
        
        private IdentifierType laborOperationIDField;
        
        private CodeType laborOperationIdTypeCodeField;
        
        private TextType[] laborOperationDescriptionField;
        
        private TextType[] partNameCodeDescriptionField;
        
        private TextType laborOperationLocationField;
        
        private CodeType laborActionCodeField;
        
        private decimal laborAllowanceHoursNumericField;
        
        private bool laborAllowanceHoursNumericFieldSpecified;
        
        private decimal laborAdditionalHoursNumericField;
        
        private bool laborAdditionalHoursNumericFieldSpecified;
        
        private decimal laborOperationQuantityNumericField;
        
        private bool laborOperationQuantityNumericFieldSpecified;
        
        private DiagnosticsType[] diagnosticsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType LaborOperationID {
            get {
                return this.laborOperationIDField;
            }
            set {
                this.laborOperationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType LaborOperationIdTypeCode {
            get {
                return this.laborOperationIdTypeCodeField;
            }
            set {
                this.laborOperationIdTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LaborOperationDescription", Order=2)]
        public TextType[] LaborOperationDescription {
            get {
                return this.laborOperationDescriptionField;
            }
            set {
                this.laborOperationDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PartNameCodeDescription", Order=3)]
        public TextType[] PartNameCodeDescription {
            get {
                return this.partNameCodeDescriptionField;
            }
            set {
                this.partNameCodeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TextType LaborOperationLocation {
            get {
                return this.laborOperationLocationField;
            }
            set {
                this.laborOperationLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CodeType LaborActionCode {
            get {
                return this.laborActionCodeField;
            }
            set {
                this.laborActionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal LaborAllowanceHoursNumeric {
            get {
                return this.laborAllowanceHoursNumericField;
            }
            set {
                this.laborAllowanceHoursNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborAllowanceHoursNumericSpecified {
            get {
                return this.laborAllowanceHoursNumericFieldSpecified;
            }
            set {
                this.laborAllowanceHoursNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal LaborAdditionalHoursNumeric {
            get {
                return this.laborAdditionalHoursNumericField;
            }
            set {
                this.laborAdditionalHoursNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborAdditionalHoursNumericSpecified {
            get {
                return this.laborAdditionalHoursNumericFieldSpecified;
            }
            set {
                this.laborAdditionalHoursNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal LaborOperationQuantityNumeric {
            get {
                return this.laborOperationQuantityNumericField;
            }
            set {
                this.laborOperationQuantityNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborOperationQuantityNumericSpecified {
            get {
                return this.laborOperationQuantityNumericFieldSpecified;
            }
            set {
                this.laborOperationQuantityNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Diagnostics", Order=9)]
        public DiagnosticsType[] Diagnostics {
            get {
                return this.diagnosticsField;
            }
            set {
                this.diagnosticsField = value;
            }
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class WarrantyType : WarrantyBaseType {
        
        private string receiptNumberStringField;
        
        private CodeType delayedInspectionCodeField;
        
        private System.DateTime vehicleArrivalDateField;
        
        private bool vehicleArrivalDateFieldSpecified;
        
        private CodeType warrantyCancelCodeField;
        
        private System.DateTime warrantyCancelDateField;
        
        private bool warrantyCancelDateFieldSpecified;
        
        private string factoryExtWarrantyMileageDistanceField;
        
        private System.DateTime factoryExtWarrantyDateField;
        
        private bool factoryExtWarrantyDateFieldSpecified;
        
        private decimal factoryExtWarrantyRemainingNumericField;
        
        private bool factoryExtWarrantyRemainingNumericFieldSpecified;
        
        private CodeType[] factoryExtWarrantyCodeField;
        
        private LengthMeasureType factoryExtendedWarrantyDistanceMeasureField;
        
        private ServiceLaborHistoryType[] warrantyCancelServiceLaborHistoryField;
        
        private TextType[] warrantyCancelTransactionTypeField;
        
        private WarrantyCoverageType[] warrantyCoverageField;
        
        private bool maintenanceAgreementIndicatorField;
        
        private bool maintenanceAgreementIndicatorFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReceiptNumberString {
            get {
                return this.receiptNumberStringField;
            }
            set {
                this.receiptNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType DelayedInspectionCode {
            get {
                return this.delayedInspectionCodeField;
            }
            set {
                this.delayedInspectionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime VehicleArrivalDate {
            get {
                return this.vehicleArrivalDateField;
            }
            set {
                this.vehicleArrivalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleArrivalDateSpecified {
            get {
                return this.vehicleArrivalDateFieldSpecified;
            }
            set {
                this.vehicleArrivalDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CodeType WarrantyCancelCode {
            get {
                return this.warrantyCancelCodeField;
            }
            set {
                this.warrantyCancelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=4)]
        public System.DateTime WarrantyCancelDate {
            get {
                return this.warrantyCancelDateField;
            }
            set {
                this.warrantyCancelDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrantyCancelDateSpecified {
            get {
                return this.warrantyCancelDateFieldSpecified;
            }
            set {
                this.warrantyCancelDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string FactoryExtWarrantyMileageDistance {
            get {
                return this.factoryExtWarrantyMileageDistanceField;
            }
            set {
                this.factoryExtWarrantyMileageDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=6)]
        public System.DateTime FactoryExtWarrantyDate {
            get {
                return this.factoryExtWarrantyDateField;
            }
            set {
                this.factoryExtWarrantyDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FactoryExtWarrantyDateSpecified {
            get {
                return this.factoryExtWarrantyDateFieldSpecified;
            }
            set {
                this.factoryExtWarrantyDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal FactoryExtWarrantyRemainingNumeric {
            get {
                return this.factoryExtWarrantyRemainingNumericField;
            }
            set {
                this.factoryExtWarrantyRemainingNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FactoryExtWarrantyRemainingNumericSpecified {
            get {
                return this.factoryExtWarrantyRemainingNumericFieldSpecified;
            }
            set {
                this.factoryExtWarrantyRemainingNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FactoryExtWarrantyCode", Order=8)]
        public CodeType[] FactoryExtWarrantyCode {
            get {
                return this.factoryExtWarrantyCodeField;
            }
            set {
                this.factoryExtWarrantyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LengthMeasureType FactoryExtendedWarrantyDistanceMeasure {
            get {
                return this.factoryExtendedWarrantyDistanceMeasureField;
            }
            set {
                this.factoryExtendedWarrantyDistanceMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WarrantyCancelServiceLaborHistory", Order=10)]
        public ServiceLaborHistoryType[] WarrantyCancelServiceLaborHistory {
            get {
                return this.warrantyCancelServiceLaborHistoryField;
            }
            set {
                this.warrantyCancelServiceLaborHistoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WarrantyCancelTransactionType", Order=11)]
        public TextType[] WarrantyCancelTransactionType {
            get {
                return this.warrantyCancelTransactionTypeField;
            }
            set {
                this.warrantyCancelTransactionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WarrantyCoverage", Order=12)]
        public WarrantyCoverageType[] WarrantyCoverage {
            get {
                return this.warrantyCoverageField;
            }
            set {
                this.warrantyCoverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool MaintenanceAgreementIndicator {
            get {
                return this.maintenanceAgreementIndicatorField;
            }
            set {
                this.maintenanceAgreementIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaintenanceAgreementIndicatorSpecified {
            get {
                return this.maintenanceAgreementIndicatorFieldSpecified;
            }
            set {
                this.maintenanceAgreementIndicatorFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591

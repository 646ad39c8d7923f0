namespace GetVin4Ws {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class WarrantyCoverageType {
        
        private CodeType coverageCodeField;
        
        private LengthMeasureType[] warrantyEndDistanceMeasureField;
        
        private TextType[] coverageDescriptionField;
        
        private AmountType[] deductibleAmountField;
        
        private bool maintenanceAgreementIndicatorField;
        
        private bool maintenanceAgreementIndicatorFieldSpecified;
        
        private TimeMeasureType termMeasureField;
        
        private CodeType bluePrintCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType CoverageCode {
            get {
                return this.coverageCodeField;
            }
            set {
                this.coverageCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarrantyEndDistanceMeasure", Order=1)]
        public LengthMeasureType[] WarrantyEndDistanceMeasure {
            get {
                return this.warrantyEndDistanceMeasureField;
            }
            set {
                this.warrantyEndDistanceMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CoverageDescription", Order=2)]
        public TextType[] CoverageDescription {
            get {
                return this.coverageDescriptionField;
            }
            set {
                this.coverageDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DeductibleAmount", Order=3)]
        public AmountType[] DeductibleAmount {
            get {
                return this.deductibleAmountField;
            }
            set {
                this.deductibleAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool MaintenanceAgreementIndicator {
            get {
                return this.maintenanceAgreementIndicatorField;
            }
            set {
                this.maintenanceAgreementIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaintenanceAgreementIndicatorSpecified {
            get {
                return this.maintenanceAgreementIndicatorFieldSpecified;
            }
            set {
                this.maintenanceAgreementIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TimeMeasureType TermMeasure {
            get {
                return this.termMeasureField;
            }
            set {
                this.termMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType BluePrintCode {
            get {
                return this.bluePrintCodeField;
            }
            set {
                this.bluePrintCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WarrantyType))]
    public partial class WarrantyBaseType {
        
        private System.DateTime warrantyStartDateField;
        
        private bool warrantyStartDateFieldSpecified;
        
        private System.DateTime warrantyExpirationDateField;
        
        private bool warrantyExpirationDateFieldSpecified;
        
        private bool roadsideAssistanceIndicatorField;
        
        private bool roadsideAssistanceIndicatorFieldSpecified;
        
        private bool masterShieldIndicatorField;
        
        private bool masterShieldIndicatorFieldSpecified;
        
        private bool warrantyTransferIndicatorField;
        
        private bool warrantyTransferIndicatorFieldSpecified;
        
        private TextType[] warrantyTypeDescriptionField;
        
        private CodeType warrantyStatusCodeField;
        
        private TextType warrantyRemainingField;
        
        private TextType warrantyNotesField;
        
        private LengthMeasureType warrantyStartDistanceMeasureField;
        
        private LengthMeasureType warrantyEndDistanceMeasureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime WarrantyStartDate {
            get {
                return this.warrantyStartDateField;
            }
            set {
                this.warrantyStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrantyStartDateSpecified {
            get {
                return this.warrantyStartDateFieldSpecified;
            }
            set {
                this.warrantyStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime WarrantyExpirationDate {
            get {
                return this.warrantyExpirationDateField;
            }
            set {
                this.warrantyExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrantyExpirationDateSpecified {
            get {
                return this.warrantyExpirationDateFieldSpecified;
            }
            set {
                this.warrantyExpirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool RoadsideAssistanceIndicator {
            get {
                return this.roadsideAssistanceIndicatorField;
            }
            set {
                this.roadsideAssistanceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadsideAssistanceIndicatorSpecified {
            get {
                return this.roadsideAssistanceIndicatorFieldSpecified;
            }
            set {
                this.roadsideAssistanceIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool MasterShieldIndicator {
            get {
                return this.masterShieldIndicatorField;
            }
            set {
                this.masterShieldIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MasterShieldIndicatorSpecified {
            get {
                return this.masterShieldIndicatorFieldSpecified;
            }
            set {
                this.masterShieldIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool WarrantyTransferIndicator {
            get {
                return this.warrantyTransferIndicatorField;
            }
            set {
                this.warrantyTransferIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrantyTransferIndicatorSpecified {
            get {
                return this.warrantyTransferIndicatorFieldSpecified;
            }
            set {
                this.warrantyTransferIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarrantyTypeDescription", Order=5)]
        public TextType[] WarrantyTypeDescription {
            get {
                return this.warrantyTypeDescriptionField;
            }
            set {
                this.warrantyTypeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType WarrantyStatusCode {
            get {
                return this.warrantyStatusCodeField;
            }
            set {
                this.warrantyStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TextType WarrantyRemaining {
            get {
                return this.warrantyRemainingField;
            }
            set {
                this.warrantyRemainingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public TextType WarrantyNotes {
            get {
                return this.warrantyNotesField;
            }
            set {
                this.warrantyNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LengthMeasureType WarrantyStartDistanceMeasure {
            get {
                return this.warrantyStartDistanceMeasureField;
            }
            set {
                this.warrantyStartDistanceMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public LengthMeasureType WarrantyEndDistanceMeasure {
            get {
                return this.warrantyEndDistanceMeasureField;
            }
            set {
                this.warrantyEndDistanceMeasureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class ServiceContractType {
        
        private NameType contractCompanyNameField;
        
        private IdentifierType contractIDField;
        
        private CodeType contractPlanCodeField;
        
        private string contractTypeStringField;
        
        private TextType[] contractPlanDescriptionField;
        
        private TimeMeasureType termMeasureField;
        
        private System.DateTime contractStartDateField;
        
        private bool contractStartDateFieldSpecified;
        
        private AmountType contractDeductibleAmountField;
        
        private System.DateTime contractExpirationDateField;
        
        private bool contractExpirationDateFieldSpecified;
        
        private NameType contractOwnerNameField;
        
        private NameType insuranceCompanyNameField;
        
        private AmountType totalContractAmountField;
        
        private TextType contractNoteField;
        
        private LengthMeasureType contractStartDistanceMeasureField;
        
        private LengthMeasureType contractTermDistanceMeasureField;
        
        private System.DateTime contractEffectiveDateField;
        
        private bool contractEffectiveDateFieldSpecified;
        
        private TextType[] contractPlanStatesField;
        
        private bool contractTransferIndicatorField;
        
        private bool contractTransferIndicatorFieldSpecified;
        
        private bool contractTransferredIndicatorField;
        
        private bool contractTransferredIndicatorFieldSpecified;
        
        private bool contractTripInterruptIndicatorField;
        
        private bool contractTripInterruptIndicatorFieldSpecified;
        
        private bool loanerVehicleIndicatorField;
        
        private bool loanerVehicleIndicatorFieldSpecified;
        
        private bool roadsideAssistanceIndicatorField;
        
        private bool roadsideAssistanceIndicatorFieldSpecified;
        
        private bool roadHazardIndicatorField;
        
        private bool roadHazardIndicatorFieldSpecified;
        
        private bool firstDayRentalIndicatorField;
        
        private bool firstDayRentalIndicatorFieldSpecified;
        
        private AmountType rentalAllowanceAmountField;
        
        private AmountType maximumRentalAmountField;
        
        private AmountType towingAllowanceAmountField;
        
        private TextType contractRemainingField;
        
        private CodeType contractStatusCodeField;
        
        private CodeType contractCancelCodeField;
        
        private System.DateTime contractCancelDateField;
        
        private bool contractCancelDateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NameType ContractCompanyName {
            get {
                return this.contractCompanyNameField;
            }
            set {
                this.contractCompanyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IdentifierType ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CodeType ContractPlanCode {
            get {
                return this.contractPlanCodeField;
            }
            set {
                this.contractPlanCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ContractTypeString {
            get {
                return this.contractTypeStringField;
            }
            set {
                this.contractTypeStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContractPlanDescription", Order=4)]
        public TextType[] ContractPlanDescription {
            get {
                return this.contractPlanDescriptionField;
            }
            set {
                this.contractPlanDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TimeMeasureType TermMeasure {
            get {
                return this.termMeasureField;
            }
            set {
                this.termMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=6)]
        public System.DateTime ContractStartDate {
            get {
                return this.contractStartDateField;
            }
            set {
                this.contractStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContractStartDateSpecified {
            get {
                return this.contractStartDateFieldSpecified;
            }
            set {
                this.contractStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public AmountType ContractDeductibleAmount {
            get {
                return this.contractDeductibleAmountField;
            }
            set {
                this.contractDeductibleAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=8)]
        public System.DateTime ContractExpirationDate {
            get {
                return this.contractExpirationDateField;
            }
            set {
                this.contractExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContractExpirationDateSpecified {
            get {
                return this.contractExpirationDateFieldSpecified;
            }
            set {
                this.contractExpirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public NameType ContractOwnerName {
            get {
                return this.contractOwnerNameField;
            }
            set {
                this.contractOwnerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public NameType InsuranceCompanyName {
            get {
                return this.insuranceCompanyNameField;
            }
            set {
                this.insuranceCompanyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public AmountType TotalContractAmount {
            get {
                return this.totalContractAmountField;
            }
            set {
                this.totalContractAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public TextType ContractNote {
            get {
                return this.contractNoteField;
            }
            set {
                this.contractNoteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public LengthMeasureType ContractStartDistanceMeasure {
            get {
                return this.contractStartDistanceMeasureField;
            }
            set {
                this.contractStartDistanceMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public LengthMeasureType ContractTermDistanceMeasure {
            get {
                return this.contractTermDistanceMeasureField;
            }
            set {
                this.contractTermDistanceMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=15)]
        public System.DateTime ContractEffectiveDate {
            get {
                return this.contractEffectiveDateField;
            }
            set {
                this.contractEffectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContractEffectiveDateSpecified {
            get {
                return this.contractEffectiveDateFieldSpecified;
            }
            set {
                this.contractEffectiveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContractPlanStates", Order=16)]
        public TextType[] ContractPlanStates {
            get {
                return this.contractPlanStatesField;
            }
            set {
                this.contractPlanStatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool ContractTransferIndicator {
            get {
                return this.contractTransferIndicatorField;
            }
            set {
                this.contractTransferIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContractTransferIndicatorSpecified {
            get {
                return this.contractTransferIndicatorFieldSpecified;
            }
            set {
                this.contractTransferIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool ContractTransferredIndicator {
            get {
                return this.contractTransferredIndicatorField;
            }
            set {
                this.contractTransferredIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContractTransferredIndicatorSpecified {
            get {
                return this.contractTransferredIndicatorFieldSpecified;
            }
            set {
                this.contractTransferredIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool ContractTripInterruptIndicator {
            get {
                return this.contractTripInterruptIndicatorField;
            }
            set {
                this.contractTripInterruptIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContractTripInterruptIndicatorSpecified {
            get {
                return this.contractTripInterruptIndicatorFieldSpecified;
            }
            set {
                this.contractTripInterruptIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool LoanerVehicleIndicator {
            get {
                return this.loanerVehicleIndicatorField;
            }
            set {
                this.loanerVehicleIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoanerVehicleIndicatorSpecified {
            get {
                return this.loanerVehicleIndicatorFieldSpecified;
            }
            set {
                this.loanerVehicleIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool RoadsideAssistanceIndicator {
            get {
                return this.roadsideAssistanceIndicatorField;
            }
            set {
                this.roadsideAssistanceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadsideAssistanceIndicatorSpecified {
            get {
                return this.roadsideAssistanceIndicatorFieldSpecified;
            }
            set {
                this.roadsideAssistanceIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool RoadHazardIndicator {
            get {
                return this.roadHazardIndicatorField;
            }
            set {
                this.roadHazardIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadHazardIndicatorSpecified {
            get {
                return this.roadHazardIndicatorFieldSpecified;
            }
            set {
                this.roadHazardIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool FirstDayRentalIndicator {
            get {
                return this.firstDayRentalIndicatorField;
            }
            set {
                this.firstDayRentalIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstDayRentalIndicatorSpecified {
            get {
                return this.firstDayRentalIndicatorFieldSpecified;
            }
            set {
                this.firstDayRentalIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public AmountType RentalAllowanceAmount {
            get {
                return this.rentalAllowanceAmountField;
            }
            set {
                this.rentalAllowanceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public AmountType MaximumRentalAmount {
            get {
                return this.maximumRentalAmountField;
            }
            set {
                this.maximumRentalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public AmountType TowingAllowanceAmount {
            get {
                return this.towingAllowanceAmountField;
            }
            set {
                this.towingAllowanceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public TextType ContractRemaining {
            get {
                return this.contractRemainingField;
            }
            set {
                this.contractRemainingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public CodeType ContractStatusCode {
            get {
                return this.contractStatusCodeField;
            }
            set {
                this.contractStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public CodeType ContractCancelCode {
            get {
                return this.contractCancelCodeField;
            }
            set {
                this.contractCancelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=30)]
        public System.DateTime ContractCancelDate {
            get {
                return this.contractCancelDateField;
            }
            set {
                this.contractCancelDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContractCancelDateSpecified {
            get {
                return this.contractCancelDateFieldSpecified;
            }
            set {
                this.contractCancelDateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class CASEType {
        
        private CaseTypeContentType caseTypeCodeField;
        
        private string caseNumberStringField;
        
        private System.DateTime caseOpenDateField;
        
        private bool caseOpenDateFieldSpecified;
        
        private TextType[] caseReasonDescriptionField;
        
        private TextType caseReasonNarrativeField;
        
        private NameType caseOwnerNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CaseTypeContentType CaseTypeCode {
            get {
                return this.caseTypeCodeField;
            }
            set {
                this.caseTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CaseNumberString {
            get {
                return this.caseNumberStringField;
            }
            set {
                this.caseNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime CaseOpenDate {
            get {
                return this.caseOpenDateField;
            }
            set {
                this.caseOpenDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CaseOpenDateSpecified {
            get {
                return this.caseOpenDateFieldSpecified;
            }
            set {
                this.caseOpenDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CaseReasonDescription", Order=3)]
        public TextType[] CaseReasonDescription {
            get {
                return this.caseReasonDescriptionField;
            }
            set {
                this.caseReasonDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TextType CaseReasonNarrative {
            get {
                return this.caseReasonNarrativeField;
            }
            set {
                this.caseReasonNarrativeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public NameType CaseOwnerName {
            get {
                return this.caseOwnerNameField;
            }
            set {
                this.caseOwnerNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class ServiceContractStatusType {
        
        private StatusTypeContentType statusTypeCodeField;
        
        private bool statusTypeCodeFieldSpecified;
        
        private StatusCodeContentType statusCodeField;
        
        private bool statusCodeFieldSpecified;
        
        private TextType statusTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StatusTypeContentType StatusTypeCode {
            get {
                return this.statusTypeCodeField;
            }
            set {
                this.statusTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusTypeCodeSpecified {
            get {
                return this.statusTypeCodeFieldSpecified;
            }
            set {
                this.statusTypeCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public StatusCodeContentType StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusCodeSpecified {
            get {
                return this.statusCodeFieldSpecified;
            }
            set {
                this.statusCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType StatusText {
            get {
                return this.statusTextField;
            }
            set {
                this.statusTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calrador.com/4/RepairOrder.xsd")]
    public partial class InternalPayType {
        
        private TextType[] departmentTypeField;
        
        private TextType[] departmentDescriptionField;
        
        private bool dataCollectionStatusField;
        
        private bool dataCollectionStatusFieldSpecified;
        
        private CodesAndCommentsExpandedType codesAndCommentsExpandedField;
        
        private SplitsType splitsField;
        
        private RentLoanerType[] rentLoanerField;
        
        private ServiceComponentsType[] serviceComponentsField;
        
        private TransportationType[] transportationField;
        
        private SubletType[] subletField;
        
        private JobType[] jobField;
        
        private JobReferbackType[] jobReferbackField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DepartmentType", Order=0)]
        public TextType[] DepartmentType {
            get {
                return this.departmentTypeField;
            }
            set {
                this.departmentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DepartmentDescription", Order=1)]
        public TextType[] DepartmentDescription {
            get {
                return this.departmentDescriptionField;
            }
            set {
                this.departmentDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SplitsType Splits {
            get {
                return this.splitsField;
            }
            set {
                this.splitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RentLoaner", Order=5)]
        public RentLoanerType[] RentLoaner {
            get {
                return this.rentLoanerField;
            }
            set {
                this.rentLoanerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceComponents", Order=6)]
        public ServiceComponentsType[] ServiceComponents {
            get {
                return this.serviceComponentsField;
            }
            set {
                this.serviceComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Transportation", Order=7)]
        public TransportationType[] Transportation {
            get {
                return this.transportationField;
            }
            set {
                this.transportationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sublet", Order=8)]
        public SubletType[] Sublet {
            get {
                return this.subletField;
            }
            set {
                this.subletField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Job", Order=9)]
        public JobType[] Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JobReferback", Order=10)]
        public JobReferbackType[] JobReferback {
            get {
                return this.jobReferbackField;
            }
            set {
                this.jobReferbackField = value;
            }
        }
    }
}

namespace GetVin4Ws {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class TaxType {
        
        private TaxTypeContentType taxTypeCodeField;
        
        private TextType[] taxDescriptionField;
        
        private AmountType taxAmountField;
        
        private AmountType unitSalesTaxAmountField;
        
        private decimal taxRatePercentField;
        
        private bool taxRatePercentFieldSpecified;
        
        private AmountType totalTaxableAmountField;
        
        private AmountType nonTaxableAmountField;
        
        private TaxTypeIdContentType taxTypeIdCodeField;
        
        private bool taxTypeIdCodeFieldSpecified;
        
        private bool taxabilityIndicatorField;
        
        private bool taxabilityIndicatorFieldSpecified;
        
        private bool capitalizedTaxIndicatorField;
        
        private bool capitalizedTaxIndicatorFieldSpecified;
        
        private NameType taxPaidToNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TaxTypeContentType TaxTypeCode {
            get {
                return this.taxTypeCodeField;
            }
            set {
                this.taxTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxDescription", Order=1)]
        public TextType[] TaxDescription {
            get {
                return this.taxDescriptionField;
            }
            set {
                this.taxDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AmountType TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AmountType UnitSalesTaxAmount {
            get {
                return this.unitSalesTaxAmountField;
            }
            set {
                this.unitSalesTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal TaxRatePercent {
            get {
                return this.taxRatePercentField;
            }
            set {
                this.taxRatePercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxRatePercentSpecified {
            get {
                return this.taxRatePercentFieldSpecified;
            }
            set {
                this.taxRatePercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AmountType TotalTaxableAmount {
            get {
                return this.totalTaxableAmountField;
            }
            set {
                this.totalTaxableAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public AmountType NonTaxableAmount {
            get {
                return this.nonTaxableAmountField;
            }
            set {
                this.nonTaxableAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TaxTypeIdContentType TaxTypeIdCode {
            get {
                return this.taxTypeIdCodeField;
            }
            set {
                this.taxTypeIdCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxTypeIdCodeSpecified {
            get {
                return this.taxTypeIdCodeFieldSpecified;
            }
            set {
                this.taxTypeIdCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool TaxabilityIndicator {
            get {
                return this.taxabilityIndicatorField;
            }
            set {
                this.taxabilityIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxabilityIndicatorSpecified {
            get {
                return this.taxabilityIndicatorFieldSpecified;
            }
            set {
                this.taxabilityIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool CapitalizedTaxIndicator {
            get {
                return this.capitalizedTaxIndicatorField;
            }
            set {
                this.capitalizedTaxIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapitalizedTaxIndicatorSpecified {
            get {
                return this.capitalizedTaxIndicatorFieldSpecified;
            }
            set {
                this.capitalizedTaxIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public NameType TaxPaidToName {
            get {
                return this.taxPaidToNameField;
            }
            set {
                this.taxPaidToNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class SplitsType {
        
        private SplitsTypeContentType splitsTypeCodeField;
        
        private PricingABIEType[] pricingField;
        
        private decimal splitPercentField;
        
        private bool splitPercentFieldSpecified;
        
        private decimal customerPercentField;
        
        private bool customerPercentFieldSpecified;
        
        private decimal internalPercentField;
        
        private bool internalPercentFieldSpecified;
        
        private AmountType customerMaximumAmountField;
        
        private AmountType internalMaximumAmountField;
        
        private decimal warrantyPercentField;
        
        private bool warrantyPercentFieldSpecified;
        
        private AmountType partMaximumAmountField;
        
        private AmountType preAdjustmentAmountField;
        
        private TaxType[] taxField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SplitsTypeContentType SplitsTypeCode {
            get {
                return this.splitsTypeCodeField;
            }
            set {
                this.splitsTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=1)]
        public PricingABIEType[] Pricing {
            get {
                return this.pricingField;
            }
            set {
                this.pricingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal SplitPercent {
            get {
                return this.splitPercentField;
            }
            set {
                this.splitPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SplitPercentSpecified {
            get {
                return this.splitPercentFieldSpecified;
            }
            set {
                this.splitPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal CustomerPercent {
            get {
                return this.customerPercentField;
            }
            set {
                this.customerPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerPercentSpecified {
            get {
                return this.customerPercentFieldSpecified;
            }
            set {
                this.customerPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal InternalPercent {
            get {
                return this.internalPercentField;
            }
            set {
                this.internalPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternalPercentSpecified {
            get {
                return this.internalPercentFieldSpecified;
            }
            set {
                this.internalPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AmountType CustomerMaximumAmount {
            get {
                return this.customerMaximumAmountField;
            }
            set {
                this.customerMaximumAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public AmountType InternalMaximumAmount {
            get {
                return this.internalMaximumAmountField;
            }
            set {
                this.internalMaximumAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal WarrantyPercent {
            get {
                return this.warrantyPercentField;
            }
            set {
                this.warrantyPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarrantyPercentSpecified {
            get {
                return this.warrantyPercentFieldSpecified;
            }
            set {
                this.warrantyPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public AmountType PartMaximumAmount {
            get {
                return this.partMaximumAmountField;
            }
            set {
                this.partMaximumAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public AmountType PreAdjustmentAmount {
            get {
                return this.preAdjustmentAmountField;
            }
            set {
                this.preAdjustmentAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=10)]
        public TaxType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class ServicePartsType : ServicePartsBaseType {
        
        private PricingABIEType[] pricingField;
        
        private CodeType appealActionCodeField;
        
        private bool partAccessoryIndicatorField;
        
        private bool partAccessoryIndicatorFieldSpecified;
        
        private CodeType partSourceCodeField;
        
        private decimal markupPercentageField;
        
        private bool markupPercentageFieldSpecified;
        
        private string markupTypeStringField;
        
        private ReplacementSerialNumbersType replacementSerialNumbersField;
        
        private TaxType[] taxField;
        
        private SplitsType splitsField;
        
        private CodeType itemServiceCodeField;
        
        private CodeType itemTransactionCodeField;
        
        private CodeType itemCreationDateCodeField;
        
        private System.DateTime itemOriginalPurchaseDateField;
        
        private bool itemOriginalPurchaseDateFieldSpecified;
        
        private System.DateTime itemInstalledPurchaseDateField;
        
        private bool itemInstalledPurchaseDateFieldSpecified;
        
        private IdentifierType itemInternalIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=0)]
        public PricingABIEType[] Pricing {
            get {
                return this.pricingField;
            }
            set {
                this.pricingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType AppealActionCode {
            get {
                return this.appealActionCodeField;
            }
            set {
                this.appealActionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool PartAccessoryIndicator {
            get {
                return this.partAccessoryIndicatorField;
            }
            set {
                this.partAccessoryIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartAccessoryIndicatorSpecified {
            get {
                return this.partAccessoryIndicatorFieldSpecified;
            }
            set {
                this.partAccessoryIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CodeType PartSourceCode {
            get {
                return this.partSourceCodeField;
            }
            set {
                this.partSourceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal MarkupPercentage {
            get {
                return this.markupPercentageField;
            }
            set {
                this.markupPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarkupPercentageSpecified {
            get {
                return this.markupPercentageFieldSpecified;
            }
            set {
                this.markupPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MarkupTypeString {
            get {
                return this.markupTypeStringField;
            }
            set {
                this.markupTypeStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ReplacementSerialNumbersType ReplacementSerialNumbers {
            get {
                return this.replacementSerialNumbersField;
            }
            set {
                this.replacementSerialNumbersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=7)]
        public TaxType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public SplitsType Splits {
            get {
                return this.splitsField;
            }
            set {
                this.splitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CodeType ItemServiceCode {
            get {
                return this.itemServiceCodeField;
            }
            set {
                this.itemServiceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public CodeType ItemTransactionCode {
            get {
                return this.itemTransactionCodeField;
            }
            set {
                this.itemTransactionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CodeType ItemCreationDateCode {
            get {
                return this.itemCreationDateCodeField;
            }
            set {
                this.itemCreationDateCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=12)]
        public System.DateTime ItemOriginalPurchaseDate {
            get {
                return this.itemOriginalPurchaseDateField;
            }
            set {
                this.itemOriginalPurchaseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemOriginalPurchaseDateSpecified {
            get {
                return this.itemOriginalPurchaseDateFieldSpecified;
            }
            set {
                this.itemOriginalPurchaseDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=13)]
        public System.DateTime ItemInstalledPurchaseDate {
            get {
                return this.itemInstalledPurchaseDateField;
            }
            set {
                this.itemInstalledPurchaseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemInstalledPurchaseDateSpecified {
            get {
                return this.itemInstalledPurchaseDateFieldSpecified;
            }
            set {
                this.itemInstalledPurchaseDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public IdentifierType ItemInternalID {
            get {
                return this.itemInternalIDField;
            }
            set {
                this.itemInternalIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class ReplacementSerialNumbersType {
        
        private string originalSerialNumberStringField;
        
        private string replacementSerialNumberStringField;
        
        private IdentifierType itemIDField;
        
        private PartTypeContentType partTypeCodeField;
        
        private bool partTypeCodeFieldSpecified;
        
        private LengthMeasureType replacementSerialNumberDistanceMeasureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OriginalSerialNumberString {
            get {
                return this.originalSerialNumberStringField;
            }
            set {
                this.originalSerialNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ReplacementSerialNumberString {
            get {
                return this.replacementSerialNumberStringField;
            }
            set {
                this.replacementSerialNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IdentifierType ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PartTypeContentType PartTypeCode {
            get {
                return this.partTypeCodeField;
            }
            set {
                this.partTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartTypeCodeSpecified {
            get {
                return this.partTypeCodeFieldSpecified;
            }
            set {
                this.partTypeCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LengthMeasureType ReplacementSerialNumberDistanceMeasure {
            get {
                return this.replacementSerialNumberDistanceMeasureField;
            }
            set {
                this.replacementSerialNumberDistanceMeasureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServicePartsType))]
    public class ServicePartsBaseType {
        
        private IdentifierType itemIDField;
        
        private TextType[] itemIdDescriptionField;
        
        private QuantityType itemQuantityField;
        
        private CodeType groupNumberCodeField;
        
        private PartTypeContentType partTypeCodeField;
        
        private bool partTypeCodeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierType ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemIdDescription", Order=1)]
        public TextType[] ItemIdDescription {
            get {
                return this.itemIdDescriptionField;
            }
            set {
                this.itemIdDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QuantityType ItemQuantity {
            get {
                return this.itemQuantityField;
            }
            set {
                this.itemQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CodeType GroupNumberCode {
            get {
                return this.groupNumberCodeField;
            }
            set {
                this.groupNumberCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PartTypeContentType PartTypeCode {
            get {
                return this.partTypeCodeField;
            }
            set {
                this.partTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartTypeCodeSpecified {
            get {
                return this.partTypeCodeFieldSpecified;
            }
            set {
                this.partTypeCodeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class QuantityType {
        
        private QuantityContentType unitCodeField;
        
        private bool unitCodeFieldSpecified;
        
        private decimal valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public QuantityContentType unitCode {
            get {
                return this.unitCodeField;
            }
            set {
                this.unitCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitCodeSpecified {
            get {
                return this.unitCodeFieldSpecified;
            }
            set {
                this.unitCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class SubletType {
        
        private AmountType handlingAmountField;
        
        private PricingABIEType[] pricingField;
        
        private string authorizationNumberStringField;
        
        private CodeType subletCodeField;
        
        private TextType[] subletWorkDescriptionField;
        
        private string subletInvoiceNumberStringField;
        
        private CodeType appealActionCodeField;
        
        private NameType providerNameField;
        
        private AmountType laborRateAmountField;
        
        private CodesAndCommentsExpandedType codesAndCommentsExpandedField;
        
        private DiagnosticsType[] diagnosticsField;
        
        private ServicePartsType[] servicePartsField;
        
        private ServiceCampaignExtendedType[] serviceCampaignField;
        
        private ServiceLaborType[] serviceLaborField;
        
        private CouponType[] couponField;
        
        private PartyABIEType[] serviceTechnicianPartyField;
        
        private ServiceComponentsType[] serviceComponentsField;
        
        private SplitsType splitsField;
        
        private TransportationType[] transportationField;
        
        private TaxType[] taxField;
        
        private RentLoanerType[] rentLoanerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AmountType HandlingAmount {
            get {
                return this.handlingAmountField;
            }
            set {
                this.handlingAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=1)]
        public PricingABIEType[] Pricing {
            get {
                return this.pricingField;
            }
            set {
                this.pricingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AuthorizationNumberString {
            get {
                return this.authorizationNumberStringField;
            }
            set {
                this.authorizationNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CodeType SubletCode {
            get {
                return this.subletCodeField;
            }
            set {
                this.subletCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubletWorkDescription", Order=4)]
        public TextType[] SubletWorkDescription {
            get {
                return this.subletWorkDescriptionField;
            }
            set {
                this.subletWorkDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SubletInvoiceNumberString {
            get {
                return this.subletInvoiceNumberStringField;
            }
            set {
                this.subletInvoiceNumberStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CodeType AppealActionCode {
            get {
                return this.appealActionCodeField;
            }
            set {
                this.appealActionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public NameType ProviderName {
            get {
                return this.providerNameField;
            }
            set {
                this.providerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public AmountType LaborRateAmount {
            get {
                return this.laborRateAmountField;
            }
            set {
                this.laborRateAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CodesAndCommentsExpandedType CodesAndCommentsExpanded {
            get {
                return this.codesAndCommentsExpandedField;
            }
            set {
                this.codesAndCommentsExpandedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Diagnostics", Order=10)]
        public DiagnosticsType[] Diagnostics {
            get {
                return this.diagnosticsField;
            }
            set {
                this.diagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceParts", Order=11)]
        public ServicePartsType[] ServiceParts {
            get {
                return this.servicePartsField;
            }
            set {
                this.servicePartsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceCampaign", Order=12)]
        public ServiceCampaignExtendedType[] ServiceCampaign {
            get {
                return this.serviceCampaignField;
            }
            set {
                this.serviceCampaignField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceLabor", Order=13)]
        public ServiceLaborType[] ServiceLabor {
            get {
                return this.serviceLaborField;
            }
            set {
                this.serviceLaborField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Coupon", Order=14)]
        public CouponType[] Coupon {
            get {
                return this.couponField;
            }
            set {
                this.couponField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceTechnicianParty", Order=15)]
        public PartyABIEType[] ServiceTechnicianParty {
            get {
                return this.serviceTechnicianPartyField;
            }
            set {
                this.serviceTechnicianPartyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceComponents", Order=16)]
        public ServiceComponentsType[] ServiceComponents {
            get {
                return this.serviceComponentsField;
            }
            set {
                this.serviceComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public SplitsType Splits {
            get {
                return this.splitsField;
            }
            set {
                this.splitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Transportation", Order=18)]
        public TransportationType[] Transportation {
            get {
                return this.transportationField;
            }
            set {
                this.transportationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=19)]
        public TaxType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RentLoaner", Order=20)]
        public RentLoanerType[] RentLoaner {
            get {
                return this.rentLoanerField;
            }
            set {
                this.rentLoanerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class CodesAndCommentsExpandedType : CodesAndCommentsBaseType {
        
        private string complaintPriorityStringField;
        
        private string complaintCodeTypeStringField;
        
        private VehicleConcernQuestionAnswerType[] vehicleConcernQuestionAnswerField;
        
        private CodeType defectCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ComplaintPriorityString {
            get {
                return this.complaintPriorityStringField;
            }
            set {
                this.complaintPriorityStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ComplaintCodeTypeString {
            get {
                return this.complaintCodeTypeStringField;
            }
            set {
                this.complaintCodeTypeStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleConcernQuestionAnswer", Order=2)]
        public VehicleConcernQuestionAnswerType[] VehicleConcernQuestionAnswer {
            get {
                return this.vehicleConcernQuestionAnswerField;
            }
            set {
                this.vehicleConcernQuestionAnswerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CodeType DefectCode {
            get {
                return this.defectCodeField;
            }
            set {
                this.defectCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class VehicleConcernQuestionAnswerType {
        
        private TextType concernQuestionField;
        
        private TextType concernAnswerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TextType ConcernQuestion {
            get {
                return this.concernQuestionField;
            }
            set {
                this.concernQuestionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TextType ConcernAnswer {
            get {
                return this.concernAnswerField;
            }
            set {
                this.concernAnswerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodesAndCommentsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CodesAndCommentsExpandedType))]
    public class CodesAndCommentsBaseType {
        
        private CodeType causeCodeField;
        
        private TextType[] causeDescriptionField;
        
        private CodeType complaintCodeField;
        
        private TextType[] complaintDescriptionField;
        
        private TextType[] correctionDescriptionField;
        
        private TextType technicianNotesField;
        
        private TextType miscellaneousNotesField;
        
        private CodeType jobDenialCodeField;
        
        private TextType[] jobDenialDescriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType CauseCode {
            get {
                return this.causeCodeField;
            }
            set {
                this.causeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CauseDescription", Order=1)]
        public TextType[] CauseDescription {
            get {
                return this.causeDescriptionField;
            }
            set {
                this.causeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CodeType ComplaintCode {
            get {
                return this.complaintCodeField;
            }
            set {
                this.complaintCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ComplaintDescription", Order=3)]
        public TextType[] ComplaintDescription {
            get {
                return this.complaintDescriptionField;
            }
            set {
                this.complaintDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CorrectionDescription", Order=4)]
        public TextType[] CorrectionDescription {
            get {
                return this.correctionDescriptionField;
            }
            set {
                this.correctionDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TextType TechnicianNotes {
            get {
                return this.technicianNotesField;
            }
            set {
                this.technicianNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TextType MiscellaneousNotes {
            get {
                return this.miscellaneousNotesField;
            }
            set {
                this.miscellaneousNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeType JobDenialCode {
            get {
                return this.jobDenialCodeField;
            }
            set {
                this.jobDenialCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JobDenialDescription", Order=8)]
        public TextType[] JobDenialDescription {
            get {
                return this.jobDenialDescriptionField;
            }
            set {
                this.jobDenialDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dealer-services.example/4/RepairOrder.xsd")]
    public class CodesAndCommentsType : CodesAndCommentsBaseType {
        
        private PartsProductItemType partsProductItemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PartsProductItemType PartsProductItem {
            get {
                return this.partsProductItemField;
            }
            set {
                this.partsProductItemField = value;
            }
        }
    }
}

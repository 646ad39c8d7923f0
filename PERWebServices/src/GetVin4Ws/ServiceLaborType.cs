#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class ServiceLaborType : ServiceLaborBaseType {
        
        private TextType additionalHoursLaborCommentField;
        
        private IdentifierType partNameCodeIDField;
        
        private AmountType laborRateAmountField;
        
        private PricingABIEType[] pricingField;
        
        private CodeType appealActionCodeField;
        
        private CodeType mainOperationCodeField;
        
        private decimal laborActualHoursNumericField;
        
        private bool laborActualHoursNumericFieldSpecified;
        
        private CodeType noChargeLaborCodeField;
        
        private CodeType laborOperationPolicyCodeField;
        
        private LaborNarrativeType[] laborNarrativeField;
        
        private TextType laborOperationCommentField;
        
        private PartyABIEType[] serviceTechnicianPartyField;
        
        private TaxType[] taxField;
        
        private SplitsType splitsField;
        
        private ServicePartsType[] servicePartsField;
        
        private SubletType[] subletField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TextType AdditionalHoursLaborComment {
            get {
                return this.additionalHoursLaborCommentField;
            }
            set {
                this.additionalHoursLaborCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IdentifierType PartNameCodeID {
            get {
                return this.partNameCodeIDField;
            }
            set {
                this.partNameCodeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AmountType LaborRateAmount {
            get {
                return this.laborRateAmountField;
            }
            set {
                this.laborRateAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pricing", Order=3)]
        public PricingABIEType[] Pricing {
            get {
                return this.pricingField;
            }
            set {
                this.pricingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CodeType AppealActionCode {
            get {
                return this.appealActionCodeField;
            }
            set {
                this.appealActionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CodeType MainOperationCode {
            get {
                return this.mainOperationCodeField;
            }
            set {
                this.mainOperationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal LaborActualHoursNumeric {
            get {
                return this.laborActualHoursNumericField;
            }
            set {
                this.laborActualHoursNumericField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LaborActualHoursNumericSpecified {
            get {
                return this.laborActualHoursNumericFieldSpecified;
            }
            set {
                this.laborActualHoursNumericFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeType NoChargeLaborCode {
            get {
                return this.noChargeLaborCodeField;
            }
            set {
                this.noChargeLaborCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CodeType LaborOperationPolicyCode {
            get {
                return this.laborOperationPolicyCodeField;
            }
            set {
                this.laborOperationPolicyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LaborNarrative", Order=9)]
        public LaborNarrativeType[] LaborNarrative {
            get {
                return this.laborNarrativeField;
            }
            set {
                this.laborNarrativeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public TextType LaborOperationComment {
            get {
                return this.laborOperationCommentField;
            }
            set {
                this.laborOperationCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceTechnicianParty", Order=11)]
        public PartyABIEType[] ServiceTechnicianParty {
            get {
                return this.serviceTechnicianPartyField;
            }
            set {
                this.serviceTechnicianPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax", Order=12)]
        public TaxType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public SplitsType Splits {
            get {
                return this.splitsField;
            }
            set {
                this.splitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceParts", Order=14)]
        public ServicePartsType[] ServiceParts {
            get {
                return this.servicePartsField;
            }
            set {
                this.servicePartsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Sublet", Order=15)]
        public SubletType[] Sublet {
            get {
                return this.subletField;
            }
            set {
                this.subletField = value;
            }
        }
    }
}

#pragma warning restore 1591

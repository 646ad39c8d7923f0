#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class PricingABIEType {
        
        private CodeType[] priceSourceCodeField;
        
        private decimal pricingDeltaPercentField;
        
        private bool pricingDeltaPercentFieldSpecified;
        
        private bool priceHideIndicatorField;
        
        private bool priceHideIndicatorFieldSpecified;
        
        private PriceABIEType[] priceField;
        
        [System.Xml.Serialization.XmlElementAttribute("PriceSourceCode", Order=0)]
        public CodeType[] PriceSourceCode {
            get {
                return this.priceSourceCodeField;
            }
            set {
                this.priceSourceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal PricingDeltaPercent {
            get {
                return this.pricingDeltaPercentField;
            }
            set {
                this.pricingDeltaPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PricingDeltaPercentSpecified {
            get {
                return this.pricingDeltaPercentFieldSpecified;
            }
            set {
                this.pricingDeltaPercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool PriceHideIndicator {
            get {
                return this.priceHideIndicatorField;
            }
            set {
                this.priceHideIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceHideIndicatorSpecified {
            get {
                return this.priceHideIndicatorFieldSpecified;
            }
            set {
                this.priceHideIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Price", Order=3)]
        public PriceABIEType[] Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
    }
}

#pragma warning restore 1591

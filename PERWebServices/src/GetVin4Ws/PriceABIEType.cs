#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class PriceABIEType {
        
        private PriceContentType priceCodeField;
        
        private bool priceCodeFieldSpecified;
        
        private AmountType chargeAmountField;
        
        private TextType[] priceDescriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PriceContentType PriceCode {
            get {
                return this.priceCodeField;
            }
            set {
                this.priceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceCodeSpecified {
            get {
                return this.priceCodeFieldSpecified;
            }
            set {
                this.priceCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AmountType ChargeAmount {
            get {
                return this.chargeAmountField;
            }
            set {
                this.chargeAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PriceDescription", Order=2)]
        public TextType[] PriceDescription {
            get {
                return this.priceDescriptionField;
            }
            set {
                this.priceDescriptionField = value;
            }
        }
    }
}

#pragma warning restore 1591

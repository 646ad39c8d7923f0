// The message contracts of GetPartPricingAndAvailabilityPortType_4_0 and the types its messages use that were not
// in the tree, in the generated style and namespace of Reference.cs. ItemValue carries one named price. Mono's WCF takes
// a body member's element namespace from its XmlElementAttribute, not from MessageBodyMember: both name it.
namespace Ppaa4Ws {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPartPricingAndAvailabilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
        public GetPartPricingAndAvailability GetPartPricingAndAvailability;
        
        public GetPartPricingAndAvailabilityRequest() {
        }
        
        public GetPartPricingAndAvailabilityRequest(GetPartPricingAndAvailability GetPartPricingAndAvailability) {
            this.GetPartPricingAndAvailability = GetPartPricingAndAvailability;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPartPricingAndAvailabilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
        public ShowPartPricingAndAvailability ShowPartPricingAndAvailability;
        
        public GetPartPricingAndAvailabilityResponse() {
        }
        
        public GetPartPricingAndAvailabilityResponse(ShowPartPricingAndAvailability ShowPartPricingAndAvailability) {
            this.ShowPartPricingAndAvailability = ShowPartPricingAndAvailability;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupportedPropertiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
        public GetSupportedProperties GetSupportedProperties;
        
        public GetSupportedPropertiesRequest() {
        }
        
        public GetSupportedPropertiesRequest(GetSupportedProperties GetSupportedProperties) {
            this.GetSupportedProperties = GetSupportedProperties;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupportedPropertiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
        public ShowSupportedProperties ShowSupportedProperties;
        
        public GetSupportedPropertiesResponse() {
        }
        
        public GetSupportedPropertiesResponse(ShowSupportedProperties ShowSupportedProperties) {
            this.ShowSupportedProperties = ShowSupportedProperties;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupportedValuesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
        public GetSupportedValues GetSupportedValues;
        
        public GetSupportedValuesRequest() {
        }
        
        public GetSupportedValuesRequest(GetSupportedValues GetSupportedValues) {
            this.GetSupportedValues = GetSupportedValues;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupportedValuesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
        public ShowSupportedValues ShowSupportedValues;
        
        public GetSupportedValuesResponse() {
        }
        
        public GetSupportedValuesResponse(ShowSupportedValues ShowSupportedValues) {
            this.ShowSupportedValues = ShowSupportedValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
    public partial class Destination {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
    public partial class ItemValue {
        
        private string nameField;
        
        private AmountAndConvertedAmounts amountField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AmountAndConvertedAmounts Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsprovider.example/4/PartPricingAndAvailability.xsd")]
    public partial class AmountAndConvertedAmounts {
        
        private Currency currencyField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Currency currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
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
}

#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class LaborNarrativeType {
        
        private string narrativeTypeStringField;
        
        private TextType[] narrativeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NarrativeTypeString {
            get {
                return this.narrativeTypeStringField;
            }
            set {
                this.narrativeTypeStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Narrative", Order=1)]
        public TextType[] Narrative {
            get {
                return this.narrativeField;
            }
            set {
                this.narrativeField = value;
            }
        }
    }
}

#pragma warning restore 1591

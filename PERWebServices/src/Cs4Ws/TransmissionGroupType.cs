namespace Cs4Ws {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public class TransmissionGroupType {
        
        private CodeType transmissionCodeField;
        
        private TransmissionTypeEnumeratedType transmissionTypeCodeField;
        
        private bool transmissionTypeCodeFieldSpecified;
        
        private TextType transmissionTypeNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeType TransmissionCode {
            get {
                return this.transmissionCodeField;
            }
            set {
                this.transmissionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TransmissionTypeEnumeratedType TransmissionTypeCode {
            get {
                return this.transmissionTypeCodeField;
            }
            set {
                this.transmissionTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransmissionTypeCodeSpecified {
            get {
                return this.transmissionTypeCodeFieldSpecified;
            }
            set {
                this.transmissionTypeCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TextType TransmissionTypeName {
            get {
                return this.transmissionTypeNameField;
            }
            set {
                this.transmissionTypeNameField = value;
            }
        }
    }
}

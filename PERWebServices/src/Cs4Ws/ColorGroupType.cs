namespace Cs4Ws {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public class ColorGroupType {
        
        private ColorItemEnumeratedType colorItemCodeField;
        
        private CodeType manufacturerColorCodeField;
        
        private TextType[] colorDescriptionField;
        
        private NameType colorNameField;
        
        private bool colorCodeChangeIndicatorField;
        
        private bool colorCodeChangeIndicatorFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ColorItemEnumeratedType ColorItemCode {
            get {
                return this.colorItemCodeField;
            }
            set {
                this.colorItemCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeType ManufacturerColorCode {
            get {
                return this.manufacturerColorCodeField;
            }
            set {
                this.manufacturerColorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ColorDescription", Order=2)]
        public TextType[] ColorDescription {
            get {
                return this.colorDescriptionField;
            }
            set {
                this.colorDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NameType ColorName {
            get {
                return this.colorNameField;
            }
            set {
                this.colorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ColorCodeChangeIndicator {
            get {
                return this.colorCodeChangeIndicatorField;
            }
            set {
                this.colorCodeChangeIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorCodeChangeIndicatorSpecified {
            get {
                return this.colorCodeChangeIndicatorFieldSpecified;
            }
            set {
                this.colorCodeChangeIndicatorFieldSpecified = value;
            }
        }
    }
}

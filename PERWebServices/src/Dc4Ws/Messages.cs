// The message contracts of DynamicConfigurationPortType_4_0, the document types they carry and the known types the
// contract names, in the generated style of Reference.cs. They leave their XML namespace unset, so the messages take
// the contract's namespace. ShowSupportedServices lists one Service (name, URL, URL type) per supported service.
namespace Dc4Ws {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupportedServicesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public GetSupportedServices GetSupportedServices;
        
        public GetSupportedServicesRequest() {
        }
        
        public GetSupportedServicesRequest(GetSupportedServices GetSupportedServices) {
            this.GetSupportedServices = GetSupportedServices;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupportedServicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public ShowSupportedServices ShowSupportedServices;
        
        public GetSupportedServicesResponse() {
        }
        
        public GetSupportedServicesResponse(ShowSupportedServices ShowSupportedServices) {
            this.ShowSupportedServices = ShowSupportedServices;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSupportedServices))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ShowSupportedServices))]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class BusinessObjectDocumentType {
        
        private ApplicationAreaType applicationAreaField;
        
        private string releaseIDField;
        
        private string versionIDField;
        
        private string systemEnvironmentCodeField;
        
        private LanguageEnumeratedType languageCodeField;
        
        public BusinessObjectDocumentType() {
            this.systemEnvironmentCodeField = "Production";
            this.languageCodeField = LanguageEnumeratedType.enUS;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ApplicationAreaType ApplicationArea {
            get {
                return this.applicationAreaField;
            }
            set {
                this.applicationAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string releaseID {
            get {
                return this.releaseIDField;
            }
            set {
                this.releaseIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versionID {
            get {
                return this.versionIDField;
            }
            set {
                this.versionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string systemEnvironmentCode {
            get {
                return this.systemEnvironmentCodeField;
            }
            set {
                this.systemEnvironmentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LanguageEnumeratedType languageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class ApplicationAreaType {
        
        private SenderBaseType senderField;
        
        private System.DateTime creationDateTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SenderBaseType Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime CreationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class SenderBaseType {
        
        private string componentIDField;
        
        private string taskIDField;
        
        private string referenceIDField;
        
        private ConfirmationEnumeratedType confirmationCodeField;
        
        private string creatorNameCodeField;
        
        private string senderNameCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ComponentID {
            get {
                return this.componentIDField;
            }
            set {
                this.componentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReferenceID {
            get {
                return this.referenceIDField;
            }
            set {
                this.referenceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ConfirmationEnumeratedType ConfirmationCode {
            get {
                return this.confirmationCodeField;
            }
            set {
                this.confirmationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CreatorNameCode {
            get {
                return this.creatorNameCodeField;
            }
            set {
                this.creatorNameCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SenderNameCode {
            get {
                return this.senderNameCodeField;
            }
            set {
                this.senderNameCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class GetSupportedServices : BusinessObjectDocumentType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class ShowSupportedServices : BusinessObjectDocumentType {
        
        private ServiceType[] showSupportedServicesDataAreaField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Service", IsNullable=false)]
        public ServiceType[] ShowSupportedServicesDataArea {
            get {
                return this.showSupportedServicesDataAreaField;
            }
            set {
                this.showSupportedServicesDataAreaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class ServiceType {
        
        private string nameField;
        
        private string uRLField;
        
        private URLType uRLTypeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public URLType URLType {
            get {
                return this.uRLTypeField;
            }
            set {
                this.uRLTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class VerbType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class StatusBasisType {
    }
}

#pragma warning disable 1591

namespace GetVin4Ws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public class FleetAccountType {
        
        private string fleetAccountStringField;
        
        private IdentifierType fleetVehicleIDField;
        
        private string fleetPurchaseOrderNumberStringField;
        
        private bool fleetAvailableIndicatorField;
        
        private bool fleetAvailableIndicatorFieldSpecified;
        
        private bool fleetOnlyIndicatorField;
        
        private bool fleetOnlyIndicatorFieldSpecified;
        
        private IdentifierType registrationFleetIDField;
        
        private FleetAccountCodeType fleetAccountCodeField;
        
        private bool fleetAccountCodeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FleetAccountString {
            get {
                return this.fleetAccountStringField;
            }
            set {
                this.fleetAccountStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IdentifierType FleetVehicleID {
            get {
                return this.fleetVehicleIDField;
            }
            set {
                this.fleetVehicleIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FleetPurchaseOrderNumberString {
            get {
                return this.fleetPurchaseOrderNumberStringField;
            }
            set {
                this.fleetPurchaseOrderNumberStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool FleetAvailableIndicator {
            get {
                return this.fleetAvailableIndicatorField;
            }
            set {
                this.fleetAvailableIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FleetAvailableIndicatorSpecified {
            get {
                return this.fleetAvailableIndicatorFieldSpecified;
            }
            set {
                this.fleetAvailableIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool FleetOnlyIndicator {
            get {
                return this.fleetOnlyIndicatorField;
            }
            set {
                this.fleetOnlyIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FleetOnlyIndicatorSpecified {
            get {
                return this.fleetOnlyIndicatorFieldSpecified;
            }
            set {
                this.fleetOnlyIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IdentifierType RegistrationFleetID {
            get {
                return this.registrationFleetIDField;
            }
            set {
                this.registrationFleetIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public FleetAccountCodeType FleetAccountCode {
            get {
                return this.fleetAccountCodeField;
            }
            set {
                this.fleetAccountCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FleetAccountCodeSpecified {
            get {
                return this.fleetAccountCodeFieldSpecified;
            }
            set {
                this.fleetAccountCodeFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591

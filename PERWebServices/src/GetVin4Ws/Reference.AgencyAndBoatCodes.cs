namespace GetVin4Ws {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum AgencyRoleCodeType {
        
        /// <remarks/>
        Dealer,
        
        /// <remarks/>
        Owner,
        
        /// <remarks/>
        Operator,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Global ID")]
        GlobalID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Direct Shipper")]
        DirectShipper,
        
        /// <remarks/>
        Packager,
        
        /// <remarks/>
        Importer,
        
        /// <remarks/>
        Exporter,
        
        /// <remarks/>
        Customer,
        
        /// <remarks/>
        Supplier,
        
        /// <remarks/>
        Manufacturer,
        
        /// <remarks/>
        Broker,
        
        /// <remarks/>
        Carrier,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum AssigningOrganizationPartyIdType {
        
        /// <remarks/>
        LegalId,
        
        /// <remarks/>
        NationalId,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        DUNS,
        
        /// <remarks/>
        MotorDealerRegistrationId,
        
        /// <remarks/>
        GSTRegistrationId,
        
        /// <remarks/>
        HSTRegistrationId,
        
        /// <remarks/>
        DriversLicense,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum BoatEngineLocationCodeType {
        
        /// <remarks/>
        Port,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Center Port")]
        CenterPort,
        
        /// <remarks/>
        Starboard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Center Starboard")]
        CenterStarboard,
        
        /// <remarks/>
        Center,
        
        /// <remarks/>
        Bow,
    }
}

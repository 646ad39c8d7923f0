namespace Cs4Ws {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum MaritalStatusEnumeratedType {
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        U,
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        O,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum OrderTypeEnumeratedType {
        
        /// <remarks/>
        STK,
        
        /// <remarks/>
        VOR,
        
        /// <remarks/>
        DPO,
        
        /// <remarks/>
        EMG,
        
        /// <remarks/>
        SUP,
        
        /// <remarks/>
        PRO,
        
        /// <remarks/>
        SOL,
        
        /// <remarks/>
        VPI,
        
        /// <remarks/>
        WKL,
        
        /// <remarks/>
        INT,
        
        /// <remarks/>
        EXP,
        
        /// <remarks/>
        DSS,
        
        /// <remarks/>
        DVR,
        
        /// <remarks/>
        LAK,
        
        /// <remarks/>
        WCL,
        
        /// <remarks/>
        RRR,
        
        /// <remarks/>
        RWR,
        
        /// <remarks/>
        CRR,
        
        /// <remarks/>
        CWR,
        
        /// <remarks/>
        DRR,
        
        /// <remarks/>
        DWR,
        
        /// <remarks/>
        RUS,
        
        /// <remarks/>
        URG,
        
        /// <remarks/>
        OTH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,
        
        /// <remarks/>
        HLD,
        
        /// <remarks/>
        DTG,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum PressureUnitsContentType {
        
        /// <remarks/>
        megapascal,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pound per square inch")]
        poundpersquareinch,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum SaleClassEnumeratedType {
        
        /// <remarks/>
        New,
        
        /// <remarks/>
        Used,
        
        /// <remarks/>
        Demo,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Floor Sample")]
        FloorSample,
        
        /// <remarks/>
        Factory,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Non-Current")]
        NonCurrent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scratch and Dent")]
        ScratchandDent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Trade In")]
        TradeIn,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum SpeedUnitsContentType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("miles per hour")]
        milesperhour,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("meters per second")]
        meterspersecond,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kilometers per hour")]
        kilometersperhour,
        
        /// <remarks/>
        knots,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nautical miles per hour")]
        nauticalmilesperhour,
        
        /// <remarks/>
        mach,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gallons per hour")]
        gallonsperhour,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("liters per hour")]
        litersperhour,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("revolutions per minute")]
        revolutionsperminute,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("foot per second")]
        footpersecond,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("meter per second")]
        meterpersecond,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum StartingSystemTypeEnumeratedType {
        
        /// <remarks/>
        Electric,
        
        /// <remarks/>
        Manual,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum TimeUnitsContentType {
        
        /// <remarks/>
        nanosecond,
        
        /// <remarks/>
        microsecond,
        
        /// <remarks/>
        millisecond,
        
        /// <remarks/>
        second,
        
        /// <remarks/>
        minute,
        
        /// <remarks/>
        hour,
        
        /// <remarks/>
        day,
        
        /// <remarks/>
        week,
        
        /// <remarks/>
        month,
        
        /// <remarks/>
        year,
        
        /// <remarks/>
        decade,
        
        /// <remarks/>
        century,
        
        /// <remarks/>
        millennium,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum TransmissionTypeEnumeratedType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Automatic 3")]
        Automatic3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Automatic 4")]
        Automatic4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Automatic 5")]
        Automatic5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Automatic 6")]
        Automatic6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Automatic 7")]
        Automatic7,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CVT Automatic 3")]
        CVTAutomatic3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CVT Automatic 4")]
        CVTAutomatic4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CVT Automatic 5")]
        CVTAutomatic5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CVT Automatic 6")]
        CVTAutomatic6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CVT Automatic 7")]
        CVTAutomatic7,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum UnitCodeContentType {
        
        /// <remarks/>
        ea,
        
        /// <remarks/>
        bx,
        
        /// <remarks/>
        @case,
        
        /// <remarks/>
        ctn,
        
        /// <remarks/>
        gal,
        
        /// <remarks/>
        qt,
        
        /// <remarks/>
        pt,
        
        /// <remarks/>
        ft,
        
        /// <remarks/>
        yd,
        
        /// <remarks/>
        @in,
        
        /// <remarks/>
        L,
        
        /// <remarks/>
        m,
        
        /// <remarks/>
        cm,
        
        /// <remarks/>
        kg,
        
        /// <remarks/>
        g,
        
        /// <remarks/>
        other,
        
        /// <remarks/>
        tn,
        
        /// <remarks/>
        km,
        
        /// <remarks/>
        mi,
        
        /// <remarks/>
        hp,
        
        /// <remarks/>
        kw,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum VehicleClassEnumeratedType {
        
        /// <remarks/>
        passenger,
        
        /// <remarks/>
        minivan,
        
        /// <remarks/>
        pickup,
        
        /// <remarks/>
        fullsizevan,
        
        /// <remarks/>
        sportutil,
        
        /// <remarks/>
        motorcycle,
        
        /// <remarks/>
        rv,
        
        /// <remarks/>
        atv,
        
        /// <remarks/>
        boats,
        
        /// <remarks/>
        snowmobile,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("heavy truck")]
        heavytruck,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("medium duty")]
        mediumduty,
        
        /// <remarks/>
        truck,
        
        /// <remarks/>
        sedans,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum VolumeUnitsContentType {
        
        /// <remarks/>
        milliliter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cubic centimeter")]
        cubiccentimeter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cubic meter")]
        cubicmeter,
        
        /// <remarks/>
        liter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fluid ounce")]
        fluidounce,
        
        /// <remarks/>
        pint,
        
        /// <remarks/>
        quart,
        
        /// <remarks/>
        gallon,
        
        /// <remarks/>
        gill,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("board foot")]
        boardfoot,
        
        /// <remarks/>
        peck,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cubic inch")]
        cubicinch,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cubic foot")]
        cubicfoot,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cubic yard")]
        cubicyard,
        
        /// <remarks/>
        bushel,
        
        /// <remarks/>
        barrel,
        
        /// <remarks/>
        hogshead,
        
        /// <remarks/>
        tun,
        
        /// <remarks/>
        stere,
        
        /// <remarks/>
        chaldron,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("register ton")]
        registerton,
        
        /// <remarks/>
        cord,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("acre foot")]
        acrefoot,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("acre inch")]
        acreinch,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/CustomerSearch.xsd")]
    public enum WeightUnitsContentType {
        
        /// <remarks/>
        gram,
        
        /// <remarks/>
        kilogram,
        
        /// <remarks/>
        ounce,
        
        /// <remarks/>
        pound,
        
        /// <remarks/>
        ton,
        
        /// <remarks/>
        grain,
        
        /// <remarks/>
        scruple,
        
        /// <remarks/>
        carat,
        
        /// <remarks/>
        pennyweight,
        
        /// <remarks/>
        dram,
        
        /// <remarks/>
        stone,
        
        /// <remarks/>
        quarter,
        
        /// <remarks/>
        slug,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("metric ton")]
        metricton,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("long ton")]
        longton,
    }
}

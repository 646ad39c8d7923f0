namespace Ppaa4Ws {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://partsvendor.example/PartPricingAndAvailability_4.wsdl", ConfigurationName="Ppaa4Ws.GetPartPricingAndAvailabilityPortType_4_0")]
    public interface GetPartPricingAndAvailabilityPortType_4_0 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://partsvendor.example/GetPartPricingAndAvailability_4")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [ServiceKnownType(typeof(AmountAndConvertedAmounts))]
        GetPartPricingAndAvailabilityResponse GetPartPricingAndAvailability(GetPartPricingAndAvailabilityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://partsvendor.example/GetSupportedProperties_4")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [ServiceKnownType(typeof(AmountAndConvertedAmounts))]
        GetSupportedPropertiesResponse GetSupportedProperties(GetSupportedPropertiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://partsvendor.example/GetSupportedValues_4")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [ServiceKnownType(typeof(AmountAndConvertedAmounts))]
        GetSupportedValuesResponse GetSupportedValues(GetSupportedValuesRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsvendor.example/4/PartPricingAndAvailability.xsd")]
    public enum PartType {
        
        /// <remarks/>
        H,
        
        /// <remarks/>
        P,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsvendor.example/4/PartPricingAndAvailability.xsd")]
    public enum UOM {
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsvendor.example/4/PartPricingAndAvailability.xsd")]
    public enum LanguageEnumeratedType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("en-US")]
        enUS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("en-CA")]
        enCA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("aa-ET")]
        aaET,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ab-GE")]
        abGE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("af-ZA")]
        afZA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("am-ET")]
        amET,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ar-SA")]
        arSA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("as-IN")]
        asIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ay-BO")]
        ayBO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("az-AZ")]
        azAZ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ba-RU")]
        baRU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("be-BY")]
        beBY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bg-BG")]
        bgBG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bh-IN")]
        bhIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bi-VU")]
        biVU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bn-BD")]
        bnBD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bo-BT")]
        boBT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("br-FR")]
        brFR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ca-ES")]
        caES,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("co-FR")]
        coFR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cs-CZ")]
        csCZ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cy-GB")]
        cyGB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("da-DE")]
        daDE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("de-DE")]
        deDE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("dz-BT")]
        dzBT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("el-GR")]
        elGR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("es-ES")]
        esES,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("et-EE")]
        etEE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("eu-ES")]
        euES,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fa-AF")]
        faAF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fi-FI")]
        fiFI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fj-FJ")]
        fjFJ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fo-FO")]
        foFO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fr-CA")]
        frCA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fr-FR")]
        frFR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("fy-NL")]
        fyNL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ga-IE")]
        gaIE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gd-GB")]
        gdGB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gl-ES")]
        glES,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gn-PY")]
        gnPY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("gu-IN")]
        guIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ha-NG")]
        haNG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hi-IN")]
        hiIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hr-HR")]
        hrHR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hu-HU")]
        huHU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hy-AM")]
        hyAM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ik-GL")]
        ikGL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("in-ID")]
        inID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("is-IS")]
        isIS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("it-IT")]
        itIT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("iw-IL")]
        iwIL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ja-JP")]
        jaJP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ji-IL")]
        jiIL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("jw-ID")]
        jwID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ka-GE")]
        kaGE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kk-KZ")]
        kkKZ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kl-GL")]
        klGL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("km-KH")]
        kmKH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("kn-IN")]
        knIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ko-KP")]
        koKP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ko-KR")]
        koKR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ks-IN")]
        ksIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ku-IQ")]
        kuIQ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ky-CN")]
        kyCN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("la-VA")]
        laVA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ln-CD")]
        lnCD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("lo-LA")]
        loLA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("lt-LT")]
        ltLT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("lv-LV")]
        lvLV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mg-MG")]
        mgMG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mi-NZ")]
        miNZ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mk-MK")]
        mkMK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ml-IN")]
        mlIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mn-MN")]
        mnMN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mo-MO")]
        moMO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mr-IN")]
        mrIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ms-MY")]
        msMY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mt-MH")]
        mtMH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("my-MM")]
        myMM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("na-NR")]
        naNR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ne-NP")]
        neNP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nl-NL")]
        nlNL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("no-NO")]
        noNO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("oc-FR")]
        ocFR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("om-ET")]
        omET,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("or-IN")]
        orIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pa-IN")]
        paIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pl-PL")]
        plPL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ps-PK")]
        psPK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pt-PT")]
        ptPT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("qu-PE")]
        quPE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("rm-CH")]
        rmCH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("rn-BI")]
        rnBI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ro-RO")]
        roRO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ru-RU")]
        ruRU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("rw-RW")]
        rwRW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sa-IN")]
        saIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sd-PK")]
        sdPK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sg-CF")]
        sgCF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sh-HR")]
        shHR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("si-LK")]
        siLK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sk-SK")]
        skSK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sl-SI")]
        slSI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sm-WS")]
        smWS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sn-ZW")]
        snZW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("so-SO")]
        soSO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sq-AL")]
        sqAL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sr-CS")]
        srCS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ss-ZA")]
        ssZA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("st-ZA")]
        stZA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("su-SD")]
        suSD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sv-SE")]
        svSE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("sw-TL")]
        swTL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ta-IN")]
        taIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("te-IN")]
        teIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tg-TJ")]
        tgTJ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("th-TH")]
        thTH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ti-ET")]
        tiET,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tk-TM")]
        tkTM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tl-PH")]
        tlPH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tn-ZA")]
        tnZA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("to-TO")]
        toTO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tr-TR")]
        trTR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ts-ZA")]
        tsZA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tt-RU")]
        ttRU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tw-GH")]
        twGH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("uk-UA")]
        ukUA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ur-PK")]
        urPK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("uz-UZ")]
        uzUZ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("vi-VN")]
        viVN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("wo-SN")]
        woSN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xh-ZA")]
        xhZA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("yo-NG")]
        yoNG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("zh-CN")]
        zhCN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("zu-ZA")]
        zuZA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://partsvendor.example/4/PartPricingAndAvailability.xsd")]
    public enum Currency {
        
        /// <remarks/>
        USD,
        
        /// <remarks/>
        PRIRORIO,
        
        /// <remarks/>
        AED,
        
        /// <remarks/>
        AFA,
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        ANG,
        
        /// <remarks/>
        AOK,
        
        /// <remarks/>
        ARA,
        
        /// <remarks/>
        ATS,
        
        /// <remarks/>
        AUD,
        
        /// <remarks/>
        AWG,
        
        /// <remarks/>
        BBD,
        
        /// <remarks/>
        BDT,
        
        /// <remarks/>
        BEF,
        
        /// <remarks/>
        BGL,
        
        /// <remarks/>
        BHD,
        
        /// <remarks/>
        BIF,
        
        /// <remarks/>
        BMD,
        
        /// <remarks/>
        BND,
        
        /// <remarks/>
        BOB,
        
        /// <remarks/>
        BRC,
        
        /// <remarks/>
        BSD,
        
        /// <remarks/>
        BTN,
        
        /// <remarks/>
        BUK,
        
        /// <remarks/>
        BWP,
        
        /// <remarks/>
        BZD,
        
        /// <remarks/>
        CAD,
        
        /// <remarks/>
        CHF,
        
        /// <remarks/>
        CLF,
        
        /// <remarks/>
        CLP,
        
        /// <remarks/>
        CNY,
        
        /// <remarks/>
        COP,
        
        /// <remarks/>
        CRC,
        
        /// <remarks/>
        CSK,
        
        /// <remarks/>
        CUP,
        
        /// <remarks/>
        CVE,
        
        /// <remarks/>
        CYP,
        
        /// <remarks/>
        DDM,
        
        /// <remarks/>
        DEM,
        
        /// <remarks/>
        DJF,
        
        /// <remarks/>
        DKK,
        
        /// <remarks/>
        DOP,
        
        /// <remarks/>
        DZD,
        
        /// <remarks/>
        ECS,
        
        /// <remarks/>
        EGP,
        
        /// <remarks/>
        ESP,
        
        /// <remarks/>
        ETB,
        
        /// <remarks/>
        EUR,
        
        /// <remarks/>
        FIM,
        
        /// <remarks/>
        FKP,
        
        /// <remarks/>
        FRF,
        
        /// <remarks/>
        GBP,
        
        /// <remarks/>
        GHC,
        
        /// <remarks/>
        GIP,
        
        /// <remarks/>
        GMD,
        
        /// <remarks/>
        GNF,
        
        /// <remarks/>
        GRD,
        
        /// <remarks/>
        GTQ,
        
        /// <remarks/>
        GWP,
        
        /// <remarks/>
        GYD,
        
        /// <remarks/>
        HKD,
        
        /// <remarks/>
        HNL,
        
        /// <remarks/>
        HTG,
        
        /// <remarks/>
        HUF,
        
        /// <remarks/>
        IDR,
        
        /// <remarks/>
        IEP,
        
        /// <remarks/>
        ILS,
        
        /// <remarks/>
        INR,
        
        /// <remarks/>
        IQD,
        
        /// <remarks/>
        IRR,
        
        /// <remarks/>
        ISK,
        
        /// <remarks/>
        ITL,
        
        /// <remarks/>
        JMD,
        
        /// <remarks/>
        JOD,
        
        /// <remarks/>
        JPY,
        
        /// <remarks/>
        KES,
        
        /// <remarks/>
        KHR,
        
        /// <remarks/>
        KMF,
        
        /// <remarks/>
        KPW,
        
        /// <remarks/>
        KRW,
        
        /// <remarks/>
        KWD,
        
        /// <remarks/>
        KYD,
        
        /// <remarks/>
        LAK,
        
        /// <remarks/>
        LBP,
        
        /// <remarks/>
        LKR,
        
        /// <remarks/>
        LRD,
        
        /// <remarks/>
        LSL,
        
        /// <remarks/>
        LUF,
        
        /// <remarks/>
        LYD,
        
        /// <remarks/>
        MAD,
        
        /// <remarks/>
        MGF,
        
        /// <remarks/>
        MNT,
        
        /// <remarks/>
        MOP,
        
        /// <remarks/>
        MRO,
        
        /// <remarks/>
        MTL,
        
        /// <remarks/>
        MUR,
        
        /// <remarks/>
        MVR,
        
        /// <remarks/>
        MWK,
        
        /// <remarks/>
        MXP,
        
        /// <remarks/>
        MYR,
        
        /// <remarks/>
        MZM,
        
        /// <remarks/>
        NGN,
        
        /// <remarks/>
        NIC,
        
        /// <remarks/>
        NLG,
        
        /// <remarks/>
        NOK,
        
        /// <remarks/>
        NPR,
        
        /// <remarks/>
        NZD,
        
        /// <remarks/>
        OMR,
        
        /// <remarks/>
        PAB,
        
        /// <remarks/>
        PEI,
        
        /// <remarks/>
        PGK,
        
        /// <remarks/>
        PHP,
        
        /// <remarks/>
        PKR,
        
        /// <remarks/>
        PLZ,
        
        /// <remarks/>
        PTE,
        
        /// <remarks/>
        PYG,
        
        /// <remarks/>
        QAR,
        
        /// <remarks/>
        ROL,
        
        /// <remarks/>
        RWF,
        
        /// <remarks/>
        SAR,
        
        /// <remarks/>
        SBD,
        
        /// <remarks/>
        SCR,
        
        /// <remarks/>
        SDP,
        
        /// <remarks/>
        SEK,
        
        /// <remarks/>
        SGD,
        
        /// <remarks/>
        SHP,
        
        /// <remarks/>
        SLL,
        
        /// <remarks/>
        SKK,
        
        /// <remarks/>
        SOS,
        
        /// <remarks/>
        SRG,
        
        /// <remarks/>
        STD,
        
        /// <remarks/>
        SUR,
        
        /// <remarks/>
        SVC,
        
        /// <remarks/>
        SYP,
        
        /// <remarks/>
        SZL,
        
        /// <remarks/>
        THB,
        
        /// <remarks/>
        TND,
        
        /// <remarks/>
        TOP,
        
        /// <remarks/>
        TPE,
        
        /// <remarks/>
        TRL,
        
        /// <remarks/>
        TTD,
        
        /// <remarks/>
        TWD,
        
        /// <remarks/>
        TZS,
        
        /// <remarks/>
        UGS,
        
        /// <remarks/>
        UYP,
        
        /// <remarks/>
        VEB,
        
        /// <remarks/>
        VND,
        
        /// <remarks/>
        VUV,
        
        /// <remarks/>
        WST,
        
        /// <remarks/>
        YDD,
        
        /// <remarks/>
        YER,
        
        /// <remarks/>
        YUD,
        
        /// <remarks/>
        ZAR,
        
        /// <remarks/>
        ZRZ,
        
        /// <remarks/>
        ZWD,
        
        /// <remarks/>
        Other,
    }
}

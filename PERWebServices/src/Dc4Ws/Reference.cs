namespace Dc4Ws {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/DynamicConfiguration.xsd")]
    public enum ConfirmationEnumeratedType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        Never,
        
        /// <remarks/>
        OnError,
        
        /// <remarks/>
        Always,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://snaponbusinesssolutions.com/DynamicConfiguration_4.wsdl", ConfigurationName="Dc4Ws.DynamicConfigurationPortType_4_0")]
    public interface DynamicConfigurationPortType_4_0 {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://snaponbusinesssolutions.com/GetSupportedServices_4")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjectDocumentType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SenderBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerbType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusBasisType))]
        GetSupportedServicesResponse GetSupportedServices(GetSupportedServicesRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/DynamicConfiguration.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/DynamicConfiguration.xsd")]
    public enum URLType {
        
        /// <remarks/>
        mailto,
        
        /// <remarks/>
        http,
        
        /// <remarks/>
        https,
        
        /// <remarks/>
        ftp,
        
        /// <remarks/>
        fax,
        
        /// <remarks/>
        phone,
        
        /// <remarks/>
        other,
    }
}

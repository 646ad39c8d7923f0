#pragma warning disable 1591

namespace GetVin4Ws {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum LanguageCodeType {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("en-GB")]
        enGB,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum LengthUnitsContentType {
        
        /// <remarks/>
        angstrom,
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        nanometer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("normal metric")]
        normalmetric,
        
        /// <remarks/>
        micron,
        
        /// <remarks/>
        millimeter,
        
        /// <remarks/>
        centimeter,
        
        /// <remarks/>
        decimeter,
        
        /// <remarks/>
        meter,
        
        /// <remarks/>
        kilometer,
        
        /// <remarks/>
        yottameter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("milli-inch")]
        milliinch,
        
        /// <remarks/>
        inch,
        
        /// <remarks/>
        feet,
        
        /// <remarks/>
        yard,
        
        /// <remarks/>
        hand,
        
        /// <remarks/>
        link,
        
        /// <remarks/>
        chain,
        
        /// <remarks/>
        span,
        
        /// <remarks/>
        cubit,
        
        /// <remarks/>
        vara,
        
        /// <remarks/>
        fathom,
        
        /// <remarks/>
        rod,
        
        /// <remarks/>
        perch,
        
        /// <remarks/>
        pole,
        
        /// <remarks/>
        furlong,
        
        /// <remarks/>
        cable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nautical mile")]
        nauticalmile,
        
        /// <remarks/>
        league,
        
        /// <remarks/>
        degree,
        
        /// <remarks/>
        pixel,
        
        /// <remarks/>
        mile,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum MaritalStatusContentType {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum PartTypeContentType {
        
        /// <remarks/>
        H,
        
        /// <remarks/>
        P,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum PriceContentType {
        
        /// <remarks/>
        Loan,
        
        /// <remarks/>
        Retail,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Trade-In")]
        TradeIn,
        
        /// <remarks/>
        List,
        
        /// <remarks/>
        Sold,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Actual Wholesale Price")]
        ActualWholesalePrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Dealer Discount Amount")]
        DealerDiscountAmount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OEM Discount Amount")]
        OEMDiscountAmount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Core Price Amount")]
        CorePriceAmount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("National Fleet Price")]
        NationalFleetPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Major Fleet Price")]
        MajorFleetPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fleet Price")]
        FleetPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Extended Amount")]
        ExtendedAmount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Extended Core Amount")]
        ExtendedCoreAmount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Suggested Retail Price")]
        SuggestedRetailPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Gross Discount Amount")]
        GrossDiscountAmount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Parts Invoice Item Net Amount")]
        PartsInvoiceItemNetAmount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Total Option MSRP")]
        TotalOptionMSRP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Unit Price")]
        UnitPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Submitted Price")]
        SubmittedPrice,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum QuantityContentType {
        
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
        
        /// <remarks/>
        pound,
        
        /// <remarks/>
        angstrom,
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        nanometer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("normal metric")]
        normalmetric,
        
        /// <remarks/>
        micron,
        
        /// <remarks/>
        millimeter,
        
        /// <remarks/>
        centimeter,
        
        /// <remarks/>
        decimeter,
        
        /// <remarks/>
        meter,
        
        /// <remarks/>
        kilometer,
        
        /// <remarks/>
        yottameter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("milli-inch")]
        milliinch,
        
        /// <remarks/>
        inch,
        
        /// <remarks/>
        feet,
        
        /// <remarks/>
        yard,
        
        /// <remarks/>
        hand,
        
        /// <remarks/>
        link,
        
        /// <remarks/>
        chain,
        
        /// <remarks/>
        span,
        
        /// <remarks/>
        cubit,
        
        /// <remarks/>
        vara,
        
        /// <remarks/>
        fathom,
        
        /// <remarks/>
        rod,
        
        /// <remarks/>
        perch,
        
        /// <remarks/>
        pole,
        
        /// <remarks/>
        furlong,
        
        /// <remarks/>
        cable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nautical mile")]
        nauticalmile,
        
        /// <remarks/>
        league,
        
        /// <remarks/>
        degree,
        
        /// <remarks/>
        pixel,
        
        /// <remarks/>
        mile,
        
        /// <remarks/>
        gram,
        
        /// <remarks/>
        kilogram,
        
        /// <remarks/>
        ounce,
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum RepairStatusCodeType {
        
        /// <remarks/>
        Modified,
        
        /// <remarks/>
        Inspected,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum ResponseActionCodeContentType {
        
        /// <remarks/>
        Accepted,
        
        /// <remarks/>
        Modified,
        
        /// <remarks/>
        Rejected,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum SaleClassContentType {
        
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
        
        /// <remarks/>
        Purchase,
        
        /// <remarks/>
        Lease,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum SplitsTypeContentType {
        
        /// <remarks/>
        Job,
        
        /// <remarks/>
        Labor,
        
        /// <remarks/>
        Parts,
        
        /// <remarks/>
        Sublet,
        
        /// <remarks/>
        Miscellaneous,
        
        /// <remarks/>
        GasOilGrease,
        
        /// <remarks/>
        PaintMaterials,
        
        /// <remarks/>
        ShopSupplies,
        
        /// <remarks/>
        Freight,
        
        /// <remarks/>
        Total,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum StartingSystemTypeContentType {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum StatusCodeContentType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Unspecified,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Not In Inventory")]
        NotInInventory,
        
        /// <remarks/>
        Discontinued,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Invalid Part")]
        InvalidPart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Not Yet Available")]
        NotYetAvailable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Not Authorized")]
        NotAuthorized,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Under Development")]
        UnderDevelopment,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Assembly Only")]
        AssemblyOnly,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Component Only")]
        ComponentOnly,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Internal Use Only")]
        InternalUseOnly,
        
        /// <remarks/>
        Recalled,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cannot Sell")]
        CannotSell,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Export Only")]
        ExportOnly,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Credit Limit Exceeded")]
        CreditLimitExceeded,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Credit Card Denied")]
        CreditCardDenied,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Account On Hold")]
        AccountOnHold,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Invalid Unit Of Measure")]
        InvalidUnitOfMeasure,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Invalid Promotion Code")]
        InvalidPromotionCode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Invalid Shipping Method")]
        InvalidShippingMethod,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Duplicate Line Number")]
        DuplicateLineNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Drop Shipment")]
        NoDropShipment,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Will Call")]
        NoWillCall,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Minimum Quantity Not Met")]
        MinimumQuantityNotMet,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Invalid Dealer ID")]
        InvalidDealerID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Invalid Fleet Account")]
        InvalidFleetAccount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Invalid Price As Of Date")]
        InvalidPriceAsOfDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Price Not Found")]
        PriceNotFound,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Use Suggested Retail Price")]
        UseSuggestedRetailPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Use Retail Price")]
        UseRetailPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Use Submitted Price")]
        UseSubmittedPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Non-Stock")]
        NonStock,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum StatusTypeContentType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Informational,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum SystemEnvironmentCodeContentType {
        
        /// <remarks/>
        Production,
        
        /// <remarks/>
        Test,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum TaxTypeContentType {
        
        /// <remarks/>
        Total,
        
        /// <remarks/>
        Amount,
        
        /// <remarks/>
        Labor,
        
        /// <remarks/>
        Parts,
        
        /// <remarks/>
        Claim,
        
        /// <remarks/>
        Dealer,
        
        /// <remarks/>
        Deductible,
        
        /// <remarks/>
        Prorated,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Luxury,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vehicle Inventory")]
        VehicleInventory,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Taxes Not In Cash Price")]
        TaxesNotInCashPrice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Document Stamp")]
        DocumentStamp,
        
        /// <remarks/>
        Sales,
        
        /// <remarks/>
        Tire,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Personal Property")]
        PersonalProperty,
        
        /// <remarks/>
        Registration,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Monthly/Use")]
        MonthlyUse,
        
        /// <remarks/>
        Weight,
        
        /// <remarks/>
        Adjustment,
        
        /// <remarks/>
        DownPayment,
        
        /// <remarks/>
        CapCostReduction,
        
        /// <remarks/>
        Lieu,
        
        /// <remarks/>
        CurrentYear,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N/A")]
        NA,
        
        /// <remarks/>
        LocalOption,
        
        /// <remarks/>
        SingleArticle,
        
        /// <remarks/>
        Gas,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Total Monthly/Use")]
        TotalMonthlyUse,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Service Contract")]
        ServiceContract,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Adjusted Sales")]
        AdjustedSales,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Total Sales/Use")]
        TotalSalesUse,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Air Conditioning Excise")]
        AirConditioningExcise,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Purchase and Use")]
        PurchaseandUse,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("County Tax")]
        CountyTax,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("General Excise")]
        GeneralExcise,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Gross Receipt")]
        GrossReceipt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tax on Trade-In")]
        TaxonTradeIn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tax on Upfront Fees")]
        TaxonUpfrontFees,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tax on Acquisition Fee")]
        TaxonAcquisitionFee,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://snaponbusinesssolutions.com/4/RepairOrder.xsd")]
    public enum TaxTypeIdContentType {
        
        /// <remarks/>
        CS,
        
        /// <remarks/>
        CP,
        
        /// <remarks/>
        ST,
        
        /// <remarks/>
        OT,
        
        /// <remarks/>
        EX,
        
        /// <remarks/>
        VAT,
        
        /// <remarks/>
        PST,
        
        /// <remarks/>
        RT,
        
        /// <remarks/>
        GST,
        
        /// <remarks/>
        HST,
        
        /// <remarks/>
        ART,
        
        /// <remarks/>
        QST,
        
        /// <remarks/>
        IMP,
    }
}

#pragma warning restore 1591

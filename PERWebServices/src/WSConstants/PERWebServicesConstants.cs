/*
 * Shared string constants for the web services: header values for messages, task IDs, relative
 * config and log paths, XML tag names, resource keys ending in ".Caption" with matching plain
 * names, and customer data column names. Several must stay equal to literals or defaults written
 * elsewhere, as noted below.
 */
using System;
using System.Collections.Generic;

namespace WSConstants
{
    /// <summary>
    /// Abstract with only constant and static members, so it is never instantiated and is read as
    /// PERWebServicesConstants.NAME.
    /// </summary>
    public abstract class PERWebServicesConstants
    {
        /// <summary>
        /// Includes the ".resources" suffix, while the ResourceManager in WSUtil takes the base
        /// name PERWebServices.Resources.Strings without it.
        /// </summary>
        public const string RESOURCE_PATH = "PERWebServices.Resources.Strings.resources";
        //Used in the Oemsetting.xml file for Web Services
        public const string COMPONENT_ID = "PELite Web Service";
        /// <summary>
        /// Same text as COMPONENT_ID; the two match by name the ComponentID and CreatorNameCode
        /// elements of the Ppaa4Ws Sender header.
        /// </summary>
        public const string CREATER_NAME_CODE = "PELite Web Service";
        public const string SENDER_NAME_CODE = "DALTETEC";
        /// <summary>
        /// Named after the versionID and releaseID attributes carried by each Ppaa4Ws message
        /// class.
        /// </summary>
        public const string VERSION_ID = "4.0";
        public const string RELEASE_ID = "5.1";
        /// <summary>
        /// Same value the Ppaa4Ws message constructors put in systemEnvironmentCode by default.
        /// </summary>
        public const string SYSTEM_ENVIRONMENT_CODE = "Production";
        public const string GROUP = "Group";
        /// <summary>
        /// Hyphenated form, the shape WSUtil.GetLanguageString produces from a code such as "enUS".
        /// </summary>
        public const string DEFAULT_LANGUAGE = "en-US";
        public const string HOME_EMAIL = "Home Email";
        public const string TASKID_GET_CUSTOMER_SEARCH = "Show Customer Search";
        public const string TASKID_GET_SUPPORTED_CUSTOMER_SEARCH = "Show Supported Customer Search";
        public const string TASKID_GET_VIN_REPAIR_ORDER = "Show VIN From Repair Order";
        public const string FIND_REPAIR_ORDER_BY = "Repair Order Number";
        public const string PART_NUM = "PartNum";
        public const string PROVIDER_DESC = "ProviderDescription";
        public const string ONHAND = "OnHand";
        public const string ITEM_QTY = "Qty";
        public const string UOMTYPE = "ea";
        public const string ONORDER = "OnOrder";
        public const string BINSUMMARY = "BinSummary";
        /// <summary>
        /// SHOW_PPAA, SHOW_PROP and SHOW_VAL equal the names of the Ppaa4Ws classes
        /// ShowPartPricingAndAvailability, ShowSupportedProperties and ShowSupportedValues.
        /// </summary>
        public const string SHOW_PPAA = "ShowPartPricingAndAvailability";
        public const string SHOW_PROP = "ShowSupportedProperties";
        public const string SHOW_VAL = "ShowSupportedValues";
        public const string PATH_CONFIG = "\\usercfg\\PELiteConfig.xml";
        public const string STATUS = "Status";
        public const string ERROR_CODE = "ErrorCode";
        public const string ERROR_MSG = "ErrorMessage";
        public const string CURRENCY = "Currency";
        public const string TELEPHONE = "telephone";
        public const string PER_SERVICES_LOG = "\\logs\\WebServices.log";
        public const string SHOW_DC = "ShowSupportedServices";
        public const string DC_PATH = "\\usercfg\\DCXML.xml";
        /// <summary>
        /// Same encoding name WSUtil.getFaultString uses when URL-encoding fault text.
        /// </summary>
        public const string ENCODING_TYPE = "ISO-8859-1";
        public const string GETVINERROR_TEXT = "GetVINError.Text";
        public const string CSERROR_TEXT = "CSError.Text";
        public const string DAYPHONE_TEXT = "DayPhone.Text";
        public const string CELLPHONE_TEXT = "CellPhone.Text";
        public const string PAGER_TEXT = "Pager.Text";
        public const string EMAIL_TEXT = "Email.Text";
        public const string FAX_TEXT = "Fax.Text";
        public const string COMM_TEXT = "Communication.Text";
        public const string CUSTTYPE_TEXT = "CustomerType.Text";
        public const string CUSTID_TEXT = "CustomerId.Text";
        public const string NAME_TEXT = "Name.Text";
        public const string PHONE_TEXT = "Phone.Text";
        public const string BIN_PATH = "\\bin";
        public const string SERVER_NAME = "ServerName";
        public const string PORT = "Port";
        public const string HTTP = "http://";
        public const string COLON = ":";
        public const string SEPARATOR = "/";
        public const string NAME = "name";
        public const string PER = "PER";
        public const string EPC = "EPC";
        /// <summary>
        /// Resource keys with the ".Caption" suffix, each with a counterpart below without it, e.g.
        /// COST "Cost.Caption" and COST_NAME "Cost". Keep the two lists in step when adding a
        /// field.
        /// </summary>
        public const string PROVIDERPARTMFG = "ProviderPartMfg.Caption";
        public const string MFGCLASS = "MfgClass.Caption";
        public const string PART_COL_INTERCHANGECODE = "InterchangeCode.Caption";
        public const string MFGADDLINFO = "MfgAddlInfo.Caption";
        public const string SOURCE = "Source.Caption";
        public const string COMMENTS = "Comments.Caption";
        public const string SPECIALSTATUS = "SpecialStatus.Caption";
        public const string LOSTSALES = "LostSales.Caption";
        public const string PRESOLD = "PreSold.Caption";
        public const string REQUESTED = "Requested.Caption";
        public const string REPLACEMENTPARTNUM = "ReplacementPartNum.Caption";
        public const string REPLACEMENTTYPE = "ReplacementType.Caption";
        public const string CUSTOMPROPERTY = "CustomProperty.Caption";
        public const string STATUS_CAPTION = "Status.Caption";
        public const string CUSTOMERID = "CustomerId.Caption";
        public const string PROVIDERSALETYPE = "ProviderSaleType.Caption";
        public const string COST = "Cost.Caption";
        public const string LIST = "List.Caption";
        public const string TRADE = "Trade.Caption";
        public const string COMP = "Comp.Caption";
        public const string EXCHANGE = "Exchange.Caption";
        public const string PRICE6 = "Price6.Caption";
        public const string PRICE7 = "Price7.Caption";
        public const string PRICE8 = "Price8.Caption";
        public const string PRICE9 = "Price9.Caption";
        public const string PRICE10 = "Price10.Caption";
        public const string PRICE = "Price.Caption";

        /// <summary>
        /// Plain names paired one-to-one with the Caption keys above; STATUS_CAPTION_NAME is
        /// "Status", the same text as STATUS.
        /// </summary>
        public const string PROVIDERPARTMFG_NAME = "ProviderPartMfg";
        public const string MFGCLASS_NAME = "MfgClass";
        public const string PART_COL_INTERCHANGECODE_NAME = "InterchangeCode";
        public const string MFGADDLINFO_NAME = "MfgAddlInfo";
        public const string SOURCE_NAME = "Source";
        public const string COMMENTS_NAME = "Comments";
        public const string SPECIALSTATUS_NAME = "SpecialStatus";
        public const string LOSTSALES_NAME = "LostSales";
        public const string PRESOLD_NAME = "PreSold";
        public const string REQUESTED_NAME = "Requested";
        public const string REPLACEMENTPARTNUM_NAME = "ReplacementPartNum";
        public const string REPLACEMENTTYPE_NAME = "ReplacementType";
        public const string CUSTOMPROPERTY_NAME = "CustomProperty";
        public const string STATUS_CAPTION_NAME = "Status";
        public const string CUSTOMERID_NAME = "CustomerId";
        public const string PROVIDERSALETYPE_NAME = "ProviderSaleType";
        public const string COST_NAME = "Cost";
        public const string LIST_NAME = "List";
        public const string TRADE_NAME = "Trade";
        public const string COMP_NAME = "Comp";
        public const string EXCHANGE_NAME = "Exchange";
        public const string PRICE6_NAME = "Price6";
        public const string PRICE7_NAME = "Price7";
        public const string PRICE8_NAME = "Price8";
        public const string PRICE9_NAME = "Price9";
        public const string PRICE10_NAME = "Price10";
        public const string PRICE_NAME = "Price";

        // For Bug 7749 : Customer Quick Search web service failing with "Object reference not set to an instance of an object." error
        public static string COL_NAME = "CustomerName";
        /// <summary>
        /// COL_ID through COL_MOBILEPHONE, like COL_NAME, are static fields rather than const. They
        /// are read at run time from one shared slot, so a reassignment anywhere changes them for
        /// every reader in the process.
        /// </summary>
        public static string COL_ID = "CustomerId";
        public static string COL_PHONE = "Phone";
        public static string COL_ALTPHONE = "AlternatePhone";
        public static string COL_MOBILEPHONE = "MobilePhone";


        public const string PARTS = "PARTS";
        /// <summary>
        /// LOGGER and SWITCH_ON are the tag name and value the logger checks in PELiteConfig.xml,
        /// though the logger uses its own literals.
        /// </summary>
        public const string LOGGER = "Logger";
        public const string SWITCH_ON = "ON";
        public const string APPLICATION_ID_CONFIG_PATH = "//usercfg//AppIDConfig.xml";
        public const string APPLICATION_ID_TAG = "ApplicationID";
        public const string FAULT_STRING = "faultstring";
        public static string CONFIG_OEMSETTINGS_XML = "oemsettings.xml";
        /// <summary>
        /// Same text as the tag WSUtil.getFaultString wraps around fault messages; change both
        /// together.
        /// </summary>
        public const string EXCEPTION_IDENTIFIER = "serverfaultstring";
    }
}

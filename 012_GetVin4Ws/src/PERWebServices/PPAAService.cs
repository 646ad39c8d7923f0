using System;
using System.Collections.Generic;
using System.Globalization;
using PERUtility;
using Ppaa4Ws;
using SIPUtility;
using WSConstants;
using WSLogger;

namespace PERWebServices
{
    /// <summary>
    /// /PPAAService.asmx: part pricing and availability from the DMS through the client library, and the property and
    /// price columns it answers, captioned from the Strings resource in the requested language.
    /// </summary>
    public class PPAAService : GetPartPricingAndAvailabilityPortType_4_0
    {
        /// <summary>The Parts columns answered as properties, each with its caption key.</summary>
        private static readonly string[,] PROPERTIES = {
            { PERWebServicesConstants.PROVIDERPARTMFG_NAME, PERWebServicesConstants.PROVIDERPARTMFG },
            { PERWebServicesConstants.MFGCLASS_NAME, PERWebServicesConstants.MFGCLASS },
            { PERWebServicesConstants.PART_COL_INTERCHANGECODE_NAME, PERWebServicesConstants.PART_COL_INTERCHANGECODE },
            { PERWebServicesConstants.MFGADDLINFO_NAME, PERWebServicesConstants.MFGADDLINFO },
            { PERWebServicesConstants.SOURCE_NAME, PERWebServicesConstants.SOURCE },
            { PERWebServicesConstants.COMMENTS_NAME, PERWebServicesConstants.COMMENTS },
            { PERWebServicesConstants.SPECIALSTATUS_NAME, PERWebServicesConstants.SPECIALSTATUS },
            { PERWebServicesConstants.LOSTSALES_NAME, PERWebServicesConstants.LOSTSALES },
            { PERWebServicesConstants.PRESOLD_NAME, PERWebServicesConstants.PRESOLD },
            { PERWebServicesConstants.REQUESTED_NAME, PERWebServicesConstants.REQUESTED },
            { PERWebServicesConstants.REPLACEMENTPARTNUM_NAME, PERWebServicesConstants.REPLACEMENTPARTNUM },
            { PERWebServicesConstants.REPLACEMENTTYPE_NAME, PERWebServicesConstants.REPLACEMENTTYPE },
            { PERWebServicesConstants.CUSTOMPROPERTY_NAME, PERWebServicesConstants.CUSTOMPROPERTY },
            { PERWebServicesConstants.STATUS_CAPTION_NAME, PERWebServicesConstants.STATUS_CAPTION },
            { PERWebServicesConstants.CUSTOMERID_NAME, PERWebServicesConstants.CUSTOMERID },
            { PERWebServicesConstants.PROVIDERSALETYPE_NAME, PERWebServicesConstants.PROVIDERSALETYPE } };

        /// <summary>The Parts price columns answered as values, each with its caption key.</summary>
        private static readonly string[,] VALUES = {
            { PERWebServicesConstants.COST_NAME, PERWebServicesConstants.COST },
            { PERWebServicesConstants.LIST_NAME, PERWebServicesConstants.LIST },
            { PERWebServicesConstants.TRADE_NAME, PERWebServicesConstants.TRADE },
            { PERWebServicesConstants.COMP_NAME, PERWebServicesConstants.COMP },
            { PERWebServicesConstants.EXCHANGE_NAME, PERWebServicesConstants.EXCHANGE },
            { PERWebServicesConstants.PRICE6_NAME, PERWebServicesConstants.PRICE6 },
            { PERWebServicesConstants.PRICE7_NAME, PERWebServicesConstants.PRICE7 },
            { PERWebServicesConstants.PRICE8_NAME, PERWebServicesConstants.PRICE8 },
            { PERWebServicesConstants.PRICE9_NAME, PERWebServicesConstants.PRICE9 },
            { PERWebServicesConstants.PRICE10_NAME, PERWebServicesConstants.PRICE10 },
            { PERWebServicesConstants.PRICE_NAME, PERWebServicesConstants.PRICE } };

        public GetPartPricingAndAvailabilityResponse GetPartPricingAndAvailability(GetPartPricingAndAvailabilityRequest request)
        {
            throw new NotImplementedException();
        }

        public GetSupportedPropertiesResponse GetSupportedProperties(GetSupportedPropertiesRequest request)
        {
            GetSupportedProperties get = request.GetSupportedProperties ?? new GetSupportedProperties();
            Log("GetSupportedProperties request");
            ShowSupportedProperties show = new ShowSupportedProperties();
            show.releaseID = PERWebServicesConstants.RELEASE_ID;
            show.versionID = PERWebServicesConstants.VERSION_ID;
            show.systemEnvironmentCode = PERWebServicesConstants.SYSTEM_ENVIRONMENT_CODE;
            show.languageCode = get.languageCode;
            show.ApplicationArea = Reply(get.ApplicationArea);
            show.SupportedProperties = Supported(PROPERTIES, get.languageCode);
            Log(PERWebServicesConstants.SHOW_PROP);
            return new GetSupportedPropertiesResponse(show);
        }

        public GetSupportedValuesResponse GetSupportedValues(GetSupportedValuesRequest request)
        {
            GetSupportedValues get = request.GetSupportedValues ?? new GetSupportedValues();
            Log("GetSupportedValues request");
            ShowSupportedValues show = new ShowSupportedValues();
            show.releaseID = PERWebServicesConstants.RELEASE_ID;
            show.versionID = PERWebServicesConstants.VERSION_ID;
            show.systemEnvironmentCode = PERWebServicesConstants.SYSTEM_ENVIRONMENT_CODE;
            show.languageCode = get.languageCode;
            show.ApplicationArea = Reply(get.ApplicationArea);
            show.SupportedValues = Supported(VALUES, get.languageCode);
            Log(PERWebServicesConstants.SHOW_VAL);
            return new GetSupportedValuesResponse(show);
        }

        /// <summary>The reply's application area: this service as sender, the request's task echoed.</summary>
        private static ApplicationArea Reply(ApplicationArea request)
        {
            ApplicationArea area = new ApplicationArea();
            area.CreationDateTime = DateTime.Now;
            area.Sender = new Sender();
            area.Sender.ComponentID = PERWebServicesConstants.COMPONENT_ID;
            area.Sender.CreatorNameCode = PERWebServicesConstants.CREATER_NAME_CODE;
            area.Sender.SenderNameCode = PERWebServicesConstants.SENDER_NAME_CODE;
            if (request != null && request.Sender != null)
                area.Sender.TaskID = request.Sender.TaskID;
            return area;
        }

        private static NameValueBase[] Supported(string[,] columns, LanguageEnumeratedType language)
        {
            NameValueBase[] supported = new NameValueBase[columns.GetLength(0)];
            for (int i = 0; i < supported.Length; i++)
            {
                supported[i] = new NameValueBase();
                supported[i].NameValue = new NameValuePair();
                supported[i].NameValue.name = columns[i, 0];
                supported[i].Description = Caption(columns[i, 1], language.ToString());
            }
            return supported;
        }

        /// <summary>The caption in the given culture; a culture this runtime does not know falls back to the default language.</summary>
        private static string Caption(string key, string culture)
        {
            try
            {
                return WSUtil.GetResourceString(key, culture);
            }
            catch (CultureNotFoundException)
            {
                return WSUtil.GetResourceString(key, PERWebServicesConstants.DEFAULT_LANGUAGE);
            }
        }

        private static void Log(string text)
        {
            new PERWebServiceLogger(SIPConfig.getConfigLocationPath() + PERWebServicesConstants.PER_SERVICES_LOG).CreateLogEntry(text);
        }
    }
}

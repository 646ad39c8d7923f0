/*
 * Answers three pricing-and-availability operations. GetPartPricingAndAvailability reads the group
 * and currency from the configuration file and picks, for each requested item, the OEM group and
 * part master matching its manufacturer or brand. It then looks each part up on its own through
 * PartInfoComponent, and Answer turns what comes back into one answer per item.
 * GetSupportedProperties and GetSupportedValues list the PROPERTIES and VALUES tables with
 * captions, and Answer reads the same tables, so a row added to a table is both advertised and
 * returned. Every operation logs through Log and builds its application area with Reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml;
using AsyncBusinessLayer;
using GarbeVel.ClientDatasets;
using GarbeVel.ClientInterfaces;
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
            GetPartPricingAndAvailability get = request.GetPartPricingAndAvailability ?? new GetPartPricingAndAvailability();
            Log("GetPartPricingAndAvailability request");
            XmlDocument config = new XmlDocument();
            config.Load(SIPConfig.getConfigLocationPath() + PERWebServicesConstants.PATH_CONFIG);
            // Only the first Group element is read; it is the group used for items whose maker
            // matches no OEM.
            string group = config.GetElementsByTagName(PERWebServicesConstants.GROUP)[0].InnerText;
            // The configuration program leaves Currency empty until it is set: prices are then in the first currency.
            string currencyCode = config.GetElementsByTagName(PERWebServicesConstants.CURRENCY)[0].InnerText;
            // The parse ignores case, so a code that differs from a Currency member name only in
            // case still parses; a code naming no member throws ArgumentException and fails the
            // whole request.
            Currency currency = currencyCode.Length == 0 ? default(Currency) : (Currency)Enum.Parse(typeof(Currency), currencyCode, true);
            XmlDocument oemSettings = SIPConfig.getOEMSettingsXmlDoc();

            List<PartPricingAndAvailability> answers = new List<PartPricingAndAvailability>();
            // One PartInfoComponent serves every item and is disposed when the loop ends, also
            // when a lookup throws.
            using (PartInfoComponent partInfo = new PartInfoComponent())
            {
                // Each requested item yields exactly one answer, in request order, even when
                // nothing is found; a missing data area gives an empty answer list.
                foreach (PartPricingAndAvailability item in get.GetPartPricingAndAvailabilityDataArea ?? new PartPricingAndAvailability[0])
                {
                    // The DMS group and part master: those of the requested manufacturer's OEM, else the configured group.
                    Hashtable context = new Hashtable();
                    // The context is rebuilt for each item, so one item's OEM match never carries
                    // over to the next; with no match PartMaster stays empty.
                    context["Group"] = group;
                    context["PartMaster"] = "";
                    foreach (XmlElement oem in oemSettings.GetElementsByTagName("OEM"))
                    {
                        // The first OEM whose Name equals the manufacturer or the brand wins,
                        // compared exactly and case-sensitively; an OEM element lacking a Name,
                        // Group or PartMaster child gives null from the indexer and throws.
                        if (oem["Name"].InnerText == item.PartManufacturer || oem["Name"].InnerText == item.Brand)
                        {
                            context["Group"] = oem["Group"].InnerText;
                            context["PartMaster"] = oem["PartMaster"].InnerText;
                            break;
                        }
                    }
                    // The key is a one-row Parts dataset holding only the part number, so each
                    // lookup asks for a single part.
                    Parts keys = new Parts();
                    Parts.PartRow key = keys.Part.NewPartRow();
                    key.PartNum = item.ItemId;
                    keys.Part.AddPartRow(key);
                    TransactionState state;
                    // state carries a request-level error; Answer looks at it only when no row
                    // comes back.
                    Parts parts = partInfo.getPartByKey(context, new Parts.PartRow[] { key }, null, false, out state);
                    answers.Add(Answer(item.ItemId, parts, state, currency));
                }
            }

            ShowPartPricingAndAvailability show = new ShowPartPricingAndAvailability();
            show.releaseID = PERWebServicesConstants.RELEASE_ID;
            show.versionID = PERWebServicesConstants.VERSION_ID;
            show.systemEnvironmentCode = PERWebServicesConstants.SYSTEM_ENVIRONMENT_CODE;
            show.languageCode = get.languageCode;
            show.ApplicationArea = Reply(get.ApplicationArea);
            show.ShowPartPricingAndAvailabilityDataArea = answers.ToArray();
            Log(PERWebServicesConstants.SHOW_PPAA + ": " + answers.Count + " parts");
            return new GetPartPricingAndAvailabilityResponse(show);
        }

        /// <summary>
        /// The answer for one requested part from the row the DMS returned for it: description, quantities, bins, the
        /// property and price columns it holds (the customer price row's too), and its error as Status; with no row, the
        /// request's error as Status.
        /// </summary>
        private static PartPricingAndAvailability Answer(string itemId, Parts parts, TransactionState state, Currency currency)
        {
            PartPricingAndAvailability answer = new PartPricingAndAvailability();
            answer.ItemId = itemId;
            // With no row, the answer keeps only ItemId, plus a Status property when the
            // transaction reported an error; without an error it is returned bare.
            if (parts == null || parts.Part.Rows.Count == 0)
            {
                if (state.HasError)
                    answer.Property = new NameValueBase[] { Property(PERWebServicesConstants.STATUS, state.ErrorMessage) };
                return answer;
            }
            Parts.PartRow part = parts.Part[0];
            List<NameValueBase> properties = new List<NameValueBase>();
            // A row with an error code stands for a failed lookup: the answer then holds only the
            // Status property with the row's error message, and no quantities, bins or prices.
            if (part[PERWebServicesConstants.ERROR_CODE] != DBNull.Value)
            {
                properties.Add(Property(PERWebServicesConstants.STATUS, part[PERWebServicesConstants.ERROR_MSG].ToString()));
                answer.Property = properties.ToArray();
                return answer;
            }
            // Only the first customer price row is used; with none, price is null and Column reads
            // the part row alone.
            Parts.PartCustomerPriceRow[] prices = part.GetPartCustomerPriceRows();
            DataRow price = prices.Length > 0 ? prices[0] : null;

            answer.ItemIdDescription = part[PERWebServicesConstants.PROVIDER_DESC] as string;
            answer.ItemQuantity = Quantity(part[PERWebServicesConstants.ITEM_QTY]);
            answer.OnHand = Quantity(part[PERWebServicesConstants.ONHAND]);
            answer.OnOrder = Quantity(part[PERWebServicesConstants.ONORDER]);
            // QuantityAvailable is read from the same on-hand column as OnHand.
            answer.QuantityAvailable = Quantity(part[PERWebServicesConstants.ONHAND]);
            string bins = part[PERWebServicesConstants.BINSUMMARY] as string;
            // The bin summary is comma-separated and empty entries are dropped, so "A1,,B2," gives
            // the two bins A1 and B2.
            if (!string.IsNullOrEmpty(bins))
                answer.BinLocation = bins.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // Properties follow table order, and each is added only when the part or price row
            // holds a non-null value for it, so an answer lists only what its row carries.
            for (int i = 0; i < PROPERTIES.GetLength(0); i++)
            {
                object value = Column(part, price, PROPERTIES[i, 0]);
                if (value != null)
                    properties.Add(Property(PROPERTIES[i, 0], value.ToString()));
            }
            answer.Property = properties.ToArray();

            List<ItemValue> values = new List<ItemValue>();
            // Each price becomes a named amount in the configured currency, converted with the
            // invariant culture: a string "12.50" reads as 12.50 whatever the server locale, and a
            // non-numeric string throws FormatException.
            for (int i = 0; i < VALUES.GetLength(0); i++)
            {
                object value = Column(part, price, VALUES[i, 0]);
                if (value == null)
                    continue;
                ItemValue itemValue = new ItemValue();
                itemValue.name = VALUES[i, 0];
                itemValue.Amount = new AmountAndConvertedAmounts();
                itemValue.Amount.currency = currency;
                itemValue.Amount.Value = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                values.Add(itemValue);
            }
            answer.Value = values.ToArray();
            return answer;
        }

        /// <summary>The column's value in the part row, else in its customer price row; null when neither holds one.</summary>
        private static object Column(DataRow part, DataRow price, string column)
        {
            // The part row is checked before the price row, so a column both hold is answered from
            // the part; a row whose table lacks the column is skipped instead of throwing.
            foreach (DataRow row in new DataRow[] { part, price })
                if (row != null && row.Table.Columns.Contains(column) && row[column] != DBNull.Value)
                    return row[column];
            return null;
        }

        /// <summary>
        /// Wraps a name and text in the NameValueBase shape used both for answer properties and for
        /// Status.
        /// </summary>
        private static NameValueBase Property(string name, string value)
        {
            NameValueBase property = new NameValueBase();
            property.NameValue = new NameValuePair();
            property.NameValue.name = name;
            property.NameValue.Value = value;
            return property;
        }

        private static Quantity Quantity(object value)
        {
            Quantity quantity = new Quantity();
            // Every quantity uses the one unit named by UOMTYPE, parsed case-sensitively; DBNull
            // becomes 0, so a missing on-order count reads as zero.
            quantity.uom = (UOM)Enum.Parse(typeof(UOM), PERWebServicesConstants.UOMTYPE);
            quantity.uomSpecified = true;
            quantity.Value = value == DBNull.Value ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return quantity;
        }

        /// <summary>
        /// GetSupportedProperties and GetSupportedValues differ only in the table they list and in
        /// their log text.
        /// </summary>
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
            // CreationDateTime is the server's local time.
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
            // One entry per table row, in table order: the column name as name and the caption
            // found by the row's caption key as description.
            NameValueBase[] supported = new NameValueBase[columns.GetLength(0)];
            for (int i = 0; i < supported.Length; i++)
            {
                supported[i] = new NameValueBase();
                supported[i].NameValue = new NameValuePair();
                supported[i].NameValue.name = columns[i, 0];
                // The language enum's member name is passed on as the culture string.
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
            // A new logger is built on every call from the current config path; no logger state is
            // kept between calls.
            new PERWebServiceLogger(SIPConfig.getConfigLocationPath() + PERWebServicesConstants.PER_SERVICES_LOG).CreateLogEntry(text);
        }
    }
}

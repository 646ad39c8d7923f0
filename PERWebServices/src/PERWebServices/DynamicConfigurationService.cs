/*
 * Builds the supported-services reply for the dynamic configuration port. It logs the request and
 * reads the server name and port from the main configuration file to form a base URL. Each Service
 * element of the DC file then becomes one service entry, whose URL is that base plus the element's
 * trimmed text. The reply echoes the request's language and task ID and carries fixed release,
 * version and sender constants.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dc4Ws;
using SIPUtility;
using WSConstants;
using WSLogger;

namespace PERWebServices
{
    /// <summary>
    /// /DynamicConfigurationService.asmx: answers GetSupportedServices with the services listed in usercfg\DCXML.xml
    /// (Service elements with a name attribute and the service's path), at http://ServerName:Port/ of PELiteConfig.xml.
    /// </summary>
    public class DynamicConfigurationService : DynamicConfigurationPortType_4_0
    {
        public GetSupportedServicesResponse GetSupportedServices(GetSupportedServicesRequest request)
        {
            string configPath = SIPConfig.getConfigLocationPath();
            PERWebServiceLogger logger = new PERWebServiceLogger(configPath + PERWebServicesConstants.PER_SERVICES_LOG);
            logger.CreateLogEntry("GetSupportedServices request");
            // A request without a body is handled as an empty one, so languageCode and
            // ApplicationArea below read defaults instead of throwing.
            GetSupportedServices get = request.GetSupportedServices ?? new GetSupportedServices();

            XmlDocument config = new XmlDocument();
            config.Load(configPath + PERWebServicesConstants.PATH_CONFIG);
            // Only the first ServerName and Port elements are read; if either is absent, the list
            // indexer yields null and reading InnerText throws.
            string baseUrl = PERWebServicesConstants.HTTP + config.GetElementsByTagName(PERWebServicesConstants.SERVER_NAME)[0].InnerText
                + PERWebServicesConstants.COLON + config.GetElementsByTagName(PERWebServicesConstants.PORT)[0].InnerText
                + PERWebServicesConstants.SEPARATOR;
            XmlDocument dcXml = new XmlDocument();
            dcXml.Load(configPath + PERWebServicesConstants.DC_PATH);
            List<ServiceType> services = new List<ServiceType>();
            // GetElementsByTagName on the root searches all descendants, so Service elements at
            // any depth are listed in document order.
            foreach (XmlElement service in dcXml.DocumentElement.GetElementsByTagName("Service"))
            {
                ServiceType entry = new ServiceType();
                // GetAttribute gives an empty string when the name attribute is absent, so such a
                // service is still listed, with an empty name.
                entry.name = service.GetAttribute(PERWebServicesConstants.NAME);
                // Trim drops the whitespace that XML indentation leaves around the path, so the
                // URL is the base directly followed by the path.
                entry.URL = baseUrl + service.InnerText.Trim();
                entry.URLType = URLType.http;
                services.Add(entry);
            }

            ShowSupportedServices show = new ShowSupportedServices();
            show.releaseID = PERWebServicesConstants.RELEASE_ID;
            show.versionID = PERWebServicesConstants.VERSION_ID;
            show.systemEnvironmentCode = PERWebServicesConstants.SYSTEM_ENVIRONMENT_CODE;
            show.languageCode = get.languageCode;
            show.ApplicationArea = new ApplicationAreaType();
            show.ApplicationArea.CreationDateTime = DateTime.Now;
            show.ApplicationArea.Sender = new SenderBaseType();
            show.ApplicationArea.Sender.ComponentID = PERWebServicesConstants.COMPONENT_ID;
            show.ApplicationArea.Sender.CreatorNameCode = PERWebServicesConstants.CREATER_NAME_CODE;
            show.ApplicationArea.Sender.SenderNameCode = PERWebServicesConstants.SENDER_NAME_CODE;
            // TaskID is copied only when the request carried both an application area and a
            // sender; otherwise it stays unset.
            if (get.ApplicationArea != null && get.ApplicationArea.Sender != null)
                show.ApplicationArea.Sender.TaskID = get.ApplicationArea.Sender.TaskID;
            show.ShowSupportedServicesDataArea = services.ToArray();
            logger.CreateLogEntry(PERWebServicesConstants.SHOW_DC + ": " + services.Count + " services");
            return new GetSupportedServicesResponse(show);
        }
    }
}

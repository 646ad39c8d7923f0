/*
 * Starts and stops the self-hosted endpoints as one unit. StartHost reads the server name and
 * port, creates one REST host and two SOAP hosts under that base address, and opens them in list
 * order. StopHost closes or aborts whatever is in the list and then empties it. Because both
 * methods use the shared list, StopHost can undo a start that failed part way.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml;
using SIPUtility;
using WSConstants;

namespace PERWebServices
{
    /// <summary>
    /// Self-hosts the web services that have a contract in this assembly on http://ServerName:Port/ (PELiteConfig.xml):
    /// usercfg, DynamicConfigurationService.asmx and PPAAService.asmx. sip.asmx, CustomerSearchService.asmx and
    /// ROService.asmx have no contract and are not served.
    /// </summary>
    public class SIPServiceHost
    {
        /// <summary>
        /// Filled by StartHost in creation order and emptied by StopHost.
        /// </summary>
        private List<ServiceHost> hosts = new List<ServiceHost>();

        /// <summary>
        /// Opens the hosts; returns how many were opened, or -1 when any of them fails (none stays open).
        /// </summary>
        public int StartHost()
        {
            try
            {
                XmlDocument config = new XmlDocument();
                config.Load(SIPConfig.getConfigLocationPath() + PERWebServicesConstants.PATH_CONFIG);
                // The port passes through Convert.ToInt32, so a non-numeric Port throws
                // FormatException and StartHost returns -1; leading zeros are dropped, so 08080
                // becomes 8080.
                string baseUrl = PERWebServicesConstants.HTTP + config.GetElementsByTagName(PERWebServicesConstants.SERVER_NAME)[0].InnerText
                    + PERWebServicesConstants.COLON + Convert.ToInt32(config.GetElementsByTagName(PERWebServicesConstants.PORT)[0].InnerText)
                    + PERWebServicesConstants.SEPARATOR;

                WebServiceHost usercfg = new WebServiceHost(typeof(GetSipConfiguration), new Uri(baseUrl + "usercfg"));
                // usercfg uses WebHttpBinding for plain HTTP requests, while the two asmx services
                // use BasicHttpBinding, which is SOAP 1.1.
                usercfg.AddServiceEndpoint(typeof(IGetSipConfiguration), new WebHttpBinding(), "");
                hosts.Add(usercfg);
                ServiceHost dc = new ServiceHost(typeof(DynamicConfigurationService), new Uri(baseUrl + "DynamicConfigurationService.asmx"));
                dc.AddServiceEndpoint(typeof(Dc4Ws.DynamicConfigurationPortType_4_0), new BasicHttpBinding(), "");
                hosts.Add(dc);
                ServiceHost ppaa = new ServiceHost(typeof(PPAAService), new Uri(baseUrl + "PPAAService.asmx"));
                ppaa.AddServiceEndpoint(typeof(Ppaa4Ws.GetPartPricingAndAvailabilityPortType_4_0), new BasicHttpBinding(), "");
                hosts.Add(ppaa);

                foreach (ServiceHost host in hosts)
                    host.Open();
                return hosts.Count;
            }
            catch (Exception)
            {
                // Any failure, including a configuration read error, goes through StopHost, so
                // hosts already opened are shut down before -1 is returned.
                StopHost();
                return -1;
            }
        }

        public void StopHost()
        {
            foreach (ServiceHost host in hosts)
            {
                try
                {
                    // Opened hosts are closed gracefully; hosts in any other state, such as
                    // Created or Faulted, are aborted.
                    if (host.State == CommunicationState.Opened)
                        host.Close();
                    else
                        host.Abort();
                }
                catch (Exception)
                {
                    // A Close that throws falls back to Abort, so one failing host does not keep
                    // the rest from being shut down.
                    host.Abort();
                }
            }
            hosts.Clear();
        }
    }
}

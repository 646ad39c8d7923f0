/*
 * Tests the PELite service host: the command-line handling of its entry point and the HTTP
 * endpoints of the running service. A nested subclass exposes OnStart and OnStop so the tests can
 * start and stop the service in-process. On start the service reserves its URLs through a netsh
 * program placed first on PATH, and the tests read those reservations from urlacl.txt next to it.
 * The tests then fetch config files, call the dynamic configuration and part pricing SOAP
 * services, and check the event log when the port is taken. Tests that start the service stop it
 * and remove the process-wide trace listeners the service added.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Linq;
using PELiteWindowsService;
using Xunit;

namespace BackEnd.Tests
{
    public class PELiteWindowsServiceTests
    {
        /// <summary>
        /// The repository root, found by climbing from the test binaries to the folder holding
        /// BackEnd.sln.
        /// </summary>
        static readonly string Root = FindRoot();
        /// <summary>
        /// The netsh build output folder, put first on PATH while the service runs.
        /// </summary>
        static readonly string Netsh = Root + "/stubs/netsh/bin/Debug";
        /// <summary>
        /// The real mono-service record path; the install test writes this file and deletes it
        /// before and after.
        /// </summary>
        const string Record = "/etc/mono-service/" + PELiteServiceConstants.SERVICE_NAME + ".service";

        /// <summary>The service as mono-service drives it: OnStart and OnStop.</summary>
        class Service : PELiteService
        {
            /// <summary>
            /// OnStart and OnStop are protected, and these wrappers let the tests call them.
            /// </summary>
            public void Start() { OnStart(new string[0]); }
            public void Stop() { OnStop(); }
        }

        [Fact]
        public void InstallRecordsTheServiceUninstallRemovesItOtherArgumentsPrintUsage()
        {
            // Starts with no record and captures console output to check the messages.
            File.Delete(Record);
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // /i writes name, assembly, Automatic start and LocalSystem account and prints
                // nothing. The second install, written -I, reports that the record already exists,
                // so the upper-case form with a dash is accepted as install too.
                Run("/i");
                string[] lines = File.ReadAllLines(Record);
                Assert.Contains("name=" + PELiteServiceConstants.SERVICE_NAME, lines);
                Assert.Contains("assembly=" + typeof(PELiteService).Assembly.Location, lines);
                Assert.Contains("start=Automatic", lines);
                Assert.Contains("account=LocalSystem", lines);
                Assert.Equal("", output.ToString());
                Run("-I");
                Assert.Contains("already exists", output.ToString());
                // /u removes the record, and a second /u on a missing record doesn't throw. An
                // unknown option prints usage, whose last line describes /u.
                Run("/u");
                Assert.False(File.Exists(Record));
                Run("/u");
                Run("/x");
                Assert.EndsWith("/u - uninstall service." + Environment.NewLine, output.ToString());
            }
            finally
            {
                Console.SetOut(console);
                File.Delete(Record);
            }
        }

        [Fact]
        public void ServiceReservesItsUrlsAndServesConfigurationFilesAndDynamicConfigurationUntilStopped()
        {
            int port = PrirorioFixture.FreePort();
            using (var root = new ConfigRoot())
            {
                // The config names the port and turns the logger on; DCXML.xml is copied in next
                // to it.
                string config = root.Write("usercfg/PELiteConfig.xml", "<PELiteConfiguration><Group/><Currency>USD</Currency><ServerName>127.0.0.1</ServerName>"
                    + "<Port>" + port + "</Port><Logger>ON</Logger></PELiteConfiguration>");
                File.Copy(Root + "/config/usercfg/DCXML.xml", ConfigRoot.Path + "/usercfg/DCXML.xml");
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", Netsh + ":" + path);
                var service = new Service();
                bool stopped = false;
                try
                {
                    service.Start();
                    string acl = Netsh + "/urlacl.txt";
                    // Six URLs under the port are reserved, ROService.asmx among them with owner
                    // O:NS.
                    Assert.Contains("http://+:" + port + "/ROService.asmx O:NS", File.ReadAllLines(acl));
                    Assert.Equal(6, File.ReadAllLines(acl).Count(l => l.StartsWith("http://+:" + port + "/")));
                    // The registry template is written on start.
                    Assert.True(File.Exists(ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml"));

                    string url = "http://127.0.0.1:" + port + "/";
                    // Files in usercfg are served verbatim, and a file that isn't there gives 404.
                    Assert.Equal(File.ReadAllText(config), new WebClient().DownloadString(url + "usercfg/PELiteConfig.xml"));
                    var missing = Assert.Throws<WebException>(() => new WebClient().DownloadString(url + "usercfg/OEMSettings.xml"));
                    Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);

                    // A WCF client over basic HTTP asks for the supported services with language
                    // frCA and task ID "task 7". The reply echoes both, lists the two service URLs
                    // under the same base, and is logged with its count.
                    var factory = new ChannelFactory<Dc4Ws.DynamicConfigurationPortType_4_0>(new BasicHttpBinding(), url + "DynamicConfigurationService.asmx");
                    var request = new Dc4Ws.GetSupportedServices { languageCode = Dc4Ws.LanguageEnumeratedType.frCA,
                        ApplicationArea = new Dc4Ws.ApplicationAreaType { Sender = new Dc4Ws.SenderBaseType { TaskID = "task 7" } } };
                    Dc4Ws.ShowSupportedServices show = factory.CreateChannel().GetSupportedServices(new Dc4Ws.GetSupportedServicesRequest(request)).ShowSupportedServices;
                    factory.Close();
                    Assert.Equal(new[] { url + "DynamicConfigurationService.asmx", url + "PPAAService.asmx" }, show.ShowSupportedServicesDataArea.Select(s => s.URL));
                    Assert.Equal("PartPricingAndAvailability", show.ShowSupportedServicesDataArea[1].name);
                    Assert.Equal(("task 7", "PELite Web Service", "DALTETEC"), (show.ApplicationArea.Sender.TaskID, show.ApplicationArea.Sender.ComponentID, show.ApplicationArea.Sender.SenderNameCode));
                    Assert.Equal(("5.1", "4.0", Dc4Ws.LanguageEnumeratedType.frCA), (show.releaseID, show.versionID, show.languageCode));
                    Assert.Contains("ShowSupportedServices: 2 services", File.ReadAllText(ConfigRoot.Path + "/logs/WebServices.log"));

                    // After Stop no reservation for the port is left and nothing answers. stopped
                    // keeps finally from calling Stop a second time.
                    service.Stop();
                    stopped = true;
                    Assert.DoesNotContain(File.ReadAllLines(acl), l => l.StartsWith("http://+:" + port + "/"));
                    Assert.Throws<WebException>(() => new WebClient().DownloadString(url + "usercfg/PELiteConfig.xml"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    if (!stopped) service.Stop();
                    // Runs even when an assertion fails, so later tests don't write to this test's
                    // log listener.
                    RemoveTraceListeners();
                }
            }
        }

        [Fact]
        public void ServiceAnswersPartPricingAndAvailabilityInTheContractNamespaceFromTheDms()
        {
            int port = PrirorioFixture.FreePort();
            XNamespace ns = "http://partsprovider.example/4/PartPricingAndAvailability.xsd";
            using (var dms = new PrirorioFixture())
            {
                var service = new Service();
                try
                {
                    // A request as a client built from the contract writes it: the body root in the contract namespace.
                    Func<XElement[]> ask = () =>
                    {
                        // The SOAPAction header and the namespace of the body root are set by
                        // hand. Three parts are asked for, and the last one is unknown to the
                        // server.
                        var client = new WebClient();
                        client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                        client.Headers["SOAPAction"] = "\"http://partsvendor.example/GetPartPricingAndAvailability_4\"";
                        string reply = client.UploadString("http://127.0.0.1:" + port + "/PPAAService.asmx",
                            "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetPartPricingAndAvailability xmlns=\"" + ns
                            + "\"><GetPartPricingAndAvailabilityDataArea>" + string.Concat(new[] { "AB-1001", "BR-2001", "ZZ-404" }.Select(p =>
                                "<PartPricingAndAvailability><ItemId>" + p + "</ItemId></PartPricingAndAvailability>"))
                            + "</GetPartPricingAndAvailabilityDataArea></GetPartPricingAndAvailability></s:Body></s:Envelope>");
                        // The envelope's last child is the Body, and its single child must be
                        // ShowPartPricingAndAvailability in the contract namespace.
                        XElement show = XDocument.Parse(reply).Root.Elements().Last().Elements().Single();
                        Assert.Equal(ns + "ShowPartPricingAndAvailability", show.Name);
                        return show.Descendants(ns + "PartPricingAndAvailability").ToArray();
                    };
                    // The Status NameValue of one answer; Single throws if there are none or
                    // several.
                    Func<XElement, string> status = a => a.Descendants(ns + "NameValue").Single(v => (string)v.Attribute("name") == "Status").Value;
                    // The config is written before Start. Rewriting it later with an empty group
                    // changes the answers without a restart.
                    Configure(port, "MAIN");
                    service.Start();

                    XElement[] answers = ask();
                    // The answers keep the request order. The two known parts carry a description,
                    // and the first also has stock, bin, class and a list price in USD.
                    Assert.Equal(new[] { "AB-1001", "BR-2001", "ZZ-404" }, answers.Select(a => (string)a.Element(ns + "ItemId")));
                    Assert.Equal(new[] { "AIR FILTER", "BRAKE PAD SET" }, answers.Take(2).Select(a => (string)a.Element(ns + "ItemIdDescription")));
                    Assert.Equal(("12", "ea"), ((string)answers[0].Element(ns + "OnHand"), (string)answers[0].Element(ns + "OnHand").Attribute("uom")));
                    Assert.Equal("A-01-1", (string)answers[0].Element(ns + "BinLocation"));
                    Assert.Contains(answers[0].Descendants(ns + "NameValue"), v => (string)v.Attribute("name") == "MfgClass" && v.Value == "FILTER");
                    XElement list = answers[1].Elements(ns + "Value").Single(v => (string)v.Attribute("name") == "List").Element(ns + "Amount");
                    Assert.Equal(("59.90", "USD"), (list.Value, (string)list.Attribute("currency")));
                    // An unknown part is answered with the DMS's error as its status.
                    Assert.Null(answers[2].Element(ns + "OnHand"));
                    Assert.Contains("ZZ-404", status(answers[2]));

                    // With no Group configured the DMS refuses the whole request: every part carries that error.
                    Configure(port, "");
                    answers = ask();
                    Assert.Equal(3, answers.Length);
                    Assert.All(answers, a => Assert.Contains("Group is required", status(a)));
                }
                finally
                {
                    service.Stop();
                    RemoveTraceListeners();
                }
            }
        }

        [Fact]
        public void OnStartReportsFailureWhenThePortIsTaken()
        {
            // Port 0 lets the system pick a free port, which this listener then holds so the
            // service can't bind it.
            var taken = new TcpListener(IPAddress.Loopback, 0);
            taken.Start();
            using (var root = new ConfigRoot())
            {
                root.Write("usercfg/PELiteConfig.xml", "<PELiteConfiguration><ServerName>127.0.0.1</ServerName><Port>"
                    + ((IPEndPoint)taken.LocalEndpoint).Port + "</Port><Logger>OFF</Logger></PELiteConfiguration>");
                var log = new EventLog("Application");
                // Only event log entries written after this count, and only from the service's
                // source, are inspected.
                int before = log.Entries.Count;
                var service = new Service();
                try
                {
                    // Start doesn't throw on a taken port; it logs the failure message and no
                    // started message.
                    service.Start();
                    var messages = log.Entries.Cast<EventLogEntry>().Skip(before)
                        .Where(e => e.Source == PELiteServiceConstants.SERVICE_NAME).Select(e => e.Message).ToList();
                    Assert.Contains("Cannot start windows service::Check IP address and Port configuration", messages);
                    Assert.DoesNotContain("PELite Server Started", messages);
                }
                finally
                {
                    service.Stop();
                    taken.Stop();
                    RemoveTraceListeners();
                }
            }
        }

        /// <summary>
        /// Rewrites the whole config with the given group; an empty group writes an empty Group
        /// element.
        /// </summary>
        static void Configure(int port, string group)
        {
            File.WriteAllText(ConfigRoot.Path + "/usercfg/PELiteConfig.xml", "<PELiteConfiguration><Group>" + group + "</Group><Currency>USD</Currency>"
                + "<ServerName>127.0.0.1</ServerName><Port>" + port + "</Port><Logger>OFF</Logger></PELiteConfiguration>");
        }

        static void Run(string argument)
        {
            // Invokes the assembly's Main with one argument, as the command line would.
            typeof(PELiteService).Assembly.EntryPoint.Invoke(null, new object[] { new[] { argument } });
        }


        /// <summary>The service adds its log file's listener to the process-wide trace listeners.</summary>
        static void RemoveTraceListeners()
        {
            // ToList takes a copy first because removing listeners changes the collection during
            // the loop.
            foreach (var listener in Trace.Listeners.OfType<DALTETEC.ExceptionHandling.DALTETECTraceListener>().ToList())
            {
                Trace.Listeners.Remove(listener);
                listener.Close();
            }
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "BackEnd.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }
}

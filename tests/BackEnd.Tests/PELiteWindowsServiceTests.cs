using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using PELiteWindowsService;
using Xunit;

namespace BackEnd.Tests
{
    public class PELiteWindowsServiceTests
    {
        static readonly string Root = FindRoot();
        static readonly string Netsh = Root + "/stubs/netsh/bin/Debug";
        const string Record = "/etc/mono-service/" + PELiteServiceConstants.SERVICE_NAME + ".service";

        /// <summary>The service as mono-service drives it: OnStart and OnStop.</summary>
        class Service : PELiteService
        {
            public void Start() { OnStart(new string[0]); }
            public void Stop() { OnStop(); }
        }

        [Fact]
        public void InstallRecordsTheServiceUninstallRemovesItOtherArgumentsPrintUsage()
        {
            File.Delete(Record);
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Run("/i");
                string[] lines = File.ReadAllLines(Record);
                Assert.Contains("name=" + PELiteServiceConstants.SERVICE_NAME, lines);
                Assert.Contains("assembly=" + typeof(PELiteService).Assembly.Location, lines);
                Assert.Contains("start=Automatic", lines);
                Assert.Contains("account=LocalSystem", lines);
                Assert.Equal("", output.ToString());
                Run("-I");
                Assert.Contains("already exists", output.ToString());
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
                    Assert.Contains("http://+:" + port + "/ROService.asmx O:NS", File.ReadAllLines(acl));
                    Assert.Equal(6, File.ReadAllLines(acl).Count(l => l.StartsWith("http://+:" + port + "/")));
                    // The registry template is written on start.
                    Assert.True(File.Exists(ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml"));

                    string url = "http://127.0.0.1:" + port + "/";
                    Assert.Equal(File.ReadAllText(config), new WebClient().DownloadString(url + "usercfg/PELiteConfig.xml"));
                    var missing = Assert.Throws<WebException>(() => new WebClient().DownloadString(url + "usercfg/OEMSettings.xml"));
                    Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);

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

                    service.Stop();
                    stopped = true;
                    Assert.DoesNotContain(File.ReadAllLines(acl), l => l.StartsWith("http://+:" + port + "/"));
                    Assert.Throws<WebException>(() => new WebClient().DownloadString(url + "usercfg/PELiteConfig.xml"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    if (!stopped) service.Stop();
                    RemoveTraceListeners();
                }
            }
        }

        [Fact]
        public void ServiceAnswersPartPricingAndAvailabilityFromTheDms()
        {
            int port = PrirorioFixture.FreePort();
            using (var dms = new PrirorioFixture())
            {
                File.WriteAllText(ConfigRoot.Path + "/usercfg/PELiteConfig.xml", "<PELiteConfiguration><Group>MAIN</Group><Currency>USD</Currency>"
                    + "<ServerName>127.0.0.1</ServerName><Port>" + port + "</Port><Logger>OFF</Logger></PELiteConfiguration>");
                var service = new Service();
                try
                {
                    service.Start();
                    var factory = new ChannelFactory<Ppaa4Ws.GetPartPricingAndAvailabilityPortType_4_0>(new BasicHttpBinding(), "http://127.0.0.1:" + port + "/PPAAService.asmx");
                    var request = new Ppaa4Ws.GetPartPricingAndAvailability { GetPartPricingAndAvailabilityDataArea = new[] {
                        new Ppaa4Ws.PartPricingAndAvailability { ItemId = "AB-1001" }, new Ppaa4Ws.PartPricingAndAvailability { ItemId = "ZZ-404" } } };
                    var answers = factory.CreateChannel().GetPartPricingAndAvailability(new Ppaa4Ws.GetPartPricingAndAvailabilityRequest(request))
                        .ShowPartPricingAndAvailability.ShowPartPricingAndAvailabilityDataArea;
                    factory.Close();

                    var part = answers[0];
                    Assert.Equal(("AB-1001", "AIR FILTER"), (part.ItemId, part.ItemIdDescription));
                    Assert.Equal((12m, Ppaa4Ws.UOM.ea), (part.OnHand.Value, part.OnHand.uom));
                    Assert.Equal(new[] { "A-01-1" }, part.BinLocation);
                    Assert.Contains(part.Property, p => p.NameValue.name == "MfgClass" && p.NameValue.Value == "FILTER");
                    var list = part.Value.Single(v => v.name == "List");
                    Assert.Equal((14.95m, Ppaa4Ws.Currency.USD), (list.Amount.Value, list.Amount.currency));
                    // An unknown part is answered with the DMS's error as its status.
                    var unknown = answers[1];
                    Assert.Equal("ZZ-404", unknown.ItemId);
                    Assert.Null(unknown.OnHand);
                    Assert.Contains("ZZ-404", unknown.Property.Single(p => p.NameValue.name == "Status").NameValue.Value);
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
            var taken = new TcpListener(IPAddress.Loopback, 0);
            taken.Start();
            using (var root = new ConfigRoot())
            {
                root.Write("usercfg/PELiteConfig.xml", "<PELiteConfiguration><ServerName>127.0.0.1</ServerName><Port>"
                    + ((IPEndPoint)taken.LocalEndpoint).Port + "</Port><Logger>OFF</Logger></PELiteConfiguration>");
                var log = new EventLog("Application");
                int before = log.Entries.Count;
                var service = new Service();
                try
                {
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

        static void Run(string argument)
        {
            typeof(PELiteService).Assembly.EntryPoint.Invoke(null, new object[] { new[] { argument } });
        }


        /// <summary>The service adds its log file's listener to the process-wide trace listeners.</summary>
        static void RemoveTraceListeners()
        {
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

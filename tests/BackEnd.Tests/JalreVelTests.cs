/*
 * Tests the integration service, its XML request builder and its asynchronous request manager. The
 * nested Listener records every posted XML document and answers a fixed reply, so a test can
 * assert on exactly what was sent. Settings builds the service settings XML from two product
 * server entries plus the overrides each test supplies. Endpoints built on a free port with
 * nothing listening make sends fail on purpose. The part formatter test runs in a separate
 * AppDomain because its configuration is read once per process.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using GarbeVelServices;
using JalreVel;
using Xunit;

namespace BackEnd.Tests
{
    public class JalreVelTests
    {
        /// <summary>
        /// A minimal response whose Session/Reply type attribute the asynchronous test reads back.
        /// </summary>
        const string Reply = "<eoapi:Response xmlns:eoapi=\"http://www.prirorio.com/eoapi\"><Session><Reply type=\"GetSet\"/></Session></eoapi:Response>";

        // An HTTP listener on 127.0.0.1 that keeps every posted document and answers a bare reply.
        sealed class Listener : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Filled from the listener thread, so it is locked while adding.
            /// </summary>
            public readonly List<XmlDocument> Requests = new List<XmlDocument>();
            public readonly string Endpoint;

            public Listener()
            {
                // Takes a free port from the fixture and binds on loopback only.
                Endpoint = "127.0.0.1:" + PrirorioFixture.FreePort();
                listener.Prefixes.Add("http://" + Endpoint + "/");
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        // Serves requests one at a time until Dispose closes the listener; that
                        // makes GetContext throw, and the empty catch ends the thread.
                        while (true)
                        {
                            HttpListenerContext c = listener.GetContext();
                            XmlDocument d = new XmlDocument();
                            // Each posted body must be well-formed XML; a load failure also ends
                            // the loop, and no later request is answered.
                            d.Load(c.Request.InputStream);
                            lock (Requests) Requests.Add(d);
                            byte[] b = Encoding.UTF8.GetBytes(Reply);
                            // The content length is set before writing so the client can read the
                            // whole reply.
                            c.Response.ContentLength64 = b.Length;
                            c.Response.OutputStream.Write(b, 0, b.Length);
                            c.Response.Close();
                        }
                    }
                    catch { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() { listener.Close(); }
        }


        /// <summary>
        /// Two entries for the same product with different servers and passwords, so a test can see
        /// which one a request picks; the overrides go after them inside the root element.
        /// </summary>
        static string Settings(string overrides)
        {
            return "<PRIRORIOConfig><ProductServer Product=\"BHPOS\" Server=\"BSNOB\" Password=\"pw\"/>" +
                "<ProductServer Product=\"BHPOS\" Server=\"POS\" Password=\"other\"/>" + overrides + "</PRIRORIOConfig>";
        }

        [Fact]
        public void PartFormatterUsesAsteriskFormatOnlyForListedPartMasters()
        {
            // PartMastersUsingFormat is read once per process from app settings, so it runs in its own domain.
            string cfg = Path.GetTempFileName();
            // The values are lower case and padded, and the expected output shows that GM still
            // matches.
            File.WriteAllText(cfg, "<configuration><appSettings><add key=\"PartMastersUsingFormat\" value=\" fd , gm \"/></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("PartMasters", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = cfg });
            try
            {
                // DoCallBack needs a static method; the result comes back as a string through the
                // domain's data slot.
                domain.DoCallBack(FormatInDomain);
                // GM is listed: trimmed, upper-cased, spaces dropped and separators turned into
                // asterisks. TOY is not listed, and with no header at all the text is only trimmed
                // and upper-cased.
                Assert.Equal("AB*12*C|AB-12/C|AB - 12/C", domain.GetData("result"));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(cfg);
            }
        }

        static void FormatInDomain()
        {
            // The settings are null; only the part master in the group header matters here.
            PRIRORIOIntgService service = new PRIRORIOIntgService("svc", "127.0.0.1", null);
            service.groupHeader = new PRIRORIOGroupHeader { PartMaster = "GM" };
            // PartFormatter is passed as the format provider, so it shapes the argument placed in
            // {0}.
            string listed = string.Format(service.PartFormatter, "{0}", " ab - 12/c ");
            service.groupHeader.PartMaster = "TOY";
            string other = string.Format(service.PartFormatter, "{0}", " ab-12/c ");
            service.groupHeader = null;
            string none = string.Format(service.PartFormatter, "{0}", " ab - 12/c ");
            AppDomain.CurrentDomain.SetData("result", listed + "|" + other + "|" + none);
        }

        [Fact]
        public void RequestBuilderBuildsExecuteAndGetSetRequests()
        {
            // The last argument false is expected to appear as Pooling No in the Connection
            // element.
            ConnectionParams cp = new ConnectionParams("BHPOS", "BSNOB", "pw", false);
            // The entry with a null value must be left out of the element's attributes.
            ListDictionary args = new ListDictionary { { "Action", "READ" }, { "GroupName", "G1" }, { "Skipped", null } };
            XmlElement root = PRIRORIORequestBuilder.CreateExecute("PartsInvoice", args, "60", cp).DocumentElement;

            Assert.Equal("http://www.prirorio.com/eoapi", root.NamespaceURI);
            Assert.Equal("Request", root.LocalName);
            Assert.Equal("1.0", root.GetAttribute("version"));
            Assert.Equal("Yes", root.GetAttribute("ShowUnknownElementErrors"));
            Assert.Equal("Yes", root.GetAttribute("PassThroughBadRecords"));
            // The Connection element must be the first child of Session.
            Assert.Equal("<Connection><Product>BHPOS</Product><Server>BSNOB</Server><Password>pw</Password><Pooling>No</Pooling></Connection>",
                root.SelectSingleNode("Session/*[1]").OuterXml);
            Assert.Equal("<Execute TimeoutSeconds=\"60\"><PartsInvoice Action=\"READ\" GroupName=\"G1\" /></Execute>",
                root.SelectSingleNode("Session/Execute").OuterXml);

            // With a null selection, no Selection element is written.
            XmlElement getSet = (XmlElement)PRIRORIORequestBuilder.CreateGetSet("Group", "ADMIN", null, null, cp).DocumentElement.SelectSingleNode("Session/GetSet");
            Assert.Equal("<GetSet><Object>Group</Object><Group>ADMIN</Group></GetSet>", getSet.OuterXml);
            // A default ConnectionParams is rejected with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => PRIRORIORequestBuilder.CreateGet("RepairOrderDetail", "G1", "1", null, new ConnectionParams()));
        }

        [Fact]
        public void SettingsPointRequestsAtOverridesWithConnectionAndLocatorTimeout()
        {
            using (Listener server = new Listener())
            {
                // The registry endpoint is a closed port: only the overrides reach the listener.
                PRIRORIOIntgService service = new PRIRORIOIntgService("svc", "127.0.0.1:" + PrirorioFixture.FreePort(), Settings(
                    "<Timeouts locator=\"30\"/><Bootstrap endpoint=\"" + server.Endpoint + "\"/><PartLocate endpoint=\" " + server.Endpoint + " \"/>"));
                // Group G1 reappears in the Group element of the locate request.
                service.groupHeader = new PRIRORIOGroupHeader { Group = "G1", LocList = "" };

                // The locate call runs on its own thread, so a hang fails the test after 60
                // seconds instead of blocking it. An ApplicationException raised while reading the
                // reply is tolerated because only the sent request is checked.
                Thread call = new Thread(() =>
                {
                    try { service.getPartLocationByKey(new[] { new PartLocateKey { PartNum = "A1", Qty = 1 }, new PartLocateKey { PartNum = "B2", Qty = 3 } }); }
                    catch (ApplicationException) { }
                }) { IsBackground = true };
                call.Start();
                Assert.True(call.Join(60000), "getPartLocationByKey did not return");
                XmlElement[] any = null;
                // A failure here is ignored, since only the request this call sends is checked.
                try { service.getStartupData(ref any); }
                catch (Exception) { }

                // Exactly two requests reached the listener, both through the overrides: the
                // locate and the startup GetSet.
                Assert.Equal(2, server.Requests.Count);
                XmlElement locate = server.Requests[0].DocumentElement;
                // The credentials come from the first product server entry, not from the second
                // entry with password "other".
                Assert.Equal("BHPOS|BSNOB|pw", string.Join("|", locate.SelectSingleNode("Session/Connection/Product").InnerText,
                    locate.SelectSingleNode("Session/Connection/Server").InnerText, locate.SelectSingleNode("Session/Connection/Password").InnerText));
                // The timeout of 30 comes from the locator setting, and the part numbers and
                // quantities are comma-joined in key order.
                Assert.Equal("<GetSet TimeoutSeconds=\"30\"><Object>PartsLocator</Object><Group>G1</Group><Selection>L|A1,B2|1,3|</Selection></GetSet>",
                    locate.SelectSingleNode("Session/GetSet").OuterXml);
                Assert.Equal("<GetSet><Object>Group</Object><Group>ADMIN</Group></GetSet>",
                    server.Requests[1].DocumentElement.SelectSingleNode("Session/GetSet").OuterXml);
            }
        }

        [Fact]
        public void CallsWithoutGroupHeaderAreRefused()
        {
            // A closed-port endpoint; every call below must be refused before anything is sent.
            PRIRORIOIntgService service = new PRIRORIOIntgService("svc", "127.0.0.1:" + PrirorioFixture.FreePort(), Settings(""));
            // With no group header, the ArgumentException names Group as its parameter.
            Assert.Equal("Group", Assert.Throws<ArgumentException>(() => service.queryCustomerByName("SMITH", CustomerTypeEnum.Unknown, MatchTypeEnum.Exact, 5)).ParamName);
            Assert.Equal("Group", Assert.Throws<ArgumentException>(() => service.getPartLocationByKey(new[] { new PartLocateKey { PartNum = "A1" } })).ParamName);
            // An empty group is refused the same way as a missing header.
            service.groupHeader = new PRIRORIOGroupHeader { Group = "" };
            Assert.Equal("Group", Assert.Throws<ArgumentException>(() => service.getInvoiceByKey(new InvoiceKey { InvoiceId = "1", InvoiceType = InvoiceTypeEnum.Invoice })).ParamName);
            Assert.Equal("Group", Assert.Throws<ArgumentException>(() => service.voidROByKey("R1", "P1")).ParamName);
        }

        [Fact]
        public void BeginSendRequestRunsOffThreadAndEndSendRequestReturnsTheReply()
        {
            using (Listener server = new Listener())
            {
                ConnectionParams cp = new ConnectionParams("BHPOS", "BSNOB", "pw");
                XmlDocument request = PRIRORIORequestBuilder.CreateGetSet("EOName", "G1", "verb=LIKE?key=STI", null, cp);
                ManualResetEvent called = new ManualResetEvent(false);
                IAsyncResult seen = null;
                int caller = Thread.CurrentThread.ManagedThreadId, worker = caller;
                // The callback records the result it receives and the thread it runs on, then
                // signals the event.
                IAsyncResult ar = PRIRORIORequestManager.BeginSendRequest(this, server.Endpoint, "BHPOS", "BSNOB", true, request,
                    r => { seen = r; worker = Thread.CurrentThread.ManagedThreadId; called.Set(); });

                SyncRequest done = PRIRORIORequestManager.EndSendRequest(ar);
                // Waits on the event instead of assuming that the callback finished before
                // EndSendRequest returned.
                Assert.True(called.WaitOne(30000));
                Assert.Same(ar, seen);
                // The send and its callback ran on a thread other than the caller's.
                Assert.NotEqual(caller, worker);
                Assert.False(done.ErrorOccurred, done.ErrorMessage);
                Assert.Equal("GetSet", done.Response.DocumentElement.SelectSingleNode("Session/Reply/@type").Value);
                // The selection text reaches the server unchanged.
                Assert.Equal("verb=LIKE?key=STI", server.Requests[0].SelectSingleNode("//Selection").InnerText);

                // A failed send still completes: the error is on the request, not thrown.
                SyncRequest failed = PRIRORIORequestManager.EndSendRequest(
                    PRIRORIORequestManager.BeginSendRequest(this, "127.0.0.1:" + PrirorioFixture.FreePort(), "BHPOS", "BSNOB", true, request, null));
                Assert.True(failed.ErrorOccurred);
            }
        }
    }
}

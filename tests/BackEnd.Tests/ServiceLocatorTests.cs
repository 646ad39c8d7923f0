/*
 * Tests the ServiceLocator singleton against a registry file under ConfigRoot.Path. Most tests
 * write the registry through Lay, which makes the locator reread it, and then check which Provider
 * objects GetServices builds for a category. Other tests cover how SaveSettings persists a
 * provider, how a missing registry is built from Services.xml and prirorio.config, and how the
 * TestConfig form shows and saves an endpoint. A ConfigRoot is created per test instance and
 * disposed after each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using ServiceLocator;
using Xunit;

namespace BackEnd.Tests
{
	// A registry handler built by the locator with (serviceId, endpoint, settings).
	public class LocatorTestHandler
	{
		/// <summary>
		/// Keeps the three constructor arguments so a test can see exactly what the locator passed.
		/// </summary>
		public readonly string Id, Endpoint, Settings;
		public LocatorTestHandler(string id, string endpoint, string settings) { Id = id; Endpoint = endpoint; Settings = settings; }
	}

	public class ServiceLocatorTests : IDisposable
	{
		static readonly string Reg = ConfigRoot.Path + "/usercfg/PQGarbeVelRegistry.xml", Template = ConfigRoot.Path + "/Services.xml", Migrate = ConfigRoot.Path + "/prirorio.config";
		/// <summary>
		/// Assembly-qualified name that the registry's handler attribute uses to build
		/// LocatorTestHandler by type.
		/// </summary>
		const string H = "BackEnd.Tests.LocatorTestHandler, BackEnd.Tests";
		const string PS = "<?xml version=\"1.0\" encoding=\"utf-16\"?><PRIRORIOConfig><ProductServer Product=\"BHPOS\" Server=\"BSNOB\" Password=\"x\" /></PRIRORIOConfig>";
		/// <summary>
		/// Having two distinct settings strings lets a test tell which provider's settings reached
		/// which handler.
		/// </summary>
		const string PS2 = "<PRIRORIOConfig><Timeouts locator=\"300\" /></PRIRORIOConfig>";

		/// <summary>
		/// Escapes the settings so the inner XML is stored as element text rather than parsed as
		/// child nodes.
		/// </summary>
		static string Svc(string id, string handler, string endpoint, string settings) =>
			$"<Service id=\"{id}\" handler=\"{handler}\" endpoint=\"{endpoint}\"><Settings>{SecurityElement.Escape(settings)}</Settings></Service>";
		/// <summary>
		/// The priority sets the order of GetServices, higher first.
		/// </summary>
		static string Link(string cat, string id, int pri) => $"<CatByService categoryId=\"{cat}\" serviceId=\"{id}\" priority=\"{pri}\" />";

		// Writes the registry file and has the locator read it.
		static Locator Lay(string rows)
		{
			// Declares both the DMS and PartLocate categories every time; only the rows passed in
			// decide which services link to them.
			File.WriteAllText(Reg, "<Registry><Category id=\"DMS\" name=\"DMS\" /><Category id=\"PartLocate\" name=\"PartLocate\" />" + rows + "<Version value=\"1.0\" /></Registry>");
			Locator.GetInstance().RefreshRegistry(true);
			return Locator.GetInstance();
		}

		readonly ConfigRoot root = new ConfigRoot();

		public void Dispose()
		{
			root.Dispose();
		}

		[Fact]
		public void GetServices_BuildsRegisteredHandlersInPriorityOrder()
		{
			var loc = Lay(Svc("a", H, "127.0.0.1:1", PS) + Svc("b", H, "127.0.0.1:2", PS2) + Link("DMS", "a", 9) + Link("DMS", "b", 10));
			Provider[] p = loc.GetServices(CategoryEnum.DMS);
			// b has priority 10 and a has 9, so b comes first even though a was written first.
			Assert.Equal(new[] { "b", "a" }, p.Select(x => x.Id));
			var h = Assert.IsType<LocatorTestHandler>(p[0].Handler);
			Assert.Equal(("b", "127.0.0.1:2", PS2), (h.Id, h.Endpoint, h.Settings));
			Assert.Equal(("127.0.0.1:1", PS, 9), (p[1].Endpoint, p[1].Settings, p[1].Priority));
		}

		[Fact]
		public void GetServices_SkipsUnbuildableHandlers_UnknownCategoryGivesNull()
		{
			// The handler type cannot be loaded, so "bad" is left out even though its priority of
			// 5 outranks a's 1, and the call still succeeds.
			var loc = Lay(Svc("bad", "No.Such.Handler, NoSuchAssembly", "127.0.0.1:1", PS) + Svc("a", H, "127.0.0.1:2", PS)
				+ Link("PartLocate", "bad", 5) + Link("PartLocate", "a", 1));
			Assert.Equal(new[] { "a" }, loc.GetServices(CategoryEnum.PartLocate).Select(x => x.Id));
			// SOR has no Category row in this registry, so the result is null, not an empty array.
			Assert.Null(loc.GetServices(CategoryEnum.SOR));
		}

		[Fact]
		public void SaveSettings_WritesRegistry_SecondLocatorReadsIt()
		{
			var loc = Lay(Svc("a", H, "127.0.0.1:1", PS) + Link("DMS", "a", 0));
			Provider p = loc.GetServices(CategoryEnum.DMS)[0];
			p.Endpoint = "127.0.0.1:10300";
			p.Settings = PS2;
			loc.SaveSettings(p);

			// Built through the non-public constructor, so it reads the saved file itself instead
			// of sharing the singleton's state.
			var second = (Locator)Activator.CreateInstance(typeof(Locator), true);
			Provider q = second.GetServices(CategoryEnum.DMS)[0];
			Assert.Equal(("127.0.0.1:10300", PS2), (q.Endpoint, q.Settings));
		}

		[Fact]
		public void RefreshRegistry_BuildsMissingRegistryFromServicesXmlAndPrirorioConfig()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up the parent folders until one holds config/Services.xml.
			while (!File.Exists(Path.Combine(dir, "config/Services.xml")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			File.Copy(Path.Combine(dir, "config/Services.xml"), Template);
			// The endpoint has surrounding whitespace and a CRLF; the assertion below shows it is
			// trimmed when carried into the built registry.
			File.WriteAllText(Migrate, " 127.0.0.1:10300\r\n");

			Locator loc = Locator.GetInstance();
			loc.RefreshRegistry(true);

			var doc = new XmlDocument();
			doc.Load(Reg);
			// The endpoint from prirorio.config lands on this one service id in the registry that
			// was built.
			Assert.Equal("127.0.0.1:10300", doc.SelectSingleNode("/Registry/Service[@id='uuid:46681254-0709-4905-9BB3-815141066586']/@endpoint").Value);
			// Every category the callers ask for is registered.
			foreach (CategoryEnum c in Enum.GetValues(typeof(CategoryEnum)))
				Assert.NotNull(loc.GetServices(c));
		}

		/// <summary>
		/// Reads a private instance field by name, which is how the tests reach the form's
		/// controls.
		/// </summary>
		static object Field(object o, string name) =>
			o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

		[Fact]
		public void TestConfig_ShowsProviderSettings_SavesChangedEndpointOnClose()
		{
			Lay(Svc("a", H, "127.0.0.1:1", PS) + Link("DMS", "a", 0));
			ConfigControl cc;
			using (var form = new TestConfig())
			{
				form.Show();
				Application.DoEvents();
				cc = (ConfigControl)Field(form, "ConfigControl1");
				Assert.Equal("127.0.0.1:1", cc.textIP.Text);
				ListViewItem row = ((ListView)Field(cc, "listView1")).Items[0];
				// The ProductServer element in the settings shows as a single Product/Server row.
				Assert.Equal(("Product/Server", "BHPOS/BSNOB"), (row.Text, row.SubItems[1].Text));

				cc.textIP.Text = "127.0.0.1:10300";
				// Closing the form writes the edited endpoint back to the registry file.
				form.Close();
			}
			var doc = new XmlDocument();
			doc.Load(Reg);
			Assert.Equal("127.0.0.1:10300", doc.SelectSingleNode("/Registry/Service[@id='a']/@endpoint").Value);

			// The closed panel no longer follows the locator's updates.
			Lay(Svc("a", H, "127.0.0.1:7", PS) + Link("DMS", "a", 0));
			// After the registry is laid out again, the text box keeps the value it had when the
			// form closed.
			Assert.Equal("127.0.0.1:10300", cc.textIP.Text);
		}

		[Fact]
		public void ValidateIP_ConnectsToAnIPv6Address()
		{
			Lay(Svc("a", H, "127.0.0.1:1", PS) + Link("DMS", "a", 0));
			// Port 0 lets the system choose a free port on the IPv6 loopback address.
			var server = new TcpListener(IPAddress.IPv6Loopback, 0);
			server.Start();
			using (var form = new TestConfig())
			{
				form.Show();
				var cc = (ConfigControl)Field(form, "ConfigControl1");
				// The address itself contains colons, so the port follows the last colon.
				cc.textIP.Text = "::1:" + ((IPEndPoint)server.LocalEndpoint).Port;
				// Closes the result's message box.
				var timer = new Timer { Interval = 500 };
				// Closes every open form other than the test form, which takes care of the message
				// box shown while the click runs.
				timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) box.Close(); };
				timer.Start();
				((Button)Field(cc, "btnTest")).PerformClick();
				timer.Stop();
				cc.btnReset.PerformClick();
			}
			// A pending connection proves that the test button connected to the IPv6 listener.
			Assert.True(server.Pending());
			server.Stop();
		}
	}
}

/*
 * Drives the ProxyConfigurator form the way a user would, reading and setting its private controls
 * by field name through reflection. Each test instance writes a fresh application id into the
 * ProxyConfigurator.ini beside the form's assembly, so the form loads and saves under its own
 * registry key. Dispose first disposes everything queued in the cleanup list, then restores the
 * shipped ini and deletes that key. The Test-button tests point the form's echo-service settings
 * at local servers and catch the result dialog with a UI timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using COM.Dortatro.DALTETEC.Proxy.GUI;
using COM.Dortatro.DALTETEC.Proxy.Helper;
using Microsoft.Win32;
using BackEnd.Tests;
using Xunit;

// ProxyConfigurator driven through its form under Xvfb; the settings live in Mono's registry.
public class ProxyConfiguratorTests : IDisposable
{
	/// <summary>
	/// The GUID part keeps each test's registry key apart from every other test and run.
	/// </summary>
	private readonly string appId = "ProxyConfiguratorTests-" + Guid.NewGuid().ToString("N");
	/// <summary>
	/// The ini sits next to the assembly that holds ProxyGUI, which is where the test expects the
	/// form to read it.
	/// </summary>
	private readonly string ini = Path.Combine(Path.GetDirectoryName(typeof(ProxyGUI).Assembly.Location), "ProxyConfigurator.ini");
	private readonly string shippedIni;
	private readonly List<IDisposable> cleanup = new List<IDisposable>();

	/// <summary>
	/// xUnit builds a new instance per test, so the ini is swapped and restored around every single
	/// test; it must be read before being overwritten or Dispose would have nothing to put back.
	/// </summary>
	public ProxyConfiguratorTests()
	{
		shippedIni = File.ReadAllText(ini);
		File.WriteAllText(ini, "[proxy]\r\napplication_id=" + appId + "\r\n");
	}

	public void Dispose()
	{
		// Cleanup entries are disposed in the order they were added: forms, echo servers and
		// listeners.
		cleanup.ForEach(d => d.Dispose());
		File.WriteAllText(ini, shippedIni);
		// The false flag keeps the delete from throwing when a test never saved anything under its
		// id.
		Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Dortatro Business Solutions\ProxySettings\" + appId, false);
	}

	private ProxyGUI OpenForm()
	{
		ProxyGUI form = new ProxyGUI();
		cleanup.Add(form);
		// Show followed by DoEvents lets the form's load handling run, including reading the
		// stored settings, before a test inspects it.
		form.Show();
		Application.DoEvents();
		return form;
	}

	private static T Get<T>(object o, string field)
	{
		// Reads a private instance field by name; a misspelled name makes GetField return null and
		// the call fail with a NullReferenceException.
		return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	private static string Text(ProxyGUI form, string field)
	{
		return Get<Control>(form, field).Text;
	}

	private static string[] Texts(ProxyGUI form, params string[] fields)
	{
		return Array.ConvertAll(fields, f => Text(form, f));
	}

	private static void SetEchoUrls(string http, string https)
	{
		// Overwrites the two echo-service URLs in the form assembly's Settings.Default through its
		// string indexer, using the setting names as they stand, so the Test button talks to local
		// servers.
		object settings = typeof(ProxyGUI).Assembly.GetType("ProxyConfigurator.Properties.Settings").GetProperty("Default").GetValue(null, null);
		PropertyInfo item = settings.GetType().GetProperty("Item", new[] { typeof(string) });
		item.SetValue(settings, http, new object[] { "ProxyConfigurator_com_garvanor_echoHTTP_EchoService" });
		item.SetValue(settings, https, new object[] { "ProxyConfigurator_com_garvanor_echoHTTPS_EchoService" });
	}


	private EchoServer.EchoServer StartEcho(int httpPort, int httpsPort)
	{
		EchoServer.EchoServer echo = new EchoServer.EchoServer(httpPort, httpsPort);
		echo.Start();
		// Stop is queued for Dispose, wrapped in a Disposer.
		cleanup.Add(new Disposer(echo.Stop));
		return echo;
	}

	// Clicks Test and waits for the dialog that reports the result; returns it as "caption|message|details" and closes it.
	private static string ClickTestAndReadResult(ProxyGUI form)
	{
		string result = null;
		// A Windows Forms timer ticks on the UI thread from whichever message loop is running, so
		// it can find and close the dialog even if the click does not return until the dialog goes
		// away; that is why it starts before the click.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += delegate
		{
			foreach (Form open in Application.OpenForms)
			{
				// The form itself and hidden forms are skipped; the first other visible form is
				// taken as the result dialog.
				if (open == form || !open.Visible) continue;
				ModalDialog dialog = open as ModalDialog;
				// Only a ModalDialog has message and details controls; any other form yields just
				// its caption and one bar, for example "Test succeeded|".
				result = open.Text + "|" + (dialog != null ? Get<Control>(dialog, "lblMessage").Text + "|" + Get<Control>(dialog, "txtDetails").Text : "");
				timer.Stop();
				open.Close();
				return;
			}
		};
		timer.Start();
		Get<Button>(form, "btnTest").PerformClick();
		Stopwatch watch = Stopwatch.StartNew();
		// Polls for at most 60 seconds; if no dialog shows up the method returns null and the
		// caller's assertion fails.
		while (result == null && watch.Elapsed.TotalSeconds < 60)
		{
			Application.DoEvents();
			Thread.Sleep(20);
		}
		timer.Dispose();
		// One more pass processes the dialog's close before the wait panel is checked.
		Application.DoEvents();
		// Once the result is shown, the wait group must be hidden again.
		Assert.False(Get<Control>(form, "grpWait").Visible);
		return result;
	}

	[Fact]
	public void Start_TakesTheApplicationIdFromTheIniAndShowsItsStoredSettings()
	{
		// Settings are stored under this test's id before the form opens, so what appears can only
		// have come from the registry under that id.
		new ProxySettings { HttpProxyAddress = "proxy.local", HttpProxyPort = "8080", HttpsProxyAddress = "secure.local", HttpsProxyPort = "8443",
			ProxyBypassList = "intra;local", AuthUserName = "user", AuthPassword = "secret" }.Save(appId);

		ProxyGUI form = OpenForm();

		Assert.Equal(new[] { "proxy.local", "8080", "secure.local", "8443", "intra;local", "user", "secret" },
			Texts(form, "txtHttpProxyAddress", "txtHTTPPort", "txtHTTPSProxyAddress", "txtHTTPSProxyPort", "txtEditNoProxy", "txtUserName", "txtPassword"));
		// With stored credentials the authentication box is expected checked and the password box
		// enabled.
		Assert.True(Get<CheckBox>(form, "chkUseAuthentication").Checked);
		Assert.True(Get<Control>(form, "txtPassword").Enabled);
		Assert.Equal("Use authentication", Text(form, "chkUseAuthentication"));
	}

	[Fact]
	public void UseSameProxy_CopiesHttpToSecureAndFtpAndDisablesTheOthers()
	{
		ProxyGUI form = OpenForm();
		Get<Control>(form, "txtHttpProxyAddress").Text = "proxy.local";
		Get<Control>(form, "txtHTTPPort").Text = "3128";
		Get<Control>(form, "txtSocksProxyAddress").Text = "socks.local";

		// Checking the box copies the HTTP address and port into the HTTPS and FTP fields, keeps
		// the SOCKS address, and disables all six other fields.
		Get<CheckBox>(form, "chkProxyProtocols").Checked = true;

		Assert.Equal(new[] { "proxy.local", "3128", "proxy.local", "3128", "socks.local" },
			Texts(form, "txtHTTPSProxyAddress", "txtHTTPSProxyPort", "txtFTPProxyAddress", "txtFTPProxyPort", "txtSocksProxyAddress"));
		foreach (string f in new[] { "txtHTTPSProxyAddress", "txtHTTPSProxyPort", "txtFTPProxyAddress", "txtFTPProxyPort", "txtSocksProxyAddress", "txtSocksProxyPort" })
			Assert.False(Get<Control>(form, f).Enabled, f);

		// Unchecking re-enables the fields but leaves the copied values in place.
		Get<CheckBox>(form, "chkProxyProtocols").Checked = false;
		Assert.True(Get<Control>(form, "txtHTTPSProxyAddress").Enabled);
		Assert.Equal("proxy.local", Text(form, "txtHTTPSProxyAddress"));
	}

	[Fact]
	public void UseAuthentication_EnablesOrDisablesAndClearsUserAndPassword()
	{
		ProxyGUI form = OpenForm();
		CheckBox use = Get<CheckBox>(form, "chkUseAuthentication");
		// With nothing stored under the new id, the user box starts disabled.
		Assert.False(Get<Control>(form, "txtUserName").Enabled);

		use.Checked = true;
		Assert.True(Get<Control>(form, "txtUserName").Enabled && Get<Control>(form, "txtPassword").Enabled);
		Get<Control>(form, "txtUserName").Text = "user";
		Get<Control>(form, "txtPassword").Text = "secret";

		use.Checked = false;
		Assert.False(Get<Control>(form, "txtUserName").Enabled || Get<Control>(form, "txtPassword").Enabled);
		// Unchecking clears both boxes, so their concatenation is empty.
		Assert.Equal("", Text(form, "txtUserName") + Text(form, "txtPassword"));
	}

	[Fact]
	public void Apply_SavesTheFieldsUnderTheApplicationIdForLoad()
	{
		ProxyGUI form = OpenForm();
		Get<Control>(form, "txtHttpProxyAddress").Text = "proxy.local";
		Get<Control>(form, "txtHTTPPort").Text = "3128";
		Get<Control>(form, "txtFTPProxyAddress").Text = "ftp.local";
		Get<Control>(form, "txtEditNoProxy").Text = "intra";
		Get<CheckBox>(form, "chkUseAuthentication").Checked = true;
		Get<Control>(form, "txtUserName").Text = "user";
		Get<Control>(form, "txtPassword").Text = "secret";

		// After Apply, a fresh ProxySettings loaded with the same id must read every value back.
		Get<Button>(form, "btnApply").PerformClick();

		ProxySettings loaded = new ProxySettings();
		loaded.Load(appId);
		Assert.Equal(new[] { "proxy.local", "3128", "ftp.local", "intra", "user", "secret" },
			new[] { loaded.HttpProxyAddress, loaded.HttpProxyPort, loaded.FtpProxyAddress, loaded.ProxyBypassList, loaded.AuthUserName, loaded.AuthPassword });
	}

	[Fact]
	public void Test_ReachesTheEchoServiceOverHttpAndHttpsAndReportsSuccess()
	{
		// Each free port is released by FreePort before the echo server takes it.
		int http = PrirorioFixture.FreePort(), https = PrirorioFixture.FreePort();
		StartEcho(http, https);
		SetEchoUrls("http://127.0.0.1:" + http + "/EchoService.asmx", "https://127.0.0.1:" + https + "/EchoService.asmx");

		// The success message is not a ModalDialog, so only its caption and an empty rest come
		// back.
		Assert.Equal("Test succeeded|", ClickTestAndReadResult(OpenForm()));
	}

	[Fact]
	public void Test_FetchesTheHttpsUrlAndShowsTheErrorDialogOnAWrongEcho()
	{
		int http = PrirorioFixture.FreePort(), wrong = PrirorioFixture.FreePort();
		// Only the plain HTTP echo is real here; the HTTPS setting is aimed at the listener below.
		StartEcho(http, 0);
		// An echo service that answers every call with another text, and records what it is asked.
		List<string> seen = new List<string>();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + wrong + "/");
		listener.Start();
		cleanup.Add(new Disposer(listener.Close));
		// A background thread cannot keep the test process alive; closing the listener in cleanup
		// makes GetContext throw, and the empty catch ends the loop.
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					HttpListenerContext c = listener.GetContext();
					lock (seen) seen.Add(c.Request.HttpMethod);
					byte[] reply = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
						+ "<EchoResponse xmlns=\"http://tempuri.org/\"><EchoResult>other</EchoResult></EchoResponse></soap:Body></soap:Envelope>");
					c.Response.ContentType = "text/xml; charset=utf-8";
					c.Response.OutputStream.Write(reply, 0, reply.Length);
					c.Response.Close();
				}
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
		// The HTTPS setting gets a plain-http URL on the wrong listener, so that check receives
		// "other" instead of its own text.
		SetEchoUrls("http://127.0.0.1:" + http + "/EchoService.asmx", "http://127.0.0.1:" + wrong + "/EchoService.asmx");

		string[] result = ClickTestAndReadResult(OpenForm()).Split('|');

		Assert.Equal(new[] { "Test failed", "The proxy settings do not work:" }, new[] { result[0], result[1] });
		// The details text begins with the key mismatched.https and a newline.
		Assert.StartsWith("mismatched.https\n", result[2]);
		// The HTTPS URL is fetched first with GET, then called with the SOAP POST; the lock pairs
		// with the listener thread's.
		lock (seen) Assert.Equal(new[] { "GET", "POST" }, seen);
	}

	[Fact]
	public void Exit_ClosesTheForm()
	{
		ProxyGUI form = OpenForm();
		Get<Button>(form, "btnExit").PerformClick();
		Application.DoEvents();
		// Exit must dispose the form, not merely hide it.
		Assert.True(form.IsDisposed);
	}

	/// <summary>
	/// Adapts a plain Action to IDisposable so stop and close calls fit the cleanup list.
	/// </summary>
	private class Disposer : IDisposable
	{
		private readonly Action action;
		public Disposer(Action action) { this.action = action; }
		public void Dispose() { action(); }
	}
}

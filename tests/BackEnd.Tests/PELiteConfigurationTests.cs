/*
 * Drives the PELite configuration form through its private fields and click handlers using
 * reflection, checking what it shows at start and what it writes into the user config folder. The
 * constructor copies the three shipped user config files into that folder and sets an en-US UI
 * culture; Dispose closes the form, restores the culture and disposes the server fixture. Open
 * builds and shows the form, and Dialog catches any message box an action raises by polling with a
 * WinForms timer, then returns its caption and text. Results are read from the form's controls and
 * from the XML files it writes, including the registry file. The OK test also compiles a tiny
 * service and runs it under mono-service to watch the restart.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.CSharp;
using PERConfiguration;
using Xunit;

namespace BackEnd.Tests
{
	// The configuration program driven through its form under Xvfb, against the PRIRORIO stand-in.
	public class PELiteConfigurationTests : IDisposable
	{
		/// <summary>
		/// Each test gets a fresh fixture; its Endpoint is the address the form should show and
		/// query, and Dispose disposes it.
		/// </summary>
		readonly PrirorioFixture dms = new PrirorioFixture();
		/// <summary>
		/// The UI culture seen at construction, restored in Dispose because the help test changes
		/// it.
		/// </summary>
		readonly CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		/// <summary>
		/// Every path below is built by appending a file name to this string, so it must keep its
		/// trailing slash.
		/// </summary>
		static readonly string Cfg = ConfigRoot.Path + "/usercfg/";
		PERConfigurationForm form;

		public PELiteConfigurationTests()
		{
			// The captions and messages asserted below are the English ones, so en-US is set
			// before any form is built.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
			// File.Copy without overwrite throws if one of these files is already there.
			foreach (string f in new[] { "PELiteConfig.xml", "OEMSettings.xml", "AppIDConfig.xml" })
				File.Copy(PrirorioFixture.RepoFile("config/usercfg/" + f), Cfg + f);
		}

		public void Dispose()
		{
			// The form is disposed before the culture is restored and the fixture goes away.
			if (form != null) form.Dispose();
			Thread.CurrentThread.CurrentUICulture = culture;
			dms.Dispose();
		}

		PERConfigurationForm Open()
		{
			// A dialog at start (an error or the administrator check) fails the test instead of blocking it.
			Assert.Null(Dialog(() => form = new PERConfigurationForm()));
			// DoEvents processes the messages queued by showing the form before the test reads its
			// controls.
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Reads a private instance field by name. An unknown name gives a null FieldInfo and a
		/// NullReferenceException, and a wrong T gives an InvalidCastException.
		/// </summary>
		static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		/// <summary>
		/// Calls a private event handler with a null sender and empty args, so it runs even when
		/// its button is disabled.
		/// </summary>
		static void Click(object o, string handler) =>
			o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
		/// <summary>
		/// The per-OEM group combo boxes, in the order the panel holds them.
		/// </summary>
		ComboBox[] Groups() => Get<Panel>(form, "panel1").Controls.OfType<ComboBox>().ToArray();
		/// <summary>
		/// Loads the file anew on every call and returns the inner text of the first node matching
		/// xpath.
		/// </summary>
		static string Node(string file, string xpath) { var d = new XmlDocument(); d.Load(file); return d.SelectSingleNode(xpath).InnerText; }
		/// <summary>
		/// The Settings element holds a further XML document as text, which the OK test parses
		/// separately.
		/// </summary>
		string RegistrySettings() => Node(Cfg + "PQGarbeVelRegistry.xml", "/Registry/Service/Settings");

		string ClickThroughDialog(string handler) => Dialog(() => Click(form, handler));

		// Runs the action and returns the caption and text of the dialog it opens, closing it.
		string Dialog(Action action)
		{
			string seen = null;
			// The timer ticks on this UI thread only while a message loop is pumping. A modal
			// dialog opened by action pumps while action is blocked, so the tick finds and closes
			// it. If no dialog opens, seen stays null.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// Any visible form other than the main form counts as the dialog.
				Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
				if (open == null) return;
				// The text comes from a private msgbox_text field if the dialog type has one.
				// Otherwise the part after the bar is empty, giving "caption|".
				FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				seen = open.Text + "|" + text?.GetValue(open);
				timer.Stop();
				open.Close();
			};
			timer.Start();
			action();
			// Disposing also stops the timer if no dialog appeared.
			timer.Dispose();
			return seen;
		}

		[Fact]
		public void Start_ShowsEndpointCurrencyLogSettingsAndOemRowsWithTheServersGroups()
		{
			// Currency CAD, log on with a path; OEM1 has group WEST and part master PM, while OEM2
			// has both empty.
			File.WriteAllText(Cfg + "PELiteConfig.xml", "<PELiteConfiguration><Currency>CAD</Currency><Logger>OFF</Logger>"
				+ "<PRIRORIOLog>True</PRIRORIOLog><PRIRORIOLogLocation>/tmp/dms.log</PRIRORIOLogLocation></PELiteConfiguration>");
			File.WriteAllText(Cfg + "OEMSettings.xml", "<OEMSettings><OEM><Name>OEM1</Name><Group>WEST</Group><PartMaster>PM</PartMaster></OEM>"
				+ "<OEM><Name>OEM2</Name><Group/><PartMaster/></OEM></OEMSettings>");
			Open();

			Assert.Equal("PELite Configuration", form.Text);
			Assert.Equal(dms.Endpoint, Get<TextBox>(form, "textIP").Text);
			Assert.Equal("CAD", Get<ComboBox>(form, "cmbCurrency").Text);
			Assert.True(Get<CheckBox>(form, "chkLog").Checked);
			Assert.Equal("/tmp/dms.log", Get<TextBox>(form, "textLogFile").Text);
			Assert.Equal(new[] { "OEM1", "OEM2" }, Get<Panel>(form, "panel1").Controls.OfType<Label>().Select(l => l.Text));
			// Every group list is filled from the server with MAIN and WEST. OEM1 keeps its stored
			// WEST, and OEM2's empty group falls back to the first item, MAIN.
			Assert.All(Groups(), c => Assert.Equal(new object[] { "MAIN", "WEST" }, c.Items.Cast<object>()));
			Assert.Equal(new[] { "WEST", "MAIN" }, Groups().Select(c => c.Text));
			Assert.Equal("PM", Get<Panel>(form, "panel1").Controls.OfType<TextBox>().First().Text);
			Assert.True(Get<Button>(form, "btnOK").Enabled);
			Assert.True(Get<Button>(form, "btnGetGroups").Enabled);
			// The Licensing tab shows the application of AppIDConfig.xml.
			Assert.Equal("PELite", Get<com.dortatro.Licensing.LocalManager.LicenseInformation>(form, "licenseInformation1").ApplicationID);
		}

		[Fact]
		public void GetGroups_RefillsEveryOemGroupListFromTheServerAtTheEnteredEndpoint()
		{
			Open();
			// The items are cleared first, so the assertions show that GetGroups refilled them
			// rather than the start-up fill.
			Groups()[0].Items.Clear();
			// The spaces around the endpoint are trimmed; the registry file records the bare
			// endpoint.
			Get<TextBox>(form, "textIP").Text = " " + dms.Endpoint + " ";
			Click(form, "btnGetGroups_Click");

			// The shipped OEMSettings.xml gives a single row, and after the refill its first group
			// is selected.
			ComboBox group = Groups().Single();
			Assert.Equal(new object[] { "MAIN", "WEST" }, group.Items.Cast<object>());
			Assert.Equal(0, group.SelectedIndex);
			Assert.Equal(dms.Endpoint, Node(Cfg + "PQGarbeVelRegistry.xml", "/Registry/Service/@endpoint"));
		}

		[Fact]
		public void GetGroups_RefusesAnEndpointWhereNoServerListens()
		{
			Open();
			Groups()[0].Items.Clear();
			// A port that was free when checked and has no listener started on it.
			string closed = "127.0.0.1:" + PrirorioFixture.FreePort();
			Get<TextBox>(form, "textIP").Text = closed;

			// The refusal dialog appears, the list stays empty, and the registry keeps the earlier
			// endpoint.
			Assert.Equal("PELite Configuration|The server IP is not valid or the server cannot be reached.", ClickThroughDialog("btnGetGroups_Click"));
			Assert.Empty(Groups()[0].Items);
			Assert.Equal(dms.Endpoint, Node(Cfg + "PQGarbeVelRegistry.xml", "/Registry/Service/@endpoint"));
			// OK refuses it too and writes nothing.
			string config = File.ReadAllText(Cfg + "PELiteConfig.xml");
			// Only checks that some dialog appeared; the config file must stay exactly as it was.
			Assert.NotNull(ClickThroughDialog("btnOK_Click"));
			Assert.Equal(config, File.ReadAllText(Cfg + "PELiteConfig.xml"));
		}

		[Fact]
		public void LogCheckBox_UsesTheStoredLocationElseTheDefaultLog_BrowseNamesTheFileInTheChosenFolder()
		{
			Open();
			var log = Get<CheckBox>(form, "chkLog");
			var file = Get<TextBox>(form, "textLogFile");
			// The log group is disabled until the box is checked. Checking with no stored location
			// fills config location + \logs\ + the log file name, with backslashes as written, and
			// unchecking clears the path.
			Assert.False(Get<GroupBox>(form, "grpLog").Enabled);
			log.Checked = true;
			Assert.Equal(SIPUtility.SIPConfig.getConfigLocationPath() + @"\logs\" + PERConfigurationConstants.PRIRORIO_LOG_FILE_NAME, file.Text);
			Assert.True(Get<GroupBox>(form, "grpLog").Enabled);
			log.Checked = false;
			Assert.Equal("", file.Text);

			// After a location is stored in the file, checking the box again shows it, so the file
			// is read at check time and not only at start.
			File.WriteAllText(Cfg + "PELiteConfig.xml", "<PELiteConfiguration><PRIRORIOLogLocation>/tmp/dms.log</PRIRORIOLogLocation></PELiteConfiguration>");
			log.Checked = true;
			Assert.Equal("/tmp/dms.log", file.Text);

			// Browse runs through Dialog so that the folder dialog is closed. The preset
			// SelectedPath is then joined with a backslash and the log file name.
			Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = "/tmp/logs";
			ClickThroughDialog("btnBrowse_Click");
			Assert.Equal(@"/tmp/logs\" + PERConfigurationConstants.PRIRORIO_LOG_FILE_NAME, file.Text);
		}

		[Fact]
		public void OkButton_NeedsServerCurrencyAndANamedOem()
		{
			File.Delete(Cfg + "PELiteConfig.xml");
			Open();
			// Without PELiteConfig.xml (a first run) the OEM rows still come from OEMSettings.xml, so OK is enabled.
			Assert.Equal("OEM1", Get<Panel>(form, "panel1").Controls.OfType<Label>().First().Text);
			Assert.True(Get<Button>(form, "btnOK").Enabled);
			// Disposed before the second Open replaces the form field.
			form.Dispose();

			File.Copy(PrirorioFixture.RepoFile("config/usercfg/PELiteConfig.xml"), Cfg + "PELiteConfig.xml");
			Open();
			var ok = Get<Button>(form, "btnOK");
			Assert.True(ok.Enabled);
			// Clearing the endpoint disables both OK and Get Groups, and restoring it enables OK
			// again.
			Get<TextBox>(form, "textIP").Text = "";
			Assert.False(ok.Enabled);
			Assert.False(Get<Button>(form, "btnGetGroups").Enabled);
			Get<TextBox>(form, "textIP").Text = dms.Endpoint;
			Assert.True(ok.Enabled);
		}

		[Fact]
		public void Ok_WritesConfigRegistryAndOemSettings_ThenRestartsTheService()
		{
			// A scratch folder holds the compiled service and its .service record, which names the
			// assembly, the directory and the lock file.
			string dir = Path.Combine(Path.GetTempPath(), "pelite-service-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string service = ServiceExe(dir), lockFile = dir + "/service.lock";
			File.WriteAllLines(dir + "/Dortatro Integration - Professional.service", new[] { "name=Dortatro Integration - Professional",
				"assembly=" + service, "directory=" + dir, "lockfile=" + lockFile });
			Open();
			// The controller type's static Folder field is pointed at the scratch folder and
			// restored in finally.
			FieldInfo folder = Get<object>(form, "serviceController1").GetType().GetField("Folder");
			string savedFolder = (string)folder.GetValue(null);
			folder.SetValue(null, dir);
			// Runs the service with the mono-service.exe found beside the runtime's core library,
			// using the record's lock file. Its events file must read exactly one start before OK
			// is pressed.
			Process old = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "mono-service.exe")
				+ "\" \"-l:" + lockFile + "\" \"" + service + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				Assert.True(Wait(() => File.Exists(dir + "/events") && File.ReadAllText(dir + "/events") == "start\n"));
				Get<ComboBox>(form, "cmbCurrency").SelectedItem = "CAD";
				Get<CheckBox>(form, "chkLog").Checked = true;
				Groups()[0].SelectedItem = "WEST";
				// PM&1 checks escaping: OEMSettings.xml must store it as PM&amp;1.
				Get<Panel>(form, "panel1").Controls.OfType<TextBox>().First().Text = "PM&1";
				Click(form, "btnOK_Click");

				Assert.True(form.IsDisposed);
				Assert.Equal("CAD", Node(Cfg + "PELiteConfig.xml", "//Currency"));
				Assert.Equal("True", Node(Cfg + "PELiteConfig.xml", "//PRIRORIOLog"));
				// Checking the log box with no stored path gives the default location. That path
				// also appears on the PRIRORIOTrace element of the registry settings, together
				// with this machine's name and on="True".
				string defaultLog = SIPUtility.SIPConfig.getConfigLocationPath() + @"\logs\" + PERConfigurationConstants.PRIRORIO_LOG_FILE_NAME;
				Assert.Equal(defaultLog, Node(Cfg + "PELiteConfig.xml", "//PRIRORIOLogLocation"));
				var trace = new XmlDocument();
				trace.LoadXml(RegistrySettings());
				XmlElement t = (XmlElement)trace.SelectSingleNode("//PRIRORIOTrace");
				Assert.Equal((Environment.MachineName, "True", defaultLog), (t.GetAttribute("machine"), t.GetAttribute("on"), t.GetAttribute("path")));
				Assert.Equal(2, trace.SelectNodes("//ProductServer").Count);
				Assert.Equal(dms.Endpoint, Node(Cfg + "PQGarbeVelRegistry.xml", "/Registry/Service/@endpoint"));
				// Only OEM1 is written back, with the chosen group WEST and the escaped part
				// master.
				Assert.Equal("<OEMSettings><OEM><Name>OEM1</Name><Group>WEST</Group><PartMaster>PM&amp;1</PartMaster></OEM></OEMSettings>",
					new XmlDocument { InnerXml = File.ReadAllText(Cfg + "OEMSettings.xml") }.DocumentElement.OuterXml);
				// The running service was stopped and started again under mono-service.
				Assert.True(old.WaitForExit(10000));
				Assert.True(Wait(() => File.ReadAllText(dir + "/events") == "start\nstop\nstart\n"));
			}
			finally
			{
				// Cleanup restores Folder and kills the restarted service by the ID stored in its
				// lock file. It also kills the first process if it is still alive, waits up to 20
				// s for the lock file to disappear, and then deletes the folder.
				folder.SetValue(null, savedFolder);
				if (File.Exists(lockFile)) Process.Start("kill", File.ReadAllText(lockFile).Trim()).WaitForExit();
				if (!old.HasExited) old.Kill();
				Wait(() => !File.Exists(lockFile));
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void Cancel_ClosesWithoutWritingTheSettings()
		{
			Open();
			Get<ComboBox>(form, "cmbCurrency").SelectedItem = "CAD";
			Click(form, "btnCancel_Click");
			// Cancel closes the form and leaves PELiteConfig.xml identical to the shipped copy.
			Assert.True(form.IsDisposed);
			Assert.Equal(File.ReadAllText(PrirorioFixture.RepoFile("config/usercfg/PELiteConfig.xml")), File.ReadAllText(Cfg + "PELiteConfig.xml"));
		}

		[Fact]
		public void Help_OpensTheCultureHelpFileUnderUserdocs_ElseTheEnglishOne()
		{
			// A shell script used as the help viewer appends its first argument to a .out file,
			// and MONO_HELP_VIEWER is set to that script.
			string viewer = Path.GetTempFileName(), opened = viewer + ".out";
			File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
			Process.Start("chmod", "+x " + viewer).WaitForExit();
			// Every "bin" is removed from the startup path to locate userdocs. made records
			// whether the test created the folder, so cleanup removes only that.
			string userdocs = Application.StartupPath.Replace("bin", "") + "userdocs/";
			bool made = !Directory.Exists(userdocs);
			Directory.CreateDirectory(userdocs);
			// Only a French file exists, so fr-FR opens it while en-US and es-ES fall back to
			// SIPConfiguration.chm.
			File.WriteAllText(userdocs + "SIPConfiguration_fr.chm", "");
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			try
			{
				Open();
				Click(form, "lblHelp_Click");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
				Click(form, "lblHelp_Click");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
				Click(form, "lblHelp_Click");
				// The viewer runs separately, so the test waits for three lines and compares them
				// with backslashes turned into slashes.
				Assert.True(Wait(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3));
				Assert.Equal(new[] { "SIPConfiguration.chm", "SIPConfiguration_fr.chm", "SIPConfiguration.chm" }.Select(f => userdocs + f),
					File.ReadAllLines(opened).Select(p => p.Replace('\\', '/')));
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
				File.Delete(userdocs + "SIPConfiguration_fr.chm");
				if (made) Directory.Delete(userdocs);
				File.Delete(viewer);
				File.Delete(opened);
			}
		}

		[Fact]
		public void Start_WritesAnEmptyAppIdConfigWhenAbsent_LoggerOnLogsToTheLogsFolder()
		{
			File.Delete(Cfg + "AppIDConfig.xml");
			// The Logger value OFF becomes lowercase on, which still turns logging on into
			// logs/PRIRORIOConfiguration.log.
			File.WriteAllText(Cfg + "PELiteConfig.xml", File.ReadAllText(Cfg + "PELiteConfig.xml").Replace(">OFF<", ">on<"));
			Open();
			// A missing AppIDConfig.xml is recreated with an empty ApplicationID. The licensing
			// tab refuses that ID, so its ApplicationID stays null and the refusal is logged.
			Assert.Equal("", Node(Cfg + "AppIDConfig.xml", "/AppIDConfiguration/ApplicationID"));
			Assert.Null(Get<com.dortatro.Licensing.LocalManager.LicenseInformation>(form, "licenseInformation1").ApplicationID);
			Assert.Contains("::PELiteConfiguration::in setApplicationID :Please provide a vaid ApplicationID", File.ReadAllText(ConfigRoot.Path + "/logs/PRIRORIOConfiguration.log"));
		}

		/// <summary>
		/// Polls done every 50 ms for up to 20 seconds, pumping messages in between. The final
		/// check runs after the deadline, so a condition met just then still passes.
		/// </summary>
		static bool Wait(Func<bool> done)
		{
			var watch = Stopwatch.StartNew();
			while (!done() && watch.Elapsed.TotalSeconds < 20)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return done();
		}

		// A service for mono-service that notes each start and stop in the file "events" beside it.
		static string ServiceExe(string dir)
		{
			// Compiles a ServiceBase with the service name in the record that appends start and
			// stop lines to events. Any compile error fails the test.
			var options = new CompilerParameters(new[] { "System.dll", "System.ServiceProcess.dll" }, dir + "/service.exe") { GenerateExecutable = true };
			CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options,
				"using System.IO; using System.ServiceProcess; class S : ServiceBase {"
				+ " S() { ServiceName = \"Dortatro Integration - Professional\"; }"
				+ " protected override void OnStart(string[] a) { File.AppendAllText(\"" + dir + "/events\", \"start\\n\"); }"
				+ " protected override void OnStop() { File.AppendAllText(\"" + dir + "/events\", \"stop\\n\"); }"
				+ " static void Main() { ServiceBase.Run(new S()); } }");
			Assert.Empty(built.Errors);
			return built.PathToAssembly;
		}
	}
}

/*
 * Exercises the licensing library and its local manager against throwaway application folders
 * under the common application data directory. Each test first lays out the two config files with
 * LayOut, then drives configuration loading, signature checks, licence storage, lookup order, date
 * rules, server synchronisation and the LicenseInformation tab. The key material is empty, four
 * plain bytes, or a public certificate whose private key is not held here, so no licence ever
 * verifies and the tests check how each refusal shows up. Results are read back from the stored
 * Licenses.xml, from the shared log through Log, and from freshly built LocalLicenseConfig
 * instances. Every folder name goes into apps so that Dispose can remove it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using com.dortatro.Licensing.Library;
using com.dortatro.Licensing.Library.Exceptions;
using com.dortatro.Licensing.Library.Xml.LicenseParser;
using com.dortatro.Licensing.LocalManager;
using BackEnd.Tests;
using Xunit;

public class LicensingTests : IDisposable
{
	/// <summary>
	/// Every application folder the library reads lives under this root. LayOut creates one folder
	/// per call beneath it, and Dispose deletes those folders.
	/// </summary>
	private static readonly string LicensingRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DortaTro Business Solutions", "Licensing");
	/// <summary>
	/// Names of the folders LayOut created for this test instance; Dispose deletes them.
	/// </summary>
	private readonly List<string> apps = new List<string>();

	/// <summary>
	/// Each folder gets up to five delete attempts, 200 ms apart, and the loop stops as soon as the
	/// folder is gone. If the fifth attempt also fails with an IOException, the exception is
	/// swallowed and the folder is left in place.
	/// </summary>
	public void Dispose()
	{
		// A storage may still be reloading its file while the folder goes: try again.
		foreach (string app in apps)
			for (int attempt = 0; attempt < 5 && Directory.Exists(Path.Combine(LicensingRoot, app)); attempt++)
				try { Directory.Delete(Path.Combine(LicensingRoot, app), true); }
				catch (IOException) { Thread.Sleep(200); }
	}

	/// <summary>A fresh application folder holding the two config files.</summary>
	private string LayOut(string protectedData, string serverUrl = "http://127.0.0.1:1/LicensingService.asmx", string managerBody = "<Dealer ID=\"D1\"/>")
	{
		// A ten-hex-digit suffix from a new GUID gives every call its own application ID and
		// folder, so no two tests share files.
		string app = "i12Test" + Guid.NewGuid().ToString("N").Substring(0, 10);
		apps.Add(app);
		string folder = Path.Combine(LicensingRoot, app);
		Directory.CreateDirectory(folder);
		// The library config names the application, its online server URL and licence type, and
		// embeds protectedData verbatim as the key material. The default URL points at loopback
		// port 1, where these tests never start a server.
		File.WriteAllText(Path.Combine(folder, "LicenseCheckLibrary.xml"), "<LicenseCheckLibrary><Library ApplicationID=\"" + app + "\"><OnlineServer>" + serverUrl
			+ "</OnlineServer><LicenseType>Client</LicenseType><ProtectedData>" + protectedData + "</ProtectedData></Library></LicenseCheckLibrary>");
		// The managers file wraps managerBody in a LicenseManager element for this application.
		// The default body is a single Dealer element with ID D1.
		File.WriteAllText(Path.Combine(folder, "LicenseManagers.xml"), "<LicenseManagers><LicenseManager ApplicationID=\"" + app + "\" Description=\"Test\">" + managerBody + "</LicenseManager></LicenseManagers>");
		return app;
	}

	/// <summary>
	/// Key material that loads but lets nothing pass: the certificate of a public root CA from the
	/// system store, whose private key nobody here holds.
	/// </summary>
	private static string ForeignCertificate()
	{
		// Reads a PEM file from the system certificate folder and drops every line starting with
		// dashes, which are the BEGIN and END lines. The base64 body lines are joined into one
		// string for ProtectedData.
		return string.Concat(File.ReadAllLines("/etc/ssl/certs/ISRG_Root_X1.pem").Where(l => !l.StartsWith("-----")));
	}

	/// <summary>
	/// Builds a licence valid from yesterday to thirty days ahead with count 3, so between tests
	/// only the application, machine, dealer and signature differ.
	/// </summary>
	private static License NewLicense(string app, string machine, string dealer, string signature)
	{
		License license = new License();
		license.ApplicationID = app; license.MachineID = machine; license.DealerID = dealer; license.Signature = signature;
		license.ApplicationString = "F1"; license.ClientID = "C1"; license.LicenseType = "Client"; license.Count = 3;
		license.StartDate = DateTime.Today.AddDays(-1); license.EndDate = DateTime.Today.AddDays(30);
		return license;
	}

	/// <summary>
	/// Reads SIPLicensing.log from the folder named by the TEMP variable, or returns an empty
	/// string if the file doesn't exist. The log keeps lines from earlier tests, so callers only
	/// check that it contains a line.
	/// </summary>
	private static string Log()
	{
		string path = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "SIPLicensing.log");
		return File.Exists(path) ? File.ReadAllText(path) : "";
	}


	[Fact]
	public void InitWithShippedConfigRefusesForLackOfKeyMaterial()
	{
		string dir = AppDomain.CurrentDomain.BaseDirectory;
		// Climbs from the test binary folder until a parent holds config/Licensing/PELite. The
		// shipped files found there are copied over the ones LayOut wrote, keeping the new folder
		// name.
		while (!Directory.Exists(Path.Combine(dir, "config", "Licensing", "PELite")))
			dir = Path.GetDirectoryName(dir);
		string app = LayOut("");
		foreach (string file in Directory.GetFiles(Path.Combine(dir, "config", "Licensing", "PELite")))
			File.Copy(file, Path.Combine(LicensingRoot, app, Path.GetFileName(file)), true);

		// Init.init refuses the shipped configuration and logs the failure for this application
		// ID. StartSync then refuses as well, and StopSync is still called afterwards.
		Assert.Throws<LicensingConfigurationException>(() => Init.init(app));
		Assert.Contains("Failed to load configuration for " + app, Log());
		Assert.Throws<LicensingConfigurationException>(() => Init.StartSync());
		Init.StopSync();

		// Key material that is no certificate is refused too, and so is a missing managers file.
		string garbage = LayOut(Convert.ToBase64String(new byte[] { 1, 2, 3, 4 }));
		Assert.Throws<LicensingConfigurationException>(() => new LocalLicenseConfig(garbage));
		string noManagers = LayOut(ForeignCertificate());
		File.Delete(Path.Combine(LicensingRoot, noManagers, "LicenseManagers.xml"));
		Assert.Throws<LicensingConfigurationException>(() => new LocalLicenseConfig(noManagers));
	}

	[Fact]
	public void SignatureCheckRefusesUnsignedForgedAndKeylessLicences()
	{
		string app = LayOut(ForeignCertificate());
		// The config is built only for its side effect before validateWithSignature is called. An
		// application that was never configured, as on the last line, gets a configuration error
		// instead of a validator error.
		new LocalLicenseConfig(app);
		Assert.Throws<LicenseClientValidatorException>(() => NewLicense(app, "M1", "D1", "").validateWithSignature());
		// A signature of 512 zero bytes decodes as base64 but is still refused by the validator.
		Assert.Throws<LicenseClientValidatorException>(() => NewLicense(app, "M1", "D1", Convert.ToBase64String(new byte[512])).validateWithSignature());
		Assert.Throws<LicensingConfigurationException>(() => NewLicense("i12NoKeys", "M1", "D1", "c2ln").validateWithSignature());
	}

	[Fact]
	public void StorageKeepsHoursAndListsNoUnsignedLicence()
	{
		string app = LayOut(ForeignCertificate());
		Storage storage = Storage.getInstance(new LocalLicenseConfig(app));
		License license = NewLicense(app, "M1", "D1", "");
		// A start time of 14:30 today shows that hours survive storage. Licenses.xml must hold the
		// yyyyMMdd date followed by 14:30:00, and reading it back through ClientLicense gives the
		// same DateTime.
		license.StartDate = DateTime.Today.AddHours(14).AddMinutes(30);
		storage.Add(license);

		Assert.Contains(DateTime.Today.ToString("yyyyMMdd") + " 14:30:00", File.ReadAllText(Path.Combine(LicensingRoot, app, "Licenses.xml")));
		XmlElement stored = (XmlElement)storage.getRoot().SelectSingleNode("ClientLicense");
		Assert.Equal(license.StartDate, new ClientLicense(storage.getRoot()).GetLicense(stored).StartDate);
		// The unsigned licence is kept in the file, yet getLicenses lists nothing.
		Assert.Empty(storage.getLicenses());
	}

	[Fact]
	public void StorageRaisesChangedWhenTheFileIsWritten()
	{
		string app = LayOut(ForeignCertificate());
		Storage storage = Storage.getInstance(new LocalLicenseConfig(app));
		ManualResetEvent changed = new ManualResetEvent(false);
		storage.Changed += (s, e) => changed.Set();
		// The rewrite comes more than a second after the storage loaded the file. Changed must
		// fire within ten seconds, and getRoot must then show the new content with machine M9.
		Thread.Sleep(1100);
		File.WriteAllText(Path.Combine(LicensingRoot, app, "Licenses.xml"), "<Licenses><ClientLicense ApplicationID=\"" + app + "\"><MachineID>M9</MachineID></ClientLicense></Licenses>");
		Assert.True(changed.WaitOne(10000));
		Assert.NotNull(storage.getRoot().SelectSingleNode("ClientLicense[MachineID='M9']"));
	}

	[Fact]
	public void LocalValidatorFollowsLookupOrderAndRefusesUnsignedLicences()
	{
		string app = LayOut(ForeignCertificate());
		LocalLicenseConfig cfg = new LocalLicenseConfig(app);
		LocalValidator validator = new LocalValidator(cfg);
		Storage storage = Storage.getInstance(cfg);

		// An empty machine ID is a configuration error, raised before any licence lookup.
		Assert.Throws<LicensingConfigurationException>(() => validator.validate(app, "", "D1"));
		storage.Add(NewLicense(app, "ANY", "D2", ""));
		// The only stored licence is for dealer D2, which doesn't match D1. The lookup finds
		// nothing and reports code 1.
		LicenseClientValidatorException none = Assert.Throws<LicenseClientValidatorException>(() => validator.validate(app, "M1", "D1"));
		Assert.Equal(1, none.getCode());
		Assert.Contains("Did not find any licenses", none.Message);

		// A machine-neutral licence with an empty dealer is the last candidate, and it is unsigned.
		storage.Add(NewLicense(app, "ANY", "", ""));
		Assert.Contains("is not signed", Assert.Throws<LicenseClientValidatorException>(() => validator.validate(app, "M1", "D1")).Message);
		// The licence for this machine and dealer is looked at first.
		storage.Add(NewLicense(app, "M1", "D1", "Zm9yZ2Vk"));
		// The message changes from "is not signed" to "is invalid" because the matching licence
		// carries a signature that fails to verify.
		Assert.Contains("is invalid", Assert.Throws<LicenseClientValidatorException>(() => validator.validate(app, "M1", "D1")).Message);
	}

	[Fact]
	public void SyncKeepsStoredLicencesWhenTheServerRefusesOrIsAway()
	{
		// A local licensing server on a free port refuses dealer D1. Sync must log that refusal,
		// keep the stored licence and still mark the server as available.
		int port = PrirorioFixture.FreePort();
		LicensingServer.Server server = new LicensingServer.Server();
		server.Start(port);
		try
		{
			string app = LayOut(ForeignCertificate(), "http://127.0.0.1:" + port + "/LicensingService.asmx");
			// Unlike with the shipped config, init and StartSync succeed here because the key
			// material loads.
			Init.init(app);
			Init.StartSync();
			LocalLicenseConfig cfg = new LocalLicenseConfig(app);
			Storage.getInstance(cfg).Add(NewLicense(app, "M1", "D1", "c2ln"));

			// doSync runs one synchronisation directly, without waiting for the background one.
			LicenseSynchronizer.getInstance(cfg).doSync();
			Assert.Contains("Licence refused: no licence is granted for application [" + app + "], dealer [D1]", Log());
			Assert.NotNull(Storage.getInstance(cfg).getRoot().SelectSingleNode("ClientLicense[MachineID='M1']"));
			Assert.True(cfg.IsOnlineServerAvailable);
			Init.StopSync();

			// A second free port with nothing listening on it: synchronizeLicenses throws a
			// WebException, and the config's IsOnlineServerAvailable turns false.
			string away = LayOut(ForeignCertificate(), "http://127.0.0.1:" + PrirorioFixture.FreePort() + "/LicensingService.asmx");
			LocalLicenseConfig awayCfg = new LocalLicenseConfig(away);
			Assert.Throws<WebException>(() => new HostedService(awayCfg).synchronizeLicenses(awayCfg.DealerIDs));
			Assert.False(awayCfg.IsOnlineServerAvailable);
		}
		finally
		{
			// Stopped in finally so that a failed assertion still releases the port.
			server.Stop();
		}
	}

	[Fact]
	public void DealerIDsAreCreatedSetAndReadBack()
	{
		// The body has no Dealer element, and its SynchronizationTimeout of 10 is not used. The
		// config reports 48 hours, that is 48 × 3600 × 1000 = 172,800,000 ms.
		string app = LayOut(ForeignCertificate(), managerBody: "<SynchronizationTimeout>10</SynchronizationTimeout>");
		LocalLicenseConfig cfg = new LocalLicenseConfig(app);
		Assert.Empty(cfg.DealerIDs);
		Assert.Equal(48 * 3600 * 1000, cfg.SynchronizationTimeoutMS);
		// The first config reads no dealers, but a second config over the same folder reads one
		// empty ID, so loading wrote an empty dealer entry to the managers file.
		Assert.Equal(new[] { "" }, new LocalLicenseConfig(app).DealerIDs);

		// setDealerID splits the comma list, and a fresh config reads D1 and D2 back in that
		// order.
		cfg.setDealerID("D1,D2");
		Assert.Equal(new[] { "D1", "D2" }, new LocalLicenseConfig(app).DealerIDs);
	}

	[Fact]
	public void DateRulesCountWholeDays()
	{
		// Dates count in whole days. A start at 23:00 today is already started, and an end at
		// today's midnight is not yet expired. Moving each date one day the other way flips both
		// answers.
		License license = NewLicense("x", "M1", "D1", "");
		license.StartDate = DateTime.Today.AddHours(23);
		license.EndDate = DateTime.Today;
		Assert.False(license.isNotStarted());
		Assert.False(license.isExpired());
		license.StartDate = DateTime.Today.AddDays(1);
		license.EndDate = DateTime.Today.AddDays(-1);
		Assert.True(license.isNotStarted());
		Assert.True(license.isExpired());
	}

	[Fact]
	public void LicenseInformationShowsRefusalSetsDealerIDsAndSynchronizes()
	{
		// One tab is reused for two applications and is disposed at the end of the using block.
		using (LicenseInformation tab = new LicenseInformation())
		{
			// With empty key material the tab shows the load failure and disables Synchronize.
			string keyless = LayOut("");
			tab.ApplicationID = keyless;
			Assert.Contains("Failed to load configuration", tab.Controls.Find("lblStatus", true)[0].Text);
			Assert.False(tab.Controls.Find("btnSynchronize", true)[0].Enabled);

			int port = PrirorioFixture.FreePort();
			LicensingServer.Server server = new LicensingServer.Server();
			server.Start(port);
			try
			{
				string app = LayOut(ForeignCertificate(), "http://127.0.0.1:" + port + "/LicensingService.asmx");
				Storage.getInstance(new LocalLicenseConfig(app)).Add(NewLicense(app, "M1", "D1", "c2ln"));
				tab.ApplicationID = app;
				// The stored licence's signature doesn't verify, so the list shows no rows.
				Assert.Equal(0, ((ListView)tab.Controls.Find("lvLicenses", true)[0]).Items.Count);
				// Setting D7 writes it to the managers file, where a fresh config reads it back.
				// Synchronize then asks the server for dealer D7, the log records that, and the
				// stored licence survives the refusal.
				tab.Controls.Find("txtDealerIDs", true)[0].Text = "D7";
				((Button)tab.Controls.Find("btnSetDealerIDs", true)[0]).PerformClick();
				Assert.Equal(new[] { "D7" }, new LocalLicenseConfig(app).DealerIDs);

				((Button)tab.Controls.Find("btnSynchronize", true)[0]).PerformClick();
				Assert.Contains("dealer [D7]", Log());
				Assert.NotNull(Storage.getInstance(new LocalLicenseConfig(app)).getRoot().SelectSingleNode("ClientLicense[MachineID='M1']"));
			}
			finally
			{
				server.Stop();
			}
		}
	}
}

/*
 * Runs a SIP web-service host as a Windows service, and installs or uninstalls itself when started
 * from a console with a switch. The constructor attaches a trace listener whose log file sits
 * under the configuration location, then updates the registry path; any failure there goes only to
 * the event log. OnStart builds the registry template, reserves six HTTP URLs on the configured
 * port through netsh, starts the host and then starts license syncing. OnStop undoes these in the
 * order host, URL reservations, license sync. ProjectInstaller supplies the service account and
 * start mode the installer uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceProcess;
using System.Diagnostics;
using System.Reflection;
using System.Configuration;
using System.Configuration.Install;
using DALTETEC.ExceptionHandling;
using SIPUtility;
using System.IO;
using DALTETECLicensingClient;
using System.Net.Sockets;
using System.Net;

namespace PELiteWindowsService
{
    /// <summary>
    /// The PELite service, which allows SIP calls to be sent to the 
    /// PELite across the network
    /// </summary>
    public class PELiteService : System.ServiceProcess.ServiceBase
    {
        private DALTETECTraceListener traceListner;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Both this controller and the event log source use SERVICE_NAME, which must match the
        /// name set in InitializeComponent and in ProjectInstaller.
        /// </summary>
        private ServiceController serviceController = new ServiceController(PELiteServiceConstants.SERVICE_NAME);
        private EventViewerLog eventViewerLog = new EventViewerLog(PELiteServiceConstants.SERVICE_NAME, "Application");
        private SIPConfig sipConfig = new SIPConfig();        
        /// <summary>
        /// Set to null by OnStop after the host is stopped, so a second OnStop skips StopHost.
        /// </summary>
        protected PERWebServices.SIPServiceHost sipHost = new PERWebServices.SIPServiceHost();

        /// <summary>
        /// Constructor
        /// </summary>
        public PELiteService()
        {
            // InitializeComponent runs first, so its information entry is written before the trace
            // listener exists; any exception here leaves the service constructed but without file
            // tracing.
            try
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();

                // Create DALTETECTraceListener & add on to Trace.Listners, for logging
                traceListner = new DALTETECTraceListener(SIPConfig.getConfigLocationPath() + PELiteServiceConstants.SERVICE_LOG);
                // Added to the global Trace.Listeners, so Trace output from any code in the
                // process also reaches this log file.
                Trace.Listeners.Add(traceListner);

                // Update the location of the registry
                sipConfig.updateRegistryPath();
            }
            catch (Exception ex)
            {
                eventViewerLog.MakeEventViewerLogEntryForError(ex.Message);
            }
        }

        /// <summary>
        /// The main entry point for the process
        /// </summary>
        static void Main(string[] args)
        {
            // With no arguments the process is being launched by the service control manager; any
            // argument means a console run.
            if (args != null && args.Length >= 1)
            {
                // The third argument makes the comparison ignore case, so "/I", "-i" and "/i" all
                // install.
                if (string.Compare(args[0], "/i", true) == 0 ||
                    string.Compare(args[0], "-i", true) == 0)
                {
                    installMyService();
                }
                else if (string.Compare(args[0], "/u", true) == 0 ||
                    string.Compare(args[0], "-u", true) == 0)
                {
                    uninstallMyService();
                }
                else
                {
                    // Any other first argument prints only this usage text and exits without
                    // running the service.
                    Console.WriteLine("       /i - install service;");
                    Console.WriteLine("       /u - uninstall service.");
                }
            }
            else
            {
                ServiceBase.Run(new ServiceBase[] { new PELiteService() });
            }
        }

        // <summary>
        ///  Installs this service as a windows service
        /// </summary>
        private static void installMyService()
        {
            try
            {
                // InstallHelper reflects over this assembly and runs every installer marked with
                // RunInstaller(true), here ProjectInstaller; the empty /LogFile= value is passed
                // as an option ahead of the assembly path.
                ManagedInstallerClass.InstallHelper(new string[] { "/LogFile=", Assembly.GetExecutingAssembly().Location });
            }
            catch (System.Exception ex)
            {
                // Install errors are printed to the console and the process exits normally.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Uninstalls this service as a windows service
        /// </summary>
        private static void uninstallMyService()
        {
            try
            {
                // Same call with "/u"; unlike install, any exception here is discarded silently.
                ManagedInstallerClass.InstallHelper(new string[] { "/u", "/LogFile=", Assembly.GetExecutingAssembly().Location });
            }
            catch { }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = PELiteServiceConstants.SERVICE_NAME;
            eventViewerLog.MakeEventViewerLogEntryForInformation("Initialized PELite Windows Service");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Actions to be taken when service starts
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            try
            {
                // <create the registry>
                sipConfig.createRegistryTemplate();
                // Read after createRegistryTemplate, so the port comes from configuration that now
                // exists.
                int iPort = sipConfig.getPELitePortFromConfig();
                RegisterUrl(@"http://+:" + iPort.ToString() + "/sip.asmx");
                RegisterUrl(@"http://+:" + iPort.ToString() + "/DynamicConfigurationService.asmx");
                RegisterUrl(@"http://+:" + iPort.ToString() + "/PPAAService.asmx");
                RegisterUrl(@"http://+:" + iPort.ToString() + "/CustomerSearchService.asmx");
                RegisterUrl(@"http://+:" + iPort.ToString() + "/ROService.asmx");
                RegisterUrl(@"http://+:" + iPort.ToString() + "/usercfg");
                // </create the registry>

                // Start SIP Host
                int result = sipHost.StartHost();
                // A negative result is treated as failure; the exception thrown below is caught by
                // the outer catch, which logs the message a second time, skips license syncing and
                // lets OnStart return normally.
                if (result < 0)
                {
                    eventViewerLog.MakeEventViewerLogEntryForError(
                        "Cannot start windows service::Check IP address and Port configuration");
                    throw new Exception("Cannot start windows service::Check IP address and Port configuration");
                }
                eventViewerLog.MakeEventViewerLogEntryForInformation("PELite Server Started");

                /// <summary>
                /// Start syncing licensing
                /// </summary>
                try
                {
                    // Init must run before StartSync; a failure in either is written to the
                    // licensing library's error log and does not affect the running host.
                    com.dortatro.Licensing.Library.Init.init(sipConfig.getApplicationID());
                    com.dortatro.Licensing.Library.Init.StartSync();
                }
                catch (Exception ex)
                {
                    com.dortatro.Licensing.Library.Logger.ErrorLog.ErrorRoutine(ex);
                }
            }
            catch (Exception ex)
            {
                eventViewerLog.MakeEventViewerLogEntryForError(ex.Message);
            }
        }

        private bool validateADPIP(String prirorioIP)
        {
            bool validDevice = true;
            int delimiter = prirorioIP.LastIndexOf(":");
            String ipAddress;
            int port;
            EndPoint endpoint = null;


            // A colon at index 0 gives a delimiter of 0, so the whole string is taken as the
            // address.
            if (delimiter > 0)
            {
                ipAddress = prirorioIP.Substring(0, delimiter);
                try
                {
                    port = Int32.Parse(prirorioIP.Substring(delimiter + 1, prirorioIP.Length - delimiter - 1));
                }
                catch (Exception ex)
                {
                    port = 10224;
                }
            }
            else
            {
                port = 10224;
                ipAddress = prirorioIP;
            }

            try
            {
                endpoint = new IPEndPoint(IPAddress.Parse(ipAddress), port);
            }
            catch (Exception ex)
            {
                try
                {
                    // Reached when the text is not a literal IP address; the first resolved
                    // address is used. If the lookup returns no addresses, endpoint stays null and
                    // the Connect call below fails and sets the result to false.
                    IPHostEntry hostEntry = Dns.GetHostEntry(ipAddress);
                    if (hostEntry.AddressList.Length > 0)
                        endpoint = new IPEndPoint(hostEntry.AddressList[0], port);
                }
                catch (Exception exc)
                {
                    eventViewerLog.MakeEventViewerLogEntryForError(exc.Message);
                    validDevice = false;
                }
            }

            if (validDevice)
            {
                // The socket is IPv4 only, so connecting to an IPv6 endpoint throws and is logged
                // like any other connect failure.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    try
                    {
                        socket.Connect(endpoint);
                    }
                    catch (Exception exc)
                    {
                        eventViewerLog.MakeEventViewerLogEntryForError(exc.Message);
                        validDevice = false;
                    }
                    if (validDevice)
                    {
                        // After a Connect that did not throw, Connected is expected to be true;
                        // this branch returns false without going through validDevice.
                        if (!socket.Connected)
                        {
                            eventViewerLog.MakeEventViewerLogEntryForError("Cannot open socket");
                            return false;
                        }
                        socket.Close();
                    }
                }
            }
            return validDevice;
        }

        /// <summary>
        /// Actions to be taken when service stops
        /// </summary>
        protected override void OnStop()
        {
            // A single try covers every step, so an exception in one step skips the later ones and
            // is logged as information, not as an error.
            try
            {
                eventViewerLog.MakeEventViewerLogEntryForInformation("PELite::OnStop - stopping SIP Host");
                if (sipHost != null)
                {
                    sipHost.StopHost();
                    sipHost = null;
                }
                // <unregister urls>
                eventViewerLog.MakeEventViewerLogEntryForInformation("PELite::OnStop - unregistering urls");
                // The port is read again from configuration; if it changed since OnStart, the URLs
                // deleted here differ from those reserved.
                int iPort = sipConfig.getPELitePortFromConfig();
                UnregisterUrl(@"http://+:" + iPort.ToString() + "/sip.asmx");
                UnregisterUrl(@"http://+:" + iPort.ToString() + "/DynamicConfigurationService.asmx");
                UnregisterUrl(@"http://+:" + iPort.ToString() + "/PPAAService.asmx");
                UnregisterUrl(@"http://+:" + iPort.ToString() + "/CustomerSearchService.asmx");
                UnregisterUrl(@"http://+:" + iPort.ToString() + "/ROService.asmx");
                UnregisterUrl(@"http://+:" + iPort.ToString() + "/usercfg");
                // </unregister urls>

                /// <summary>
                /// Stop Syncing Licensing...
                /// </summary>
                eventViewerLog.MakeEventViewerLogEntryForInformation("PELite::OnStop - stopping licensing sync");
                com.dortatro.Licensing.Library.Init.StopSync();
            }
            catch (Exception ex)
            {
                eventViewerLog.MakeEventViewerLogEntryForInformation("PELite::OnStop - Exception while stopping\n" + ex.Message);
            }


            // Written whether or not the steps above succeeded.
            eventViewerLog.MakeEventViewerLogEntryForInformation("PELite Server Stopped");
        }

        /// <summary>
        /// Function to register URL
        /// </summary>
        /// <param name="url">URL to be registered</param>
        /// <returns>-1 in case of failure, otherwise the exit code of netsh</returns>
        protected int RegisterUrl(String url)
        {
            // Stays -1 only when the process could not be started or read; otherwise it becomes
            // the netsh exit code, where 0 means success.
            int iRetVal = -1;
            string result = "";

            try
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process()
                {
                    StartInfo = {
                             FileName = "netsh.exe",
                             Arguments = "http add urlacl url=" + url + " sddl=\"O:NS\"",
                             UseShellExecute = false,
                             RedirectStandardOutput = true
                         }
                };
                proc.Start();
                // Standard output is read to the end before WaitForExit so a full output pipe
                // cannot block netsh while this thread waits for it to exit.
                result = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                if (proc.ExitCode != 0)
                {
                    // The captured netsh output is included so the event log shows why the
                    // reservation was refused.
                    eventViewerLog.MakeEventViewerLogEntryForError("PELite Server failed to register url >" + url + "<\n" + result);
                }
                iRetVal = proc.ExitCode;
            }
            catch (Exception ex)
            {
                // result holds whatever output was read before the exception, and is empty if the
                // process never started.
                eventViewerLog.MakeEventViewerLogEntryForError("PELite Server failed to register url >" + url + "< with an exception:\n" + result + "\n" + ex.Message);
            }
            return iRetVal;
        }

        /// <summary>
        /// Function to unregister URL
        /// </summary>
        /// <param name="url">URL to be unregistered</param>
        /// <returns>-1 in case of failure, otherwise the exit code of netsh</returns>
        protected int UnregisterUrl(String url)
        {
            // Mirrors RegisterUrl: -1 when netsh could not be run, otherwise its exit code.
            int iRetVal = -1;
            string result = "";

            try
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process()
                {
                    StartInfo = {
                                 FileName = "netsh.exe",
                                 Arguments = "http delete urlacl url=" + url,
                                 UseShellExecute = false,
                                 RedirectStandardOutput = true
                             }
                };
                proc.Start();
                result = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                if (proc.ExitCode != 0)
                {
                    eventViewerLog.MakeEventViewerLogEntryForError("PELite Server failed to unregister url >" + url + "<\n" + result);
                }
                iRetVal = proc.ExitCode;
            }
            catch (Exception ex)
            {
                eventViewerLog.MakeEventViewerLogEntryForError("PELite Server failed to unregister url >" + url + "< with an exception:\n" + result + "\n" + ex.Message);
            }
            return iRetVal;
        }
    }

    /// <summary>
    /// Shared names and relative paths; the paths starting with a backslash are appended to the
    /// configuration location, as the constructor does with SERVICE_LOG.
    /// </summary>
    public class PELiteServiceConstants
    {
        /// <summary>
        /// Used as the ServiceBase name, the installer's service name, the event log source and the
        /// ServiceController target, so changing it changes all four together.
        /// </summary>
        public const string SERVICE_NAME = "Dortatro Integration - Professional";

        public const string SERVICE_LOG = @"\logs\WindowsService.log";        
        public const string CONFIG_PATH = @"\usercfg\PELiteConfig.xml";
        public const string CONFIG_FOLDER = @"\usercfg";
        public const string REGISTRY_PATH = @"\usercfg\PQGarbeVelRegistry.xml";
        public const string BIN_PATH = @"\bin";
        
        public const string PORT = "Port";
        public const string SERVICE_LOCATOR_CONFIG = @"\bin\ServiceLocator.dll.config";
        public const string REGISTRY_TAG = "registry_path";
        public const string SERVICE = "Service";
        public const string ENDPOINT = "endpoint";
        public const string APPLICATION_ID_CONFIG_PATH = @"//usercfg//AppIDConfig.xml";
        public const string APPLICATION_ID_TAG = "ApplicationID";
    }

    /// <summary>
    /// The attribute is what lets InstallHelper, called from Main with /i or /u, find and run this
    /// installer.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Sets the account the service process runs under; serviceInstaller1 registers the service
        /// itself under SERVICE_NAME.
        /// </summary>
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectInstaller()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Sets up the process and service installers
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            //
            // serviceProcessInstaller1
            //
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            //
            // serviceInstaller1
            //
            this.serviceInstaller1.ServiceName = PELiteServiceConstants.SERVICE_NAME;
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            //
            // ProjectInstaller
            //
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});
        }
    }
}

/*
 * A Windows Forms dialog that loads stored proxy settings for one application id and lets the user
 * edit the HTTP, HTTPS, FTP and SOCKS addresses and ports, a bypass list and optional credentials,
 * then test or save them. At construction it builds the controls, replaces their texts with
 * strings from ProxyResourceManager, reads the application id from an ini file beside the
 * assembly, and fills the controls from ProxySettings.Load. Test and Apply both first copy the
 * control values into the shared proxySettings through ToStorage. Test then runs Tester on a
 * worker thread and marshals the outcome back with BeginInvoke, while Apply calls Save directly on
 * the UI thread. The wait box is shown for both and hidden when each finishes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Reflection ;
using COM.Dortatro.DALTETEC.Proxy.Helper;

namespace COM.Dortatro.DALTETEC.Proxy.GUI
{
	/// <summary>
	/// Summary description for ProxyGUI.
	/// </summary>
	public class ProxyGUI : System.Windows.Forms.Form
	{
		// called when we are done testing in another thread
		public delegate void TestCompleteHandler();
	
		// called when the message should be displayed
		public delegate void DisplayTranslatedMessageHandler( string exceptionMessage, string stackTrace, string messageType );
		/* Class variables declarations*/

		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblProxyAddress;
		private System.Windows.Forms.GroupBox grpException;
		private System.Windows.Forms.TextBox txtHTTPPort;
		private System.Windows.Forms.CheckBox chkProxyProtocols;
		private System.Windows.Forms.GroupBox grpServers;
		private System.Windows.Forms.GroupBox grpNtwkSettings;
		private System.Windows.Forms.TabControl tabctrl;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.TextBox txtHttpProxyAddress;
		private System.Windows.Forms.TextBox txtFTPProxyAddress;
		private System.Windows.Forms.TextBox txtSocksProxyAddress;
		private System.Windows.Forms.Label lblHttp;
		private System.Windows.Forms.Label lblSecure;
		private System.Windows.Forms.Label lblFTP;
		private System.Windows.Forms.Label lblSocks;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblBottomExcpt;
		private System.Windows.Forms.Label lblInstTopExcpt;
		private System.Windows.Forms.TextBox txtHTTPSProxyAddress;
		private System.Windows.Forms.TextBox txtHTTPSProxyPort;
		private System.Windows.Forms.TextBox txtFTPProxyPort;
		private System.Windows.Forms.TextBox txtSocksProxyPort;
		private System.Windows.Forms.TextBox txtEditNoProxy;
		/// <summary>
		/// Hidden at design time and placed over part of the servers area; Test and Apply show it
		/// while they run, and TestSuccess, DisplayTranslatedMessage or btnApply_Click hide it
		/// again.
		/// </summary>
		private System.Windows.Forms.GroupBox grpWait;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.TabPage tabctrlNPS;
		private System.Windows.Forms.GroupBox grpAuthentication;
		private System.Windows.Forms.CheckBox chkUseAuthentication;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtPassword;
		/// <summary>
		/// Shared state between the UI thread and the test thread: ToStorage writes it on the UI
		/// thread and Test reads it on the worker thread.
		/// </summary>
		private ProxySettings proxySettings ;
		/// <summary>
		/// Read once in the constructor and used as the key for both ProxySettings.Load and
		/// ProxySettings.Save.
		/// </summary>
		private string applicationID;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		//imports
		[DllImport("kernel32" , CharSet=CharSet.Unicode ) ] 
		private static extern int GetPrivateProfileString(
			string section,  
			string key,      
			string def,        
			StringBuilder retVal, 
			int size, 
			string filePath ); 
		
		// Constructor
		public ProxyGUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent because it writes to the controls it creates,
			// replacing designer texts such as "groupBox1" and "label1".
			this.DisplayTranslatedStrings();
			StringBuilder tempApplicationID = new StringBuilder(1024 * 10);
			// Reads key application_id from section proxy of ProxyConfigurator.ini in the
			// assembly's folder into a 10240-character buffer; if the file or key is absent, the
			// given default is copied instead.
			GetPrivateProfileString( "proxy" , "application_id" , "" , tempApplicationID, 1024*10 , Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location)+"\\ProxyConfigurator.ini" );
			applicationID = tempApplicationID.ToString();
			
		 	// The id has to be read before this point because GetValuesFromConfig passes
		 	// applicationID to Load.
		 	proxySettings = new ProxySettings();
			GetValuesFromConfig();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer container; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(ProxyGUI) );
			this.tabctrl = new System.Windows.Forms.TabControl();
			this.tabctrlNPS = new System.Windows.Forms.TabPage();
			this.grpNtwkSettings = new System.Windows.Forms.GroupBox();
			this.grpAuthentication = new System.Windows.Forms.GroupBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.chkUseAuthentication = new System.Windows.Forms.CheckBox();
			this.grpWait = new System.Windows.Forms.GroupBox();
			this.lblWait = new System.Windows.Forms.Label();
			this.grpException = new System.Windows.Forms.GroupBox();
			this.txtEditNoProxy = new System.Windows.Forms.TextBox();
			this.lblBottomExcpt = new System.Windows.Forms.Label();
			this.lblInstTopExcpt = new System.Windows.Forms.Label();
			this.grpServers = new System.Windows.Forms.GroupBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblProxyAddress = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblSocks = new System.Windows.Forms.Label();
			this.lblFTP = new System.Windows.Forms.Label();
			this.lblSecure = new System.Windows.Forms.Label();
			this.lblHttp = new System.Windows.Forms.Label();
			this.txtSocksProxyPort = new System.Windows.Forms.TextBox();
			this.txtFTPProxyPort = new System.Windows.Forms.TextBox();
			this.txtHTTPSProxyPort = new System.Windows.Forms.TextBox();
			this.txtHTTPPort = new System.Windows.Forms.TextBox();
			this.txtSocksProxyAddress = new System.Windows.Forms.TextBox();
			this.txtFTPProxyAddress = new System.Windows.Forms.TextBox();
			this.txtHTTPSProxyAddress = new System.Windows.Forms.TextBox();
			this.txtHttpProxyAddress = new System.Windows.Forms.TextBox();
			this.chkProxyProtocols = new System.Windows.Forms.CheckBox();
			this.btnTest = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.tabctrl.SuspendLayout();
			this.tabctrlNPS.SuspendLayout();
			this.grpNtwkSettings.SuspendLayout();
			this.grpAuthentication.SuspendLayout();
			this.grpWait.SuspendLayout();
			this.grpException.SuspendLayout();
			this.grpServers.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabctrl
			// 
			this.tabctrl.Controls.Add(this.tabctrlNPS);
			this.tabctrl.Location = new System.Drawing.Point(0, 0);
			this.tabctrl.Name = "tabctrl";
			this.tabctrl.SelectedIndex = 0;
			this.tabctrl.Size = new System.Drawing.Size(392, 528);
			this.tabctrl.TabIndex = 0;
			// 
			// tabctrlNPS
			// 
			this.tabctrlNPS.Controls.Add(this.grpNtwkSettings);
			this.tabctrlNPS.Location = new System.Drawing.Point(4, 22);
			this.tabctrlNPS.Name = "tabctrlNPS";
			this.tabctrlNPS.Size = new System.Drawing.Size(384, 502);
			this.tabctrlNPS.TabIndex = 0;
			this.tabctrlNPS.Text = "Network Proxy Settings";
			// 
			// grpNtwkSettings
			// 
			this.grpNtwkSettings.Controls.Add(this.grpAuthentication);
			this.grpNtwkSettings.Controls.Add(this.grpWait);
			this.grpNtwkSettings.Controls.Add(this.grpException);
			this.grpNtwkSettings.Controls.Add(this.grpServers);
			this.grpNtwkSettings.Location = new System.Drawing.Point(8, 8);
			this.grpNtwkSettings.Name = "grpNtwkSettings";
			this.grpNtwkSettings.Size = new System.Drawing.Size(368, 488);
			this.grpNtwkSettings.TabIndex = 0;
			this.grpNtwkSettings.TabStop = false;
			this.grpNtwkSettings.Text = "Network Settings";
			this.grpNtwkSettings.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// grpAuthentication
			// 
			this.grpAuthentication.Controls.Add(this.txtPassword);
			this.grpAuthentication.Controls.Add(this.txtUserName);
			this.grpAuthentication.Controls.Add(this.lblPassword);
			this.grpAuthentication.Controls.Add(this.lblUserName);
			this.grpAuthentication.Controls.Add(this.chkUseAuthentication);
			this.grpAuthentication.Location = new System.Drawing.Point(16, 232);
			this.grpAuthentication.Name = "grpAuthentication";
			this.grpAuthentication.Size = new System.Drawing.Size(336, 112);
			this.grpAuthentication.TabIndex = 1;
			this.grpAuthentication.TabStop = false;
			this.grpAuthentication.Text = "groupBox1";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(88, 80);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(224, 20);
			this.txtPassword.TabIndex = 4;
			this.txtPassword.Text = "";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(88, 48);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(224, 20);
			this.txtUserName.TabIndex = 3;
			this.txtUserName.Text = "";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 80);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(80, 16);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Text = "label2";
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(8, 48);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(80, 16);
			this.lblUserName.TabIndex = 1;
			this.lblUserName.Text = "label1";
			// 
			// chkUseAuthentication
			// 
			this.chkUseAuthentication.Location = new System.Drawing.Point(8, 16);
			this.chkUseAuthentication.Name = "chkUseAuthentication";
			this.chkUseAuthentication.Size = new System.Drawing.Size(208, 24);
			this.chkUseAuthentication.TabIndex = 0;
			this.chkUseAuthentication.Text = "checkBox1";
			this.chkUseAuthentication.CheckedChanged += new System.EventHandler(this.chkUseAuthentication_CheckedChanged);
			// 
			// grpWait
			// 
			this.grpWait.Controls.Add(this.lblWait);
			this.grpWait.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpWait.Location = new System.Drawing.Point(80, 120);
			this.grpWait.Name = "grpWait";
			this.grpWait.Size = new System.Drawing.Size(208, 104);
			this.grpWait.TabIndex = 0;
			this.grpWait.TabStop = false;
			this.grpWait.Visible = false;
			// 
			// lblWait
			// 
			this.lblWait.Location = new System.Drawing.Point(10, 40);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(150, 23);
			this.lblWait.TabIndex = 0;
			this.lblWait.Text = "Please Wait ....";
			// 
			// grpException
			// 
			this.grpException.Controls.Add(this.txtEditNoProxy);
			this.grpException.Controls.Add(this.lblBottomExcpt);
			this.grpException.Controls.Add(this.lblInstTopExcpt);
			this.grpException.Location = new System.Drawing.Point(16, 352);
			this.grpException.Name = "grpException";
			this.grpException.Size = new System.Drawing.Size(336, 120);
			this.grpException.TabIndex = 0;
			this.grpException.TabStop = false;
			this.grpException.Text = "Exceptions";
			// 
			// txtEditNoProxy
			// 
			this.txtEditNoProxy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEditNoProxy.Location = new System.Drawing.Point(16, 40);
			this.txtEditNoProxy.Multiline = true;
			this.txtEditNoProxy.Name = "txtEditNoProxy";
			this.txtEditNoProxy.Size = new System.Drawing.Size(296, 56);
			this.txtEditNoProxy.TabIndex = 9;
			this.txtEditNoProxy.Text = "";
			// 
			// lblBottomExcpt
			// 
			this.lblBottomExcpt.Location = new System.Drawing.Point(16, 96);
			this.lblBottomExcpt.Name = "lblBottomExcpt";
			this.lblBottomExcpt.Size = new System.Drawing.Size(296, 16);
			this.lblBottomExcpt.TabIndex = 0;
			this.lblBottomExcpt.Text = "Use semicolon(;) to separate entries.";
			// 
			// lblInstTopExcpt
			// 
			this.lblInstTopExcpt.Location = new System.Drawing.Point(16, 16);
			this.lblInstTopExcpt.Name = "lblInstTopExcpt";
			this.lblInstTopExcpt.Size = new System.Drawing.Size(296, 16);
			this.lblInstTopExcpt.TabIndex = 0;
			this.lblInstTopExcpt.Text = "Do not using proxy server for addresses begining with";
			// 
			// grpServers
			// 
			this.grpServers.Controls.Add(this.lblPort);
			this.grpServers.Controls.Add(this.lblProxyAddress);
			this.grpServers.Controls.Add(this.lblType);
			this.grpServers.Controls.Add(this.lblSocks);
			this.grpServers.Controls.Add(this.lblFTP);
			this.grpServers.Controls.Add(this.lblSecure);
			this.grpServers.Controls.Add(this.lblHttp);
			this.grpServers.Controls.Add(this.txtSocksProxyPort);
			this.grpServers.Controls.Add(this.txtFTPProxyPort);
			this.grpServers.Controls.Add(this.txtHTTPSProxyPort);
			this.grpServers.Controls.Add(this.txtHTTPPort);
			this.grpServers.Controls.Add(this.txtSocksProxyAddress);
			this.grpServers.Controls.Add(this.txtFTPProxyAddress);
			this.grpServers.Controls.Add(this.txtHTTPSProxyAddress);
			this.grpServers.Controls.Add(this.txtHttpProxyAddress);
			this.grpServers.Controls.Add(this.chkProxyProtocols);
			this.grpServers.Location = new System.Drawing.Point(16, 24);
			this.grpServers.Name = "grpServers";
			this.grpServers.Size = new System.Drawing.Size(336, 208);
			this.grpServers.TabIndex = 0;
			this.grpServers.TabStop = false;
			this.grpServers.Text = "Servers";
			// 
			// lblPort
			// 
			this.lblPort.Location = new System.Drawing.Point(272, 24);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(40, 16);
			this.lblPort.TabIndex = 0;
			this.lblPort.Text = "Port";
			// 
			// lblProxyAddress
			// 
			this.lblProxyAddress.Location = new System.Drawing.Point(112, 24);
			this.lblProxyAddress.Name = "lblProxyAddress";
			this.lblProxyAddress.Size = new System.Drawing.Size(104, 16);
			this.lblProxyAddress.TabIndex = 0;
			this.lblProxyAddress.Text = "Proxy Address";
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(16, 24);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(40, 16);
			this.lblType.TabIndex = 0;
			this.lblType.Text = "Type";
			// 
			// lblSocks
			// 
			this.lblSocks.Location = new System.Drawing.Point(8, 144);
			this.lblSocks.Name = "lblSocks";
			this.lblSocks.Size = new System.Drawing.Size(40, 16);
			this.lblSocks.TabIndex = 0;
			this.lblSocks.Text = "Socks:";
			// 
			// lblFTP
			// 
			this.lblFTP.Location = new System.Drawing.Point(8, 112);
			this.lblFTP.Name = "lblFTP";
			this.lblFTP.Size = new System.Drawing.Size(40, 16);
			this.lblFTP.TabIndex = 0;
			this.lblFTP.Text = "FTP:";
			// 
			// lblSecure
			// 
			this.lblSecure.Location = new System.Drawing.Point(8, 80);
			this.lblSecure.Name = "lblSecure";
			this.lblSecure.Size = new System.Drawing.Size(40, 16);
			this.lblSecure.TabIndex = 0;
			this.lblSecure.Text = "Secure:";
			// 
			// lblHttp
			// 
			this.lblHttp.Location = new System.Drawing.Point(8, 48);
			this.lblHttp.Name = "lblHttp";
			this.lblHttp.Size = new System.Drawing.Size(40, 16);
			this.lblHttp.TabIndex = 0;
			this.lblHttp.Text = "HTTP:";
			// 
			// txtSocksProxyPort
			// 
			this.txtSocksProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSocksProxyPort.Location = new System.Drawing.Point(264, 144);
			this.txtSocksProxyPort.Name = "txtSocksProxyPort";
			this.txtSocksProxyPort.Size = new System.Drawing.Size(60, 20);
			this.txtSocksProxyPort.TabIndex = 7;
			this.txtSocksProxyPort.Text = "";
			// 
			// txtFTPProxyPort
			// 
			this.txtFTPProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFTPProxyPort.Location = new System.Drawing.Point(264, 112);
			this.txtFTPProxyPort.Name = "txtFTPProxyPort";
			this.txtFTPProxyPort.Size = new System.Drawing.Size(60, 20);
			this.txtFTPProxyPort.TabIndex = 5;
			this.txtFTPProxyPort.Text = "";
			// 
			// txtHTTPSProxyPort
			// 
			this.txtHTTPSProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHTTPSProxyPort.Location = new System.Drawing.Point(264, 80);
			this.txtHTTPSProxyPort.Name = "txtHTTPSProxyPort";
			this.txtHTTPSProxyPort.Size = new System.Drawing.Size(60, 20);
			this.txtHTTPSProxyPort.TabIndex = 3;
			this.txtHTTPSProxyPort.Text = "";
			// 
			// txtHTTPPort
			// 
			this.txtHTTPPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHTTPPort.Location = new System.Drawing.Point(264, 48);
			this.txtHTTPPort.Name = "txtHTTPPort";
			this.txtHTTPPort.Size = new System.Drawing.Size(60, 20);
			this.txtHTTPPort.TabIndex = 1;
			this.txtHTTPPort.Text = "";
			// 
			// txtSocksProxyAddress
			// 
			this.txtSocksProxyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSocksProxyAddress.Location = new System.Drawing.Point(56, 144);
			this.txtSocksProxyAddress.Name = "txtSocksProxyAddress";
			this.txtSocksProxyAddress.Size = new System.Drawing.Size(184, 20);
			this.txtSocksProxyAddress.TabIndex = 6;
			this.txtSocksProxyAddress.Text = "";
			// 
			// txtFTPProxyAddress
			// 
			this.txtFTPProxyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFTPProxyAddress.Location = new System.Drawing.Point(56, 112);
			this.txtFTPProxyAddress.Name = "txtFTPProxyAddress";
			this.txtFTPProxyAddress.Size = new System.Drawing.Size(184, 20);
			this.txtFTPProxyAddress.TabIndex = 4;
			this.txtFTPProxyAddress.Text = "";
			// 
			// txtHTTPSProxyAddress
			// 
			this.txtHTTPSProxyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHTTPSProxyAddress.Location = new System.Drawing.Point(56, 80);
			this.txtHTTPSProxyAddress.Name = "txtHTTPSProxyAddress";
			this.txtHTTPSProxyAddress.Size = new System.Drawing.Size(184, 20);
			this.txtHTTPSProxyAddress.TabIndex = 2;
			this.txtHTTPSProxyAddress.Text = "";
			// 
			// txtHttpProxyAddress
			// 
			this.txtHttpProxyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHttpProxyAddress.Location = new System.Drawing.Point(56, 48);
			this.txtHttpProxyAddress.Name = "txtHttpProxyAddress";
			this.txtHttpProxyAddress.Size = new System.Drawing.Size(184, 20);
			this.txtHttpProxyAddress.TabIndex = 0;
			this.txtHttpProxyAddress.Text = "";
			// 
			// chkProxyProtocols
			// 
			this.chkProxyProtocols.Location = new System.Drawing.Point(16, 176);
			this.chkProxyProtocols.Name = "chkProxyProtocols";
			this.chkProxyProtocols.Size = new System.Drawing.Size(304, 24);
			this.chkProxyProtocols.TabIndex = 8;
			this.chkProxyProtocols.Text = "Use same proxy for all protocols";
			this.chkProxyProtocols.CheckedChanged += new System.EventHandler(this.chkProxyProtocols_CheckedChanged);
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(120, 536);
			this.btnTest.Name = "btnTest";
			this.btnTest.TabIndex = 10;
			this.btnTest.Text = "Test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(216, 536);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 11;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(312, 536);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 12;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// ProxyGUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 574);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.tabctrl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ProxyGUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Proxy Configuration";
			this.Activated += new System.EventHandler(this.ProxyGUI_Activated);
			this.tabctrl.ResumeLayout(false);
			this.tabctrlNPS.ResumeLayout(false);
			this.grpNtwkSettings.ResumeLayout(false);
			this.grpAuthentication.ResumeLayout(false);
			this.grpWait.ResumeLayout(false);
			this.grpException.ResumeLayout(false);
			this.grpServers.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Main() function
		// The main entry point for the application.
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this STA thread until the form closes, which btnExit_Click
			// triggers through Close.
			System.Windows.Forms.Application.Run(new ProxyGUI());
		}
		#endregion

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		#region Button Click Event Handlers
		
		/// <summary>
		/// Purpose		: When the the Test Button is clicked, this method is called.
		///               It tests the proxy configuration in another thread. If the test
		///               goes well, a success message is shown, otherwise the error is
		///               shown in a modal dialog.
		/// Arguments	: the sender and e
		/// Action		: invokes a thread to test the connection
		/// </summary>
		private void btnTest_Click(object sender, System.EventArgs e)
		{			
			// BringToFront puts the wait box above the server and authentication groups it
			// overlaps, so it is not drawn underneath them.
			grpWait.BringToFront() ;
			grpWait.Visible = true ;		
			// The worker thread reads only proxySettings and never the controls, so the current
			// field values must be copied in before the thread starts.
			this.ToStorage() ;
			
			//create the thread object, pass in the method to invoke
			Thread newThread = new Thread( new ThreadStart( this.Test ) ) ;			
			
			// Start returns at once, so the UI stays responsive while the test runs; the outcome
			// comes back through TestSuccess or DisplayTranslatedMessage.
			newThread.Start() ;				
		}

		/// <summary>
		/// Purpose		: Test the proxy configuration with the current settings.
		/// Arguments	: none
		/// Action		: runs the tester and reports the result on the GUI thread
		/// </summary>
		private void Test()
		{
			// Both exits of this method end up hiding the wait box: success goes through
			// TestSuccess, and any exception goes through DisplayTranslatedMessage, which marshals
			// itself to the UI thread.
			try
			{				
				// Tester receives the string form of the settings as they stood when ToStorage
				// last ran, not the live control values.
				Tester.Test( this.proxySettings.ConvertToString( ) );
				// invoke us we may be in another thread				
				if ( this.InvokeRequired )
				{
					// create the delegate and call us					
					this.BeginInvoke( new TestCompleteHandler( this.TestSuccess ) );
				}
				else
				{											
					// alert user test was success
					this.TestSuccess() ;
				}					
			}
			catch (Exception ex)
			{				
				// alert user of test error
				this.DisplayTranslatedMessage("message.test.error", ex.Message + "\n" + ex.StackTrace, "title.error");
			}
		}

		/// <summary>
		/// Purpose		: invoked when the tests has been completed successfully on the
		///               main GUI thread.
		/// Arguments	: none
		/// Action		: shows the success message and hides the wait box
		/// </summary>
		private void TestSuccess( )
		{
			// The message box is modal, so the wait box stays visible until the user dismisses it.
			MessageBox.Show(this,  
							ProxyResourceManager.GetTranslatedStrings( "message.test.success" ),
							ProxyResourceManager.GetTranslatedStrings( "title.success" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk );
			this.grpWait.Visible = false ;
		}

		/// <summary>
		/// Purpose		: When the the Apply Button is clicked, this method is called. 
		///				  Reads the fields into memory and saves them into storage
		/// Arguments	: the sender and e
		/// Action		: saves the proxy settings for the application
		/// </summary>	
		private void btnApply_Click( object sender, System.EventArgs e)
		{		
			// Copies the controls into proxySettings before Save, so Save persists exactly what is
			// on screen.
			this.ToStorage();		
			// show the wait window			
			grpWait.BringToFront() ;
			grpWait.Visible = true ;
			// Save runs synchronously on the UI thread, so without a forced repaint the wait box
			// would not be drawn before Save returns and it is hidden again.
			this.Refresh();
			this.proxySettings.Save( this.applicationID );		
			grpWait.Visible = false ;
		}
		#endregion

		#region Check box Click Event Handlers

		/// <summary>
		/// Purpose		: When the the Proxy Protocol check box is checked, 
		///				  this method is called. 
		/// Arguments	: the sender and e
		/// Action		: disables the text boxes and also labels according to the proxy protocol selection
		/// </summary>
		private void chkProxyProtocols_CheckedChanged(object sender, System.EventArgs e)
		{	
			// Setting Checked in code also raises this event, so the same copy-and-disable logic
			// runs then.
			if (chkProxyProtocols.Checked == true)
			{
				if (txtHTTPSProxyAddress.Text != null || txtHTTPSProxyPort.Text != null)
				{
					// The HTTP address and port are copied into both the FTP and HTTPS boxes only
					// at the moment of checking; later edits to the HTTP boxes are not copied
					// unless the box is toggled again.
					txtFTPProxyPort.Text = txtHTTPPort.Text;
					txtFTPProxyAddress.Text = txtHttpProxyAddress.Text;
					txtHTTPSProxyPort.Text = txtHTTPPort.Text;
					txtHTTPSProxyAddress.Text = txtHttpProxyAddress.Text;
				}
				// The SOCKS boxes are disabled but keep their values, and ToStorage still reads
				// them, so SOCKS settings are stored unchanged.
				txtFTPProxyPort.Enabled = false ;
				txtFTPProxyAddress.Enabled = false ;
				txtHTTPSProxyPort.Enabled = false ;
				txtHTTPSProxyAddress.Enabled = false ;
				txtSocksProxyAddress.Enabled = false ;
				txtSocksProxyPort.Enabled = false ;
			}
			else
			{
				// Unchecking only re-enables the boxes; the copied HTTP values stay in the FTP and
				// HTTPS fields until the user edits them.
				txtFTPProxyPort.Enabled = true ;
				txtFTPProxyAddress.Enabled = true ;
				txtHTTPSProxyPort.Enabled = true ;
				txtHTTPSProxyAddress.Enabled = true ;
				txtSocksProxyAddress.Enabled = true ;
				txtSocksProxyPort.Enabled = true ;
			}	
		}
		
		/// <summary>
		/// Purpose		: When the the Authentication check box is checked, 
		///				  this method is called. 
		/// Arguments	: the sender and e
		/// Action		: enables or disables and clears the userid and password text boxes 
		/// </summary>
		private void chkUseAuthentication_CheckedChanged(object sender, System.EventArgs e)
		{	
			// Both branches clear the user name and password, so toggling the checkbox in either
			// direction discards any credentials typed so far.
			if (chkUseAuthentication.Checked == true)
			{
				txtUserName.Enabled = true ;
				txtUserName.ReadOnly = false;
				txtUserName.Text="";
				txtPassword.Enabled = true ;
				txtPassword.ReadOnly = false ;		
				txtPassword.Text="";
			}
			else
			{
				txtUserName.Enabled = false;
				txtUserName.ReadOnly = true;
				txtUserName.Text="";
				txtPassword.Enabled = false ;
				txtPassword.ReadOnly = true ;	
				txtPassword.Text="";
			}	
		}

		/// <summary>
		/// Purpose		: When the the Exit button is clicked, 
		///				  this method is called. 
		/// Arguments	: the sender and e
		/// Action		: closes the form 
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends the Application.Run loop started in Main.
			this.Close();
		}

		#endregion
			
		#region Back end Methods
		
		/// <summary>
		/// Purpose		: When Apply or Test button is clicked, this method is called. all the
		///               reading from user interface to memory is done here.
		/// Arguments	: none
		/// Action		: stores all the proxy setting into memory
		/// </summary>
        
		public void ToStorage()
		{						
			// Copies all eleven text values as raw strings, with no port parsing or trimming;
			// neither checkbox state is stored, and credentials come straight from the text boxes.
			this.proxySettings.HttpProxyAddress = this.txtHttpProxyAddress.Text;
			this.proxySettings.HttpProxyPort = this.txtHTTPPort.Text;
			this.proxySettings.HttpsProxyAddress = this.txtHTTPSProxyAddress.Text;
			this.proxySettings.HttpsProxyPort = this.txtHTTPSProxyPort.Text;	
			this.proxySettings.SocksProxyAddress = this.txtSocksProxyAddress.Text;
			this.proxySettings.SocksProxyPort = this.txtSocksProxyPort.Text;
			this.proxySettings.FtpProxyAddress = this.txtFTPProxyAddress.Text;
			this.proxySettings.FtpProxyPort= this.txtFTPProxyPort.Text;
			this.proxySettings.ProxyBypassList = this.txtEditNoProxy.Text ;
			this.proxySettings.AuthUserName = this.txtUserName.Text;
			this.proxySettings.AuthPassword = this.txtPassword.Text;		
		}
				
		/// <summary>
		/// Purpose		: Called the first time toolGUI is invoked to populate 
		///               the controls with values
		/// Arguments	: none
		/// Action		: loads the stored proxy settings for the application
		///				  and fills the controls with them.
		/// </summary>
		private void GetValuesFromConfig()
		{
			// Load fills proxySettings for this application id, and the control values below are
			// read back from it.
			this.proxySettings.Load( this.applicationID );
			this.txtHttpProxyAddress.Text = this.proxySettings.HttpProxyAddress;
			this.txtHTTPPort.Text = this.proxySettings.HttpProxyPort ;
			this.txtHTTPSProxyAddress.Text = this.proxySettings.HttpsProxyAddress ;
			this.txtHTTPSProxyPort.Text = this.proxySettings.HttpsProxyPort ;	
			this.txtSocksProxyAddress.Text = this.proxySettings.SocksProxyAddress;
			this.txtSocksProxyPort.Text = this.proxySettings.SocksProxyPort ;
			this.txtFTPProxyAddress.Text = this.proxySettings.FtpProxyAddress;
			this.txtFTPProxyPort.Text = this.proxySettings.FtpProxyPort ;
			this.txtEditNoProxy.Text = this.proxySettings.ProxyBypassList ;			
			// Authentication counts as in use if either the stored user name or the stored
			// password is non-empty, for example a password with an empty user name.
			if ( ( this.proxySettings.AuthUserName != null && 
				this.proxySettings.AuthUserName.Length > 0 )
				|| ( this.proxySettings.AuthPassword != null &&
				this.proxySettings.AuthPassword.Length > 0 ) )
			{
				// Changing Checked to true raises chkUseAuthentication_CheckedChanged, which
				// clears both text boxes, so the stored values must be written after this line, as
				// they are.
				this.chkUseAuthentication.Checked = true;
				this.txtUserName.Enabled = true;
				this.txtUserName.Text = this.proxySettings.AuthUserName;
				this.txtPassword.Enabled = true;
				this.txtPassword.Text = this.proxySettings.AuthPassword;
			}	
			else
			{				
				// The checkbox starts unchecked, so assigning false raises no CheckedChanged
				// event; the boxes are therefore disabled here directly.
				this.chkUseAuthentication.Checked = false;	
				this.txtUserName.Enabled = false;
				this.txtPassword.Enabled = false;
			}			
		}
		#endregion

		//======= Methods to deal with translations ======
		/// <summary>
		/// get the translated key values from the applicationResaource
		/// depending on the languages selected
		/// </summary>
		private void DisplayTranslatedStrings()
		{
			// Each key is looked up through ProxyResourceManager, which delegates to
			// ResourceManager.GetString for the current UI culture.
			this.tabctrlNPS.Text = ProxyResourceManager.GetTranslatedStrings( "network.settings.dlg.border_title" );
			this.grpNtwkSettings.Text = ProxyResourceManager.GetTranslatedStrings( "general.network.border.text" );
			this.lblWait.Text =  ProxyResourceManager.GetTranslatedStrings( "message.wait" );
			this.grpException.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.exceptions" );
			this.lblBottomExcpt.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.no_proxy_note") ;
			this.lblInstTopExcpt.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.no_proxy") ;
			this.grpServers.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.servers" );
			this.lblPort.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.port" );
			this.lblProxyAddress.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.proxy_address" );
			this.lblType.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.type" );
			this.lblSocks.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.socks" );
			this.lblFTP.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.ftp" );
			this.lblSecure.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.secure" );
			this.lblHttp.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.http" );
			this.chkProxyProtocols.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.same_proxy" );
			this.btnApply.Text = ProxyResourceManager.GetTranslatedStrings( "common.apply_btn" );
			this.btnTest.Text = ProxyResourceManager.GetTranslatedStrings( "common.test_btn" );
			// The Exit button takes its text from the cancel key, though it closes the form
			// without saving.
			this.btnExit.Text = ProxyResourceManager.GetTranslatedStrings("common.cancel_btn" );
			this.Text = ProxyResourceManager.GetTranslatedStrings( "common.main.title" );
			this.lblUserName.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.auth_username" );
			this.lblPassword.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.auth_password" );
			this.grpAuthentication.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.auth" );
			this.chkUseAuthentication.Text = ProxyResourceManager.GetTranslatedStrings( "advanced.network.dlg.auth_use" );
		}
	
		/// <summary>
		/// invoked when the form is activated and puts focus in the HTTP proxy address
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProxyGUI_Activated(object sender, System.EventArgs e)
		{
			// Runs on every activation, so switching back to this window always moves the focus to
			// the HTTP address box.
			this.txtHttpProxyAddress.Focus() ;
		}
	
		
		/// <summary>
		/// display a modal dialog with the message type and exceptionMessage
		/// </summary>
		/// <param name="exceptionMessage">the message to be displayed</param>
		/// <param name="messageType">the message type of the message</param>
		private void DisplayTranslatedMessage( string exceptionMessage, string stackTrace, string messageType  )
		{
			// invoke us we may be in another thread
			if ( this.InvokeRequired )
			{
				// create the delegate and call us					
				this.BeginInvoke( 
					new DisplayTranslatedMessageHandler( this.DisplayTranslatedMessage ), 
					new Object [] { exceptionMessage , stackTrace , messageType } );
			}
			else
			{
			
				// display the modal dialog
				ModalDialog errorDisplay = new ModalDialog(
					ProxyResourceManager.GetTranslatedStrings( exceptionMessage ),
					stackTrace,
					ProxyResourceManager.GetTranslatedStrings( messageType ) ); 		
				// exceptionMessage and messageType are resource keys translated here, while the
				// stackTrace argument is shown as given; Test passes the exception message and
				// trace together in that argument.
				errorDisplay.ShowDialog( this );
				// Runs only after the modal dialog closes, so the wait box stays on screen while
				// the error is shown.
				grpWait.Visible = false ;
			}

		}
	
	}
}

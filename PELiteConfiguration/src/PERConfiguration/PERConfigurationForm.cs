/*
 * A Windows Forms dialog that edits local XML configuration files and a service locator provider's
 * settings, then restarts a local Windows service. The constructor sets the licensing control's
 * application ID from AppIDConfig.xml and checks that the user is in the Administrators role. If
 * the check passes, it localizes the captions and fills the fields from the locator's provider,
 * PELiteConfig.xml and the OEM settings document. OEM rows are built as Label, ComboBox and
 * TextBox triples inside panel1, and updateOEMSettings relies on that triple layout to write them
 * back. On OK the server address is checked by opening a TCP connection; then PELiteConfig.xml,
 * the provider settings and OEMSettings.xml are written, the form closes and the service is
 * restarted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GarbeVelServices;
using PERConfigLogger;
using ServiceLocator;
using SIPUtility;

namespace PERConfiguration
{
    public class PERConfigurationForm : System.Windows.Forms.Form
	{
        

        #region Private Member Variables
            
        /// <summary>
        /// The path is resolved from the config location when the field initializer runs, before
        /// the constructor body.
        /// </summary>
        PERConfigurationLogger logger = new PERConfigurationLogger(SIPConfig.getConfigLocationPath() + @"\logs\PRIRORIOConfiguration.log");
        private System.ServiceProcess.ServiceController serviceController1;		
		/// <summary>
		/// Filled from the locator for the PRIRORIOServer category; only element 0 is ever read or
		/// updated, and getGroups replaces the whole array.
		/// </summary>
		private Provider[] prov;
		private System.Windows.Forms.TextBox textIP;
		private System.Windows.Forms.ComboBox cmbCurrency;
		private System.Windows.Forms.CheckBox chkLog;
		private System.Windows.Forms.GroupBox grpLog;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox textLogFile;

		#region label members
		
		private System.Windows.Forms.Label lblstar1;
		private System.Windows.Forms.Label lblstar3;
		private System.Windows.Forms.Label lblstart5;
		private System.Windows.Forms.Label lblrequiredfields;
		private System.Windows.Forms.Label lblServerIP;
		private System.Windows.Forms.Label lblCurrency;
		private System.Windows.Forms.TabControl tabConfiguration;
		private System.Windows.Forms.Label lblLogfile;

		#endregion
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		#region Tab Pages
		
		private System.Windows.Forms.TabPage PRIRORIOConfiguration;
	
		#endregion 
		private System.Windows.Forms.Button btnGetGroups;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.TabPage tabLicensing;
		private com.dortatro.Licensing.LocalManager.LicenseInformation licenseInformation1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cmbGroup;
		private System.Windows.Forms.TextBox txtPartMaster;
		private System.Windows.Forms.Label lblOEMVal;
		private System.Windows.Forms.Label lblPartMaster;
		private System.Windows.Forms.Label lblGroup;
		private System.Windows.Forms.Label lblOEM;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Static, so every instance of this form shares it as the monitor for config file reads
		/// and writes.
		/// </summary>
		private static string loggerLock = "lock";
		/// <summary>
		/// Group names fetched from the server at load. It stays null when there is no endpoint or
		/// the fetch fails, and then the OEM combos get no items.
		/// </summary>
		private object[] groups;
		private System.Windows.Forms.Panel panel2;
        public static System.Resources.ResourceManager stringsResources = new System.Resources.ResourceManager("PELiteConfiguration.Resources.Strings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Set by populateOEMSettings when at least one OEM row has a non-empty name. It gates both
        /// the OK and the Get Groups buttons.
        /// </summary>
        private bool oems = false;
        /// <summary>
        /// Kept in a field so the Load handler can see the outcome of the constructor's admin
        /// check.
        /// </summary>
        private bool validateUserResult = true;

		
		#endregion

		
		#region Constructor
		 
		public PERConfigurationForm()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Runs right after InitializeComponent, because it needs licenseInformation1 to
				// exist. It runs before the admin check, so the licensing tab gets its ID for any
				// user.
				setApplicationID();
				licenseInformation1.HelpFileDirectory = Application.StartupPath.Replace("bin","")+"userdocs";
				
				// When the user is not an administrator, the captions keep their designer text and
				// no values are loaded; the Load handler then disposes the form.
				if ( validateUser() )
				{
					UpdateCulture();
					loadFormValues();
				}		

				
			}
			catch(Exception e)
			{
                // Any construction error is only shown in a box. The form is still created and
                // shown with whatever was set up.
                MessageBox.Show(e.Message);
			}

		}
		/// <summary>
		/// Validate user is admin or not
		/// </summary>
		/// <returns></returns>
		private bool validateUser()
		{

			validateUserResult = true;

			// Without the WindowsPrincipal policy, Thread.CurrentPrincipal is not a
			// WindowsPrincipal and the cast on the next line would fail.
			System.Threading.Thread.GetDomain().SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
			WindowsPrincipal windowsPrincipal = (WindowsPrincipal) System.Threading.Thread.CurrentPrincipal;
			if( !windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator) )
			{
				MessageBox.Show(this ,GetResourceString("message.error.admin"),GetResourceString("frmPELiteConfig"),MessageBoxButtons.OK,MessageBoxIcon.Information);
				validateUserResult = false;
			}
			return validateUserResult;
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PERConfigurationForm));
			this.tabConfiguration = new System.Windows.Forms.TabControl();
			this.PRIRORIOConfiguration = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblHelp = new System.Windows.Forms.Label();
			this.lblrequiredfields = new System.Windows.Forms.Label();
			this.lblstart5 = new System.Windows.Forms.Label();
			this.lblstar3 = new System.Windows.Forms.Label();
			this.lblstar1 = new System.Windows.Forms.Label();
			this.btnGetGroups = new System.Windows.Forms.Button();
			this.chkLog = new System.Windows.Forms.CheckBox();
			this.grpLog = new System.Windows.Forms.GroupBox();
			this.textLogFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblLogfile = new System.Windows.Forms.Label();
			this.cmbCurrency = new System.Windows.Forms.ComboBox();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.textIP = new System.Windows.Forms.TextBox();
			this.lblServerIP = new System.Windows.Forms.Label();
			this.lblPartMaster = new System.Windows.Forms.Label();
			this.lblGroup = new System.Windows.Forms.Label();
			this.lblOEM = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tabLicensing = new System.Windows.Forms.TabPage();
			this.serviceController1 = new System.ServiceProcess.ServiceController();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.licenseInformation1 = new com.dortatro.Licensing.LocalManager.LicenseInformation();
			this.tabConfiguration.SuspendLayout();
			this.PRIRORIOConfiguration.SuspendLayout();
			this.grpLog.SuspendLayout();
			this.tabLicensing.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabConfiguration
			// 
			this.tabConfiguration.Controls.Add(this.PRIRORIOConfiguration);
			this.tabConfiguration.Controls.Add(this.tabLicensing);
			this.tabConfiguration.Location = new System.Drawing.Point(0, 0);
			this.tabConfiguration.Name = "tabConfiguration";
			this.tabConfiguration.SelectedIndex = 0;
			this.tabConfiguration.Size = new System.Drawing.Size(784, 512);
			this.tabConfiguration.TabIndex = 0;
			// 
			// PRIRORIOConfiguration
			// 
			this.PRIRORIOConfiguration.Controls.Add(this.panel1);
			this.PRIRORIOConfiguration.Controls.Add(this.lblHelp);
			this.PRIRORIOConfiguration.Controls.Add(this.lblrequiredfields);
			this.PRIRORIOConfiguration.Controls.Add(this.lblstart5);
			this.PRIRORIOConfiguration.Controls.Add(this.lblstar3);
			this.PRIRORIOConfiguration.Controls.Add(this.lblstar1);
			this.PRIRORIOConfiguration.Controls.Add(this.btnGetGroups);
			this.PRIRORIOConfiguration.Controls.Add(this.chkLog);
			this.PRIRORIOConfiguration.Controls.Add(this.grpLog);
			this.PRIRORIOConfiguration.Controls.Add(this.cmbCurrency);
			this.PRIRORIOConfiguration.Controls.Add(this.lblCurrency);
			this.PRIRORIOConfiguration.Controls.Add(this.textIP);
			this.PRIRORIOConfiguration.Controls.Add(this.lblServerIP);
			this.PRIRORIOConfiguration.Controls.Add(this.lblPartMaster);
			this.PRIRORIOConfiguration.Controls.Add(this.lblGroup);
			this.PRIRORIOConfiguration.Controls.Add(this.lblOEM);
			this.PRIRORIOConfiguration.Controls.Add(this.panel2);
			this.PRIRORIOConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PRIRORIOConfiguration.Location = new System.Drawing.Point(4, 25);
			this.PRIRORIOConfiguration.Name = "PRIRORIOConfiguration";
			this.PRIRORIOConfiguration.Size = new System.Drawing.Size(776, 483);
			this.PRIRORIOConfiguration.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Location = new System.Drawing.Point(24, 138);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(536, 72);
			this.panel1.TabIndex = 25;
			// 
			// lblHelp
			// 
			this.lblHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblHelp.Image = ((System.Drawing.Image)(resources.GetObject("lblHelp.Image")));
			this.lblHelp.Location = new System.Drawing.Point(688, 0);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(64, 56);
			this.lblHelp.TabIndex = 24;
			this.lblHelp.Text = "Help";
			this.lblHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
			// 
			// lblrequiredfields
			// 
			this.lblrequiredfields.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblrequiredfields.Location = new System.Drawing.Point(20, 346);
			this.lblrequiredfields.Name = "lblrequiredfields";
			this.lblrequiredfields.Size = new System.Drawing.Size(220, 20);
			this.lblrequiredfields.TabIndex = 21;
			this.lblrequiredfields.Text = "Indicate required fields";
			this.lblrequiredfields.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblstart5
			// 
			this.lblstart5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstart5.ForeColor = System.Drawing.Color.Red;
			this.lblstart5.Location = new System.Drawing.Point(7, 346);
			this.lblstart5.Name = "lblstart5";
			this.lblstart5.Size = new System.Drawing.Size(13, 21);
			this.lblstart5.TabIndex = 20;
			this.lblstart5.Text = "*";
			this.lblstart5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblstar3
			// 
			this.lblstar3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstar3.ForeColor = System.Drawing.Color.Red;
			this.lblstar3.Location = new System.Drawing.Point(7, 77);
			this.lblstar3.Name = "lblstar3";
			this.lblstar3.Size = new System.Drawing.Size(13, 20);
			this.lblstar3.TabIndex = 19;
			this.lblstar3.Text = "*";
			this.lblstar3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblstar1
			// 
			this.lblstar1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblstar1.ForeColor = System.Drawing.Color.Red;
			this.lblstar1.Location = new System.Drawing.Point(7, 42);
			this.lblstar1.Name = "lblstar1";
			this.lblstar1.Size = new System.Drawing.Size(13, 20);
			this.lblstar1.TabIndex = 17;
			this.lblstar1.Text = "*";
			this.lblstar1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnGetGroups
			// 
			this.btnGetGroups.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnGetGroups.Location = new System.Drawing.Point(346, 32);
			this.btnGetGroups.Name = "btnGetGroups";
			this.btnGetGroups.Size = new System.Drawing.Size(80, 24);
			this.btnGetGroups.TabIndex = 16;
			this.btnGetGroups.Text = "Get Groups";
			this.btnGetGroups.Click += new System.EventHandler(this.btnGetGroups_Click);
			this.btnGetGroups.Enabled = false;
			// 
			// chkLog
			// 
			this.chkLog.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkLog.Location = new System.Drawing.Point(20, 221);
			this.chkLog.Name = "chkLog";
			this.chkLog.Size = new System.Drawing.Size(260, 24);
			this.chkLog.TabIndex = 13;
			this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
			// 
			// grpLog
			// 
			this.grpLog.Controls.Add(this.textLogFile);
			this.grpLog.Controls.Add(this.btnBrowse);
			this.grpLog.Controls.Add(this.lblLogfile);
			this.grpLog.Location = new System.Drawing.Point(13, 257);
			this.grpLog.Name = "grpLog";
			this.grpLog.Size = new System.Drawing.Size(277, 69);
			this.grpLog.TabIndex = 15;
			this.grpLog.TabStop = false;
			// 
			// textLogFile
			// 
			this.textLogFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textLogFile.Location = new System.Drawing.Point(8, 42);
			this.textLogFile.Name = "textLogFile";
			this.textLogFile.ReadOnly = true;
			this.textLogFile.Size = new System.Drawing.Size(168, 21);
			this.textLogFile.TabIndex = 16;
			this.textLogFile.Text = "";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBrowse.Location = new System.Drawing.Point(184, 42);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 22);
			this.btnBrowse.TabIndex = 15;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblLogfile
			// 
			this.lblLogfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLogfile.Location = new System.Drawing.Point(8, 14);
			this.lblLogfile.Name = "lblLogfile";
			this.lblLogfile.Size = new System.Drawing.Size(209, 24);
			this.lblLogfile.TabIndex = 17;
			// 
			// cmbCurrency
			// 
			this.cmbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbCurrency.Location = new System.Drawing.Point(168, 69);
			this.cmbCurrency.Name = "cmbCurrency";
			this.cmbCurrency.Size = new System.Drawing.Size(72, 23);
			this.cmbCurrency.TabIndex = 5;
			this.cmbCurrency.SelectedIndexChanged += new System.EventHandler(this.cmbCurrency_SelectedIndexChanged);
			// 
			// lblCurrency
			// 
			this.lblCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCurrency.Location = new System.Drawing.Point(23, 77);
			this.lblCurrency.Name = "lblCurrency";
			this.lblCurrency.Size = new System.Drawing.Size(113, 14);
			this.lblCurrency.TabIndex = 4;
			this.lblCurrency.Text = "Currency";
			this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textIP
			// 
			this.textIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textIP.Location = new System.Drawing.Point(170, 35);
			this.textIP.Name = "textIP";
			this.textIP.Size = new System.Drawing.Size(168, 21);
			this.textIP.TabIndex = 1;
			this.textIP.Text = "";
			this.textIP.TextChanged += new System.EventHandler(this.textIP_TextChanged);
			// 
			// lblServerIP
			// 
			this.lblServerIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblServerIP.Location = new System.Drawing.Point(20, 42);
			this.lblServerIP.Name = "lblServerIP";
			this.lblServerIP.Size = new System.Drawing.Size(147, 13);
			this.lblServerIP.TabIndex = 0;
			this.lblServerIP.Text = "Server IP";
			this.lblServerIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPartMaster
			// 
			this.lblPartMaster.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblPartMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPartMaster.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblPartMaster.Location = new System.Drawing.Point(373, 111);
			this.lblPartMaster.Name = "lblPartMaster";
			this.lblPartMaster.Size = new System.Drawing.Size(184, 18);
			this.lblPartMaster.TabIndex = 28;
			this.lblPartMaster.Text = "Part Master";
			this.lblPartMaster.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblGroup
			// 
			this.lblGroup.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroup.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblGroup.Location = new System.Drawing.Point(248, 112);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(87, 18);
			this.lblGroup.TabIndex = 27;
			this.lblGroup.Text = "Group";
			this.lblGroup.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblOEM
			// 
			this.lblOEM.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblOEM.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOEM.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblOEM.Location = new System.Drawing.Point(79, 112);
			this.lblOEM.Name = "lblOEM";
			this.lblOEM.Size = new System.Drawing.Size(88, 14);
			this.lblOEM.TabIndex = 26;
			this.lblOEM.Text = "OEM";
			this.lblOEM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(24, 106);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(536, 32);
			this.panel2.TabIndex = 29;
			// 
			// tabLicensing
			// 
			this.tabLicensing.Controls.Add(this.licenseInformation1);
			this.tabLicensing.Location = new System.Drawing.Point(4, 25);
			this.tabLicensing.Name = "tabLicensing";
			this.tabLicensing.Size = new System.Drawing.Size(776, 483);
			this.tabLicensing.TabIndex = 1;
			this.tabLicensing.Text = "Licensing";
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(332, 516);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Enabled = false;
			this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(251, 516);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(71, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// licenseInformation1
			// 
			this.licenseInformation1.ApplicationID = null;
			this.licenseInformation1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.licenseInformation1.HelpFileDirectory = null;
			this.licenseInformation1.Location = new System.Drawing.Point(0, 0);
			this.licenseInformation1.Name = "licenseInformation1";
			this.licenseInformation1.Size = new System.Drawing.Size(776, 483);
			this.licenseInformation1.TabIndex = 0;
			// 
			// PERConfigurationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(778, 554);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabConfiguration);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "PERConfigurationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.PERConfigurationForm_Load);
			this.tabConfiguration.ResumeLayout(false);
			this.PRIRORIOConfiguration.ResumeLayout(false);
			this.grpLog.ResumeLayout(false);
			this.tabLicensing.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Main
		/// <summary>
		/// Windows Forms dialogs such as FolderBrowserDialog need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new PERConfigurationForm());
		}
		#endregion

        
        /// <summary>
		/// Update OEM Settings XML from the fields
		/// </summary>
		private void updateOEMSettings()
		{
			
			XmlDocument xDoc = new XmlDocument();
			string xmlStr = "<?xml version=\"1.0\" encoding=\"utf-8\"?><OEMSettings>";
			int labelCount = 0,comboboxCount=0,textboxCount=0;
			// Assumes each OEM row added exactly one Label, one ComboBox and one TextBox, e.g. 2
			// rows give 6 controls and 2 records. Controls are gathered in panel order, so the
			// i-th label, combo and text box form record i.
			int totalRecords = panel1.Controls.Count/3;
			string[] label = new string[totalRecords];
			string[] combobox = new string[totalRecords];
			string[] textBox = new string[totalRecords];

			for (int i=0;i<panel1.Controls.Count;i++)
			{
				// An exact type match, so controls of derived types are not collected.
				if (panel1.Controls[i].GetType() == typeof(Label))
				{
					label[labelCount] =panel1.Controls[i].Text;
					labelCount++;

				}
				if (panel1.Controls[i].GetType() == typeof(ComboBox))
				{
					combobox[comboboxCount] =panel1.Controls[i].Text;
					comboboxCount++;

				}
				if (panel1.Controls[i].GetType() == typeof(TextBox))
				{
					textBox[textboxCount] =panel1.Controls[i].Text;
					textboxCount++;

				}
			}
			for (int i=0;i<totalRecords;i++)
			{
				// SecurityElement.Escape turns XML special characters into entities, e.g. "A&B"
				// becomes "A&amp;B", so user text cannot break the markup.
				xmlStr += "<OEM><Name>"+SecurityElement.Escape(label[i])+"</Name><Group>"+SecurityElement.Escape(combobox[i])+"</Group><PartMaster>"+SecurityElement.Escape(textBox[i])+"</PartMaster></OEM>";
			}
			xmlStr += "</OEMSettings>";
			// Parsing the built string here means malformed markup throws before any file is
			// written, and btnOK_Click's catch logs it.
			xDoc.LoadXml(xmlStr);
			updateConfigXMLFile(xDoc,@"\usercfg\OEMSettings.xml");
		}

        /// <summary>
        /// Update XML File
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="fileNamePath"></param>
        private void updateConfigXMLFile(XmlDocument xmlDoc,string fileNamePath)
		{
			// Serializes file writes with the read of PELiteConfig.xml in loadFormValues.
			lock(loggerLock)
			{
				XmlTextWriter xmlWriter = null;
				try
				{
					// The caller's relative path is appended directly to the config location, so
					// it must begin with a separator. A null encoding makes XmlTextWriter write
					// UTF-8.
					xmlWriter = new XmlTextWriter((SIPConfig.getConfigLocationPath()+fileNamePath),null);
					xmlDoc.WriteContentTo(xmlWriter);
				}
				catch(Exception exc)
				{
					// Write failures are logged and not rethrown, so callers continue as if the
					// save worked.
					logger.CreateLogEntry("PELiteConfiguration:updateConfigXMLFile::: ::" + exc); 
				}
				finally
				{
					if(xmlWriter !=null)
						xmlWriter.Close();
				}
			}

		}
		#region Events
		// OK button click
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Check the PRIRORIO Server IP
				string prirorioIP = textIP.Text.Trim();
				// Prirorio IP is valid then continue save the settings  
				if(validateADPIP(prirorioIP))
				{  
					//Update the PELiteConfig.XML 
					updatePELiteConfig();
					//Update the ConfigSettings in the PRIRORIO Server
					updatePELiteRegistry();
					// Runs after the provider update, so an exception there stops the OEM file
					// write, the close and the restart.
					updateOEMSettings();
					// The form closes before the service restart. A restart failure lands in the
					// catch below and is only logged.
					this.Close();
					serviceController1.ServiceName = "Dortatro Integration - Professional";
					if(serviceController1.Status != ServiceControllerStatus.Stopped)
					{
						// Stop() does not wait for the service to reach Stopped, so WaitForStatus
						// blocks until it has before Start().
						serviceController1.Stop();
						serviceController1.WaitForStatus(ServiceControllerStatus.Stopped);
						logger.CreateLogEntry("PELiteConfiguration:: PELite server stopped");	
					}
					// A one-second pause before Start. Start is issued whether or not the service
					// had been running, and the "started" entry is logged before Start returns.
					Thread.Sleep(1000);
					logger.CreateLogEntry("PELiteConfiguration:: PELite server started");
					serviceController1.Start();					
				}
				else
				{	// Invalid PRIRORIO IP
					// An unreachable address keeps the form open and puts the focus back on the
					// server field for correction.
					MessageBox.Show(this ,GetResourceString("invalidServerIP"),GetResourceString("frmPELiteConfig"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					textIP.Focus();
				}
			}
			catch (Exception exc)
			{
				logger.CreateLogEntry("PELiteConfiguration:in btnOK_Click Exception::" + exc);	
			}
		}


        /// <summary>
		/// Validate PRIRORIO IP
		/// </summary>
		/// <param name="prirorioIP">PRIRORIO IP</param>
		/// <returns>true if Valid IP else false</returns>
		private bool validateADPIP(string prirorioIP)
		{
			bool validIP = true;
			int idx = prirorioIP.LastIndexOf(":");
			string ipString;
			int portNum;
			EndPoint endPoint = null;
			// IP & Port seperated with ':'
			if(idx>0)
			{
				ipString = prirorioIP.Substring(0,idx);
				try
				{
					portNum = Int32.Parse(prirorioIP.Substring(idx+1,(prirorioIP.Length-idx-1)));
				}
				catch (Exception)
				{
					portNum = 10224;
				}
			}
			else
			{
				portNum = 10224;
				ipString = prirorioIP;
			}
			// Get the endpoint for the socket connect
			try
			{
				// A literal address is tried first; any other string falls through to a DNS
				// lookup.
				endPoint=new IPEndPoint(IPAddress.Parse(ipString),portNum); 		
			}
			catch(Exception)
			{   
                // If IP is not a valid address string then check for the machine name
				try
				{
                    IPHostEntry hostEntry = Dns.GetHostEntry(ipString);
                    // Takes the first resolved address. When DNS returns none, endPoint stays
                    // null.
                    if(hostEntry.AddressList.Length>0)
                    endPoint = new IPEndPoint(hostEntry.AddressList[0],portNum);
				}
				catch(Exception hostExc)
				{
					logger.CreateLogEntry("PELiteConfiguration::in validateADPIP Exception::" + hostExc.Message);
					validIP = false;
				}
			}
			// The socket uses the endpoint's address family, or IPv4 when no endpoint was built.
			// In that case Connect throws and the address counts as invalid.
			using(Socket s=new Socket(endPoint != null ? endPoint.AddressFamily : AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp))
			{
				try
				{
					// The address counts as valid only if a real TCP connection is accepted. This
					// blocks the UI thread until the connection succeeds or fails.
					s.Connect(endPoint);
				}
				catch(Exception exc)
				{
					logger.CreateLogEntry("PELiteConfiguration::in validateADPIP Exception::" + exc.Message);
					validIP = false;
				}
				// A connected socket is closed at once; an unconnected one is released by the
				// using block.
				if(!s.Connected)
				{
					logger.CreateLogEntry("PELiteConfiguration::in validateADPIP :: Cannot open socket to " + prirorioIP);
				}
				else
				{
					s.Close();
				}
			}
			return(validIP);
		}
		/// <summary>
		/// Update the PELiteConfig.XML 
		/// </summary>
		private void updatePELiteConfig()
		{
			XmlNodeList nodeList = null;
			XmlDocument configXmlDoc = new XmlDocument();
			string path= SIPConfig.getConfigLocationPath();
			// When the file is absent, the default template is used, so a first save creates the
			// file with every element this method fills.
			if(File.Exists(path+"//usercfg//PELiteConfig.xml"))
				configXmlDoc.Load(path+"//usercfg//PELiteConfig.xml");
			else
				configXmlDoc.LoadXml(getPELiteConfigXMLString());
			// Only the first element with each tag is changed; missing elements are skipped
			// without error.
			nodeList = configXmlDoc.GetElementsByTagName("Currency");
			if(nodeList != null && nodeList.Item(0) != null)
				nodeList.Item(0).InnerText = cmbCurrency.Text;
			nodeList = configXmlDoc.GetElementsByTagName("PRIRORIOLog");
			if(nodeList != null && nodeList.Item(0) != null)
				nodeList.Item(0).InnerText = chkLog.Checked.ToString();
			nodeList = configXmlDoc.GetElementsByTagName("PRIRORIOLogLocation");
			// An empty path leaves the stored location untouched. Unchecking logging clears
			// textLogFile, so the last saved location stays in the file.
			if(nodeList != null && nodeList.Item(0) != null && textLogFile.Text != null && textLogFile.Text != "")
				nodeList.Item(0).InnerText = textLogFile.Text;
			
			updateConfigXMLFile(configXmlDoc,@"//usercfg//PELiteConfig.xml");
		}
		/// <summary>
		/// Update Settings to Remote PRIRORIO Server
		/// </summary>
		private void updatePELiteRegistry()
		{
			// Initialize the prov array
			if(prov == null || prov.Length<1)
			{
				logger.CreateLogEntry("PELiteConfiguration:in updatePELiteRegistry:A provider could not be found for this service.");	
			}
			// The trimmed server text becomes the provider endpoint that SaveSettings stores
			// below.
			prov[0].Endpoint= textIP.Text.Trim();
			XmlDocument xmlDoc = new XmlDocument();
			// The provider settings must hold an PRIRORIOConfig element with an PRIRORIOTrace child that
			// carries machine, on and path attributes.
			xmlDoc.LoadXml(prov[0].Settings);

			if(chkLog.Checked)
			{
				
				XmlNodeList prirorioTraceNodeList = xmlDoc.GetElementsByTagName("PRIRORIOTrace");
				// With logging on, machine is set to the local machine name and on to "True"
				// (bool.ToString), and path is set only when one is given. With logging off, only
				// on changes to "False" and the other attributes keep their old values.
				prirorioTraceNodeList.Item(0).Attributes["machine"].Value = System.Environment.MachineName;
				prirorioTraceNodeList.Item(0).Attributes["on"].Value = chkLog.Checked.ToString();
				if(textLogFile.Text != "" && textLogFile.Text != null)
					prirorioTraceNodeList.Item(0).Attributes["path"].Value = textLogFile.Text;
			}
			else
			{
				xmlDoc.GetElementsByTagName("PRIRORIOTrace").Item(0).Attributes["on"].Value = chkLog.Checked.ToString();
			}
			

			XmlNodeList nodeList = xmlDoc.GetElementsByTagName("PRIRORIOConfig");
			// Building the Settings String and Update to the PRIRORIO Server
			prov[0].Settings="<?xml version=\"1.0\" encoding=\"utf-16\"?>" + "<PRIRORIOConfig>"+nodeList.Item(0).InnerXml+"</PRIRORIOConfig>";
			Locator.GetInstance().SaveSettings(prov[0]);


		}
		// Cancel Button Click
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Command whether enable the OK button or not
		/// </summary>
		private void enableOKButton()
		{
			// OK needs a server entry, at least one named OEM row and a currency. Group and part
			// master values are not checked. Currency is a drop-down list with index 0 selected at
			// load, so it is normally non-empty.
			if((textIP.Text != null && textIP.Text != "" && oems && cmbCurrency.Text != null && cmbCurrency.Text != ""))
 				btnOK.Enabled=true;
			else
				btnOK.Enabled=false;
		}
		// Server FIeld change event
		private void textIP_TextChanged(object sender, System.EventArgs e)
		{
			enableOKButton();
			// Uses the same server and OEM conditions as OK, but does not need a currency.
			if((textIP.Text != null && textIP.Text != "" && oems))
			{
				btnGetGroups.Enabled=true;
			}
			else
				btnGetGroups.Enabled=false;

		}
		// Log Check box check change  event
		private void chkLog_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkLog.Checked)
			{
				grpLog.Enabled=true;
				XmlDocument configXmlDoc = new XmlDocument();
				string path= SIPConfig.getConfigLocationPath();
				// Prefills the log path with the stored location when one exists and is non-empty;
				// otherwise it uses the default log file in the config location's logs folder.
				if(File.Exists(path+"//usercfg//PELiteConfig.xml"))
				{
					configXmlDoc.Load(path+"//usercfg//PELiteConfig.xml");
					XmlNodeList nodeList = configXmlDoc.GetElementsByTagName("PRIRORIOLogLocation");
					if(nodeList != null && nodeList.Item(0) != null && nodeList.Item(0).FirstChild != null)
					{
						if(nodeList.Item(0).FirstChild.Value != null && nodeList.Item(0).FirstChild.Value != "" )
							textLogFile.Text = nodeList.Item(0).FirstChild.Value;
						else
							textLogFile.Text = path+@"\logs\CDKLog.txt";
					}
					else
						textLogFile.Text = path+@"\logs\CDKLog.txt";
				}
				else
					textLogFile.Text = path+@"\logs\CDKLog.txt";
				
			}
			else
			{
				grpLog.Enabled=false;
				// Clearing the path here is what makes updatePELiteConfig keep the previously
				// stored location.
				textLogFile.Text="";
			}

		}
		/// <summary>
		/// Browse button click event for the log file
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// The dialog result is not checked. On cancel, SelectedPath keeps its previous value,
			// which is empty on first use.
			folderBrowserDialog1.ShowDialog();
			string folderPath = folderBrowserDialog1.SelectedPath;
	
			if(folderPath != "")
			{
				// Only the last character is checked for a backslash, e.g. "D:\Logs" gives
				// "D:\Logs\CDKLog.txt" and a drive root "D:\" gives "D:\CDKLog.txt".
				string lastTwoChars = folderPath.Substring(folderPath.Length-1,1);
				if(lastTwoChars.IndexOf("\\") == -1)
					textLogFile.Text = folderPath+@"\CDKLog.txt";
				else
					textLogFile.Text = folderBrowserDialog1.SelectedPath+"CDKLog.txt";
			}
			
			
		}
		#endregion

		public static string GetResourceString(string sKey)
		{
			// Looks the key up for the current UI culture; a missing key returns null, which
			// leaves the target caption empty.
			return stringsResources.GetString(sKey);
		}
		
        /// <summary>
        /// Update Culture
        /// </summary>
        private void UpdateCulture()
		{
			btnOK.Text=GetResourceString("btnOK");
			btnCancel.Text=GetResourceString("btnCancel");
			btnGetGroups.Text=GetResourceString("btnGetGroups");
			btnBrowse.Text=GetResourceString("btnBrowse");
			lblServerIP.Text=GetResourceString("lblServerIP");
			lblGroup.Text=GetResourceString("lblGroup");
			lblCurrency.Text=GetResourceString("lblCurrency");
			lblLogfile.Text=GetResourceString("lblSpecLog");
			chkLog.Text=GetResourceString("lblTracePRIRORIO");
			this.Text = GetResourceString("frmPELiteConfig");
			// Index 0 is the configuration tab and index 1 the licensing tab, in the order
			// InitializeComponent adds them.
			tabConfiguration.TabPages[0].Text=GetResourceString("tabConfiguration");
			tabConfiguration.TabPages[1].Text=GetResourceString("tabLicensing");
			lblrequiredfields.Text=GetResourceString("lblRequiredFields");
			lblHelp.Text=GetResourceString("lblHelp");
			lblOEM.Text=GetResourceString("lblOEM");
			lblPartMaster.Text=GetResourceString("lblPartMaster");
		}

        /// <summary>
        /// Populate the OEM settings
        /// </summary>
        private void populateOEMSettings()
		{
			XmlDocument siptiXmlDoc = new XmlDocument();
			// Each OEM element is read by position, not by tag name: first child Name, then Group,
			// then PartMaster, which is the order updateOEMSettings writes.
			XmlNodeList nodeList = SIPConfig.getOEMSettingsXmlDoc().GetElementsByTagName("OEM");
			if (nodeList != null)
			{
				string[] oemValue = new string[nodeList.Count];
				string[] OEMgroup = new string[nodeList.Count];
				string[] OEMpartmaster = new string[nodeList.Count];
				for (int i=0;i<nodeList.Count;i++)
				{
					oemValue[i] = nodeList.Item(i).FirstChild.FirstChild.Value;
					if(oemValue[i] != null && oemValue[i] != "")
						oems = true;
					// Group and part master are read only when the element has text, so empty
					// elements leave null entries and show as empty fields.
					if(nodeList.Item(i).FirstChild.NextSibling.FirstChild !=null)
					{
						OEMgroup[i] = nodeList.Item(i).FirstChild.NextSibling.FirstChild.Value;
					}
				
					if(nodeList.Item(i).FirstChild.NextSibling.NextSibling.FirstChild !=null)
					{
						OEMpartmaster[i] = nodeList.Item(i).FirstChild.NextSibling.NextSibling.FirstChild.Value;
					}
				
				}

				int positionIncre=0;
				for (int i=0;i<nodeList.Count;i++)
				{
					// Each row reuses the lblOEMVal, cmbGroup and txtPartMaster fields, so after
					// the loop they point to the last row's controls. Rows are 35 pixels apart (y
					// = 10, 45, 80, ...), and panel1 scrolls past its 72-pixel height.
					lblOEMVal = new Label();
		
					lblOEMVal.BorderStyle = BorderStyle.Fixed3D;
					lblOEMVal.Location = new Point(16, 10+positionIncre);
					lblOEMVal.Name = "lblOEMVal";
					lblOEMVal.Size = new Size(176, 24);
					lblOEMVal.TabIndex = 4;
					lblOEMVal.TextAlign = ContentAlignment.MiddleCenter;
					lblOEMVal.Text = oemValue[i];
		
					
					cmbGroup = new System.Windows.Forms.ComboBox();
					cmbGroup.Location = new System.Drawing.Point(224, 10+positionIncre);
					cmbGroup.Name = "cmbGroup";
					cmbGroup.Size = new System.Drawing.Size(104, 23);
					cmbGroup.TabIndex = 5;
					if(groups !=null)
					{
						cmbGroup.Items.Clear();
						cmbGroup.Items.AddRange(groups);
					}
					// Shows the stored group when there is one; otherwise the first fetched group,
					// if any.
					if(OEMgroup[i] !=null && OEMgroup[i] != "")
						cmbGroup.SelectedText = OEMgroup[i] ;
					else if (cmbGroup.Items.Count > 0)
							cmbGroup.SelectedText = cmbGroup.Items[0].ToString();



					txtPartMaster = new System.Windows.Forms.TextBox();
					txtPartMaster.Location = new System.Drawing.Point(392, 10+positionIncre);
					txtPartMaster.Name = "txtPartMaster";
					txtPartMaster.Size = new System.Drawing.Size(100, 21);
					txtPartMaster.TabIndex = 6;
					txtPartMaster.Text = OEMpartmaster[i];
					panel1.Controls.Add(lblOEMVal);
					panel1.Controls.Add(cmbGroup);
					panel1.Controls.Add(txtPartMaster);

					positionIncre=positionIncre+35;
				}

			}

		}

        /// <summary>
        /// Load Form Values
        /// </summary>
        private void loadFormValues()
		{
			try 
			{
				// Widens the Get Groups button for three UI cultures; other cultures keep the
				// designer size of 80 by 24.
				if( Thread.CurrentThread.CurrentUICulture.Name=="en-US" )
				{
					btnGetGroups.Size = new System.Drawing.Size(96, 27);
				}
				else if( Thread.CurrentThread.CurrentUICulture.Name=="es-ES" )
				{
					btnGetGroups.Size = new System.Drawing.Size(144, 27);
				}
				else if( Thread.CurrentThread.CurrentUICulture.Name=="fr-FR" )
				{ 
					btnGetGroups.Size = new System.Drawing.Size(160, 27);
				}
				// Get the Endpoint and Service ID from the ServiceLocator and set to the controls
				
				prov = Locator.GetInstance().GetServices(CategoryEnum.PRIRORIOServer);
				if(prov == null || prov.Length<1)
				{
					logger.CreateLogEntry("PELiteConfiguration:in updatePELiteRegistry:A provider could not be found for this service.");	
				}
				// Setting the text raises textIP_TextChanged, which runs before oems is set, so
				// the buttons are evaluated again at the end of this method.
				textIP.Text = prov[0].Endpoint;
				cmbCurrency.Items.AddRange(new object[]{"USD","CAD"});
				// USD is the default and is replaced below by the stored currency when
				// PELiteConfig.xml has one.
				cmbCurrency.SelectedIndex=0;
				XmlDocument configXmlDoc = new XmlDocument();
				string path= SIPConfig.getConfigLocationPath();
				if(File.Exists(path+"//usercfg//PELiteConfig.xml"))
				{
					lock(loggerLock)
					{
						try
						{
							// A load error is swallowed and configXmlDoc stays empty, so every
							// lookup below finds nothing and the defaults remain.
							configXmlDoc.Load(path+"//usercfg//PELiteConfig.xml");
						}
						catch(Exception)
						{

						}
					}


					configXmlDoc.GetElementsByTagName("Group");
					if(prov[0].Endpoint != null && prov[0].Endpoint!= "")
						groups = getGroups(prov[0].Endpoint);
					populateOEMSettings();
                    if ((textIP.Text != null && textIP.Text != "" && oems))
					{
						btnGetGroups.Enabled=true;
					}
					else
						btnGetGroups.Enabled=false;
					// Currency
					XmlNodeList nodeList = configXmlDoc.GetElementsByTagName("Currency");
					if( nodeList != null &&  nodeList.Item(0) != null && nodeList.Item(0).FirstChild != null ) 
					{
						cmbCurrency.Text= nodeList.Item(0).FirstChild.Value;
					}
					// PRIRORIO Log
					XmlNodeList logNodeList = configXmlDoc.GetElementsByTagName("PRIRORIOLog");
					// Only the exact text "True", as written by bool.ToString in
					// updatePELiteConfig, turns logging on. Setting Checked raises
					// chkLog_CheckedChanged, which fills the path; the stored location below then
					// overwrites it when present.
					if( logNodeList != null &&  logNodeList.Item(0) != null && logNodeList.Item(0).FirstChild != null && "True".Equals(logNodeList.Item(0).FirstChild.Value )) 
					{
						chkLog.Checked = true;
						grpLog.Enabled = true;
						// PRIRORIO Log Location
						XmlNodeList locationNodeList = configXmlDoc.GetElementsByTagName("PRIRORIOLogLocation");
						if( locationNodeList != null &&  locationNodeList.Item(0) != null && locationNodeList.Item(0).FirstChild != null )
						{
							textLogFile.Text= locationNodeList.Item(0).FirstChild.Value;
						}
					}
					else
					{
						grpLog.Enabled=false;
					}
				}
				else
				{
					// Without a saved file, logging starts disabled and the currency stays at USD.
					if(prov[0].Endpoint != null && prov[0].Endpoint!= "")
						groups = getGroups(prov[0].Endpoint);
					grpLog.Enabled=false;
					populateOEMSettings();
					btnGetGroups.Enabled = (textIP.Text != null && textIP.Text != "" && oems);
				}
				// Evaluated last, after oems and the currency have their final values.
				enableOKButton();

			} 
			catch (Exception exc)
			{
				// Only the message is logged; the form stays open with whatever fields were filled
				// before the error.
				logger.CreateLogEntry("PELiteConfiguration::in loadFormValues Exception::" + exc.Message);	
			}
		}
		/// <summary>
		///  Get the Groups List from Remote PRIRORIO SErver
		/// </summary>
		/// <param name="prirorioIP">PRIRORIO Server IP</param>
		/// <returns>The Group List Object</returns>
		private object[] getGroups(string prirorioIP)
		{
			object[] grps = null;

			try
			{
				// Endpoint
				prov[0].Endpoint= prirorioIP;
				Locator.GetInstance().SaveSettings(prov[0]);
				prov = Locator.GetInstance().GetServices(CategoryEnum.PRIRORIOServer);
				if(prov == null || prov.Length<1)
				{
					logger.CreateLogEntry("PELiteConfiguration:in updatePELiteRegistry:A provider could not be found for this service.");	
				}
				IBootstrapServiceSoap bootstrapHandler = (IBootstrapServiceSoap)prov[0].Handler;
				// Get the startup data from the remote PRIRORIO Service
				XmlElement[] startupData=null;
				// The startup data is filled through the ref argument.
				bootstrapHandler.getStartupData(ref startupData);
				// grps is replaced for each startup element, so only the last element's groups are
				// returned; each entry is a Group element's Name attribute.
				foreach (XmlElement elem in startupData)
				{
					XmlNodeList groupNodes = elem.GetElementsByTagName("Group");
					grps = new object[groupNodes.Count];
					int cnt = 0;

					foreach (XmlNode n in groupNodes)
					{
						grps[cnt++] = n.Attributes["Name"].Value;
					} 

				}
			}

			catch (Exception exc)
			{
				// On any failure the result is null, or a partly filled array if a Group element
				// lacks a Name attribute.
				logger.CreateLogEntry("PELiteConfiguration::in getGroups Exception::" + exc.Message);	
			}

			return grps;
		}

        /// <summary>
        /// Get PE Lite Configuration XML String
        /// </summary>
        /// <returns></returns>
        private string getPELiteConfigXMLString()
		{
			// The default template records the local host name, port 7421 and Logger set to OFF,
			// with empty Group, Currency and log elements.
			string hostName = Dns.GetHostName(); 
			// This default template provides the Currency, PRIRORIOLog and PRIRORIOLogLocation elements that
			// updatePELiteConfig fills.
			return "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +"<PELiteConfiguration>"+"<Group></Group>"+"<Currency></Currency>"+
				"<ServerName>"+hostName+"</ServerName>"+"<Port>7421</Port><Logger>OFF</Logger>"+"<PRIRORIOLog></PRIRORIOLog>"+"<PRIRORIOLogLocation></PRIRORIOLogLocation>"+"</PELiteConfiguration>";
		}

        

        /// <summary>
        /// Event Handler for the Get Group button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetGroups_Click(object sender, System.EventArgs e)
		{
			// Check the PRIRORIO Server IP
			string prirorioIP = textIP.Text.Trim();
			// Prirorio IP is valid then continue save the settings 
			if(validateADPIP(prirorioIP))
			{
				// A local variable, so the groups field used when building OEM rows is not updated
				// here.
				object[] groups = getGroups(prirorioIP);

				if(groups != null)
				{
					// Every OEM row's combo gets the new list with its first group selected,
					// replacing any earlier choice.
					for (int i=0;i<panel1.Controls.Count;i++)
					{
						if (panel1.Controls[i].GetType() == typeof(ComboBox))
						{
							ComboBox cmbb=(ComboBox)panel1.Controls[i];
							cmbb.Items.Clear();
							cmbb.Items.AddRange(groups);
							cmbb.SelectedIndex=0;

						}
					}


				}
			}
			else
			{	// Invalid PRIRORIO IP
				MessageBox.Show(this ,GetResourceString("invalidServerIP"),GetResourceString("frmPELiteConfig"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				textIP.Focus();
			}

		}
		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			enableOKButton();
		}

		/// <summary>
		/// Currency selection change event
		/// </summary>
		private void cmbCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			enableOKButton();
		}

		/// <summary>
		/// Set application ID
		/// </summary>
		private void setApplicationID()
		{
			try
			{
				XmlDocument configXmlDoc = new XmlDocument();
				string path= SIPConfig.getConfigLocationPath();
				// When the file is missing, a template with an empty ApplicationID is written. The
				// empty element has no child text, so the else branch logs a request for a valid
				// ID.
				if(File.Exists(path+"//usercfg//AppIDConfig.xml"))
				{
					configXmlDoc.Load(path+"//usercfg//AppIDConfig.xml");
				}
				else
				{
					configXmlDoc.LoadXml(getAppIDConfigXMLString());
					updateConfigXMLFile(configXmlDoc,@"//usercfg//AppIDConfig.xml");
				}

				XmlNodeList nodeList = configXmlDoc.GetElementsByTagName("ApplicationID");
				if(nodeList != null && nodeList.Item(0) != null && nodeList.Item(0).FirstChild != null)
				{
					logger.CreateLogEntry("PELiteConfiguration::ApplicationID " + nodeList.Item(0).FirstChild.Value);
					// Logged and then handed to the licensing control; this runs for every user,
					// before the admin check.
					licenseInformation1.ApplicationID=nodeList.Item(0).FirstChild.Value;
				}
				else
				{
					string filePath = path + "//usercfg//AppIDConfig.xml";
					logger.CreateLogEntry("PELiteConfiguration::in setApplicationID :Please provide a vaid ApplicationID in " + filePath + " configuration file");
				}
		
			}
			catch(Exception exc)
			{
				logger.CreateLogEntry("PELiteConfiguration::in setApplicationID Exception::" + exc.Message); 
			}

		}


        /// <summary>
        ///  Get AppID Configuration XML String
        /// </summary>
        /// <returns></returns>
        private string getAppIDConfigXMLString()
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +"<AppIDConfiguration>"+"<ApplicationID></ApplicationID></AppIDConfiguration>";
		}

        private void lblHelp_Click(object sender, System.EventArgs e)
		{
			string helpFileName ="SIPConfiguration";
			try
			{
				string appPath = Application.StartupPath.Replace("bin","");
				string languageDir = Thread.CurrentThread.CurrentUICulture.Name;
				// en-US uses SIPConfiguration.chm; any other culture uses the first two letters of
				// its name, e.g. fr-FR gives SIPConfiguration_fr.chm.
				if( languageDir=="en-US" )
				{
					helpFileName = "SIPConfiguration.chm";
				}
				else
				{
					helpFileName = "SIPConfiguration_"+languageDir.Substring(0,2)+".chm";
				}
				string helpFilePath = Application.StartupPath.Replace("bin","")+@"userdocs\"+helpFileName;
				// Falls back to the default help file when no localized file exists.
				if(!File.Exists(helpFilePath))
				{
					helpFileName = "SIPConfiguration.chm";
					helpFilePath = appPath + @"userdocs\"+helpFileName;
				}
				HelpProvider hp=new HelpProvider();
				hp.HelpNamespace = helpFilePath;
				Help.ShowHelp(this, hp.HelpNamespace);
			}
			catch(Exception exc)
			{
				logger.CreateLogEntry("PELiteConfiguration::in lblHelp_Click Exception::" + exc.Message); 
			}
		}

        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PERConfigurationForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // When the constructor's admin check failed, the form disposes itself as it loads
                // instead of staying open with unfilled fields.
                if (!validateUserResult)
                {
                    base.Dispose();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

    }
}

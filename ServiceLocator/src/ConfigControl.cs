/*
 * Shows and edits the settings of the first DMS provider that the Locator singleton returns. On
 * Load it sets tooltips, finds the QXInfo executable and fills the controls through LoadControls.
 * It then subscribes to SettingsUpdated, so later Locator updates refill the controls on the UI
 * thread. LoadControls parses the provider's settings XML into the shared settings document and
 * sets bLoading, so the change handlers don't mark the form dirty while values are assigned. User
 * edits set bDirty, and FireOK then writes the control values back into settings, serializes it
 * into the provider and asks the Locator to save it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Reflection;
using System.Net.Sockets;
using System.Xml;
using System.Text;
using System.Diagnostics;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServiceLocator
{
	public class ConfigControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set by the change handlers outside of loading; FireOK returns without writing anything
		/// while this is false.
		/// </summary>
		private bool bDirty;
		/// <summary>
		/// True only while LoadControls runs, because assigning control values raises TextChanged,
		/// CheckedChanged and ValueChanged, which would otherwise mark the form dirty.
		/// </summary>
		private bool bLoading;
		/// <summary>
		/// Row of the list that holds the config last-write time, recorded by LoadControls so
		/// RefreshConfigFileTime can update that one cell; -1 means the row hasn't been built yet,
		/// and refreshing then does nothing.
		/// </summary>
		private int lastModfiedListIndex = -1;
		/// <summary>
		/// Set at the end of Dispose and checked by the VisibleChanged handler, so visibility
		/// events raised during teardown don't touch the list.
		/// </summary>
		private bool bDisposed = false;
		/// <summary>
		/// Provider whose Endpoint and Settings FireOK overwrites; it stays null until LoadControls
		/// finds at least one DMS provider.
		/// </summary>
		private Provider myProvider;
		/// <summary>
		/// Working copy of the provider's settings XML; each LoadControls replaces it and FireOK
		/// edits it in place before serializing it back.
		/// </summary>
		private XmlDocument settings = new XmlDocument();
		/// <summary>
		/// Full executable path found by GetQXInfoPath at load, or empty when neither searched
		/// location holds the file.
		/// </summary>
		private string QXInfoPath = "";

		public System.Windows.Forms.TextBox textIP;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Button btnQxInfo;
		private System.Windows.Forms.TextBox textBootstrapIP;
		private System.Windows.Forms.TextBox textPartLocateIP;
		private System.Windows.Forms.CheckBox chkBootstrap;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox chkPartLocate;
		private System.Windows.Forms.GroupBox groupOverride;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblIP;
		private System.Windows.Forms.Label lblBootstrapIP;
		private System.Windows.Forms.Label lblPartLocateIP;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader colProperty;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.LinkLabel linkLabelReload;
		private System.Windows.Forms.GroupBox groupTrace;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.LinkLabel linkAdvanced;
		private System.Windows.Forms.TextBox txtTraceFile;
		private System.Windows.Forms.CheckBox chkTrace;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numTimeout;
		private System.Windows.Forms.TextBox txtPRIRORIOTraceInfo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shared by all instances; supplies the culture-specific labels, tooltips and list row
		/// names from this assembly's ServiceLocator.Strings resources.
		/// </summary>
		public static ResourceManager PromptResources =
			new ResourceManager("ServiceLocator.Strings", Assembly.GetExecutingAssembly());

		/// <summary>
		/// UpdateCulture must follow InitializeComponent because it assigns text to the controls
		/// that method creates, replacing the designer's literal captions.
		/// </summary>
		public ConfigControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Update strings according to current culture
			UpdateCulture();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only explicit disposal unsubscribes from the Locator singleton, which otherwise
			// keeps a reference to this control through the delegate; removing a delegate that was
			// never added, as when Load never ran, has no effect.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				Locator.GetInstance().SettingsUpdated -= new Locator.SettingsUpdatedEventHandler(OnSettingsUpdated);
			}

			base.Dispose( disposing );

			bDisposed = true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfigControl));
			this.textIP = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblIP = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnTest = new System.Windows.Forms.Button();
			this.groupTrace = new System.Windows.Forms.GroupBox();
			this.txtPRIRORIOTraceInfo = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtTraceFile = new System.Windows.Forms.TextBox();
			this.chkTrace = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.numTimeout = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.linkAdvanced = new System.Windows.Forms.LinkLabel();
			this.linkLabelReload = new System.Windows.Forms.LinkLabel();
			this.listView1 = new System.Windows.Forms.ListView();
			this.colProperty = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnQxInfo = new System.Windows.Forms.Button();
			this.groupOverride = new System.Windows.Forms.GroupBox();
			this.chkPartLocate = new System.Windows.Forms.CheckBox();
			this.lblBootstrapIP = new System.Windows.Forms.Label();
			this.lblPartLocateIP = new System.Windows.Forms.Label();
			this.chkBootstrap = new System.Windows.Forms.CheckBox();
			this.textBootstrapIP = new System.Windows.Forms.TextBox();
			this.textPartLocateIP = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupTrace.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
			this.groupOverride.SuspendLayout();
			this.SuspendLayout();
			// 
			// textIP
			// 
			this.textIP.Location = new System.Drawing.Point(72, 48);
			this.textIP.Name = "textIP";
			this.textIP.Size = new System.Drawing.Size(256, 20);
			this.textIP.TabIndex = 3;
			this.textIP.Text = "";
			this.textIP.Validating += new System.ComponentModel.CancelEventHandler(this.textIP_Validating);
			this.textIP.TextChanged += new System.EventHandler(this.textIP_TextChanged);
			this.textIP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textIP_KeyUp);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(80, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 32);
			this.label1.TabIndex = 1;
			this.label1.Text = "PRIRORIO Elite Integration Configuration";
			// 
			// lblIP
			// 
			this.lblIP.Location = new System.Drawing.Point(16, 48);
			this.lblIP.Name = "lblIP";
			this.lblIP.Size = new System.Drawing.Size(56, 48);
			this.lblIP.TabIndex = 2;
			this.lblIP.Text = "Server &IP Address:";
			// 
			// btnReset
			// 
			this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnReset.Location = new System.Drawing.Point(272, 128);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(65, 23);
			this.btnReset.TabIndex = 13;
			this.btnReset.Text = "&Reset";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnTest
			// 
			this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTest.Location = new System.Drawing.Point(72, 72);
			this.btnTest.Name = "btnTest";
			this.btnTest.TabIndex = 4;
			this.btnTest.Text = "&Validate IP";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// groupTrace
			// 
			this.groupTrace.Controls.Add(this.txtPRIRORIOTraceInfo);
			this.groupTrace.Controls.Add(this.label3);
			this.groupTrace.Controls.Add(this.txtTraceFile);
			this.groupTrace.Controls.Add(this.chkTrace);
			this.groupTrace.Location = new System.Drawing.Point(344, 24);
			this.groupTrace.Name = "groupTrace";
			this.groupTrace.Size = new System.Drawing.Size(248, 152);
			this.groupTrace.TabIndex = 15;
			this.groupTrace.TabStop = false;
			this.groupTrace.Text = "Tracing (this machine only)";
			// 
			// txtPRIRORIOTraceInfo
			// 
			this.txtPRIRORIOTraceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right))));
			this.txtPRIRORIOTraceInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtPRIRORIOTraceInfo.Location = new System.Drawing.Point(8, 96);
			this.txtPRIRORIOTraceInfo.Multiline = true;
			this.txtPRIRORIOTraceInfo.Name = "txtPRIRORIOTraceInfo";
			this.txtPRIRORIOTraceInfo.ReadOnly = true;
			this.txtPRIRORIOTraceInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtPRIRORIOTraceInfo.Size = new System.Drawing.Size(232, 48);
			this.txtPRIRORIOTraceInfo.TabIndex = 3;
			this.txtPRIRORIOTraceInfo.Text = "Trace File Location: If no file is specified, traces will appear in a console win" +
				"dow only if one is already open for other reasons.";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(200, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "Specify a log file:";
			// 
			// txtTraceFile
			// 
			this.txtTraceFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right))));
			this.txtTraceFile.Location = new System.Drawing.Point(8, 64);
			this.txtTraceFile.Name = "txtTraceFile";
			this.txtTraceFile.Size = new System.Drawing.Size(232, 20);
			this.txtTraceFile.TabIndex = 2;
			this.txtTraceFile.Text = "";
			this.txtTraceFile.TextChanged += new System.EventHandler(this.txtTraceFile_TextChanged);
			// 
			// chkTrace
			// 
			this.chkTrace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTrace.Location = new System.Drawing.Point(8, 24);
			this.chkTrace.Name = "chkTrace";
			this.chkTrace.Size = new System.Drawing.Size(200, 16);
			this.chkTrace.TabIndex = 0;
			this.chkTrace.Text = "Trace CDK requests";
			this.chkTrace.CheckedChanged += new System.EventHandler(this.chkTrace_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(176, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "seconds";
			// 
			// numTimeout
			// 
			this.numTimeout.Increment = new System.Decimal(new int[] {
																		 10,
																		 0,
																		 0,
																		 0});
			this.numTimeout.Location = new System.Drawing.Point(120, 104);
			this.numTimeout.Maximum = new System.Decimal(new int[] {
																	   600,
																	   0,
																	   0,
																	   0});
			this.numTimeout.Minimum = new System.Decimal(new int[] {
																	   60,
																	   0,
																	   0,
																	   0});
			this.numTimeout.Name = "numTimeout";
			this.numTimeout.Size = new System.Drawing.Size(48, 20);
			this.numTimeout.TabIndex = 7;
			this.numTimeout.Value = new System.Decimal(new int[] {
																	 120,
																	 0,
																	 0,
																	 0});
			this.numTimeout.ValueChanged += new System.EventHandler(this.numTimeout_ValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 32);
			this.label4.TabIndex = 6;
			this.label4.Text = "Locator timeout:";
			// 
			// linkAdvanced
			// 
			this.linkAdvanced.Location = new System.Drawing.Point(344, 8);
			this.linkAdvanced.Name = "linkAdvanced";
			this.linkAdvanced.Size = new System.Drawing.Size(128, 16);
			this.linkAdvanced.TabIndex = 14;
			this.linkAdvanced.TabStop = true;
			this.linkAdvanced.Text = "Advanced settings...";
			this.linkAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdvanced_LinkClicked);
			// 
			// linkLabelReload
			// 
			this.linkLabelReload.Location = new System.Drawing.Point(8, 136);
			this.linkLabelReload.Name = "linkLabelReload";
			this.linkLabelReload.Size = new System.Drawing.Size(216, 16);
			this.linkLabelReload.TabIndex = 9;
			this.linkLabelReload.TabStop = true;
			this.linkLabelReload.Text = "Reload all settings from the registry file.";
			this.linkLabelReload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colProperty,
																						this.colValue});
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(8, 160);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(328, 168);
			this.listView1.TabIndex = 10;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// colProperty
			// 
			this.colProperty.Text = "";
			this.colProperty.Width = 130;
			// 
			// colValue
			// 
			this.colValue.Text = "";
			this.colValue.Width = 445;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(60, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// btnQxInfo
			// 
			this.btnQxInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnQxInfo.Location = new System.Drawing.Point(152, 72);
			this.btnQxInfo.Name = "btnQxInfo";
			this.btnQxInfo.TabIndex = 5;
			this.btnQxInfo.Text = "&QXInfo";
			this.btnQxInfo.Click += new System.EventHandler(this.btnQxInfo_Click);
			// 
			// groupOverride
			// 
			this.groupOverride.Controls.Add(this.chkPartLocate);
			this.groupOverride.Controls.Add(this.lblBootstrapIP);
			this.groupOverride.Controls.Add(this.lblPartLocateIP);
			this.groupOverride.Controls.Add(this.chkBootstrap);
			this.groupOverride.Controls.Add(this.textBootstrapIP);
			this.groupOverride.Controls.Add(this.textPartLocateIP);
			this.groupOverride.Controls.Add(this.label6);
			this.groupOverride.Location = new System.Drawing.Point(352, 32);
			this.groupOverride.Name = "groupOverride";
			this.groupOverride.Size = new System.Drawing.Size(184, 120);
			this.groupOverride.TabIndex = 0;
			this.groupOverride.TabStop = false;
			this.groupOverride.Text = "Endpoint Overrides";
			// 
			// chkPartLocate
			// 
			this.chkPartLocate.Location = new System.Drawing.Point(152, 88);
			this.chkPartLocate.Name = "chkPartLocate";
			this.chkPartLocate.Size = new System.Drawing.Size(16, 24);
			this.chkPartLocate.TabIndex = 6;
			this.chkPartLocate.CheckedChanged += new System.EventHandler(this.chkPartLocate_CheckedChanged);
			// 
			// lblBootstrapIP
			// 
			this.lblBootstrapIP.Location = new System.Drawing.Point(8, 24);
			this.lblBootstrapIP.Name = "lblBootstrapIP";
			this.lblBootstrapIP.Size = new System.Drawing.Size(100, 16);
			this.lblBootstrapIP.TabIndex = 0;
			this.lblBootstrapIP.Text = "Bootstrap IP:";
			// 
			// lblPartLocateIP
			// 
			this.lblPartLocateIP.Location = new System.Drawing.Point(8, 72);
			this.lblPartLocateIP.Name = "lblPartLocateIP";
			this.lblPartLocateIP.Size = new System.Drawing.Size(100, 16);
			this.lblPartLocateIP.TabIndex = 4;
			this.lblPartLocateIP.Text = "Part Locate IP:";
			// 
			// chkBootstrap
			// 
			this.chkBootstrap.Location = new System.Drawing.Point(152, 40);
			this.chkBootstrap.Name = "chkBootstrap";
			this.chkBootstrap.Size = new System.Drawing.Size(16, 24);
			this.chkBootstrap.TabIndex = 3;
			this.chkBootstrap.CheckedChanged += new System.EventHandler(this.chkBootstrap_CheckedChanged);
			// 
			// textBootstrapIP
			// 
			this.textBootstrapIP.Location = new System.Drawing.Point(8, 40);
			this.textBootstrapIP.Name = "textBootstrapIP";
			this.textBootstrapIP.Size = new System.Drawing.Size(128, 20);
			this.textBootstrapIP.TabIndex = 2;
			this.textBootstrapIP.Text = "";
			this.textBootstrapIP.Validating += new System.ComponentModel.CancelEventHandler(this.textBootstrapIP_Validating);
			this.textBootstrapIP.TextChanged += new System.EventHandler(this.textBootstrapIP_TextChanged);
			// 
			// textPartLocateIP
			// 
			this.textPartLocateIP.Location = new System.Drawing.Point(8, 88);
			this.textPartLocateIP.Name = "textPartLocateIP";
			this.textPartLocateIP.Size = new System.Drawing.Size(128, 20);
			this.textPartLocateIP.TabIndex = 5;
			this.textPartLocateIP.Text = "";
			this.textPartLocateIP.Validating += new System.ComponentModel.CancelEventHandler(this.textPartLocateIP_Validating);
			this.textPartLocateIP.TextChanged += new System.EventHandler(this.textPartLocateIP_TextChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(136, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Override";
			// 
			// ConfigControl
			// 
			this.Controls.Add(this.textIP);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblIP);
			this.Controls.Add(this.groupTrace);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnQxInfo);
			this.Controls.Add(this.linkAdvanced);
			this.Controls.Add(this.linkLabelReload);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupOverride);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numTimeout);
			this.Name = "ConfigControl";
			this.Size = new System.Drawing.Size(600, 336);
			this.VisibleChanged += new System.EventHandler(this.ConfigControl_VisibleChanged);
			this.Load += new System.EventHandler(this.ConfigControl_Load);
			this.groupTrace.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
			this.groupOverride.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both option groups start hidden and are revealed only by the Advanced link or by
		/// Ctrl+Alt+Shift+O in textIP; in design mode the method stops here, so neither resources
		/// nor the Locator are touched.
		/// </summary>
		private void ConfigControl_Load(object sender, System.EventArgs e)
		{
			// make sure these groups are collapsed
			groupOverride.Visible = false;
			groupTrace.Visible = false;

			// dont try to do control stuff while in IDE design mode
			if(this.DesignMode)
				return;

			// Load tool tips from resources
			toolTip1.SetToolTip(this.btnTest, ConfigControl.PromptResources.GetString("ConfigControl.btnTest.ToolTip"));
			toolTip1.SetToolTip(this.lblIP, ConfigControl.PromptResources.GetString("ConfigControl.lblIP.ToolTip"));
			toolTip1.SetToolTip(this.textIP, ConfigControl.PromptResources.GetString("ConfigControl.textIP.ToolTip"));
			toolTip1.SetToolTip(this.numTimeout, ConfigControl.PromptResources.GetString("ConfigControl.numTimeout.ToolTip"));
			toolTip1.SetToolTip(this.linkLabelReload, ConfigControl.PromptResources.GetString("ConfigControl.linkLabelReload.ToolTip"));
			toolTip1.SetToolTip(this.lblBootstrapIP, ConfigControl.PromptResources.GetString("ConfigControl.lblBootstrapIP.ToolTip"));
			toolTip1.SetToolTip(this.textBootstrapIP, ConfigControl.PromptResources.GetString("ConfigControl.textBootstrapIP.ToolTip"));
			toolTip1.SetToolTip(this.lblPartLocateIP, ConfigControl.PromptResources.GetString("ConfigControl.lblPartLocateIP.ToolTip"));
			toolTip1.SetToolTip(this.textPartLocateIP, ConfigControl.PromptResources.GetString("ConfigControl.textPartLocateIP.ToolTip"));
			txtPRIRORIOTraceInfo.Text = ConfigControl.PromptResources.GetString("ConfigControl.txtPRIRORIOTraceInfo.Text");
			
			// make sure iFaceInfo still exists first
			QXInfoPath=GetQXInfoPath();  
			// The icon goes on the left and the caption on the right, so the executable's icon
			// extracted next sits beside the text.
			btnQxInfo.ImageAlign = ContentAlignment.MiddleLeft;
			btnQxInfo.TextAlign = ContentAlignment.MiddleRight;
			btnQxInfo.Image = ExtractIcon.GetIcon(QXInfoPath, true).ToBitmap();
			// disable in case this file no longer exists
			if (QXInfoPath == "")
            {
                // A missing executable disables the button and uses a different tooltip key than
                // the found case.
                btnQxInfo.Enabled = false;
                toolTip1.SetToolTip(this.btnQxInfo, ConfigControl.PromptResources.GetString("ConfigControl.btnQxInfo.ToolTip"));
            } 
            else 
			{
				btnQxInfo.Enabled = true;
				toolTip1.SetToolTip(this.btnQxInfo, ConfigControl.PromptResources.GetString("ConfigControl.btnQxInfo.ToolTip1"));
            }
            // The first fill happens here, before the subscription below, so later fills come only
            // from Locator updates through OnSettingsUpdated.
            LoadControls();

			// attach subscription to Locator's OnSettingsUpdated event
			Locator.GetInstance().SettingsUpdated += new Locator.SettingsUpdatedEventHandler(OnSettingsUpdated);
		}

		/// <summary>
		/// When raised off the UI thread, BeginInvoke queues this same method onto the control's
		/// thread without blocking the caller and returns; the queued call finds InvokeRequired
		/// false and reloads.
		/// </summary>
		private void OnSettingsUpdated()
		{
			if(this.InvokeRequired) 
			{
				this.BeginInvoke(new Locator.SettingsUpdatedEventHandler(OnSettingsUpdated));
				return;
			} 
			
			//Registry settings updated, so re-load controls...
			LoadControls();
		}

		/// <summary>
		/// Uses only the first DMS provider; with none, it returns with the controls unchanged, and
		/// the finally block still clears bLoading.
		/// </summary>
		private void LoadControls()
		{
			bLoading = true;
			try 
			{
				Provider[] p = Locator.GetInstance().GetServices(CategoryEnum.DMS);
				string file = Locator.GetInstance().ConfigLocation;
				if(p == null || p.Length == 0)
					return;

				myProvider = p[0];

				string handlerClass = p[0].HandlerClassName;

				textIP.Text = p[0].Endpoint;

				settings = new XmlDocument();
				// Malformed settings XML throws here and propagates out of this method after the
				// finally block, with textIP already updated.
				settings.LoadXml(p[0].Settings);

				DataSet ds = new DataSet();
				// ReadXml infers the tables from the settings XML and loads its rows. Each
				// ProductServer element becomes one row shown below as "Product/Server".
				ds.ReadXml(new StringReader(p[0].Settings));
				
				// Populate ListView
				try 
				{
					// Clearing first keeps repeated reloads from duplicating rows.
					listView1.Items.Clear();

					ListViewItem li;
					// Without a ProductServer table, Tables returns null, and the resulting
					// exception is swallowed below, leaving only the rows added so far; the
					// timeout, trace and override setters still run.
					foreach(DataRow pr in ds.Tables["ProductServer"].Rows) 
					{
						li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.PRODUCTSERVER"));
						li.SubItems.Add(pr["Product"].ToString() + "/" + pr["Server"].ToString());
					}
					li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.HANDLERCLASS"));
					li.SubItems.Add(handlerClass);

					li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.HANDLERVERSION"));
					// Version and location come from the assembly that defines the handler
					// object's runtime type.
					li.SubItems.Add(p[0].Handler.GetType().Assembly.GetName().Version.ToString());
					li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.HANDLERLOCATION"));
					li.SubItems.Add(p[0].Handler.GetType().Assembly.Location);

					li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.REGISTRYLOCATION"));
					li.SubItems.Add(file);

					li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.REGISTRYLASTMODIFIED"));
					lastModfiedListIndex = li.Index;
					li.SubItems.Add(Locator.GetInstance().ConfigLastWriteTime.ToString());
					li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.REGISTRYLASTLOADED"));
					li.SubItems.Add(Locator.GetInstance().ConfigLastLoadTime.ToString());
					li = listView1.Items.Add(ConfigControl.PromptResources.GetString("ConfigControl.REGISTRYCHECKSUM"));
					li.SubItems.Add(Locator.GetInstance().ConfigLastLoadChecksum);
				} 
				catch (Exception)
				{}

				// These read from the settings document just loaded; SetDirty(false) runs after
				// them to discard any pending edit flag.
				SetTimeoutControls();
				SetTraceControls();
				SetOverrideControls();
				
				SetDirty(false);
			} 
			finally 
			{
				bLoading = false;
			}
		}

		/// <summary>
		/// Updates only the value cell of the recorded row with the Locator's current write time,
		/// without reloading settings; any error, such as an index past the end of the list, is
		/// swallowed.
		/// </summary>
		public void RefreshConfigFileTime()
		{
			try 
			{
				if(lastModfiedListIndex > -1) 
				{
					listView1.Items[lastModfiedListIndex].SubItems[1].Text = Locator.GetInstance().ConfigLastWriteTime.ToString();
				}
			} 
			catch (Exception)
			{}
		}

		/// <summary>
		/// The value starts at 120 so failures keep that default: a missing element leaves sMinutes
		/// null, a missing attribute yields an empty string, and both make int.Parse throw. A value
		/// outside 60..600 makes NumericUpDown throw. Example: locator="30" shows 120, while
		/// locator="300" shows 300.
		/// </summary>
		private void SetTimeoutControls()
		{
			string sMinutes = null;
			
			numTimeout.Value = 120;

			try
			{
				XmlElement xeTimeouts = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/Timeouts");
				if(xeTimeouts!=null) 
				{
					sMinutes = xeTimeouts.GetAttribute("locator");
				}
				try
				{
					numTimeout.Value = int.Parse(sMinutes);
				}
				catch(Exception)
				{}
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// The controls are first reset to unchecked and empty. With no element for this machine,
		/// sChecked stays null and bool.Parse throws, so the box stays unchecked; bool.Parse
		/// accepts the "True"/"False" that FireOK writes.
		/// </summary>
		private void SetTraceControls()
		{
			string sChecked = null;
			string sFile = null;
			chkTrace.Checked = false;
			txtTraceFile.Text = "";

			try
			{
				// Trace settings are keyed by machine name, so each machine reads and writes only
				// its own PRIRORIOTrace element in the shared document.
				XmlElement xeTrace = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/PRIRORIOTrace[@machine = '" + 
					System.Environment.MachineName + "']");
				if(xeTrace!=null) 
				{
					sChecked = xeTrace.GetAttribute("on");
					sFile = xeTrace.GetAttribute("path");
				}
				try
				{
					chkTrace.Checked = bool.Parse(sChecked);
				}
				catch(Exception)
				{}

				// GetAttribute returns an empty string for a missing attribute, so only a missing
				// element leaves sFile null.
				if(sFile == null)
					sFile = "";
				txtTraceFile.Text = sFile;
			}
			catch(Exception )
			{}				
		}

		/// <summary>
		/// Each override is checked exactly when its stored endpoint is non-empty. FireOK stores an
		/// empty endpoint for an unchecked box, so a checked box with blank text also reloads as
		/// unchecked.
		/// </summary>
		private void SetOverrideControls()
		{
			string sCHK = null;
			XmlElement xe;

			// bootstrap
			try 
			{
				xe = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/Bootstrap");
				if(xe!=null) 
				{
					sCHK = xe.GetAttribute("endpoint");
				}
				if(sCHK == null)
					sCHK = "";

				textBootstrapIP.Text = sCHK;
			
				if(sCHK != "")
					chkBootstrap.Checked = true;
				else
					chkBootstrap.Checked = false;
			}
			catch(Exception)
			{
				textBootstrapIP.Text = "";
				chkBootstrap.Checked = false;
			}

			// partlocate
			try 
			{
				// Resetting keeps the bootstrap value from carrying into the text box when the
				// PartLocate element is missing.
				sCHK = null;										 
				xe = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/PartLocate");
				if(xe!=null) 
				{
					sCHK = xe.GetAttribute("endpoint");
				}
				if(sCHK == null)
					sCHK = "";

				textPartLocateIP.Text = sCHK;
			
				if(sCHK != "")
					chkPartLocate.Checked = true;
				else
					chkPartLocate.Checked = false;
			}
			catch(Exception)
			{
				textPartLocateIP.Text = "";
				chkPartLocate.Checked = false;
			}
		}

		/// <summary>
		/// Every lookup uses an absolute path under the PRIRORIOConfig root, while missing elements
		/// are appended to the document element. All XML edits finish before the single
		/// serialization and save at the end.
		/// </summary>
		public void FireOK()
		{
			try
			{
				if(!bDirty)
					return;

				XmlElement xe = null;

				// With no provider loaded this throws NullReferenceException, which reaches the
				// catch below; otherwise the new Endpoint stays on the provider object even if a
				// later step fails.
				myProvider.Endpoint = textIP.Text;

				xe = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/Timeouts");
				if(xe==null)
					xe = (XmlElement)settings.DocumentElement.AppendChild(settings.CreateElement("Timeouts"));
				// Written as the decimal's text, e.g. "120", which SetTimeoutControls parses back
				// with int.Parse.
				xe.SetAttribute("locator", numTimeout.Value.ToString());

				// trace
				xe = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/PRIRORIOTrace[@machine = '" + 
							System.Environment.MachineName + "']");
				if(xe==null)
				{
					// The machine attribute lets the keyed lookup above find this element on the
					// next save; elements for other machines are left untouched.
					xe = (XmlElement)settings.DocumentElement.AppendChild(settings.CreateElement("PRIRORIOTrace"));
					xe.SetAttribute("machine", System.Environment.MachineName);
				}
				xe.SetAttribute("on", chkTrace.Checked.ToString());
				xe.SetAttribute("path", txtTraceFile.Text.Trim());
				
				// bootstrap
				string sCHK;
				// An unchecked override is stored as an empty endpoint rather than by removing the
				// element.
				if(chkBootstrap.Checked)
					sCHK = textBootstrapIP.Text.Trim();
				else
					sCHK = "";

				xe = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/Bootstrap");
				if(xe==null)
					xe = (XmlElement)settings.DocumentElement.AppendChild(settings.CreateElement("Bootstrap"));
				xe.SetAttribute("endpoint", sCHK);

				// partlocate
				xe = null;
				if(chkPartLocate.Checked)
					sCHK = textPartLocateIP.Text.Trim();
				else
					sCHK = "";

				xe = (XmlElement)settings.SelectSingleNode("/PRIRORIOConfig/PartLocate");
				if(xe==null)
					xe = (XmlElement)settings.DocumentElement.AppendChild(settings.CreateElement("PartLocate"));
				xe.SetAttribute("endpoint", sCHK);

				// registry changes
				StringBuilder sb = new StringBuilder();
				// The serialized document replaces the provider's Settings string before
				// SaveSettings persists the provider.
				settings.Save(new StringWriter(sb));
				myProvider.Settings = sb.ToString();
				Locator.GetInstance().SaveSettings(myProvider);
			}
			catch(Exception e)
			{
				// bDirty stays true after a failure, so a later FireOK tries the whole save again.
				string msg = "There was an error saving the registry settings. "
					+ e.Message;
				Trace.WriteLine(msg, "Error");
				MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Locator.GetInstance().RefreshRegistry(true);
			}

		}

		/// <summary>
		/// Only the endpoint text and the override controls are restored; the timeout and trace
		/// controls keep their current values. These assignments fire the change handlers and set
		/// dirty, so SetDirty(false) must come last.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// revert to registry values
			textIP.Text = myProvider.Endpoint;
			SetOverrideControls();
			
			// changes reverted, so no longer dirty!
			SetDirty(false);
		}

		private void btnTest_Click(object sender, System.EventArgs e)
		{
			int iPort;
			string sIP;

			int i = textIP.Text.LastIndexOf(":");
			if (i > 0)
			{
				sIP = textIP.Text.Substring(0, i);

				try 
				{
					iPort = int.Parse(textIP.Text.Substring(i + 1, textIP.Text.Length - i - 1));
				}
				catch (Exception) 
				{
					iPort = 10224;
				}
			}
			else
			{
				iPort = 10224;
				sIP = textIP.Text;
			}

			Cursor = Cursors.WaitCursor;
			try
			{
				EndPoint ep = null;
				try
				{
					// A literal address is tried first; only when it fails to parse is the text
					// resolved through DNS.
					ep = new IPEndPoint(IPAddress.Parse(sIP), iPort);
				}
				catch (Exception)
				{
					// not a valid IP format, try resolving it as a hostname
					try 
					{
						IPHostEntry iHost = Dns.GetHostEntry(sIP);
						// If DNS returns no addresses, ep stays null, and the Connect below fails
						// and reports through its message box.
						if(iHost.AddressList.Length > 0)
						{
							// Only the first resolved address is tried.
							ep = new IPEndPoint(iHost.AddressList[0], iPort);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message,
							"Validate IP",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						return;
					}
				}

				// attempt socket connection
				using(Socket s = new Socket(ep != null ? ep.AddressFamily : AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
				{
					try
					{
						// A blocking connect, so the wait cursor stays up for the whole attempt.
						s.Connect(ep);
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message,
							"Validate IP",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						return;
					}

					if (!s.Connected)
					{
						MessageBox.Show(this, "Cannot open socket to " + textIP.Text,
							"Validate IP",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						return;
					}

					s.Close();
			
					MessageBox.Show(this, textIP.Text + " OK.",
						"Validate IP",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
			}
			finally
			{
				// Runs on every exit, including the early returns after each error box.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The file is checked again because it may have been removed after Load; any failure to
		/// start the process is shown rather than thrown.
		/// </summary>
		private void btnQxInfo_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if(QXInfoPath==null || QXInfoPath=="")
				{
					MessageBox.Show(this, "QXInfo is not installed.", 
						"QXInfo Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				} 
				else
				{
					if(!File.Exists(QXInfoPath))
					{
						MessageBox.Show(this, "Unable to find file: " + QXInfoPath,
							"QXInfo Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					} 
					else 
					{
						Process.Start( QXInfoPath );
					}
				}
			} 
			catch (Exception ex) 
			{
				MessageBox.Show(this,
					"An error occurred. " + ex.Message, 
					"QXInfo Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Looks first under the Common Program Files folder, then at a fixed path, and returns an
		/// empty string if neither exists.
		/// </summary>
		private string GetQXInfoPath()
		{
			string s = "IFaceInfo.exe";
			string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
			path = Path.Combine(path, @"PRIRORIO\EOAPI\" + s);
			if(!File.Exists(path))
			{
				path = @"c:\Program Files\Common Files\PRIRORIO\EOAPI\" + s;
				if(!File.Exists(path))
				{
					path = "";
				}
			}

			return path;
		}

		// 'hidden' functionality, called by key combination in textIP control :)
		private void textIP_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Both groups occupy nearly the same area of the control, so showing one always hides
			// the other; Handled stops further processing of this key.
			if (e.Alt && e.Control && e.Shift)
			{
				if (e.KeyCode == Keys.O) 
				{
					groupOverride.Visible = !groupOverride.Visible;
					groupTrace.Visible = false;
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Like the other change handlers, it marks dirty only outside LoadControls.
		/// </summary>
		private void textIP_TextChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		/// <summary>
		/// Trimming on focus loss keeps the endpoint that FireOK saves free of surrounding spaces.
		/// </summary>
		private void textIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textIP.Text = textIP.Text.Trim();
		}

		private void textBootstrapIP_TextChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		private void textPartLocateIP_TextChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		private void chkBootstrap_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		private void chkPartLocate_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		private void textBootstrapIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textBootstrapIP.Text = textBootstrapIP.Text.Trim();
		}

		private void textPartLocateIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			textPartLocateIP.Text = textPartLocateIP.Text.Trim();
		}

		/// <summary>
		/// The only place the dirty flag changes; FireOK reads it to decide whether to save.
		/// </summary>
		private void SetDirty(bool bIsDirty)
		{
			if(bIsDirty)
			{
				bDirty = bIsDirty;
			}
			else
			{
				bDirty = bIsDirty;
			}
		}

		/// <summary>
		/// This doesn't call LoadControls itself; the controls refresh through OnSettingsUpdated
		/// when the Locator raises SettingsUpdated.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Locator.GetInstance().RefreshRegistry(true);
			textIP.SelectAll();
			textIP.Focus();
		}

		/// <summary>
		/// Each time the control becomes visible, the last-modified cell is refreshed from the
		/// Locator; after disposal this is skipped.
		/// </summary>
		private void ConfigControl_VisibleChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(!bDisposed && this.Visible) 
				{
					RefreshConfigFileTime();
				}
			} 
			catch {}
		}

		/// <summary>
		/// Toggles the trace group and always hides the overlapping override group.
		/// </summary>
		private void linkAdvanced_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			groupTrace.Visible = !groupTrace.Visible;
			groupOverride.Visible = false;
		}

		private void numTimeout_ValueChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		private void chkTrace_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		private void txtTraceFile_TextChanged(object sender, System.EventArgs e)
		{
			if(!bLoading)
				SetDirty(true);
		}

		/// <summary>
		/// A key missing from the resources makes GetString return null, which leaves that
		/// control's text empty.
		/// </summary>
		private void UpdateCulture()
		{
			label1.Text = ConfigControl.PromptResources.GetString("ConfigControl.label1.Text");
			lblIP.Text = ConfigControl.PromptResources.GetString("ConfigControl.lblIP.Text");
			btnReset.Text = ConfigControl.PromptResources.GetString("ConfigControl.btnReset.Text");
			btnTest.Text = ConfigControl.PromptResources.GetString("ConfigControl.btnTest.Text");
			groupTrace.Text = ConfigControl.PromptResources.GetString("ConfigControl.groupTrace.Text");
			label3.Text = ConfigControl.PromptResources.GetString("ConfigControl.label3.Text");
			chkTrace.Text = ConfigControl.PromptResources.GetString("ConfigControl.chkTrace.Text");
			label5.Text = ConfigControl.PromptResources.GetString("ConfigControl.label5.Text");
			label4.Text = ConfigControl.PromptResources.GetString("ConfigControl.label4.Text");
			linkAdvanced.Text = ConfigControl.PromptResources.GetString("ConfigControl.linkAdvanced.Text");
			linkLabelReload.Text = ConfigControl.PromptResources.GetString("ConfigControl.linkLabelReload.Text");
			btnQxInfo.Text = ConfigControl.PromptResources.GetString("ConfigControl.btnQxInfo.Text");
			groupOverride.Text = ConfigControl.PromptResources.GetString("ConfigControl.groupOverride.Text");
			lblBootstrapIP.Text = ConfigControl.PromptResources.GetString("ConfigControl.lblBootstrapIP.Text");
			lblPartLocateIP.Text = ConfigControl.PromptResources.GetString("ConfigControl.lblPartLocateIP.Text");
			label6.Text = ConfigControl.PromptResources.GetString("ConfigControl.label6.Text");
		}
	}
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServiceLocator
{
	//===========================================================================================
	// Test app for the locator DLL.
	//
	public class TestConfig : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		private ConfigControl ConfigControl1;
		private bool bFirstTime = true;

		public TestConfig()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TestConfig));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 341);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TestConfig";
			this.Text = "Fabrikam Parts Exchange Configuration";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Activated += new System.EventHandler(this.TestConfig_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TestConfig_Closing);

		}
		#endregion

		/// <summary>
		/// ConfigControl1 exists only after Load has run. Activated dereferences it and relies on
		/// Load coming first.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			ConfigControl1 = new ConfigControl();
			this.SuspendLayout();
			this.ConfigControl1.Location = new System.Drawing.Point(0, 0);
			this.ConfigControl1.Dock = DockStyle.Fill;
			this.ConfigControl1.Name = "ConfigControl1";
			this.ConfigControl1.TabIndex = 0;
			this.Controls.Add(this.ConfigControl1);

			this.ResumeLayout(false);
		}

		/// <summary>
		/// Focus goes to textIP only on the first activation, so returning to the window keeps the
		/// user's current field.
		/// </summary>
		private void TestConfig_Activated(object sender, System.EventArgs e)
		{
			if(this.bFirstTime)
			{
				this.ConfigControl1.textIP.Focus();
				this.bFirstTime = false;
			}		
		}

		/// <summary>
		/// Closing hands the panel's changes to FireOK, which saves them when the panel is dirty.
		/// </summary>
		private void TestConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ConfigControl1.FireOK();
		}
	}
}

/*
 * Builds a licensing view around one application's LocalLicenseConfig and Storage, both created by
 * the ApplicationID setter. That setter detaches from the previous storage, clears the view, then
 * builds the new pair, subscribes to Changed and fills the dealer IDs, status and list. Storage
 * changes, Set and Synchronize all end in ShowLicenses, which rebuilds the whole list. The
 * commands are enabled only while config is non-null, so the button handlers use config without
 * checking it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.dortatro.Licensing.Library;
using com.dortatro.Licensing.Library.Logger;

namespace com.dortatro.Licensing.LocalManager
{
	/// <summary>
	/// The licensing tab: shows the stored licences of one application, sets its dealer IDs,
	/// synchronizes with the licence server on request and refreshes when the licences file changes.
	/// </summary>
	public class LicenseInformation : UserControl
	{
		private string applicationID;
		private string helpFileDirectory;
		/// <summary>
		/// Non-null only after a successful ApplicationID set; EnableCommands follows it.
		/// </summary>
		private LocalLicenseConfig config;
		private Storage storage;

		private Label lblStatus = new Label();
		private ListView lvLicenses = new ListView();
		private Label lblDealerIDs = new Label();
		private TextBox txtDealerIDs = new TextBox();
		private Button btnSetDealerIDs = new Button();
		private Button btnSynchronize = new Button();
		private Button btnHelp = new Button();

		public LicenseInformation()
		{
			lblStatus.Name = "lblStatus";
			lblStatus.Dock = DockStyle.Top;
			lvLicenses.Name = "lvLicenses";
			lvLicenses.Dock = DockStyle.Fill;
			lvLicenses.View = View.Details;
			lvLicenses.FullRowSelect = true;
			foreach (string column in new string[] { "Machine ID", "Machine description", "Dealer ID", "Client ID", "Features", "Start date", "End date", "Count", "Type" })
				lvLicenses.Columns.Add(column, 90);
			lblDealerIDs.Text = "Dealer IDs (comma separated):";
			lblDealerIDs.AutoSize = true;
			txtDealerIDs.Name = "txtDealerIDs";
			txtDealerIDs.Width = 200;
			btnSetDealerIDs.Name = "btnSetDealerIDs";
			btnSetDealerIDs.Text = "Set";
			btnSetDealerIDs.Click += new EventHandler(btnSetDealerIDs_Click);
			btnSynchronize.Name = "btnSynchronize";
			btnSynchronize.Text = "Synchronize now";
			btnSynchronize.AutoSize = true;
			btnSynchronize.Click += new EventHandler(btnSynchronize_Click);
			btnHelp.Name = "btnHelp";
			btnHelp.Text = "Help";
			btnHelp.Click += new EventHandler(btnHelp_Click);
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 35;
			buttons.Controls.AddRange(new Control[] { lblDealerIDs, txtDealerIDs, btnSetDealerIDs, btnSynchronize, btnHelp });
			Controls.Add(lvLicenses);
			Controls.Add(lblStatus);
			Controls.Add(buttons);
			// Commands stay off until an ApplicationID yields a config.
			EnableCommands(false);
		}

		/// <summary>
		/// The application whose licences are shown; null or empty shows none.
		/// </summary>
		public string ApplicationID
		{
			get { return applicationID; }
			set
			{
				applicationID = value;
				// A new delegate removes the old handler because delegates compare by target and
				// method. Without this, the previous storage would keep refreshing this list.
				if (storage != null)
					storage.Changed -= new EventHandler(storage_Changed);
				config = null;
				storage = null;
				lvLicenses.Items.Clear();
				txtDealerIDs.Text = "";
				lblStatus.Text = "";
				if (value != null && value.Length != 0)
				{
					try
					{
						config = new LocalLicenseConfig(value);
						storage = Storage.getInstance(config);
						storage.Changed += new EventHandler(storage_Changed);
						txtDealerIDs.Text = String.Join(",", config.DealerIDs);
						lblStatus.Text = config.ApplicationDescription;
						ShowLicenses();
					}
					catch (Exception e)
					{
						ErrorLog.ErrorRoutine(e);
						// Both are cleared so a failure partway through leaves the commands
						// disabled and the message in the status line.
						config = null;
						storage = null;
						lblStatus.Text = e.Message;
					}
				}
				// For example, "" or a failing ID gives an empty list and disabled commands; a
				// working ID enables them.
				EnableCommands(config != null);
			}
		}

		/// <summary>
		/// The folder that holds the licensing help file.
		/// </summary>
		public string HelpFileDirectory
		{
			get { return helpFileDirectory; }
			set { helpFileDirectory = value; }
		}

		private void EnableCommands(bool enabled)
		{
			txtDealerIDs.Enabled = enabled;
			btnSetDealerIDs.Enabled = enabled;
			btnSynchronize.Enabled = enabled;
		}

		/// <summary>
		/// Lists the stored licences of this application that pass the signature check.
		/// </summary>
		private void ShowLicenses()
		{
			lvLicenses.Items.Clear();
			if (storage == null)
				return;
			foreach (License license in storage.getLicenses())
			{
				// The == comparison is ordinal and case-sensitive, so an ID differing only in case
				// is skipped.
				if (license.ApplicationID != applicationID)
					continue;
				lvLicenses.Items.Add(new ListViewItem(new string[] { license.MachineID, license.MachineDescription, license.DealerID,
					license.ClientID, license.ApplicationString, license.StartDate.ToShortDateString(),
					license.EndDate.ToShortDateString(), license.Count.ToString(), license.LicenseType }));
			}
		}

		private void storage_Changed(object sender, EventArgs e)
		{
			// Changed may arrive on another thread, so the refresh is posted to the UI thread.
			// Without a window handle, BeginInvoke would throw, so that update is dropped.
			if (InvokeRequired)
			{
				if (IsHandleCreated)
					BeginInvoke(new MethodInvoker(ShowLicenses));
			}
			else
				ShowLicenses();
		}

		private void btnSetDealerIDs_Click(object sender, EventArgs e)
		{
			try
			{
				// The raw text goes to setDealerID; any exception it throws appears in the status
				// line.
				config.setDealerID(txtDealerIDs.Text);
				// Reloads the configuration, so the new dealer IDs are the ones synchronized.
				ApplicationID = applicationID;
			}
			catch (Exception exc)
			{
				lblStatus.Text = exc.Message;
			}
		}

		private void btnSynchronize_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// The sync runs on the UI thread and blocks it. The finally block restores the
				// cursor even when doSync throws, and that exception still propagates.
				LicenseSynchronizer.getInstance(config).doSync();
				ShowLicenses();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// A null folder gives just "Licensing.chm". Errors are logged but not shown.
				Help.ShowHelp(this, Path.Combine(helpFileDirectory == null ? "" : helpFileDirectory, "Licensing.chm"));
			}
			catch (Exception exc)
			{
				ErrorLog.ErrorRoutine(exc);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only on explicit disposal, while the storage reference is still live.
			if (disposing && storage != null)
				storage.Changed -= new EventHandler(storage_Changed);
			base.Dispose(disposing);
		}
	}
}

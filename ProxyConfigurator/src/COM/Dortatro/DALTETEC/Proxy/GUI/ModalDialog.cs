/*
 * Builds a fixed-size modal form entirely in code. It places a 384 by 32 message label at the top
 * and a read-only multi-line details box with both scroll bars below it. An OK button at the
 * bottom right ends the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace COM.Dortatro.DALTETEC.Proxy.GUI
{
	/// <summary>
	/// Modal error box: the message, the details (stack trace) read-only below it, and an OK button.
	/// </summary>
	public class ModalDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox txtDetails;
		private System.Windows.Forms.Button btnOK;

		// Constructor
		public ModalDialog( string message, string details, string title )
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtDetails = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblMessage.Location = new System.Drawing.Point(8, 8);
			this.lblMessage.Size = new System.Drawing.Size(384, 32);
			this.lblMessage.Text = message;
			this.txtDetails.Location = new System.Drawing.Point(8, 48);
			this.txtDetails.Size = new System.Drawing.Size(384, 160);
			this.txtDetails.Multiline = true;
			this.txtDetails.ReadOnly = true;
			this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDetails.Text = details;
			this.btnOK.Location = new System.Drawing.Point(316, 216);
			this.btnOK.Text = "OK";
			// With DialogResult set on the button, a click closes a ShowDialog call with OK, and
			// as AcceptButton it lets Enter do the same.
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ClientSize = new System.Drawing.Size(400, 248);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtDetails);
			this.Controls.Add(this.btnOK);
			this.AcceptButton = this.btnOK;
			// The fixed border, missing maximize and minimize boxes and absent taskbar entry keep
			// the form a plain dialog, centred on its parent.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = title;
		}
	}
}

/*
 * A confirmation window that names the created webmail file and is centred on the screen; Enter
 * presses OK, which closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebGallery
{
	/// <summary>
	/// Shows where the webmail file was written, so the user can attach it in the webmail page.
	/// </summary>
	public class WebmailCompleteForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelDone;
		private System.Windows.Forms.TextBox tbFilename;
		private System.Windows.Forms.Button btnOK;

		public WebmailCompleteForm(string strFilename)
		{
			labelDone = new System.Windows.Forms.Label();
			labelDone.Location = new Point(12, 12);
			labelDone.Size = new Size(456, 32);
			labelDone.Text = "The eMail file has been created. Attach this file to a message in your webmail:";

			tbFilename = new System.Windows.Forms.TextBox();
			tbFilename.Location = new Point(12, 48);
			tbFilename.Size = new Size(456, 20);
			// Read-only rather than a label, so the user can select and copy the path but cannot
			// change it.
			tbFilename.ReadOnly = true;
			tbFilename.Text = strFilename;

			btnOK = new System.Windows.Forms.Button();
			btnOK.Location = new Point(202, 80);
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;

			Text = "eMail Created";
			ClientSize = new Size(480, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			// Centred on the screen, so its placement does not depend on having an owner window.
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			Controls.Add(labelDone);
			Controls.Add(tbFilename);
			Controls.Add(btnOK);
		}
	}
}

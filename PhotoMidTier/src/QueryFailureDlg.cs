/*
 * A fixed-size dialog that shows the given message above an OK button and is centred on its owner;
 * Enter presses OK, which closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoMidTier
{
	/// <summary>
	/// Tells the user why a search text was refused; the filter is left as it was.
	/// </summary>
	public class QueryFailureDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelReason;
		private System.Windows.Forms.Button btnOK;

		public QueryFailureDlg(string strMsg)
		{
			labelReason = new System.Windows.Forms.Label();
			labelReason.Location = new Point(12, 12);
			// The 376x60 label wraps the message over several lines, and text that needs more room
			// is clipped.
			labelReason.Size = new Size(376, 60);
			labelReason.Text = strMsg;

			btnOK = new System.Windows.Forms.Button();
			btnOK.Location = new Point(162, 80);
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;

			Text = "Search Not Performed";
			ClientSize = new Size(400, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			AcceptButton = btnOK;
			Controls.Add(labelReason);
			Controls.Add(btnOK);
		}
	}
}

/*
 * Lays out a fixed-size dialog at absolute coordinates: three labelled text boxes filled from the
 * constructor's arguments, a browse button that puts a chosen file path in the icon box, and OK
 * and Cancel buttons whose DialogResult closes the dialog. The boxes are public so the caller can
 * read them after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoDB
{
	/// <summary>
	/// Name, notes and icon of a bucket group or a bucket, for New Group, New Bucket and
	/// Properties. The caller reads the boxes after OK.
	/// </summary>
	public class BucketProperties : Form
	{
		public TextBox m_tbName = new TextBox();
		public TextBox m_tbNotes = new TextBox();
		public TextBox m_tbIcon = new TextBox();

		public BucketProperties( string strTitle, string strName, string strNotes, string strIcon )
		{
			Text = strTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size( 360, 190 );

			AddRow( "Name:", m_tbName, 12, 22 );
			// The rows sit at tops 12, 42 and 130; the 80-pixel notes box ends at 122, above the
			// icon row.
			AddRow( "Notes:", m_tbNotes, 42, 80 );
			AddRow( "Icon:", m_tbIcon, 130, 22 );
			m_tbNotes.Multiline = true;
			// 268 less 34 leaves the icon box 234 wide, ending at 310, so the browse button at 314
			// fits beside it.
			m_tbIcon.Width -= 34;
			m_tbName.Text = strName;
			m_tbNotes.Text = strNotes;
			m_tbIcon.Text = strIcon;

			Button btnBrowse = new Button();
			btnBrowse.Text = "...";
			btnBrowse.SetBounds( 314, 129, 30, 23 );
			btnBrowse.Click += new EventHandler( btnBrowse_Click );
			Controls.Add( btnBrowse );

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds( 188, 158, 75, 23 );
			Controls.Add( btnOK );
			AcceptButton = btnOK;

			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds( 269, 158, 75, 23 );
			Controls.Add( btnCancel );
			CancelButton = btnCancel;
		}

		private void AddRow( string strLabel, TextBox tb, int iTop, int iHeight )
		{
			Label label = new Label();
			label.Text = strLabel;
			label.SetBounds( 12, iTop + 3, 60, 16 );
			Controls.Add( label );
			// Every box spans x 76 to 344, the same right edge as the Cancel button (269 + 75).
			tb.SetBounds( 76, iTop, 268, iHeight );
			Controls.Add( tb );
		}

		private void btnBrowse_Click( object sender, EventArgs e )
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Images (*.png;*.jpg;*.gif;*.bmp)|*.png;*.jpg;*.gif;*.bmp|All files (*.*)|*.*";
			// Cancelling the file dialog leaves the icon text as it was.
			if ( dlg.ShowDialog( this ) == DialogResult.OK )
				m_tbIcon.Text = dlg.FileName;
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using PhotoHelpers;

namespace PhotoDB
{
	/// <summary>
	/// Edit Multiple: the six data fields, whose text is appended to the data of every selected
	/// image (FolderStructure.AppendData) when the user picks Append. Empty fields add nothing.
	/// </summary>
	public class EditMultipleDlg : Form
	{
		private DataFieldsPanel m_fields = new DataFieldsPanel();
		private Button btnAppend = new Button();
		private Button btnCancel = new Button();

		public EditMultipleDlg( int iImgCnt )
		{
			Text = "Edit Multiple";
			ClientSize = new Size( 460, 330 );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			Label label = new Label();
			label.Text = "Text entered here is appended to the data of the " + iImgCnt + " selected images.";
			label.SetBounds( 8, 8, 444, 20 );

			m_fields.SetBounds( 8, 32, 444, 250 );

			btnAppend.Text = "&Append";
			btnAppend.DialogResult = DialogResult.OK;
			btnAppend.SetBounds( 296, 294, 75, 25 );
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds( 377, 294, 75, 25 );
			AcceptButton = btnAppend;
			CancelButton = btnCancel;

			Controls.Add( label );
			Controls.Add( m_fields );
			Controls.Add( btnAppend );
			Controls.Add( btnCancel );
		}

		/// <summary>
		/// The text to append, in the six text fields of a new PhotoInfo.
		/// </summary>
		public PhotoInfo GetPhotoInfo()
		{
			PhotoInfo pi = new PhotoInfo();
			m_fields.GetData( pi );
			return pi;
		}
	}
}

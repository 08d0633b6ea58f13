/*
 * Menu handlers hand the rows selected in the thumbnails list or the buckets list to one of three
 * actions: e-mail after a configuration dialog, e-mail at once, or a web gallery. Each handler
 * reads its list's selection when clicked, and the gallery and e-mail windows are shown without
 * blocking before they generate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WebGallery;

namespace PhotoDB
{
	public partial class MainForm
	{
		private void menuSendEmailWithConfig_Click(object sender, EventArgs e)
		{
			SendEmailWithConfig( GetSelectedRows( m_lvThumbnails ) );
		}

		private void menuSendEmailWithConfig_Buckets_Click(object sender, EventArgs e)
		{
			SendEmailWithConfig( GetSelectedRows( lvBuckets ) );
		}

		private void menuItemSendEmail(object sender, EventArgs e)
		{
			SendEmail( GetSelectedRows( m_lvThumbnails ) );
		}

		private void menuSendEmail_Buckets_Click(object sender, EventArgs e)
		{
			SendEmail( GetSelectedRows( lvBuckets ) );
		}

		private void toolStripSplitButtonWeb_ButtonClick(object sender, EventArgs e)
		{
			// A click on the button's main part only opens its drop-down list.
			toolStripSplitButtonWeb.ShowDropDown();
		}

		private void menuGenerateWebGallery_Click(object sender, EventArgs e)
		{
			MakeWebGallery( GetSelectedRows( m_lvThumbnails ) );
		}

		private void menuGenerateWebGallery_Buckets_Click(object sender, EventArgs e)
		{
			MakeWebGallery( GetSelectedRows( lvBuckets ) );
		}

		/// <summary>
		/// The e-mail configuration is stored on Ok, and the e-mail is then generated with it.
		/// </summary>
		private void SendEmailWithConfig( DataRowView[] dataRows )
		{
			eMailConfig dlg = new eMailConfig( false );
			// Cancel sends nothing; only OK goes on to SendEmail with the same rows.
			if ( dlg.ShowDialog( this ) == DialogResult.OK )
				SendEmail( dataRows );
		}

		/// <summary>
		/// GenerateEmail shows its progress while it works and closes itself when done.
		/// </summary>
		private void SendEmail( DataRowView[] dataRows )
		{
			GenerateEmail dlg = new GenerateEmail( dataRows );
			// Show comes before Generate, so the window, owned by this form, is on screen before
			// the work starts.
			dlg.Show( this );
			dlg.Generate();
		}

		private void MakeWebGallery( DataRowView[] dataRows )
		{
			GenerateWebGallery dlg = new GenerateWebGallery( dataRows );
			// Same order as in SendEmail: shown first, then generated.
			dlg.Show( this );
			dlg.Generate();
		}
	}
}

/*
 * Builds reports and handles the main window's tool, configuration, help and web-link commands.
 * Each report handler gets a DataTable, from the shared Reports object or from Stats counts, and
 * passes it with a title to ShowReport, which opens a separate, non-modal viewer. The maintenance
 * and configuration dialogs are modal; only when they return OK are cached settings re-read or
 * lookup tables refilled. The web-link handlers build an address from a menu item's tooltip text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;

namespace PhotoDB
{
	public partial class MainForm
	{
		/// <summary>
		/// A single Reports instance is created with the form and reused by every report handler.
		/// </summary>
		private Reports m_reports = new Reports();

		private void btnStats_Click(object sender, EventArgs e)
		{
			// CalcStats runs before any count property is read, and the rows below are built from
			// those counts.
			PhotoMidTier.Stats stats = new PhotoMidTier.Stats();
			stats.CalcStats();
			DataTable dt = new DataTable();
			dt.Columns.Add( "Statistic" );
			// The Count column is typed int, while Statistic is left as the default string column;
			// each Rows.Add supplies values in that column order.
			dt.Columns.Add( "Count", typeof( int ) );
			dt.Rows.Add( "Total photos", stats.TotalImgs );
			dt.Rows.Add( "Online", stats.Online );
			dt.Rows.Add( "Offline", stats.Offline );
			dt.Rows.Add( "With data entered", stats.DidEnterData );
			dt.Rows.Add( "No data entered", stats.NoDataEntered );
			dt.Rows.Add( "Viewed", stats.WereViewed );
			dt.Rows.Add( "Never viewed", stats.NeverViewed );
			dt.Rows.Add( "Total views", stats.TotalOverallViews );
			ShowReport( "Basic Stats", dt );
		}

		private void basicStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The ordering argument names the label from the second argument, so "Photos desc,
			// Camera" sorts descending by Photos and breaks ties alphabetically by Camera.
			ShowReport( basicStatisticsToolStripMenuItem.Text, m_reports.CountBy( "imagestdmetadata.camera_model", "Camera", "Photos desc, Camera" ) );
		}

		private void photoCountByAuthorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowReport( photoCountByCameraToolStripMenuItem.Text, m_reports.CountBy( "stdattrs.author", "Author", "Photos desc, Author" ) );
		}

		private void photoCountBySubjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowReport( photoCountBySubjectToolStripMenuItem.Text, m_reports.CountBy( "stdattrs.subject", "Subject", "Photos desc, Subject" ) );
		}

		private void yearByYearCountsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This orders by Year alone, so the rows come out in chronological order rather than
			// by count.
			ShowReport( yearByYearCountsToolStripMenuItem.Text, m_reports.CountBy( "year(imagestdmetadata.date_taken)", "Year", "Year" ) );
		}

		private void timeOfYearMonthCountsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// months as "01 January", so they sort in calendar order
			ShowReport( timeOfYearMonthCountsToolStripMenuItem.Text, m_reports.CountBy( "date_format(imagestdmetadata.date_taken, '%m %M')", "Month", "Month" ) );
		}

		private void menuitemReportsAgencyImages_Click(object sender, EventArgs e)
		{
			ShowReport( menuReportsAgency_Images.Text, m_reports.AgencyImages() );
		}

		private void menuitemAgencyEarningsSnapshot_Click(object sender, EventArgs e)
		{
			ShowReport( menuReportsAgency_EarningsSnapshot.Text, m_reports.AgencyEarningsSnapshot() );
		}

		private void menuitemAcceptanceStats_Click(object sender, EventArgs e)
		{
			ShowReport( menuReportsAgency_AcceptanceStats.Text, m_reports.AcceptanceStats() );
		}

		private void earningsByPhotoWAgencyBreakdownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Breakdown takes two expression/label pairs; the next handler passes the same pairs
			// swapped, so the same earnings come out grouped the other way round.
			ShowReport( menuReportsAgency_EarningsByPhotoWAgency.Text, m_reports.Breakdown( "images.img_loc", "Photo", "agency.agency_name", "Agency" ) );
		}

		private void earningsByAgencyWPhotoBreakdownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowReport( menuReportsAgency_EarningsByAgencyWPhoto.Text, m_reports.Breakdown( "agency.agency_name", "Agency", "images.img_loc", "Photo" ) );
		}

		private void statusSummaryAndDetailToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// In MySQL, concat returns NULL if any argument is NULL, so ifnull gives photos
			// without an agency the label "(none)" instead of a blank row.
			ShowReport( menuReportsAgency_StatusSummaryAndDetail.Text, m_reports.Breakdown( "agencystatusdesc.status_desc", "Status", "concat(images.img_loc, ' - ', ifnull(agency.agency_name, '(none)'))", "Photo" ) );
		}

		private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
		{
			// This makes a click on the button half open the dropdown, just as the arrow does.
			toolStripSplitButton1.ShowDropDown();
		}

		private void configurationToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			using ( AppOptionsForm dlg = new AppOptionsForm() )
			{
				if ( dlg.ShowDialog( this ) != DialogResult.OK )
					return;
				// These cached values are re-read only after OK, since the dialog may have changed
				// them; on Cancel the current values stay.
				m_strBucketUIName = m_configSettings.GetStrColumn( ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, ConfigSettings.DEF_BCFG_ShowBucketUIName );
				ShowQuickViewCardsState( m_configSettings.GetBoolColumn( ConfigSettings.SETTINGS_ShowQuickViewCards, ConfigSettings.DEF_ShowQuickViewCards ) );
			}
		}

		private void btnAdvConfig_Click(object sender, EventArgs e)
		{
			using ( AdvConfigForm dlg = new AdvConfigForm() )
				dlg.ShowDialog( this );
		}

		private void agencyMainenanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using ( AgencyMaintForm dlg = AgencyMaintForm.Agencies() )
			{
				// The lookup table is refilled only after OK, so controls bound to it show the
				// edited agencies.
				if ( dlg.ShowDialog( this ) == DialogResult.OK )
					dataTable1TableAdapter1.Fill( agencyCodeDesc.DataTable1 );
			}
		}

		private void agencyStatusMaintenanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using ( AgencyMaintForm dlg = AgencyMaintForm.Statuses() )
			{
				if ( dlg.ShowDialog( this ) == DialogResult.OK )
					dataTable1TableAdapter.Fill( agencyStatusCodeDesc.DataTable1 );
			}
		}

		private void ttsbMisc_ButtonClick(object sender, EventArgs e)
		{
			ttsbMisc.ShowDropDown();
		}

		private void helpUserGuideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GeneralHelpers.CallHelp( null );
		}

		private void m_btnHelp_Click(object sender, EventArgs e)
		{
			GeneralHelpers.CallHelp( null );
		}

		private void MainForm_HelpRequested(object sender, HelpEventArgs e)
		{
			GeneralHelpers.CallHelp( null );
			// Marking the event handled stops the help request from bubbling up to parent
			// controls.
			e.Handled = true;
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			// The four values are joined with CRLF, one per line of the message box.
			MessageBox.Show( "Program version: " + m_appInfo.PgmVersion + "\r\n"
				+ "Database version: " + m_appInfo.DBVersion + "\r\n"
				+ "Operating system: " + m_appInfo.OSVer + "\r\n"
				+ "Screen: " + m_appInfo.ScreenRes, "About" );
		}

		private void dBGalleryWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenWebAddress( dBGalleryWebsiteToolStripMenuItem, "" );
		}

		private void dBGalleryForumToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The forum and purchase links reuse the website item's tooltip as their base address
			// and append a sub-path.
			OpenWebAddress( dBGalleryWebsiteToolStripMenuItem, "/Forum" );
		}

		private void trainingVideosToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenWebAddress( trainingVideosToolStripMenuItem, "" );
		}

		private void orderOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenWebAddress( dBGalleryWebsiteToolStripMenuItem, "/Purchase" );
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			OpenWebAddress( dBGalleryWebsiteToolStripMenuItem, "/Purchase" );
		}

		private void registrationKeyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using ( OptionsForm dlg = new OptionsForm( "Registration Key" ) )
			{
				dlg.AddText( "Registration key", ConfigSettings.SETTINGS_REG_USER_KEY_RegistrationKey, "" );
				// The dialog's result is not checked, and nothing here re-reads the key
				// afterwards.
				dlg.ShowDialog( this );
			}
		}

		private void ShowReport( string strTitle, DataTable dtReport )
		{
			// Show with an owner, not ShowDialog, so several reports can stay open at once, and
			// each is minimized and closed together with this form.
			new ReportView( strTitle, dtReport ).Show( this );
		}

		/// <summary>
		/// Opens in the browser the address the item's tooltip names ("Go to www...."), with
		/// strSubPage after it.
		/// </summary>
		private void OpenWebAddress( ToolStripItem item, string strSubPage )
		{
			string strTip = item.ToolTipText;
			GeneralHelpers.OpenInBrowser( "http://" + strTip.Substring( strTip.IndexOf( "www." ) ) + strSubPage );
		}
	}
}

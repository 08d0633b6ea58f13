using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhotoDB
{
	public partial class MainForm
	{
		private void btnStats_Click(object sender, EventArgs e)
		{
		}

		private void basicStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void photoCountByAuthorToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void photoCountBySubjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void yearByYearCountsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void timeOfYearMonthCountsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void menuitemReportsAgencyImages_Click(object sender, EventArgs e)
		{
		}

		private void menuitemAgencyEarningsSnapshot_Click(object sender, EventArgs e)
		{
		}

		private void menuitemAcceptanceStats_Click(object sender, EventArgs e)
		{
		}

		private void earningsByPhotoWAgencyBreakdownToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void earningsByAgencyWPhotoBreakdownToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void statusSummaryAndDetailToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
		{
		}

		private void configurationToolStripMenuItem1_Click(object sender, EventArgs e)
		{
		}

		private void btnAdvConfig_Click(object sender, EventArgs e)
		{
		}

		private void agencyMainenanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void agencyStatusMaintenanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void ttsbMisc_ButtonClick(object sender, EventArgs e)
		{
		}

		private void helpUserGuideToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void m_btnHelp_Click(object sender, EventArgs e)
		{
		}

		private void MainForm_HelpRequested(object sender, HelpEventArgs e)
		{
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
		}

		private void dBGalleryWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void dBGalleryForumToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void trainingVideosToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void orderOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
		}

		private void registrationKeyToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
	}
}

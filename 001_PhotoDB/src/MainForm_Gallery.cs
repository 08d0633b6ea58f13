using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhotoDB
{
	public partial class MainForm
	{
		private void menuSendEmailWithConfig_Click(object sender, EventArgs e)
		{
		}

		private void menuSendEmailWithConfig_Buckets_Click(object sender, EventArgs e)
		{
		}

		private void menuItemSendEmail(object sender, EventArgs e)
		{
		}

		private void menuSendEmail_Buckets_Click(object sender, EventArgs e)
		{
		}

		private void toolStripSplitButtonWeb_ButtonClick(object sender, EventArgs e)
		{
		}

		private void menuGenerateWebGallery_Click(object sender, EventArgs e)
		{
		}

		private void menuGenerateWebGallery_Buckets_Click(object sender, EventArgs e)
		{
		}
	}
}

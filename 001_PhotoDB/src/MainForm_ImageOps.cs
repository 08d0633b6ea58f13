using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhotoDB
{
	public partial class MainForm
	{
		private void menuImgAndFolder_Popup(object sender, EventArgs e)
		{
		}

		private void mnuCopy_Click(object sender, EventArgs e)
		{
		}

		private void mnuMove_Click(object sender, EventArgs e)
		{
		}

		private void mnuCopyData_Click(object sender, EventArgs e)
		{
		}

		private void mnuMoveData_Click(object sender, EventArgs e)
		{
		}

		private void menuDelete_Click(object sender, EventArgs e)
		{
		}

		private void mnuGoToFolder_Click(object sender, EventArgs e)
		{
		}

		private void menuGoToFolder_Buckets_Click(object sender, EventArgs e)
		{
		}

		private void menuViewMetaData_Click(object sender, EventArgs e)
		{
		}

		private void menuViewMetaData_Bucket_Click(object sender, EventArgs e)
		{
		}

		private void menuEditData_Click(object sender, EventArgs e)
		{
		}

		private void menuEditData_Bucket_Click(object sender, EventArgs e)
		{
		}

		private void btnShowImg_Click(object sender, EventArgs e)
		{
		}

		private void menuEditMultipleItems_Click(object sender, EventArgs e)
		{
		}

		private void menuEditMultipleItems_Bucket_Click(object sender, EventArgs e)
		{
		}

		private void btnEditData_Click(object sender, EventArgs e)
		{
		}

		private void menuCascade_Click(object sender, EventArgs e)
		{
		}

		private void menuCascade_Bucket_Click(object sender, EventArgs e)
		{
		}

		private void menuSetWallpaper_Click(object sender, EventArgs e)
		{
		}

		private void menuSetWallpaper_Bucket_Click(object sender, EventArgs e)
		{
		}

		private void menuToggleQuickViewCards_Click(object sender, EventArgs e)
		{
		}

		private void menuQuickViewCards_Buckets_Click(object sender, EventArgs e)
		{
		}

		private void cardsToolStripButton_Click(object sender, EventArgs e)
		{
		}

		private void m_lvThumbnails_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
		}

		private void m_lvThumbnails_MouseLeave(object sender, EventArgs e)
		{
		}

		private void m_lvThumbnails_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void btnEasyMenu_Main_MouseHover(object sender, EventArgs e)
		{
		}
	}
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhotoDB
{
	public partial class MainForm
	{
		private void btnSetFilter_Click(object sender, EventArgs e)
		{
		}

		private void btnClearFilter_Click(object sender, EventArgs e)
		{
		}

		private void btnClearText_Click(object sender, EventArgs e)
		{
		}

		private void tabViewSearch_Click(object sender, EventArgs e)
		{
		}

		private void btnSetFilterViews_Click(object sender, EventArgs e)
		{
		}

		private void tabMetadata_Enter(object sender, EventArgs e)
		{
		}

		private void m_cbMetaModel_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void btnSetFilterMeta_Click(object sender, EventArgs e)
		{
		}

		private void tabAgencySearch_Enter(object sender, EventArgs e)
		{
		}

		private void btnSetFilter_Agency_Click(object sender, EventArgs e)
		{
		}

		private void cbHasNoAgencyData_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void nudAmtRangeHigh_ValueChanged(object sender, EventArgs e)
		{
		}

		private void btnTreeArea_DownArrow_Click(object sender, EventArgs e)
		{
		}

		private void btnTreeArea_UpArrow_Click(object sender, EventArgs e)
		{
		}

		private void tabPageLogicalViews_Enter(object sender, EventArgs e)
		{
		}

		private void toolStripButton_Data_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_Exif_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_Timeline_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_ViewCnts_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_Agency_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_Dropdown_ButtonClick(object sender, EventArgs e)
		{
		}

		private void tvLogicalViews_Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		private void tvLogicalViews_Timeline_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		private void tvLogicalViews_ViewCnts_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		private void tvLogicalViews_Agency_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		private void tvLogicalViews_Agency_DoubleClick(object sender, EventArgs e)
		{
		}

		private void tvLogicalViews_Data_DoubleClick(object sender, EventArgs e)
		{
		}

		private void tvLogicalViews_Exif_DoubleClick(object sender, EventArgs e)
		{
		}

		private void tvLogicalViews_Timeline_DoubleClick(object sender, EventArgs e)
		{
		}

		private void tvLogicalViews_ViewCnts_DoubleClick(object sender, EventArgs e)
		{
		}

		private void toolStripButton_FilterMode_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_GrpMode_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_Refresh_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButton_RefreshAll_Click(object sender, EventArgs e)
		{
		}
	}
}

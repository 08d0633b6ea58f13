using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhotoDB
{
	public partial class MainForm
	{
		private void tvFolderTree_DragEnter(object sender, DragEventArgs e)
		{
		}

		private void tvFolderTree_DragOver(object sender, DragEventArgs e)
		{
		}

		private void tvFolderTree_DragDrop(object sender, DragEventArgs e)
		{
		}

		private void btnParentFolder_Click(object sender, EventArgs e)
		{
		}

		private void btnParentFolder_DoubleClick(object sender, EventArgs e)
		{
		}

		private void m_cbFlatten_Click(object sender, EventArgs e)
		{
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
		}

		private void m_lvThumbnails_DoubleClick(object sender, EventArgs e)
		{
		}

		private void m_lvThumbnails_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_lvThumbnails_Enter(object sender, EventArgs e)
		{
		}

		private void datagridImgs_Enter(object sender, EventArgs e)
		{
		}

		private void datagridImgs_DoubleClick(object sender, EventArgs e)
		{
		}

		private void splitThumbs_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		private void MainForm_Activated(object sender, EventArgs e)
		{
		}

		private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
		{
		}

		private void thumbsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void gridToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
		}

		private void fullDataViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void tssplitbtnViewType_ButtonClick(object sender, EventArgs e)
		{
		}

		private void x5ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void x1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void x2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void x3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void byFilenameToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void byTitleToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void bySubjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void byViewCountToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void byDateTakenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void byCameraToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void ascendingToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void decendingToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
	}
}

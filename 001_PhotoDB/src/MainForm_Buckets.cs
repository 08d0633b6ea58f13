using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhotoDB
{
	public partial class MainForm
	{
		private void tvBucketTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		private void tvBucketTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		}

		private void tvBucketTree_ItemDrag(object sender, ItemDragEventArgs e)
		{
		}

		public void tvBucketTree_DragEnter(object sender, DragEventArgs e)
		{
		}

		private void tvBucketTree_DragOver(object sender, DragEventArgs e)
		{
		}

		private void tvBucketTree_DragLeave(object sender, EventArgs e)
		{
		}

		private void tvBucketTree_DragDrop(object sender, DragEventArgs e)
		{
		}

		private void tvBucketTree_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void contextMenuStrip_Buckets_Opening(object sender, CancelEventArgs e)
		{
		}

		private void contextGroupAdd_Click(object sender, EventArgs e)
		{
		}

		private void contextBucketsAdd_Click(object sender, EventArgs e)
		{
		}

		private void contextBucketsDelete_Click(object sender, EventArgs e)
		{
		}

		private void contextBucketsOpen_Click(object sender, EventArgs e)
		{
		}

		private void contextBucketsProperties_Click(object sender, EventArgs e)
		{
		}

		private void menuImgBck_NewGroup_Click(object sender, EventArgs e)
		{
		}

		private void menuImgBck_NewBucket_Click(object sender, EventArgs e)
		{
		}

		private void menuImgBck_DeleteFromBucket_Click(object sender, EventArgs e)
		{
		}

		private void menuImgBck_OpenDndWnd_Click(object sender, EventArgs e)
		{
		}

		private void menuImgBck_Properties_Click(object sender, EventArgs e)
		{
		}

		private void contextMenuStrip_BucketImageThumbs_Opening(object sender, CancelEventArgs e)
		{
		}

		private void lvBuckets_DragEnter(object sender, DragEventArgs e)
		{
		}

		private void lvBuckets_DragOver(object sender, DragEventArgs e)
		{
		}

		private void lvBuckets_DragLeave(object sender, EventArgs e)
		{
		}

		private void lvBuckets_DragDrop(object sender, DragEventArgs e)
		{
		}

		private void lvBuckets_DoubleClick(object sender, EventArgs e)
		{
		}

		private void lvBuckets_Enter(object sender, EventArgs e)
		{
		}

		private void lvBuckets_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
		}

		private void lvBuckets_MouseLeave(object sender, EventArgs e)
		{
		}

		private void lvBuckets_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void lvBuckets_ItemDrag(object sender, ItemDragEventArgs e)
		{
		}

		private void btnBucketUp_Click(object sender, EventArgs e)
		{
		}

		private void btnShowBucketWnd_Click(object sender, EventArgs e)
		{
		}

		private void m_lvThumbnails_ItemDrag(object sender, ItemDragEventArgs e)
		{
		}

		private void m_lvThumbnails_DragEnter(object sender, DragEventArgs e)
		{
		}

		private void m_lvThumbnails_DragDrop(object sender, DragEventArgs e)
		{
		}
	}
}

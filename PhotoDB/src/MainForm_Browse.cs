using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;
using PhotoMidTier;

namespace PhotoDB
{
	public partial class MainForm
	{
		//----------------------------------------------
		//          Adding photos: drop on Online or Offline
		//----------------------------------------------

		/// <summary>
		/// The Online or Offline node under the drop point, or null.
		/// </summary>
		private TreeNode GetDropRootNode( DragEventArgs e )
		{
			TreeNode node = tvFolderTree.GetNodeAt( tvFolderTree.PointToClient( new Point( e.X, e.Y ) ) );
			if ( node == null || node.Parent != null || !e.Data.GetDataPresent( DataFormats.FileDrop ) )
				return null;
			return node;
		}

		private void tvFolderTree_DragEnter(object sender, DragEventArgs e)
		{
			if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void tvFolderTree_DragOver(object sender, DragEventArgs e)
		{
			if ( GetDropRootNode( e ) != null )
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Each folder dropped on Online is catalogued where it is. On Offline it is converted into
		/// the offline folder, which is catalogued as the offline root with the new copies.
		/// </summary>
		private void tvFolderTree_DragDrop(object sender, DragEventArgs e)
		{
			TreeNode node = GetDropRootNode( e );
			if ( node == null )
				return;

			FileMgmt fileMgmt = new FileMgmt();
			string strRootFolder = "";
			Cursor.Current = Cursors.WaitCursor;
			foreach ( string strFolder in (string[])e.Data.GetData( DataFormats.FileDrop ) )
			{
				if ( !FileUtils.FolderExists( strFolder ) )
					continue;
				textBox2.Text = "Adding " + strFolder;
				if ( node == tvFolderTree.Nodes[0] )
				{
					strRootFolder = strFolder;
					fileMgmt.AddOnlineRootFolder( strFolder );
				}
				else
				{
					strRootFolder = FileUtils.RemoveBackslash( MidTierHelpers.GetRootOfflineThumbsFolder() );
					m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ConvOffline_LocFolder, strRootFolder );
					fileMgmt.AddOfflineRootFolder( strFolder, new PhotoInfo(), null, m_polyImage );
				}
			}
			Cursor.Current = Cursors.Default;
			if ( strRootFolder != "" )
				RefreshCatalogue( strRootFolder );
		}

		/// <summary>
		/// Reloads the data view and the folder tree after records were added, then shows strFolder.
		/// </summary>
		private void RefreshCatalogue( string strFolder )
		{
			m_folderDataView.Init();
			tvFolderTree.Init();
			if ( SettingsNonPersistent.ViewType == (int)enumViewTypes.Grid )
				datagridImgs.DataSource = m_folderDataView.m_folderDataView;
			OpenFolder( strFolder );
		}

		//----------------------------------------------
		//          Browsing
		//----------------------------------------------

		/// <summary>
		/// The tree node of a catalogued folder, or null.
		/// </summary>
		private TreeNode FindFolderNode( TreeNodeCollection nodes, string strFolder )
		{
			foreach ( TreeNode node in nodes )
			{
				if ( node.Parent != null && GetNodeFolder( node ) == strFolder )
					return node;
				TreeNode tnFound = FindFolderNode( node.Nodes, strFolder );
				if ( tnFound != null )
					return tnFound;
			}
			return null;
		}

		/// <summary>
		/// Selects the node, so the tree and the thumbnails show the same folder.
		/// </summary>
		private void ShowFolderNode( TreeNode node )
		{
			if ( tvFolderTree.SelectedNode != node )
				tvFolderTree.SelectedNode = node;
			else
				tvFolderTree_AfterSelect( tvFolderTree, new TreeViewEventArgs( node ) );
		}

		private void OpenFolder( string strFolder )
		{
			TreeNode node = FindFolderNode( tvFolderTree.Nodes, strFolder );
			if ( node != null )
				ShowFolderNode( node );
			else
			{
				SettingsNonPersistent.CurrFolder = strFolder;
				ShowCurrFolder();
			}
		}

		private void btnParentFolder_Click(object sender, EventArgs e)
		{
			TreeNode node = FindFolderNode( tvFolderTree.Nodes, SettingsNonPersistent.CurrFolder );
			if ( node != null )
				ShowFolderNode( node.Parent );
		}

		/// <summary>
		/// To the root folder the current folder was added under.
		/// </summary>
		private void btnParentFolder_DoubleClick(object sender, EventArgs e)
		{
			TreeNode node = FindFolderNode( tvFolderTree.Nodes, SettingsNonPersistent.CurrFolder );
			if ( node == null )
				return;
			while ( node.Parent.Parent != null )
				node = node.Parent;
			ShowFolderNode( node );
		}

		private void m_cbFlatten_Click(object sender, EventArgs e)
		{
			SettingsNonPersistent.Flattened = ttsbShowSubfolders.Checked;
			ShowCurrFolder();
		}

		/// <summary>
		/// Catalogues the files and folders on disk under the current folder that are not in the
		/// database yet, with the current folder's online or offline state.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			string strFolder = SettingsNonPersistent.CurrFolder;
			if ( strFolder == "" )
				return;
			DataTable dtImages = m_folderDataView.m_fullDataSet.Tables["Images"];
			string strState = Convert.ToString( dtImages.Select( "img_loc = '" + SqlHelper.FieldCheck( strFolder ) + "'" )[0]["img_state"] );

			textBox2.Text = "Re-Sync " + strFolder;
			FolderStructure folders = new FolderStructure();
			folders.BuildFromDisk( strFolder );
			new BuildDatabase().AddFiles( folders.GetEnumerator(), strState );
			textBox2.AppendText( "...Done.\r\n" );
			RefreshCatalogue( strFolder );
		}

		/// <summary>
		/// A folder opens; an image opens its Data View.
		/// </summary>
		private void m_lvThumbnails_DoubleClick(object sender, EventArgs e)
		{
			if ( m_lvThumbnails.SelectedItems.Count == 0 )
				return;
			ThumbInfo ti = (ThumbInfo)m_lvThumbnails.SelectedItems[0].Tag;
			if ( ti.m_enumType == enumThumbType.Folder )
				OpenFolder( ti.m_strImgLoc );
			else
				menuEditData_Click( sender, e );
		}

		private void m_lvThumbnails_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_lvThumbnails.SelectedIndices.Count > 0 )
				SettingsNonPersistent.CurrentlySelectedListViewIdx = m_lvThumbnails.SelectedIndices[0];
		}

		/// <summary>
		/// Coming back to the thumbnails (e.g. from the grid) selects the item last chosen.
		/// </summary>
		private void m_lvThumbnails_Enter(object sender, EventArgs e)
		{
			int iIdx = SettingsNonPersistent.CurrentlySelectedListViewIdx;
			if ( m_lvThumbnails.SelectedItems.Count == 0 && iIdx < m_lvThumbnails.Items.Count )
			{
				m_lvThumbnails.Items[iIdx].Selected = true;
				m_lvThumbnails.Items[iIdx].Focused = true;
			}
		}

		private void datagridImgs_Enter(object sender, EventArgs e)
		{
			if ( SettingsNonPersistent.CurrentlySelectedListViewIdx < m_folderDataView.m_folderDataView.Count )
				datagridImgs.CurrentRowIndex = SettingsNonPersistent.CurrentlySelectedListViewIdx;
		}

		/// <summary>
		/// Opens the row's folder or image as a double-click on its thumbnail does.
		/// </summary>
		private void datagridImgs_DoubleClick(object sender, EventArgs e)
		{
			int iRow = datagridImgs.CurrentRowIndex;
			if ( iRow < 0 || iRow >= m_folderDataView.m_folderDataView.Count )
				return;
			int iImgId = Convert.ToInt32( m_folderDataView.m_folderDataView[iRow]["img_id"] );
			foreach ( ListViewItem lvi in m_lvThumbnails.Items )
				lvi.Selected = ( (ThumbInfo)lvi.Tag ).m_iId == iImgId;
			m_lvThumbnails_DoubleClick( sender, e );
		}

		/// <summary>
		/// A double-click on the splitter gives the bucket view its standard height.
		/// </summary>
		private void splitThumbs_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			SetBucketViewHeight( ConfigSettings.DEF_Buckets_BucketViewHeight );
		}

		/// <summary>
		/// A bucket changed from its own window while the main window was away is redrawn now.
		/// </summary>
		private void MainForm_Activated(object sender, EventArgs e)
		{
			if ( BucketView_NeedsRefreshing && !splitThumbs.Panel2Collapsed )
				DisplayBucket( m_iDisplayedBucketId );
		}

		/// <summary>
		/// A click on the toolbar area hands the keyboard back to the images shown.
		/// </summary>
		private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
		{
			if ( datagridImgs.Visible )
				datagridImgs.Focus();
			else
				m_lvThumbnails.Focus();
		}

		//----------------------------------------------
		//          Views
		//----------------------------------------------

		private void thumbsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SettingsNonPersistent.ViewType = (int)enumViewTypes.Thumbs;
			// Mono leaves a hidden control's anchored size behind: each view takes the other's place.
			m_lvThumbnails.Bounds = datagridImgs.Bounds;
			datagridImgs.Visible = false;
			m_lvThumbnails.Visible = true;
			m_lvThumbnails.BringToFront();
		}

		private void gridToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			SettingsNonPersistent.ViewType = (int)enumViewTypes.Grid;
			HideQuickViewCard();
			datagridImgs.DataSource = m_folderDataView.m_folderDataView;
			datagridImgs.Bounds = m_lvThumbnails.Bounds;
			m_lvThumbnails.Visible = false;
			datagridImgs.Visible = true;
			datagridImgs.BringToFront();
		}

		/// <summary>
		/// FullDataView writes an HTML page of the selected images and their data; it opens in the
		/// browser.
		/// </summary>
		private void fullDataViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FullDataView fullDataView = new FullDataView( GetSelectedRows( m_lvThumbnails ) );
			fullDataView.Show( this );
			fullDataView.Generate();
			GeneralHelpers.OpenInBrowser( ( fullDataView.m_strTempFolder + "\\" + fullDataView.m_strHtmlFilename ).Replace( '\\', '/' ) );
		}

		private void tssplitbtnViewType_ButtonClick(object sender, EventArgs e)
		{
			tssplitbtnViewType.ShowDropDown();
		}

		/// <summary>
		/// The multiplier is stored whole: 0 stands for x .5.
		/// </summary>
		private void SetThumbSize( int iMultiplier )
		{
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ThumbSizeMultiplier, iMultiplier );
			ShowThumbnails();
		}

		private void x5ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetThumbSize( 0 );
		}

		private void x1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetThumbSize( 1 );
		}

		private void x2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetThumbSize( 2 );
		}

		private void x3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetThumbSize( 3 );
		}

		//----------------------------------------------
		//          Sorting
		//----------------------------------------------

		/// <summary>
		/// Sorts the view and remembers the field and order for the next start.
		/// </summary>
		private void SortThumbs( string strField, string strOrder )
		{
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ThumbsSortByField, strField );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ThumbsSortOrder, strOrder );
			m_folderDataView.SortBy( strField + " " + strOrder );
			ShowThumbnails();
		}

		private void SortThumbsBy( string strField )
		{
			SortThumbs( strField, m_configSettings.GetStrColumn( ConfigSettings.SETTINGS_ThumbsSortOrder, ConfigSettings.DEF_ThumbsSortOrder ) );
		}

		private void SortThumbsOrder( string strOrder )
		{
			SortThumbs( m_configSettings.GetStrColumn( ConfigSettings.SETTINGS_ThumbsSortByField, ConfigSettings.DEF_ThumbsSortByField ), strOrder );
		}

		private void byFilenameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsBy( "img_loc" );
		}

		private void byTitleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsBy( "title" );
		}

		private void bySubjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsBy( "subject" );
		}

		private void byViewCountToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsBy( "view_cnt" );
		}

		private void byDateTakenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsBy( "date_taken" );
		}

		private void byCameraToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsBy( "camera_model" );
		}

		private void ascendingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsOrder( "asc" );
		}

		private void decendingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SortThumbsOrder( "desc" );
		}
	}
}

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;

namespace PhotoDB
{
	/// <summary>
	/// Buckets: the groups-and-buckets tree, the bucket view under the thumbnails (all groups, one
	/// group's buckets, or one bucket's images), and dragging images into buckets. Tree nodes and
	/// bucket view items carry a ThumbInfo: Bucket_Group, Bucket or Image with its id.
	/// </summary>
	public partial class MainForm
	{
		private DataAccess_Buckets m_dataAccessBuckets = new DataAccess_Buckets();
		// The group whose buckets the bucket view shows, -1 for all groups; used while
		// m_iDisplayedBucketId is -1.
		private int m_iDisplayedGroupId = -1;
		private TreeNode m_tnBucketDropTarget = null;
		private int m_iBucketViewSelIdx = 0;

		/// <summary>
		/// Called at load: the bucket texts under m_strBucketUIName, the tree, the groups view.
		/// </summary>
		private void InitBuckets()
		{
			foreach ( ToolStripItem item in new ToolStripItem[] { contextBucketsAdd, contextBucketsDelete, contextBucketsOpen, bucketOperationsToolStripMenuItem, menuImgBck_NewBucket, menuImgBck_DeleteFromBucket, menuImgBck_OpenDndWnd, btnShowBucketWnd } )
				item.Text = item.Text.Replace( "Bucket", m_strBucketUIName );
			btnShowBucketWnd.ToolTipText = btnShowBucketWnd.ToolTipText.Replace( "Bucket", m_strBucketUIName );
			tabPageBuckets.Text = tabPageBuckets.Text.Replace( "Bucket", m_strBucketUIName );
			LoadBucketTree( enumThumbType.Image, -1 );
			DisplayGroup( -1 );
		}

		/// <summary>
		/// The icon of a group or bucket (its own, else the default under BucketIcons) into imgs.
		/// </summary>
		private int AddBucketIcon( ImageList imgs, string strIconLocation, enumThumbType enumType )
		{
			imgs.Images.Add( Image.FromFile( GeneralHelpers.GetBucketIconImage( strIconLocation, enumType, m_appInfo.OSMajor ) ) );
			return imgs.Images.Count - 1;
		}

		private static ImageList NewImageList( int iWidth, int iHeight )
		{
			ImageList imgs = new ImageList();
			imgs.ColorDepth = ColorDepth.Depth32Bit;
			imgs.ImageSize = new Size( iWidth, iHeight );
			return imgs;
		}

		/// <summary>
		/// Groups with their buckets; the node of the given type and id, if any, is selected.
		/// </summary>
		private void LoadBucketTree( enumThumbType enumSelType, int iSelId )
		{
			ImageList imgs = NewImageList( 16, 16 );
			TreeNode tnSel = null;
			tvBucketTree.BeginUpdate();
			tvBucketTree.Nodes.Clear();
			tvBucketTree.ImageList = imgs;
			foreach ( DataRowView rowGrp in m_dataAccessBuckets.GetAllGrps() )
			{
				TreeNode tnGrp = MakeBucketNode( rowGrp, "bucket_grp_id", enumThumbType.Bucket_Group, imgs, enumSelType, iSelId, ref tnSel );
				tvBucketTree.Nodes.Add( tnGrp );
				foreach ( DataRowView rowBucket in m_dataAccessBuckets.GetGroupBuckets( ( (ThumbInfo)tnGrp.Tag ).m_iId ) )
					tnGrp.Nodes.Add( MakeBucketNode( rowBucket, "bucket_id", enumThumbType.Bucket, imgs, enumSelType, iSelId, ref tnSel ) );
			}
			tvBucketTree.ExpandAll();
			tvBucketTree.EndUpdate();
			if ( tnSel != null )
				tvBucketTree.SelectedNode = tnSel;
		}

		private TreeNode MakeBucketNode( DataRowView row, string strIdCol, enumThumbType enumType, ImageList imgs, enumThumbType enumSelType, int iSelId, ref TreeNode tnSel )
		{
			string strIcon = Convert.ToString( row["icon_location"] );
			TreeNode tn = new TreeNode( Convert.ToString( row["name"] ) );
			tn.Tag = new ThumbInfo( Convert.ToInt32( row[strIdCol] ), enumType, strIcon );
			tn.ToolTipText = Convert.ToString( row["notes"] );
			tn.ImageIndex = tn.SelectedImageIndex = AddBucketIcon( imgs, strIcon, enumType );
			if ( enumType == enumSelType && ( (ThumbInfo)tn.Tag ).m_iId == iSelId )
				tnSel = tn;
			return tn;
		}

		private ThumbInfo GetSelectedBucketNodeInfo()
		{
			return tvBucketTree.SelectedNode == null ? null : (ThumbInfo)tvBucketTree.SelectedNode.Tag;
		}

		/// <summary>
		/// The bucket's images in the bucket view, which is shown if it was hidden.
		/// </summary>
		public void DisplayBucket( int iBucketId )
		{
			ImageList imgs = NewImageList( SettingsNonPersistent.ThumbnailWidth, SettingsNonPersistent.ThumbnailHeight );
			DataTable tblImages = m_folderDataView.m_fullDataSet.Tables["Images"];
			lvBuckets.BeginUpdate();
			lvBuckets.Items.Clear();
			lvBuckets.LargeImageList = imgs;
			foreach ( object oImgId in m_dataAccessBuckets.GetBucketImgs( iBucketId ) )
			{
				foreach ( DataRowView row in new DataView( tblImages, "img_id = " + oImgId, "", DataViewRowState.CurrentRows ) )
					lvBuckets.Items.Add( MakeThumbItem( row, imgs ) );
			}
			lvBuckets.EndUpdate();

			DataView dvBucket = m_dataAccessBuckets.GetBucketData( iBucketId );
			m_labelBucketbarName.Text = dvBucket.Count > 0 ? Convert.ToString( dvBucket[0]["name"] ) : "";
			m_labelBucketImgCount.Text = lvBuckets.Items.Count + " images";
			m_iDisplayedBucketId = iBucketId;
			BucketView_NeedsRefreshing = false;
			if ( splitThumbs.Panel2Collapsed )
				ToggleBucketView();
		}

		/// <summary>
		/// A group's buckets in the bucket view, or all groups for -1.
		/// </summary>
		private void DisplayGroup( int iGrpId )
		{
			bool bAllGroups = iGrpId == -1;
			enumThumbType enumType = bAllGroups ? enumThumbType.Bucket_Group : enumThumbType.Bucket;
			DataView dv = bAllGroups ? m_dataAccessBuckets.GetAllGrps() : m_dataAccessBuckets.GetGroupBuckets( iGrpId );
			ImageList imgs = NewImageList( 48, 48 );
			lvBuckets.BeginUpdate();
			lvBuckets.Items.Clear();
			lvBuckets.LargeImageList = imgs;
			foreach ( DataRowView row in dv )
			{
				string strIcon = Convert.ToString( row["icon_location"] );
				ListViewItem lvi = new ListViewItem( Convert.ToString( row["name"] ) );
				lvi.Tag = new ThumbInfo( Convert.ToInt32( row[bAllGroups ? "bucket_grp_id" : "bucket_id"] ), enumType, strIcon );
				lvi.ToolTipText = Convert.ToString( row["notes"] );
				lvi.ImageIndex = AddBucketIcon( imgs, strIcon, enumType );
				lvBuckets.Items.Add( lvi );
			}
			lvBuckets.EndUpdate();

			m_labelBucketbarName.Text = bAllGroups ? "Groups" : Convert.ToString( m_dataAccessBuckets.GetGroupData( iGrpId )[0]["name"] );
			m_labelBucketImgCount.Text = dv.Count + ( bAllGroups ? " groups" : " " + m_strBucketUIName + "s" );
			m_iDisplayedBucketId = -1;
			m_iDisplayedGroupId = iGrpId;
		}

		/// <summary>
		/// Shows or hides the bucket view, keeping its height and state in the settings.
		/// </summary>
		private void ToggleBucketView()
		{
			if ( !splitThumbs.Panel2Collapsed )
				m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_Buckets_BucketViewHeight, splitThumbs.Height - splitThumbs.SplitterDistance );
			splitThumbs.Panel2Collapsed = !splitThumbs.Panel2Collapsed;
			if ( !splitThumbs.Panel2Collapsed )
				SetBucketViewHeight( m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_Buckets_BucketViewHeight, ConfigSettings.DEF_Buckets_BucketViewHeight ) );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_Buckets_ShowBucketView, splitThumbs.Panel2Collapsed ? 0 : 1 );
		}

		/// <summary>
		/// New (iId -1) or existing group or bucket through the properties dialog; the tree is
		/// then reloaded with it selected.
		/// </summary>
		private void EditBucketOrGroup( enumThumbType enumType, int iId, int iGrpId )
		{
			bool bGroup = enumType == enumThumbType.Bucket_Group;
			string strWhat = bGroup ? "Group" : m_strBucketUIName;
			BucketProperties dlg = new BucketProperties( iId == -1 ? "New " + strWhat : strWhat + " Properties", "", "", "" );
			if ( iId != -1 )
			{
				DataView dv = bGroup ? m_dataAccessBuckets.GetGroupData( iId ) : m_dataAccessBuckets.GetBucketData( iId );
				dlg.m_tbName.Text = Convert.ToString( dv[0]["name"] );
				dlg.m_tbNotes.Text = Convert.ToString( dv[0]["notes"] );
				dlg.m_tbIcon.Text = Convert.ToString( dv[0]["icon_location"] );
			}
			if ( dlg.ShowDialog( this ) != DialogResult.OK )
				return;

			if ( iId == -1 && bGroup )
				iId = m_dataAccessBuckets.AddGroup( dlg.m_tbName.Text, dlg.m_tbNotes.Text, dlg.m_tbIcon.Text );
			else if ( iId == -1 )
				iId = m_dataAccessBuckets.AddBucket( iGrpId, dlg.m_tbName.Text, dlg.m_tbNotes.Text, dlg.m_tbIcon.Text );
			else if ( bGroup )
				m_dataAccessBuckets.UpdateGroup( iId, dlg.m_tbName.Text, dlg.m_tbNotes.Text, dlg.m_tbIcon.Text );
			else
				m_dataAccessBuckets.UpdateBucket( iId, dlg.m_tbName.Text, dlg.m_tbNotes.Text, dlg.m_tbIcon.Text );
			LoadBucketTree( enumType, iId );
		}

		/// <summary>
		/// The group a new bucket goes in: the group itself, or a bucket's group.
		/// </summary>
		private int GetGroupOf( ThumbInfo ti )
		{
			return ti.m_enumType == enumThumbType.Bucket_Group ? ti.m_iId : m_dataAccessBuckets.GetBucketsGrpId( ti.m_iId );
		}

		private void OpenBucketWnd( int iBucketId )
		{
			Bucket_SingleView wnd = new Bucket_SingleView( iBucketId );
			wnd.TopMost = true;
			wnd.Show();
		}

		/// <summary>
		/// What the bucket view's menu acts on: the shown bucket, else the selected group or
		/// bucket, else the shown group (id -1 at the groups level).
		/// </summary>
		private ThumbInfo GetBucketViewTarget()
		{
			if ( m_iDisplayedBucketId != -1 )
				return new ThumbInfo( m_iDisplayedBucketId, enumThumbType.Bucket, "" );
			if ( lvBuckets.SelectedItems.Count > 0 )
				return (ThumbInfo)lvBuckets.SelectedItems[0].Tag;
			return new ThumbInfo( m_iDisplayedGroupId, enumThumbType.Bucket_Group, "" );
		}

		/// <summary>
		/// The dropped catalogued images (DataFormats.FileDrop paths; folders and files not in the
		/// catalogue are skipped) into m_strExternalBucketId's bucket, each once.
		/// </summary>
		public void DropImagesToBucket( object sender, DragEventArgs e )
		{
			int iBucketId = Convert.ToInt32( m_strExternalBucketId );
			ArrayList alInBucket = new ArrayList();
			foreach ( object oImgId in m_dataAccessBuckets.GetBucketImgs( iBucketId ) )
				alInBucket.Add( Convert.ToInt32( oImgId ) );

			foreach ( string strPath in (string[])e.Data.GetData( DataFormats.FileDrop ) )
			{
				foreach ( DataRow row in m_folderDataView.m_fullDataSet.Tables["Images"].Select( "is_a_folder = 0 AND img_loc = '" + SqlHelper.FieldCheck( strPath ) + "'" ) )
				{
					int iImgId = Convert.ToInt32( row["img_id"] );
					if ( !alInBucket.Contains( iImgId ) )
					{
						m_dataAccessBuckets.AddImgToBucket( iBucketId, iImgId );
						alInBucket.Add( iImgId );
					}
				}
			}
		}

		/// <summary>
		/// Drags the selected thumbnails out as the files' paths.
		/// </summary>
		private void DragThumbs( ListView lv, DNDSourceSpecific enumSource )
		{
			ArrayList alPaths = new ArrayList();
			foreach ( ListViewItem lvi in lv.SelectedItems )
				alPaths.Add( ( (ThumbInfo)lvi.Tag ).m_strImgLoc );
			m_enumDNDSourceSpecific = enumSource;
			lv.DoDragDrop( new DataObject( DataFormats.FileDrop, alPaths.ToArray( typeof( string ) ) ), DragDropEffects.Copy | DragDropEffects.Move );
			m_enumDNDSourceSpecific = DNDSourceSpecific.None;
		}

		private void RemoveSelectedFromBucket()
		{
			ArrayList alImgIds = new ArrayList();
			foreach ( ListViewItem lvi in lvBuckets.SelectedItems )
				alImgIds.Add( ( (ThumbInfo)lvi.Tag ).m_iId );
			m_dataAccessBuckets.DeleteBucketImages( ref alImgIds, m_iDisplayedBucketId );
			DisplayBucket( m_iDisplayedBucketId );
		}

		/// <summary>
		/// Images go on a bucket (copy), a bucket goes on a group other than its own (move).
		/// </summary>
		private DragDropEffects GetBucketTreeDropEffect( DragEventArgs e, TreeNode tnTarget )
		{
			if ( tnTarget == null )
				return DragDropEffects.None;
			ThumbInfo ti = (ThumbInfo)tnTarget.Tag;
			if ( e.Data.GetDataPresent( DataFormats.FileDrop ) && ti.m_enumType == enumThumbType.Bucket )
				return DragDropEffects.Copy;
			TreeNode tnDragged = (TreeNode)e.Data.GetData( typeof( TreeNode ) );
			if ( tnDragged != null && ti.m_enumType == enumThumbType.Bucket_Group && tnDragged.Parent != tnTarget )
				return DragDropEffects.Move;
			return DragDropEffects.None;
		}

		private TreeNode GetBucketNodeAt( DragEventArgs e )
		{
			return tvBucketTree.GetNodeAt( tvBucketTree.PointToClient( new Point( e.X, e.Y ) ) );
		}

		private void HighlightBucketDropTarget( TreeNode tn )
		{
			if ( m_tnBucketDropTarget != null )
				m_tnBucketDropTarget.BackColor = Color.Empty;
			m_tnBucketDropTarget = tn;
			if ( tn != null )
				tn.BackColor = Color.LightSteelBlue;
		}

		private void tvBucketTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ThumbInfo ti = (ThumbInfo)e.Node.Tag;
			if ( ti.m_enumType == enumThumbType.Bucket )
				DisplayBucket( ti.m_iId );
			else
				DisplayGroup( ti.m_iId );
		}

		private void tvBucketTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ThumbInfo ti = (ThumbInfo)e.Node.Tag;
			if ( ti.m_enumType == enumThumbType.Bucket )
				OpenBucketWnd( ti.m_iId );
		}

		private void tvBucketTree_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode tn = (TreeNode)e.Item;
			if ( ( (ThumbInfo)tn.Tag ).m_enumType != enumThumbType.Bucket )
				return;
			m_enumDNDSourceSpecific = DNDSourceSpecific.BucketTree_Node;
			tvBucketTree.DoDragDrop( tn, DragDropEffects.Move );
			m_enumDNDSourceSpecific = DNDSourceSpecific.None;
		}

		/// <summary>
		/// Also the drag-and-drop window's DragEnter: dropped files are taken; a bucket node only
		/// by the tree.
		/// </summary>
		public void tvBucketTree_DragEnter(object sender, DragEventArgs e)
		{
			if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
				e.Effect = DragDropEffects.Copy;
			else if ( sender == tvBucketTree && e.Data.GetDataPresent( typeof( TreeNode ) ) )
				e.Effect = DragDropEffects.Move;
			else
				e.Effect = DragDropEffects.None;
		}

		private void tvBucketTree_DragOver(object sender, DragEventArgs e)
		{
			TreeNode tn = GetBucketNodeAt( e );
			e.Effect = GetBucketTreeDropEffect( e, tn );
			HighlightBucketDropTarget( e.Effect == DragDropEffects.None ? null : tn );
		}

		private void tvBucketTree_DragLeave(object sender, EventArgs e)
		{
			HighlightBucketDropTarget( null );
		}

		private void tvBucketTree_DragDrop(object sender, DragEventArgs e)
		{
			HighlightBucketDropTarget( null );
			TreeNode tn = GetBucketNodeAt( e );
			DragDropEffects effect = GetBucketTreeDropEffect( e, tn );
			if ( effect == DragDropEffects.Copy )
			{
				ThumbInfo ti = (ThumbInfo)tn.Tag;
				m_strExternalBucketId = ti.m_iId.ToString();
				DropImagesToBucket( sender, e );
				if ( ti.m_iId == m_iDisplayedBucketId )
					DisplayBucket( ti.m_iId );
			}
			else if ( effect == DragDropEffects.Move )
			{
				int iBucketId = ( (ThumbInfo)( (TreeNode)e.Data.GetData( typeof( TreeNode ) ) ).Tag ).m_iId;
				m_dataAccessBuckets.MoveBucket( iBucketId, ( (ThumbInfo)tn.Tag ).m_iId );
				LoadBucketTree( enumThumbType.Bucket, iBucketId );
			}
		}

		private void SelectBucketNodeAt( Point pt )
		{
			if ( tvBucketTree.GetNodeAt( pt ) != null )
				tvBucketTree.SelectedNode = tvBucketTree.GetNodeAt( pt );
		}

		/// <summary>
		/// A right click selects the node under it, for the context menu.
		/// </summary>
		private void tvBucketTree_MouseUp(object sender, MouseEventArgs e)
		{
			if ( e.Button == MouseButtons.Right )
				SelectBucketNodeAt( e.Location );
		}

		/// <summary>
		/// The node under the mouse is selected here too: Mono opens the menu before MouseUp.
		/// </summary>
		private void contextMenuStrip_Buckets_Opening(object sender, CancelEventArgs e)
		{
			SelectBucketNodeAt( tvBucketTree.PointToClient( Cursor.Position ) );
			ThumbInfo ti = GetSelectedBucketNodeInfo();
			contextBucketsAdd.Enabled = ti != null;
			contextBucketsDelete.Enabled = ti != null;
			contextBucketsOpen.Enabled = ti != null && ti.m_enumType == enumThumbType.Bucket;
			contextBucketsProperties.Enabled = ti != null;
		}

		private void contextGroupAdd_Click(object sender, EventArgs e)
		{
			EditBucketOrGroup( enumThumbType.Bucket_Group, -1, -1 );
		}

		private void contextBucketsAdd_Click(object sender, EventArgs e)
		{
			EditBucketOrGroup( enumThumbType.Bucket, -1, GetGroupOf( GetSelectedBucketNodeInfo() ) );
		}

		/// <summary>
		/// Asks first. A group goes with its buckets; the images stay in the catalogue.
		/// </summary>
		private void contextBucketsDelete_Click(object sender, EventArgs e)
		{
			TreeNode tn = tvBucketTree.SelectedNode;
			ThumbInfo ti = (ThumbInfo)tn.Tag;
			bool bGroup = ti.m_enumType == enumThumbType.Bucket_Group;
			string strMsg = "Remove " + ( bGroup ? "the group '" + tn.Text + "' and its " + m_strBucketUIName + "s" : "'" + tn.Text + "'" ) + "?";
			if ( MessageBox.Show( this, strMsg, "Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
				return;
			if ( bGroup )
			{
				foreach ( TreeNode tnBucket in tn.Nodes )
					m_dataAccessBuckets.DeleteBucket( ( (ThumbInfo)tnBucket.Tag ).m_iId );
				m_dataAccessBuckets.DeleteGroup( ti.m_iId );
			}
			else
				m_dataAccessBuckets.DeleteBucket( ti.m_iId );
			LoadBucketTree( enumThumbType.Image, -1 );
			DisplayGroup( -1 );
		}

		private void contextBucketsOpen_Click(object sender, EventArgs e)
		{
			OpenBucketWnd( GetSelectedBucketNodeInfo().m_iId );
		}

		private void contextBucketsProperties_Click(object sender, EventArgs e)
		{
			ThumbInfo ti = GetSelectedBucketNodeInfo();
			EditBucketOrGroup( ti.m_enumType, ti.m_iId, -1 );
		}

		private void menuImgBck_NewGroup_Click(object sender, EventArgs e)
		{
			contextGroupAdd_Click( sender, e );
		}

		private void menuImgBck_NewBucket_Click(object sender, EventArgs e)
		{
			EditBucketOrGroup( enumThumbType.Bucket, -1, GetGroupOf( GetBucketViewTarget() ) );
		}

		private void menuImgBck_DeleteFromBucket_Click(object sender, EventArgs e)
		{
			RemoveSelectedFromBucket();
		}

		private void menuImgBck_OpenDndWnd_Click(object sender, EventArgs e)
		{
			OpenBucketWnd( GetBucketViewTarget().m_iId );
		}

		private void menuImgBck_Properties_Click(object sender, EventArgs e)
		{
			ThumbInfo ti = GetBucketViewTarget();
			EditBucketOrGroup( ti.m_enumType, ti.m_iId, -1 );
		}

		/// <summary>
		/// A bucket's images: remove and the image operations; groups and buckets: new group, new
		/// bucket.
		/// </summary>
		private void contextMenuStrip_BucketImageThumbs_Opening(object sender, CancelEventArgs e)
		{
			ThumbInfo ti = GetBucketViewTarget();
			bool bImages = m_iDisplayedBucketId != -1;
			menuImgBck_NewGroup.Visible = !bImages;
			menuImgBck_NewBucket.Visible = !bImages;
			menuImgBck_NewBucket.Enabled = ti.m_iId != -1;
			menuImgBck_DeleteFromBucket.Visible = bImages;
			menuImgBck_DeleteFromBucket.Enabled = lvBuckets.SelectedItems.Count > 0;
			menuImgBck_OpenDndWnd.Enabled = ti.m_enumType == enumThumbType.Bucket;
			menuImgBck_Properties.Enabled = ti.m_iId != -1;
			ToolStripItemCollection items = contextMenuStrip_BucketImageThumbs.Items;
			for ( int i = items.IndexOf( menuEditData_Bucket ); i <= items.IndexOf( menuSetWallpaper_Bucket ); i++ )
				items[i].Enabled = bImages;
		}

		private DragDropEffects GetBucketViewDropEffect( DragEventArgs e )
		{
			if ( m_iDisplayedBucketId != -1 && e.Data.GetDataPresent( DataFormats.FileDrop ) && m_enumDNDSourceSpecific != DNDSourceSpecific.BucketThumbs_Image )
				return DragDropEffects.Copy;
			return DragDropEffects.None;
		}

		private void lvBuckets_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = GetBucketViewDropEffect( e );
			if ( e.Effect != DragDropEffects.None )
				lvBuckets.BackColor = Color.LightSteelBlue;
		}

		private void lvBuckets_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = GetBucketViewDropEffect( e );
		}

		private void lvBuckets_DragLeave(object sender, EventArgs e)
		{
			lvBuckets.BackColor = Color.FloralWhite;
		}

		private void lvBuckets_DragDrop(object sender, DragEventArgs e)
		{
			lvBuckets.BackColor = Color.FloralWhite;
			if ( GetBucketViewDropEffect( e ) == DragDropEffects.None )
				return;
			m_strExternalBucketId = m_iDisplayedBucketId.ToString();
			DropImagesToBucket( sender, e );
			DisplayBucket( m_iDisplayedBucketId );
		}

		/// <summary>
		/// An image opens in the Data View; a group or bucket opens in the bucket view.
		/// </summary>
		private void lvBuckets_DoubleClick(object sender, EventArgs e)
		{
			if ( lvBuckets.SelectedItems.Count == 0 )
				return;
			ThumbInfo ti = (ThumbInfo)lvBuckets.SelectedItems[0].Tag;
			if ( ti.m_enumType == enumThumbType.Image )
				menuEditData_Bucket_Click( sender, e );
			else if ( ti.m_enumType == enumThumbType.Bucket )
				DisplayBucket( ti.m_iId );
			else
				DisplayGroup( ti.m_iId );
		}

		/// <summary>
		/// Coming back to the bucket view selects the item last chosen (or the one now in its
		/// place after a reload).
		/// </summary>
		private void lvBuckets_Enter(object sender, EventArgs e)
		{
			if ( lvBuckets.SelectedItems.Count == 0 && m_iBucketViewSelIdx < lvBuckets.Items.Count )
				lvBuckets.Items[m_iBucketViewSelIdx].Selected = true;
		}

		private void lvBuckets_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			if ( ( (ThumbInfo)e.Item.Tag ).m_enumType == enumThumbType.Image )
				m_lvThumbnails_ItemMouseHover( sender, e );
		}

		private void lvBuckets_MouseLeave(object sender, EventArgs e)
		{
			m_lvThumbnails_MouseLeave( sender, e );
		}

		private void lvBuckets_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( lvBuckets.SelectedIndices.Count > 0 )
				m_iBucketViewSelIdx = lvBuckets.SelectedIndices[0];
		}

		private void lvBuckets_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if ( m_iDisplayedBucketId != -1 )
				DragThumbs( lvBuckets, DNDSourceSpecific.BucketThumbs_Image );
		}

		/// <summary>
		/// From a bucket's images to its group's buckets, and from there to all groups.
		/// </summary>
		private void btnBucketUp_Click(object sender, EventArgs e)
		{
			if ( m_iDisplayedBucketId != -1 )
				DisplayGroup( m_dataAccessBuckets.GetBucketsGrpId( m_iDisplayedBucketId ) );
			else
				DisplayGroup( -1 );
		}

		private void btnShowBucketWnd_Click(object sender, EventArgs e)
		{
			ToggleBucketView();
			if ( !splitThumbs.Panel2Collapsed && BucketView_NeedsRefreshing )
				DisplayBucket( m_iDisplayedBucketId );
		}

		private void m_lvThumbnails_ItemDrag(object sender, ItemDragEventArgs e)
		{
			DragThumbs( m_lvThumbnails, DNDSourceSpecific.MainThumbs_Image );
		}

		/// <summary>
		/// A bucket's images dragged back onto the thumbnails leave the bucket.
		/// </summary>
		private void m_lvThumbnails_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = m_enumDNDSourceSpecific == DNDSourceSpecific.BucketThumbs_Image ? DragDropEffects.Move : DragDropEffects.None;
		}

		private void m_lvThumbnails_DragDrop(object sender, DragEventArgs e)
		{
			if ( m_enumDNDSourceSpecific == DNDSourceSpecific.BucketThumbs_Image )
				RemoveSelectedFromBucket();
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;
using PhotoDB;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Jobs 10 and 11: groups and buckets, images dragged in and out, the drag-and-drop window.
	/// </summary>
	public class BucketTests
	{
		private DataAccess_Buckets m_dab = new DataAccess_Buckets();

		/// <summary>
		/// The main window over a catalogued folder of three JPEGs, the buckets tab shown.
		/// </summary>
		private static MainForm Open( out string[] astrImgs )
		{
			string strFolder = TestDb.NewFolder( "buckets" );
			astrImgs = new string[3];
			for ( int i = 0; i < 3; i++ )
				astrImgs[i] = TestDb.WriteJpeg( strFolder, "img" + i + ".jpg", 60, 40, Color.Coral );
			MainForm form = FormDriver.Open();
			new FileMgmt().AddOnlineRootFolder( strFolder );
			FolderDataView.Instance().Init();
			TabControl tabs = FormDriver.Get<TabControl>( form, "tabctrlTreeViews" );
			tabs.SelectedTab = FormDriver.Get<TabPage>( form, "tabPageBuckets" );
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Runs a New Group, New Bucket or Properties menu item, naming the thing in its dialog.
		/// </summary>
		private static void Edit( MainForm form, string strHandler, string strName )
		{
			FormDriver.WithDialogs( () => FormDriver.Call( form, strHandler, null, EventArgs.Empty ), f =>
			{
				( (BucketProperties)f ).m_tbName.Text = strName;
				f.DialogResult = DialogResult.OK;
			} );
		}

		private static void Answer( MainForm form, string strHandler, DialogResult answer )
		{
			FormDriver.WithDialogs( () => FormDriver.Call( form, strHandler, null, EventArgs.Empty ), f => f.DialogResult = answer );
		}

		/// <summary>
		/// Drops data on a node of the bucket tree, through its DragEnter, DragOver and DragDrop;
		/// returns the effect DragOver gave.
		/// </summary>
		private static DragDropEffects DropOnNode( MainForm form, object data, TreeNode tn )
		{
			TreeView tv = FormDriver.Get<TreeView>( form, "tvBucketTree" );
			Point pt = tv.PointToScreen( new Point( tn.Bounds.X + 4, tn.Bounds.Y + tn.Bounds.Height / 2 ) );
			DragEventArgs e = new DragEventArgs( data is string[] ? new DataObject( DataFormats.FileDrop, data ) : new DataObject( data ), 0, pt.X, pt.Y, DragDropEffects.All, DragDropEffects.None );
			form.tvBucketTree_DragEnter( tv, e );
			FormDriver.Call( form, "tvBucketTree_DragOver", tv, e );
			DragDropEffects effect = e.Effect;
			FormDriver.Call( form, "tvBucketTree_DragDrop", tv, e );
			return effect;
		}

		private static TreeNode FindNode( TreeView tv, enumThumbType enumType, int iId )
		{
			foreach ( TreeNode tnGrp in tv.Nodes )
			{
				foreach ( TreeNode tn in tnGrp.Nodes )
					if ( enumType == enumThumbType.Bucket && ( (ThumbInfo)tn.Tag ).m_iId == iId )
						return tn;
				if ( enumType == enumThumbType.Bucket_Group && ( (ThumbInfo)tnGrp.Tag ).m_iId == iId )
					return tnGrp;
			}
			return null;
		}

		private static int IdOf( TreeNode tn )
		{
			return ( (ThumbInfo)tn.Tag ).m_iId;
		}

		[Fact]
		public void GroupAndBucket_ImagesDraggedIn_OneRemoved_BucketMoved_WindowDrop()
		{
			string[] astrImgs;
			MainForm form = Open( out astrImgs );
			TreeView tv = FormDriver.Get<TreeView>( form, "tvBucketTree" );
			ListView lvBuckets = FormDriver.Get<ListView>( form, "lvBuckets" );
			try
			{
				Edit( form, "contextGroupAdd_Click", "Trips" );
				int iTripsId = IdOf( tv.SelectedNode );
				Edit( form, "contextBucketsAdd_Click", "Beach" );
				Assert.Equal( "Trips", tv.SelectedNode.Parent.Text );
				int iBucketId = IdOf( tv.SelectedNode );

				form.m_enumDNDSourceSpecific = MainForm.DNDSourceSpecific.MainThumbs_Image;
				Assert.Equal( DragDropEffects.Copy, DropOnNode( form, new string[] { astrImgs[0], astrImgs[1] }, tv.SelectedNode ) );
				Assert.Equal( 2, lvBuckets.Items.Count );
				Assert.Equal( 2, m_dab.GetBucketImgs( iBucketId ).Count );
				Assert.False( FormDriver.Get<SplitContainer>( form, "splitThumbs" ).Panel2Collapsed );
				Assert.Equal( "Beach", FormDriver.Get<Label>( form, "m_labelBucketbarName" ).Text );

				lvBuckets.Items[0].Selected = true;
				FormDriver.Call( form, "menuImgBck_DeleteFromBucket_Click", null, EventArgs.Empty );
				Assert.Equal( 1, lvBuckets.Items.Count );
				Assert.Equal( 1, m_dab.GetBucketImgs( iBucketId ).Count );

				Edit( form, "contextGroupAdd_Click", "Home" );
				int iHomeId = IdOf( tv.SelectedNode );
				Assert.Equal( DragDropEffects.Move, DropOnNode( form, FindNode( tv, enumThumbType.Bucket, iBucketId ), FindNode( tv, enumThumbType.Bucket_Group, iHomeId ) ) );
				Assert.Equal( iHomeId, m_dab.GetBucketsGrpId( iBucketId ) );
				Assert.Equal( "Home", FindNode( tv, enumThumbType.Bucket, iBucketId ).Parent.Text );

				// The window's drop adds the new image; the one already there stays once.
				Bucket_SingleView wnd = new Bucket_SingleView( iBucketId );
				wnd.Show();
				Application.DoEvents();
				Assert.Equal( "Beach", wnd.Text );
				DragEventArgs e = new DragEventArgs( new DataObject( DataFormats.FileDrop, new string[] { astrImgs[0], astrImgs[1], astrImgs[2] } ), 0, 0, 0, DragDropEffects.All, DragDropEffects.None );
				FormDriver.Call( wnd, "Bucket_SingleView_DragEnter", wnd, e );
				Assert.Equal( DragDropEffects.Copy, e.Effect );
				FormDriver.Call( wnd, "Bucket_SingleView_DragDrop", wnd, e );
				Assert.Equal( 3, m_dab.GetBucketImgs( iBucketId ).Count );
				Assert.Equal( 3, lvBuckets.Items.Count );
				wnd.Close();
			}
			finally
			{
				form.Close();
			}
		}

		/// <summary>
		/// Drops that don't fit are refused: images on a group, a bucket on its own group or on
		/// a bucket, files not in the catalogue, a bucket node on the window.
		/// </summary>
		[Fact]
		public void Drops_WrongTargetsAndUncataloguedFiles_ChangeNothing()
		{
			string[] astrImgs;
			MainForm form = Open( out astrImgs );
			TreeView tv = FormDriver.Get<TreeView>( form, "tvBucketTree" );
			try
			{
				Edit( form, "contextGroupAdd_Click", "G" );
				int iGrpId = IdOf( tv.SelectedNode );
				Edit( form, "contextBucketsAdd_Click", "B1" );
				int iB1 = IdOf( tv.SelectedNode );
				Edit( form, "contextBucketsAdd_Click", "B2" );
				int iB2 = IdOf( tv.SelectedNode );

				Assert.Equal( DragDropEffects.None, DropOnNode( form, new string[] { astrImgs[0] }, FindNode( tv, enumThumbType.Bucket_Group, iGrpId ) ) );
				Assert.Equal( DragDropEffects.None, DropOnNode( form, FindNode( tv, enumThumbType.Bucket, iB1 ), FindNode( tv, enumThumbType.Bucket_Group, iGrpId ) ) );
				Assert.Equal( DragDropEffects.None, DropOnNode( form, FindNode( tv, enumThumbType.Bucket, iB1 ), FindNode( tv, enumThumbType.Bucket, iB2 ) ) );
				Assert.Equal( DragDropEffects.Copy, DropOnNode( form, new string[] { "/nowhere/x.jpg" }, FindNode( tv, enumThumbType.Bucket, iB1 ) ) );
				Assert.Equal( 0, m_dab.GetBucketImgs( iB1 ).Count );
				Assert.Equal( iGrpId, m_dab.GetBucketsGrpId( iB1 ) );

				DragEventArgs e = new DragEventArgs( new DataObject( FindNode( tv, enumThumbType.Bucket, iB1 ) ), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move );
				form.tvBucketTree_DragEnter( new Bucket_SingleView( iB1 ), e );
				Assert.Equal( DragDropEffects.None, e.Effect );
			}
			finally
			{
				form.Close();
			}
		}

		/// <summary>
		/// Properties renames; Remove asks, and a group goes with its buckets only on Yes.
		/// </summary>
		[Fact]
		public void Properties_Renames_Remove_AsksThenTakesGroupWithBuckets()
		{
			string[] astrImgs;
			MainForm form = Open( out astrImgs );
			TreeView tv = FormDriver.Get<TreeView>( form, "tvBucketTree" );
			try
			{
				Edit( form, "contextGroupAdd_Click", "Old" );
				int iGrpId = IdOf( tv.SelectedNode );
				Edit( form, "contextBucketsAdd_Click", "Inside" );
				int iBucketId = IdOf( tv.SelectedNode );
				tv.SelectedNode = FindNode( tv, enumThumbType.Bucket_Group, iGrpId );
				Edit( form, "contextBucketsProperties_Click", "New" );
				Assert.Equal( "New", Convert.ToString( m_dab.GetGroupData( iGrpId )[0]["name"] ) );
				Assert.Equal( "New", tv.SelectedNode.Text );

				Answer( form, "contextBucketsDelete_Click", DialogResult.No );
				Assert.Equal( 1, m_dab.GetGroupData( iGrpId ).Count );

				tv.SelectedNode = FindNode( tv, enumThumbType.Bucket_Group, iGrpId );
				Answer( form, "contextBucketsDelete_Click", DialogResult.Yes );
				Assert.Equal( 0, m_dab.GetGroupData( iGrpId ).Count );
				Assert.Equal( 0, m_dab.GetBucketData( iBucketId ).Count );
				Assert.Null( FindNode( tv, enumThumbType.Bucket_Group, iGrpId ) );
			}
			finally
			{
				form.Close();
			}
		}

		/// <summary>
		/// The bucket view takes a drop, goes up to the group and back; the toolbar button hides
		/// and shows it and keeps the choice; an image dragged back onto the thumbnails leaves the
		/// bucket.
		/// </summary>
		[Fact]
		public void BucketView_DropUpAndBack_Toggle_DragBackToThumbsRemoves()
		{
			string[] astrImgs;
			MainForm form = Open( out astrImgs );
			TreeView tv = FormDriver.Get<TreeView>( form, "tvBucketTree" );
			SplitContainer split = FormDriver.Get<SplitContainer>( form, "splitThumbs" );
			ListView lvBuckets = FormDriver.Get<ListView>( form, "lvBuckets" );
			try
			{
				Edit( form, "contextGroupAdd_Click", "G" );
				Edit( form, "contextBucketsAdd_Click", "B" );
				int iBucketId = IdOf( tv.SelectedNode );
				DragEventArgs e = new DragEventArgs( new DataObject( DataFormats.FileDrop, new string[] { astrImgs[0] } ), 0, 0, 0, DragDropEffects.All, DragDropEffects.None );
				FormDriver.Call( form, "lvBuckets_DragEnter", lvBuckets, e );
				Assert.Equal( DragDropEffects.Copy, e.Effect );
				FormDriver.Call( form, "lvBuckets_DragDrop", lvBuckets, e );
				Assert.Equal( 1, lvBuckets.Items.Count );

				// Up shows the group's buckets; a double-click on one opens it again.
				FormDriver.Call( form, "btnBucketUp_Click", null, EventArgs.Empty );
				Assert.Equal( enumThumbType.Bucket, ( (ThumbInfo)lvBuckets.Items[0].Tag ).m_enumType );
				lvBuckets.Items[0].Selected = true;
				FormDriver.Call( form, "lvBuckets_DoubleClick", null, EventArgs.Empty );
				Assert.Equal( enumThumbType.Image, ( (ThumbInfo)lvBuckets.Items[0].Tag ).m_enumType );

				FormDriver.Call( form, "btnShowBucketWnd_Click", null, EventArgs.Empty );
				Assert.True( split.Panel2Collapsed );
				Assert.Equal( 0, ConfigSettings.Instance().GetIntColumn( ConfigSettings.SETTINGS_Buckets_ShowBucketView, 1 ) );
				FormDriver.Call( form, "btnShowBucketWnd_Click", null, EventArgs.Empty );
				Assert.False( split.Panel2Collapsed );
				Assert.Equal( 1, ConfigSettings.Instance().GetIntColumn( ConfigSettings.SETTINGS_Buckets_ShowBucketView, 0 ) );

				lvBuckets.Items[0].Selected = true;
				form.m_enumDNDSourceSpecific = MainForm.DNDSourceSpecific.BucketThumbs_Image;
				FormDriver.Call( form, "m_lvThumbnails_DragEnter", null, e );
				Assert.Equal( DragDropEffects.Move, e.Effect );
				FormDriver.Call( form, "m_lvThumbnails_DragDrop", null, e );
				Assert.Equal( 0, m_dab.GetBucketImgs( iBucketId ).Count );
				Assert.Equal( 0, lvBuckets.Items.Count );
			}
			finally
			{
				form.m_enumDNDSourceSpecific = MainForm.DNDSourceSpecific.None;
				form.Close();
			}
		}
	}
}

/*
 * Drives the main window's private handlers by reflection on a test catalogue, checking both the
 * Images table of the shared FolderDataView and what the thumbnail list shows. Most tests write
 * JPEGs to a new folder, open a window through Open, drop the folder on a tree node and then click
 * through handlers. Open resets the search filter and Show Sub-Folders flag, which outlive a
 * window because FolderDataView is a single shared instance. Drop must run the drag-over handler
 * first, because that handler sets the effect the drop handler reads. Tests that open their own
 * window close it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoDB;
using PhotoHelpers;
using PhotoMidTier;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Adding photos by a drop on the folder tree, browsing, views and sorting in the main window.
	/// </summary>
	public class BrowseTests
	{
		/// <summary>
		/// A folder a.jpg, b.jpg and sub/c.jpg.
		/// </summary>
		private static string WritePhotos( string strName, int iWidth, int iHeight )
		{
			string strFolder = TestDb.NewFolder( strName );
			TestDb.WriteJpeg( strFolder, "a.jpg", iWidth, iHeight, Color.Red );
			TestDb.WriteJpeg( strFolder, "b.jpg", iWidth, iHeight, Color.Green );
			// The sub-folder gives a second level, so a drop yields two images and one folder at
			// the top and three images in all.
			Directory.CreateDirectory( Path.Combine( strFolder, "sub" ) );
			TestDb.WriteJpeg( Path.Combine( strFolder, "sub" ), "c.jpg", iWidth, iHeight, Color.Blue );
			return strFolder;
		}

		/// <summary>
		/// Drags the folder over the tree node, at the node's place on the screen.
		/// </summary>
		private static DragEventArgs DragOver( MainForm form, TreeNode node, string strFolder )
		{
			Rectangle rc = node.Bounds;
			// DragEventArgs carries screen coordinates, so the node's centre is converted; bounds
			// (10, 20, 40, 16) give client point (30, 28) before PointToScreen.
			Point pt = node.TreeView.PointToScreen( new Point( rc.X + rc.Width / 2, rc.Y + rc.Height / 2 ) );
			DataObject data = new DataObject( DataFormats.FileDrop, new string[] { strFolder } );
			// The effect starts as Copy and the handler overwrites it, so the returned Effect
			// shows whether the node accepts the drop.
			DragEventArgs e = new DragEventArgs( data, 0, pt.X, pt.Y, DragDropEffects.Copy, DragDropEffects.Copy );
			FormDriver.Call( form, "tvFolderTree_DragOver", node.TreeView, e );
			return e;
		}

		/// <summary>
		/// Drops the folder on the tree's Online (0) or Offline (1) node.
		/// </summary>
		private static void Drop( MainForm form, int iNode, string strFolder )
		{
			// Tab 0 is selected before the drag so that the drop lands on the folder tree's tab.
			FormDriver.Get<TabControl>( form, "tabctrlTreeViews" ).SelectedIndex = 0;
			TreeView tv = FormDriver.Get<TreeView>( form, "tvFolderTree" );
			DragEventArgs e = DragOver( form, tv.Nodes[iNode], strFolder );
			// Checking the effect here stops a refused drag from reaching the drop handler
			// unnoticed.
			Assert.Equal( DragDropEffects.Copy, e.Effect );
			FormDriver.Call( form, "tvFolderTree_DragDrop", tv, e );
		}

		private static DataRow[] Rows( string strLike )
		{
			// A prefix match, so the result holds the folder's own row and every row beneath it,
			// folders included.
			return FolderDataView.Instance().m_fullDataSet.Tables["Images"].Select( "img_loc like '" + strLike + "%'" );
		}

		/// <summary>
		/// The main window with no search filter or Show Sub-Folders left by other tests.
		/// </summary>
		private static MainForm Open()
		{
			// FolderDataView is one instance for all tests, so its filter and the Flattened flag
			// must be cleared before the window opens.
			FolderDataView.Instance().ClearDataFilter();
			SettingsNonPersistent.Flattened = false;
			return FormDriver.Open();
		}

		private static List<string> ThumbsInOrder( MainForm form )
		{
			// Unlike FormDriver.Thumbs, this keeps the list view's order, which the sort test
			// needs.
			return FormDriver.Get<ListView>( form, "m_lvThumbnails" ).Items.Cast<ListViewItem>().Select( lvi => lvi.Text ).ToList();
		}

		private static void Click( MainForm form, string strHandler )
		{
			// FormDriver.Call runs Application.DoEvents after the handler, so the window has
			// caught up before the next assertion.
			FormDriver.Call( form, strHandler, null, EventArgs.Empty );
		}

		[Fact]
		public void OnlineDropCataloguesTheFolderWithThumbnails()
		{
			string strFolder = WritePhotos( "online", 640, 480 );
			MainForm form = Open();
			try
			{
				Drop( form, 0, strFolder );

				DataRow[] rows = Rows( strFolder );
				// Three image rows, a.jpg, b.jpg and sub/c.jpg; the folder and sub rows are left
				// out by is_a_folder.
				Assert.Equal( 3, rows.Count( r => Convert.ToInt32( r["is_a_folder"] ) == 0 ) );
				// Every matched row is online, folder rows as well as image rows.
				Assert.All( rows, r => Assert.Equal( Globals.FOLDERS_STATE_ONLINE, Convert.ToString( r["img_state"] ) ) );
				foreach ( DataRow r in rows.Where( r => Convert.ToInt32( r["is_a_folder"] ) == 0 ) )
				{
					PhotoInfo pi = new PhotoInfo();
					pi.iImgId = Convert.ToInt32( r["img_id"] );
					new DataAccess().RetrieveImageData( ref pi );
					// Each stored thumbnail must decode to an image of non-zero width.
					Assert.True( GeneralHelpers.byteArrayToImage( ref pi, true ).Width > 0 );
				}

				// the new folder is shown, its node selected in the tree
				Assert.Equal( new List<string> { "a.jpg", "b.jpg", "sub" }, FormDriver.Thumbs( form ) );
				Assert.Equal( strFolder, SettingsNonPersistent.CurrFolder );
				// The count of 2 is a.jpg and b.jpg alone; the sub-folder count of 3 adds c.jpg.
				Assert.Equal( "2", FormDriver.Get<TextBox>( form, "tbFolderCnt" ).Text );
				Assert.Equal( "3", FormDriver.Get<TextBox>( form, "tbSubFolderCnt" ).Text );
				Assert.Contains( "Done", FormDriver.Get<TextBox>( form, "textBox2" ).Text );

				// only the Online and Offline nodes take a drop
				TreeNode node = FormDriver.Get<TreeView>( form, "tvFolderTree" ).SelectedNode;
				// The selected node's tooltip holds the path, which ties it to the folder just
				// dropped.
				Assert.Equal( strFolder, node.ToolTipText );
				// The same drag over the new node must be refused.
				Assert.Equal( DragDropEffects.None, DragOver( form, node, strFolder ).Effect );
			}
			finally { form.Close(); }
		}

		[Fact]
		public void OfflineDropCataloguesConvertedCopies()
		{
			string strFolder = WritePhotos( "offline", 1024, 768 );
			MainForm form = Open();
			try
			{
				Drop( form, 1, strFolder );

				// Copies go under the offline root with the source path appended; the backslash is
				// removed so the root compares equal to CurrFolder.
				string strOffline = FileUtils.RemoveBackslash( MidTierHelpers.GetRootOfflineThumbsFolder() );
				string strCopies = FileUtils.AppendFolderNames( strOffline, strFolder );
				string[] straCopies = Directory.GetFiles( strCopies, "*.jpg", SearchOption.AllDirectories );
				// All three copies are written, and the 1024-wide source comes back 800 wide.
				Assert.Equal( 3, straCopies.Length );
				using ( Image img = Image.FromFile( straCopies[0] ) )
					Assert.Equal( 800, img.Width );

				DataRow[] rows = Rows( strCopies );
				Assert.Equal( 3, rows.Count( r => Convert.ToInt32( r["is_a_folder"] ) == 0 ) );
				Assert.All( rows, r => Assert.Equal( Globals.FOLDERS_STATE_ARCHIVED, Convert.ToString( r["img_state"] ) ) );
				// An offline drop catalogues only the copies, never the source folder.
				Assert.Empty( Rows( strFolder ) );
				Assert.Equal( strOffline, SettingsNonPersistent.CurrFolder );
			}
			finally { form.Close(); }
		}

		/// <summary>
		/// Selects the thumbnail with that text and double-clicks it.
		/// </summary>
		private static void OpenThumb( MainForm form, string strText )
		{
			FormDriver.Select( form, strText );
			Click( form, "m_lvThumbnails_DoubleClick" );
		}

		[Fact]
		public void ParentFolderShowSubFoldersAndReSyncChangeTheThumbnails()
		{
			string strFolder = WritePhotos( "browse", 64, 48 );
			MainForm form = Open();
			try
			{
				Drop( form, 0, strFolder );
				OpenThumb( form, "sub" );
				Assert.Equal( new List<string> { "c.jpg" }, FormDriver.Thumbs( form ) );

				Click( form, "btnParentFolder_Click" );
				Assert.Equal( new List<string> { "a.jpg", "b.jpg", "sub" }, FormDriver.Thumbs( form ) );
				Click( form, "btnParentFolder_Click" );
				// Going up from the top folder leaves CurrFolder empty, where the thumbnails are
				// root folders named by their last path part.
				Assert.Equal( "", SettingsNonPersistent.CurrFolder );
				OpenThumb( form, Path.GetFileName( strFolder ) );
				OpenThumb( form, "sub" );
				// From sub, the parent button's double-click handler also ends on the dropped
				// folder.
				Click( form, "btnParentFolder_DoubleClick" );
				Assert.Equal( strFolder, SettingsNonPersistent.CurrFolder );

				ToolStripButton tsb = FormDriver.Get<ToolStripButton>( form, "ttsbShowSubfolders" );
				// The button state is set first and the handler then called as the click would,
				// since the handler is given no state of its own.
				tsb.Checked = true;
				Click( form, "m_cbFlatten_Click" );
				// With sub-folders shown, c.jpg replaces the sub entry.
				Assert.Equal( new List<string> { "a.jpg", "b.jpg", "c.jpg" }, FormDriver.Thumbs( form ) );
				tsb.Checked = false;
				Click( form, "m_cbFlatten_Click" );
				Assert.Equal( new List<string> { "a.jpg", "b.jpg", "sub" }, FormDriver.Thumbs( form ) );

				// Re-Sync catalogues what is new on disk, and only that
				TestDb.WriteJpeg( Path.Combine( strFolder, "sub" ), "d.jpg", 64, 48, Color.Black );
				OpenThumb( form, "sub" );
				Click( form, "btnRefresh_Click" );
				Assert.Equal( new List<string> { "c.jpg", "d.jpg" }, FormDriver.Thumbs( form ) );
				// Six rows: the folder, sub, a.jpg, b.jpg, c.jpg and the new d.jpg, so Re-Sync
				// added one row and duplicated none.
				Assert.Equal( 6, Rows( strFolder ).Length );
			}
			finally { form.Close(); }
		}

		/// <summary>
		/// Folders ORed onto the folder filter and taken off again, the filter count over them, and
		/// folders only under a plain global search.
		/// </summary>
		[Fact]
		public void FolderFilterAppendRemoveCountAndFoldersOnly()
		{
			// The shared window is only opened here; the filter calls below act on FolderDataView
			// directly.
			FormDriver.Shared();
			string strFolder = TestDb.Catalogue( "fdvfilter", 64, 48, Color.Red, "a.jpg", "b.jpg", "sub/c.jpg" ), strSub = Path.Combine( strFolder, "sub" );
			TestDb.SetData( Path.Combine( strFolder, "a.jpg" ), "Lagoon" );
			FolderDataView fdv = FolderDataView.Instance();
			fdv.Init();
			fdv.ClearDataFilter();
			fdv.ClearFolderFilter();
			fdv.AppendFolderFilter( strFolder );
			fdv.AppendFolderFilter( strSub );
			// Three images are counted: a.jpg and b.jpg from the folder plus c.jpg from sub;
			// removing sub leaves 2, and swapping leaves only c.jpg.
			Assert.Equal( 3, fdv.GetImageCount() );
			fdv.RemoveFolderFilter( strSub );
			Assert.Equal( 2, fdv.GetImageCount() );
			fdv.AppendFolderFilter( strSub );
			fdv.RemoveFolderFilter( strFolder );
			Assert.Equal( 1, fdv.GetImageCount() );

			PhotoInfo pi = new PhotoInfo();
			pi.strGlobalFilter = "Lagoon";
			fdv.ClearFolderFilter();
			// The global search matches only a.jpg, and FoldersOnly then keeps folder rows, so
			// nothing is left.
			fdv.SetDataFilter( pi, false );
			fdv.FoldersOnly();
			// a.jpg is the only row titled Lagoon, and no folder is
			Assert.Equal( 0, fdv.m_folderDataView.Count );
			// Cleared so the search does not hide rows in later tests.
			fdv.ClearDataFilter();
		}

		/// <summary>
		/// The page names each selected image's path, title and camera, and no image left out.
		/// </summary>
		[Fact]
		public void FullDataViewPageHoldsTheSelectedImagesData()
		{
			MainForm form = Open();
			try
			{
				string strFolder = TestDb.Catalogue( "fdv", 64, 48, Color.Olive, "a.jpg", "b.jpg", "c.jpg" );
				foreach ( string strName in new string[] { "a", "b" } )
				{
					int iId = TestDb.SetData( Path.Combine( strFolder, strName + ".jpg" ), "Title " + strName );
					TestDb.Sql( "update imagestdmetadata set camera_model = @p1 where img_id = @p0", iId, "FdvCam" + strName );
				}
				// Init reloads the data set so the new titles and camera models are seen.
				FolderDataView.Instance().Init();
				SettingsNonPersistent.CurrFolder = strFolder;
				// ShowCurrFolder is called directly after CurrFolder is set, instead of browsing
				// to the folder.
				FormDriver.Call( form, "ShowCurrFolder" );
				FormDriver.Select( form, "a.jpg", "b.jpg" );
				Click( form, "fullDataViewToolStripMenuItem_Click" );

				string strPage = File.ReadAllText( Path.Combine( Path.GetTempPath(), "LorroRia_FDView", "FDView.htm" ) );
				foreach ( string strName in new string[] { "a", "b" } )
				{
					Assert.Contains( Path.Combine( strFolder, strName + ".jpg" ), strPage );
					Assert.Contains( "Title " + strName, strPage );
					Assert.Contains( "FdvCam" + strName, strPage );
				}
				// The separator before c.jpg keeps a longer name ending in c.jpg from matching.
				Assert.DoesNotContain( Path.DirectorySeparatorChar + "c.jpg", strPage );
			}
			finally { form.Close(); }
		}

		[Fact]
		public void SortAndSizeOfTheThumbnailsAreRemembered()
		{
			string strFolder = TestDb.NewFolder( "sort" );
			// Written in b, c, a order so that a sorted result cannot come from write order.
			foreach ( string strName in new string[] { "b.jpg", "c.jpg", "a.jpg" } )
				TestDb.WriteJpeg( strFolder, strName, 32, 24, Color.White );
			MainForm form = Open();
			try
			{
				Drop( form, 0, strFolder );
				Click( form, "byFilenameToolStripMenuItem_Click" );
				Click( form, "decendingToolStripMenuItem_Click" );
				Assert.Equal( new List<string> { "c.jpg", "b.jpg", "a.jpg" }, ThumbsInOrder( form ) );
				// The sort order and the sort field are both stored in the settings row.
				Assert.Equal( "desc", ConfigSettings.Instance().GetStrColumn( ConfigSettings.SETTINGS_ThumbsSortOrder, "" ) );
				Click( form, "ascendingToolStripMenuItem_Click" );
				Assert.Equal( new List<string> { "a.jpg", "b.jpg", "c.jpg" }, ThumbsInOrder( form ) );
				Assert.Equal( "img_loc", ConfigSettings.Instance().GetStrColumn( ConfigSettings.SETTINGS_ThumbsSortByField, "" ) );

				// thumbnail sizes: x3 (the most an image list holds) and x .5
				ListView lv = FormDriver.Get<ListView>( form, "m_lvThumbnails" );
				Click( form, "x3ToolStripMenuItem_Click" );
				// Expected sizes follow 95 x 75: half is 47 x 37 by integer halving, and x3 stops
				// at width 256 with height 75 * 256 / 95 = 202.
				Assert.Equal( new Size( 256, 202 ), lv.LargeImageList.ImageSize );
				Click( form, "x5ToolStripMenuItem_Click" );
				Assert.Equal( new Size( 47, 37 ), lv.LargeImageList.ImageSize );
				Click( form, "x1ToolStripMenuItem_Click" );
				Assert.Equal( new Size( 95, 75 ), lv.LargeImageList.ImageSize );
			}
			finally { form.Close(); }
		}
	}
}

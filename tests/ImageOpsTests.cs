/*
 * Drives the main window's thumbnail menu handlers against real JPEG files in fresh temp folders
 * and a live catalogue, then checks the files on disk, the database rows and the in-memory data
 * set. Each test writes its images through TestDb, opens the window with OpenOn, picks thumbnails
 * with FormDriver.Select and calls a handler by name. A dialog that a handler opens is answered by
 * the callback given to FormDriver.WithDialogs. The DataAccess field and the FolderDataView
 * singleton are shared by all tests, so a filter that one test sets is cleared again, and every
 * test closes its form at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;
using PhotoDB;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The thumbnails' image operations, on images the test writes and catalogues as the program
	/// does: copy and move with data, data only, delete, Data View, Edit Multiple, Similar
	/// Images, wallpaper.
	/// </summary>
	public class ImageOpsTests
	{
		/// <summary>
		/// Shared by all tests and used only to look up ids by path; the asserts below treat -1 as
		/// "no record at this path".
		/// </summary>
		private static DataAccess s_dataAccess = new DataAccess();

		/// <summary>
		/// The main window with strFolder catalogued and its thumbnails shown.
		/// </summary>
		private static MainForm OpenOn( string strFolder )
		{
			MainForm form = FormDriver.Open();
			// Catalogue also re-inits FolderDataView, so the view holds the new folder's rows
			// before ShowCurrFolder draws the thumbnails.
			TestDb.Catalogue( strFolder );
			// The view is a singleton, so a search left over from an earlier test is dropped here
			// and the thumbnails reflect the whole catalogue.
			FolderDataView.Instance().ClearDataFilter();
			// Unflattened, with this folder current: subfolders show as thumbnails of their own,
			// which is what the asserts on "trip" and "sub" rely on.
			SettingsNonPersistent.Flattened = false;
			SettingsNonPersistent.CurrFolder = strFolder;
			FormDriver.Call( form, "ShowCurrFolder" );
			return form;
		}

		/// <summary>
		/// Runs a menu handler, picking strFolder in the folder dialog it opens.
		/// </summary>
		private static void ToFolder( MainForm form, string strHandler, string strFolder )
		{
			FormDriver.WithDialogs( () => FormDriver.Call( form, strHandler, null, EventArgs.Empty ), f =>
			{
				// The dialog window passed in is searched by reflection for a private "owner"
				// field, which reaches the FolderBrowserDialog behind it.
				FieldInfo fi = f.GetType().GetField( "owner", BindingFlags.Instance | BindingFlags.NonPublic );
				FolderBrowserDialog dlg = fi == null ? null : fi.GetValue( f ) as FolderBrowserDialog;
				if ( dlg != null )
					dlg.SelectedPath = strFolder;
				// A folder dialog is confirmed with the chosen path; any other dialog, or one
				// without that field, is answered with Cancel.
				f.DialogResult = dlg != null ? DialogResult.OK : DialogResult.Cancel;
			} );
		}

		/// <summary>
		/// Copy of a file and a folder keeps the sources and their titles, copies the subfolder's
		/// image data and gives it a folder record; Move of b.jpg keeps its image id at the new
		/// path and drops the old path's record and thumbnail.
		/// </summary>
		[Fact]
		public void CopyAndMoveTakeFilesWithTheirData()
		{
			string strSrc = TestDb.NewFolder( "src" );
			string strDest = TestDb.NewFolder( "dest" );
			string strA = TestDb.WriteJpeg( strSrc, "a.jpg", 40, 30, Color.Red );
			string strB = TestDb.WriteJpeg( strSrc, "b.jpg", 40, 30, Color.Blue );
			string strC = TestDb.WriteJpeg( Directory.CreateDirectory( Path.Combine( strSrc, "trip" ) ).FullName, "c.jpg", 40, 30, Color.Red );
			MainForm form = OpenOn( strSrc );
			TestDb.SetData( strA, "Copied title" );
			TestDb.SetData( strC, "In the folder" );
			// Taken before the move, so that an equal id at the destination shows the same record
			// followed the file.
			int iIdB = s_dataAccess.RetrieveImgId( strB );

			// a folder goes with its files and their data
			FormDriver.Select( form, "a.jpg", "trip" );
			ToFolder( form, "mnuCopy_Click", strDest );
			Assert.True( File.Exists( strA ) );
			Assert.True( File.Exists( Path.Combine( strDest, "a.jpg" ) ) );
			Assert.Equal( "Copied title", TestDb.Data( Path.Combine( strDest, "a.jpg" ) ).strTitle );
			Assert.Equal( "Copied title", TestDb.Data( strA ).strTitle );
			Assert.Equal( "In the folder", TestDb.Data( Path.Combine( strDest, "trip", "c.jpg" ) ).strTitle );
			Assert.NotEqual( -1, s_dataAccess.RetrieveFolderId( Path.Combine( strDest, "trip" ) ) );

			FormDriver.Select( form, "b.jpg" );
			ToFolder( form, "mnuMove_Click", strDest );
			Assert.False( File.Exists( strB ) );
			Assert.True( File.Exists( Path.Combine( strDest, "b.jpg" ) ) );
			Assert.Equal( iIdB, s_dataAccess.RetrieveImgId( Path.Combine( strDest, "b.jpg" ) ) );
			Assert.Equal( -1, s_dataAccess.RetrieveImgId( strB ) );
			// After the move the source folder lists only the copied a.jpg and the trip folder;
			// b.jpg has gone.
			Assert.Equal( new List<string> { "a.jpg", "trip" }, FormDriver.Thumbs( form ) );
			form.Close();
		}

		/// <summary>
		/// Data only: onto a.jpg, which exists in the target (its file kept), not onto b.jpg,
		/// which does not.
		/// </summary>
		[Fact]
		public void CopyDataOnlyGoesOntoFilesThatExist()
		{
			string strSrc = TestDb.NewFolder( "src" );
			string strDest = TestDb.NewFolder( "dest" );
			TestDb.WriteJpeg( strSrc, "a.jpg", 40, 30, Color.Red );
			TestDb.WriteJpeg( strSrc, "b.jpg", 40, 30, Color.Red );
			// The destination a.jpg differs in size and colour from the source, so an unchanged
			// file length proves only the data was copied, not the file.
			string strDestA = TestDb.WriteJpeg( strDest, "a.jpg", 80, 60, Color.Green );
			long lSize = new FileInfo( strDestA ).Length;
			MainForm form = OpenOn( strSrc );
			TestDb.SetData( Path.Combine( strSrc, "a.jpg" ), "Data only" );

			FormDriver.Select( form, "a.jpg", "b.jpg" );
			ToFolder( form, "mnuCopyData_Click", strDest );
			Assert.Equal( "Data only", TestDb.Data( strDestA ).strTitle );
			Assert.Equal( lSize, new FileInfo( strDestA ).Length );
			Assert.False( File.Exists( Path.Combine( strDest, "b.jpg" ) ) );
			// b.jpg has no counterpart in dest, so neither a file nor a catalogue record appears
			// there.
			Assert.Equal( -1, s_dataAccess.RetrieveImgId( Path.Combine( strDest, "b.jpg" ) ) );
			form.Close();
		}

		/// <summary>
		/// No keeps everything; Yes removes the image's file, record and bucket link, and the
		/// selected folder with all its contents, whatever a search shows of it.
		/// </summary>
		[Fact]
		public void DeleteAfterConfirmationRemovesFilesRowsAndEmptiedFolders()
		{
			string strSrc = TestDb.NewFolder( "del" );
			string strSub = Path.Combine( strSrc, "sub" );
			Directory.CreateDirectory( strSub );
			string strA = TestDb.WriteJpeg( strSrc, "a.jpg", 40, 30, Color.Red );
			string strC = TestDb.WriteJpeg( strSub, "c.jpg", 40, 30, Color.Red );
			// a folder that keeps a file the catalogue doesn't hold stays, and so does its record
			string strKeep = Directory.CreateDirectory( Path.Combine( strSrc, "keep", "notes" ) ).FullName;
			TestDb.WriteJpeg( strKeep, "d.jpg", 40, 30, Color.Red );
			File.WriteAllText( Path.Combine( strKeep, "notes.txt" ), "" );
			MainForm form = OpenOn( strSrc );
			int iIdA = s_dataAccess.RetrieveImgId( strA );
			// Links a.jpg into bucket 1 so the delete can be checked for removing its bucketimages
			// rows as well.
			new DataAccess_Buckets().AddImgToBucket( 1, iIdA );

			FormDriver.Select( form, "a.jpg", "sub", "keep" );
			FormDriver.WithDialogs( () => FormDriver.Call( form, "menuDelete_Click", null, EventArgs.Empty ), f => f.DialogResult = DialogResult.No );
			Assert.True( File.Exists( strA ) );
			Assert.NotEqual( -1, s_dataAccess.RetrieveImgId( strC ) );

			// a search showing none of the folder's images
			FolderDataView.Instance().SetDataFilter_Raw( "img_id = -1" );
			FormDriver.WithDialogs( () => FormDriver.Call( form, "menuDelete_Click", null, EventArgs.Empty ), f => f.DialogResult = DialogResult.Yes );
			// Cleared right after the delete, so the shared view is unfiltered for the asserts and
			// for later tests.
			FolderDataView.Instance().ClearDataFilter();
			Assert.False( File.Exists( strA ) );
			Assert.False( Directory.Exists( strSub ) );
			// Only the selection is removed; the catalogued root itself stays.
			Assert.True( Directory.Exists( strSrc ) );
			Assert.Equal( -1, s_dataAccess.RetrieveImgId( strA ) );
			Assert.Equal( -1, s_dataAccess.RetrieveImgId( strC ) );
			// Folders also get image records here, as the check on keep below shows, and the
			// deleted sub's record has gone.
			Assert.Equal( -1, s_dataAccess.RetrieveImgId( strSub ) );
			// d.jpg is removed as a catalogued file, yet keep/notes keeps its folder record and
			// keep keeps its image record because notes.txt remains.
			Assert.False( File.Exists( Path.Combine( strKeep, "d.jpg" ) ) );
			Assert.NotEqual( -1, s_dataAccess.RetrieveFolderId( strKeep ) );
			Assert.NotEqual( -1, s_dataAccess.RetrieveImgId( Path.GetDirectoryName( strKeep ) ) );
			Assert.Equal( 0, TestDb.Value( "select count(*) from bucketimages where img_id = @p0", iIdA ) );
			form.Close();
		}

		/// <summary>
		/// Data View on one image: the view count reaches 1, and the apostrophe title is saved both
		/// in the database and in the in-memory Images row. One agency row is written with the
		/// chosen agency, status and quantity.
		/// </summary>
		[Fact]
		public void DataViewCountsAViewAndSavesDataAndAnAgencyRow()
		{
			string strSrc = TestDb.NewFolder( "dv" );
			string strA = TestDb.WriteJpeg( strSrc, "a.jpg", 40, 30, Color.Red );
			MainForm form = OpenOn( strSrc );
			int iId = s_dataAccess.RetrieveImgId( strA );
			// Agency and status rows are created first so the combo boxes have values to select;
			// the returned keys are converted to int to match SelectedValue.
			int iAgency = Convert.ToInt32( s_dataAccess.GenericAddRowWithNewKey( "insert into agency (agency_name) values ('Stock')" ) );
			int iStatus = Convert.ToInt32( s_dataAccess.GenericAddRowWithNewKey( "insert into agencystatusdesc (status_desc) values ('Sold')" ) );

			FormDriver.Select( form, "a.jpg" );
			FormDriver.WithDialogs( () => FormDriver.Call( form, "menuEditData_Click", null, EventArgs.Empty ), f =>
			{
				// The apostrophe checks that the title survives quoting on its way into both the
				// database and the in-memory row.
				FormDriver.Get<DataFieldsPanel>( f, "m_fields" ).m_tbTitle.Text = "O'Brien Harbour";
				FormDriver.Get<ComboBox>( f, "m_cbAgency" ).SelectedValue = iAgency;
				FormDriver.Get<ComboBox>( f, "m_cbStatus" ).SelectedValue = iStatus;
				FormDriver.Get<NumericUpDown>( f, "m_nudQty" ).Value = 3;
				// Add, then Save: the agencyimages asserts below expect the agency line to have
				// been both added and saved.
				FormDriver.Get<Button>( f, "btnAdd" ).PerformClick();
				FormDriver.Get<Button>( f, "btnSave" ).PerformClick();
			} );
			Assert.Equal( 1, ImageLog.RetrieveViewCnt( iId ) );
			Assert.Equal( "O'Brien Harbour", TestDb.Data( strA ).strTitle );
			// the in-memory row, which the searches, the trees and the cards read, as the database holds it
			DataRow row = FolderDataView.Instance().m_fullDataSet.Tables["Images"].Select( "img_id = " + iId )[0];
			Assert.Equal( new object[] { "O'Brien Harbour", 1 }, new object[] { row["title"], Convert.ToInt32( row["view_cnt"] ) } );
			Assert.Equal( 3, TestDb.Value( "select ttl_qty from agencyimages where img_id = @p0 and agency_id = @p1 and curr_status = @p2", iId, iAgency, iStatus ) );
			// Single asserts that the agency data set's in-memory table holds exactly one row for
			// the image, matching the one database row.
			Assert.Single( FolderDataView.Instance().m_aii.m_fullDataSet.Tables["AgencyImages"].Select( "img_id = " + iId ) );
			form.Close();
		}

		/// <summary>
		/// Edit Multiple appends each filled field to the existing text with a ';'. a.jpg's title
		/// One becomes One;Trip, while b.jpg, which had no title, gets just Trip.
		/// </summary>
		[Fact]
		public void EditMultipleAppendsToEverySelectedImage()
		{
			string strSrc = TestDb.NewFolder( "em" );
			string strA = TestDb.WriteJpeg( strSrc, "a.jpg", 40, 30, Color.Red );
			string strB = TestDb.WriteJpeg( strSrc, "b.jpg", 40, 30, Color.Red );
			MainForm form = OpenOn( strSrc );
			TestDb.SetData( strA, "One", "Hills" );

			FormDriver.Select( form, "a.jpg", "b.jpg" );
			FormDriver.WithDialogs( () => FormDriver.Call( form, "menuEditMultipleItems_Click", null, EventArgs.Empty ), f =>
			{
				DataFieldsPanel fields = FormDriver.Get<DataFieldsPanel>( f, "m_fields" );
				fields.m_tbTitle.Text = "Trip";
				fields.m_tbKeywords.Text = "sea";
				f.DialogResult = DialogResult.OK;
			} );
			Assert.Equal( "One;Trip", TestDb.Data( strA ).strTitle );
			// an empty field keeps the image's own text
			Assert.Equal( "Hills", TestDb.Data( strA ).strSubject );
			Assert.Equal( "Trip", TestDb.Data( strB ).strTitle );
			Assert.Equal( "sea", TestDb.Data( strB ).strKeywords );
			form.Close();
		}

		/// <summary>
		/// Similar Images: images sharing any of the selected image's data, across the catalogue,
		/// not the others; then Go to Folder: the tree at the image's folder, all of it shown.
		/// </summary>
		[Fact]
		public void SimilarImagesNarrowsToMatchingDataAndGoToFolderShowsItsFolder()
		{
			// A random subject, so that within the shared catalogue only this test's images can
			// match it.
			string strSubject = "Subj" + Guid.NewGuid().ToString( "N" );
			string strSrc = TestDb.NewFolder( "sim" );
			string strOther = TestDb.NewFolder( "sim2" );
			string strA = TestDb.WriteJpeg( strSrc, "a.jpg", 40, 30, Color.Red );
			string strB = TestDb.WriteJpeg( strSrc, "b.jpg", 40, 30, Color.Red );
			string strD = TestDb.WriteJpeg( strOther, "d.jpg", 40, 30, Color.Red );
			TestDb.WriteJpeg( strOther, "e.jpg", 40, 30, Color.Red );
			MainForm form = OpenOn( strSrc );
			// A second root is catalogued so the search has to reach beyond the current folder to
			// find d.jpg.
			new FileMgmt().AddOnlineRootFolder( strOther );
			TestDb.SetData( strA, "Own title", strSubject );
			TestDb.SetData( strD, "", strSubject );
			TestDb.SetData( strB, "Other", "Forest" );
			// The view is re-inited after the data changes and the folder is redrawn, so both the
			// search and the thumbnails see the new subjects.
			FolderDataView.Instance().Init();
			FormDriver.Call( form, "ShowCurrFolder" );

			FormDriver.Select( form, "a.jpg" );
			FormDriver.Call( form, "menuCascade_Click", null, EventArgs.Empty );
			// a.jpg matches on its own data and d.jpg on the shared subject. b.jpg, with a
			// different title and subject, and e.jpg, with no data set, are left out.
			Assert.Equal( new List<string> { "a.jpg", "d.jpg" }, FormDriver.Thumbs( form ) );
			Assert.Equal( " > Filter is SET <", FormDriver.Get<GroupBox>( form, "gbFilterInfo" ).Text );

			// The tree is initialised so that it holds the sim2 root before Go to Folder selects a
			// node in it.
			FormDriver.Get<PhotoControls.FolderTree>( form, "tvFolderTree" ).Init();
			FormDriver.Select( form, "d.jpg" );
			FormDriver.Call( form, "mnuGoToFolder_Click", null, EventArgs.Empty );
			// The selected node's tooltip holds the folder's full path, compared here with
			// strOther.
			Assert.Equal( strOther, FormDriver.Get<PhotoControls.FolderTree>( form, "tvFolderTree" ).SelectedNode.ToolTipText );
			Assert.Equal( new List<string> { "d.jpg", "e.jpg" }, FormDriver.Thumbs( form ) );
			form.Close();
		}

		/// <summary>
		/// A hovered thumbnail shows its card while the cards are on; the Grid view puts it away; the
		/// toolbar button turns them off.
		/// </summary>
		[Fact]
		public void QuickViewCardShowsOnHoverUntilToggledOff()
		{
			string strSrc = TestDb.NewFolder( "qv" );
			TestDb.WriteJpeg( strSrc, "a.jpg", 40, 30, Color.Red );
			MainForm form = OpenOn( strSrc );
			// The cards are turned on in the config first; the toolbar toggle below is later
			// checked by reading this same setting back as false.
			ConfigSettings.Instance().SetColumnValue( ConfigSettings.SETTINGS_ShowQuickViewCards, 1 );
			ListView lv = FormDriver.Get<ListView>( form, "m_lvThumbnails" );
			Control card = FormDriver.Get<Control>( form, "m_polyimageCard" );
			// the pointer away from the thumbnails first: leaving them puts the card away
			Cursor.Position = Point.Empty;
			Application.DoEvents();

			// The hover handler is called directly with item 0, the folder's only thumbnail.
			FormDriver.Call( form, "m_lvThumbnails_ItemMouseHover", lv, new ListViewItemMouseHoverEventArgs( lv.Items[0] ) );
			Assert.True( card.Visible );
			Assert.Contains( "a.jpg", FormDriver.Get<Label>( form, "m_labelCard" ).Text );
			FormDriver.Call( form, "gridToolStripMenuItem_Click_1", null, EventArgs.Empty );
			Assert.False( card.Visible );
			// Switching back to the Thumbs view lets the next hover show the card again.
			FormDriver.Call( form, "thumbsToolStripMenuItem_Click", null, EventArgs.Empty );
			FormDriver.Call( form, "m_lvThumbnails_ItemMouseHover", lv, new ListViewItemMouseHoverEventArgs( lv.Items[0] ) );
			Assert.True( card.Visible );

			FormDriver.Call( form, "cardsToolStripButton_Click", null, EventArgs.Empty );
			Assert.False( card.Visible );
			// The toolbar button stores the setting as well as hiding the card, and the following
			// hover obeys it.
			Assert.False( ConfigSettings.Instance().GetBoolColumn( ConfigSettings.SETTINGS_ShowQuickViewCards, 1 ) );
			FormDriver.Call( form, "m_lvThumbnails_ItemMouseHover", lv, new ListViewItemMouseHoverEventArgs( lv.Items[0] ) );
			Assert.False( card.Visible );
			form.Close();
		}

		/// <summary>
		/// The desktop stand-in gets the BMP Wallpaper.Set writes, with the style in the registry.
		/// </summary>
		[Fact]
		public void SetWallpaperHandsTheDesktopABmp()
		{
			string strSrc = TestDb.NewFolder( "wp" );
			TestDb.WriteJpeg( strSrc, "a.jpg", 64, 48, Color.Red );
			// The file the desktop call records the BMP path into, in the test binaries' folder;
			// it is deleted first so a path left by an earlier run cannot satisfy the test.
			string strRecord = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "desktop_wallpaper.txt" );
			File.Delete( strRecord );
			MainForm form = OpenOn( strSrc );

			FormDriver.Select( form, "a.jpg" );
			FormDriver.WithDialogs( () => FormDriver.Call( form, "menuSetWallpaper_Click", null, EventArgs.Empty ), f => FormDriver.Get<Button>( f, "btnOk" ).PerformClick() );
			string strBmp = File.ReadAllText( strRecord ).Trim();
			// A BMP file starts with the bytes "BM"; the size check that follows shows the 64x48
			// image was written at its own size.
			Assert.Equal( "BM", new string( new BinaryReader( File.OpenRead( strBmp ) ).ReadChars( 2 ) ) );
			using ( Bitmap bmp = new Bitmap( strBmp ) )
				Assert.Equal( new Size( 64, 48 ), bmp.Size );
			// The style is stored as a string value in the current user's Control Panel\Desktop
			// key.
			Assert.Equal( "2", Registry.CurrentUser.OpenSubKey( "Control Panel\\Desktop" ).GetValue( "WallpaperStyle" ) );
			form.Close();
		}
	}
}

/*
 * Drives the copy and move code, disk re-sync, image conversion, watermarking and the folder tree
 * against the shared test database and main window. Each test makes its own folders through
 * TestDb, catalogues or writes images, then calls the mid-tier classes directly and answers any
 * dialogs through FormDriver.WithDialogs. The fields hold the shared view, data access and
 * settings objects that all tests use. Settings a test changes are written back to their defaults
 * in a finally block, so later tests start from the defaults. After files or data change,
 * m_fdv.Init reloads the view so that the next Rows lookup finds the new rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The mid tier and the folder tree at work behind the main window: a flattened copy with its
	/// overwrite prompts, re-sync, conversion, watermarks.
	/// </summary>
	public class LibTests
	{
		/// <summary>
		/// The shared main window; the folder tree test reads its tvFolderTree control.
		/// </summary>
		PhotoDB.MainForm m_form = FormDriver.Shared();
		/// <summary>
		/// The same view instance that the static Catalogue helper clears; Rows searches its
		/// m_fullDataSet.
		/// </summary>
		FolderDataView m_fdv = FolderDataView.Instance();
		DataAccess m_da = new DataAccess();
		ConfigSettings m_cfg = ConfigSettings.Instance();

		/// <summary>
		/// A new folder holding 400x300 JPEGs at the given relative paths ("sub/x.jpg"), dropped
		/// on the Online node and reloaded into the view.
		/// </summary>
		static string Catalogue( string strName, params string[] astrFiles )
		{
			string strRoot = TestDb.Catalogue( strName, 400, 300, Color.Black, astrFiles );
			// Removes data and folder filters left by earlier tests, so the new folder's rows are
			// not hidden.
			FolderDataView.Instance().ClearDataFilter();
			FolderDataView.Instance().ClearFolderFilter();
			return strRoot;
		}

		/// <summary>
		/// The rows of these paths, as the main window hands its selection to the mid tier.
		/// </summary>
		DataRowView[] Rows( params string[] astrPaths )
		{
			// Each path must already have a catalogued row in the reloaded data set; indexing [0]
			// takes the first match and throws when there is none.
			DataRowView[] rows = new DataRowView[astrPaths.Length];
			for ( int i = 0; i < astrPaths.Length; i++ )
				rows[i] = new DataView( m_fdv.m_fullDataSet.Tables["Images"], "img_loc = '" + astrPaths[i] + "'", "", DataViewRowState.CurrentRows )[0];
			return rows;
		}

		/// <summary>
		/// Copy or move to a folder as the menu does: the files first, then their data onto the
		/// files that arrived.
		/// </summary>
		void CopyWithData( DataRowView[] rows, string strDest, bool bFlatten, FileDataOperation op )
		{
			// Files go first because the data copy is laid onto the files that arrived at strDest.
			new FileMoveCopy().CopySelectedFiles( rows, strDest, bFlatten, op );
			new DataMoveCopy().CopySelectedFilesData( rows, strDest, bFlatten, op, false );
			// Reloads the view so the copied rows exist in m_fullDataSet for later lookups.
			m_fdv.Init();
		}

		[Fact]
		public void CopyFlattened_ThenOverwritePrompts()
		{
			// Only the trip folder is selected; flattening puts b.jpg and day/c.jpg directly into
			// strDest, so c's title "gamma" should arrive at strDest/c.jpg.
			string strRoot = Catalogue( "flatsrc", "trip/b.jpg", "trip/day/c.jpg" );
			string strC = Path.Combine( strRoot, "trip", "day", "c.jpg" );
			TestDb.SetData( strC, "gamma" );
			m_fdv.Init();
			string strDest = TestDb.NewFolder( "flatdest" );
			DataRowView[] rows = Rows( Path.Combine( strRoot, "trip" ) );

			CopyWithData( rows, strDest, true, FileDataOperation.Copy );
			Assert.Equal( "gamma", TestDb.Data( Path.Combine( strDest, "c.jpg" ) ).strTitle );
			Assert.True( File.Exists( Path.Combine( strDest, "b.jpg" ) ) );

			// the data is there now: each clash asks; No keeps the copy's data, Yes overwrites it
			TestDb.SetData( strC, "gamma2" );
			m_fdv.Init();
			// No is answered first and Yes second: the first pass shows "gamma" kept, and the
			// second shows "gamma2" written over it.
			foreach ( string strAnswer in new string[] { "btnNo", "btnYes" } )
			{
				ArrayList alTitles = new ArrayList();
				// Rows is queried again on each pass because Init reloaded the data set; every
				// dialog is answered with the same button.
				FormDriver.WithDialogs( delegate { CopyWithData( Rows( Path.Combine( strRoot, "trip" ) ), strDest, true, FileDataOperation.Copy ); },
					delegate( Form f ) { alTitles.Add( f.Text ); FormDriver.Get<Button>( f, strAnswer ).PerformClick(); } );
				// Each pass expects exactly two prompts, both titled "Data Exists".
				Assert.Equal( new string[] { "Data Exists", "Data Exists" }, alTitles.ToArray() );
				Assert.Equal( strAnswer == "btnNo" ? "gamma" : "gamma2", TestDb.Data( Path.Combine( strDest, "c.jpg" ) ).strTitle );
			}
		}

		/// <summary>
		/// Cancel at a loose file's clash copies no folder after it; a cut overwrites a file of the
		/// same name.
		/// </summary>
		[Fact]
		public void CopyCancelledAtAClash_AndCutOverwritesSameName()
		{
			// a.jpg is a loose file and trip a folder; the destination already holds a different,
			// red a.jpg, so copying a.jpg clashes.
			string strRoot = Catalogue( "cutsrc", "a.jpg", "trip/day/b.jpg" );
			string strDest = TestDb.NewFolder( "cutdest" );
			TestDb.WriteJpeg( strDest, "a.jpg", 40, 30, Color.Red );
			// The source size is kept so the later move can be shown to replace the destination's
			// file.
			long lSize = new FileInfo( Path.Combine( strRoot, "a.jpg" ) ).Length;
			FileMoveCopy fileMoveCopy = new FileMoveCopy();
			// a.jpg is listed before trip, so cancelling at a.jpg's prompt must stop the copy
			// before trip is reached.
			FormDriver.WithDialogs( delegate { fileMoveCopy.CopySelectedFiles( Rows( Path.Combine( strRoot, "a.jpg" ), Path.Combine( strRoot, "trip" ) ), strDest, false, FileDataOperation.Copy ); },
				delegate( Form f ) { FormDriver.Get<Button>( f, "btnCancel" ).PerformClick(); } );
			Assert.True( fileMoveCopy.CancelledByUser );
			Assert.False( Directory.Exists( Path.Combine( strDest, "trip" ) ) );

			// With trip gone, the move of strRoot carries only a.jpg.
			Directory.Delete( Path.Combine( strRoot, "trip" ), true );
			// No dialog driver is set here; the test expects the move to overwrite the same-named
			// file and leave strRoot empty.
			fileMoveCopy.RecursiveMoveCopy( strRoot, strDest, FileDataOperation.Move );
			Assert.Equal( lSize, new FileInfo( Path.Combine( strDest, "a.jpg" ) ).Length );
			Assert.Equal( new string[0], Directory.GetFileSystemEntries( strRoot ) );
		}

		[Fact]
		public void ReSync_BuildFromDisk_FindsOnlyNewFiles()
		{
			// new.jpg and the non-image readme.txt are written after cataloguing, so only they are
			// unknown to the database.
			string strRoot = Catalogue( "resync", "a.jpg", "trip/b.jpg" );
			TestDb.WriteJpeg( Path.Combine( strRoot, "trip" ), "new.jpg", 40, 30, Color.Red );
			File.WriteAllText( Path.Combine( strRoot, "readme.txt" ), "" );

			FolderStructure folders = new FolderStructure();
			// The count of 1 shows that catalogued files and the text file are not counted; only
			// new.jpg is.
			Assert.Equal( 1, folders.BuildFromDisk( strRoot ) );
			ArrayList alFiles = new ArrayList();
			// Enumeration yields folder entries as well, so those are skipped by bIsAFolder.
			foreach ( PhotoInfo pi in folders )
				if ( !pi.bIsAFolder )
					alFiles.Add( pi.strFullPath );
			Assert.Equal( new object[] { Path.Combine( strRoot, "trip", "new.jpg" ) }, alFiles.ToArray() );
		}

		/// <summary>
		/// Writes settings given as name, value pairs, as the option dialogs do.
		/// </summary>
		void Settings( params object[] aoPairs )
		{
			// Pairs are read two at a time, so the array length must be even; an odd length makes
			// aoPairs[i + 1] throw.
			for ( int i = 0; i < aoPairs.Length; i += 2 )
			{
				// Strings take the string overload; anything else, bools included, goes through
				// Convert.ToInt32, so true is stored as 1 and false as 0.
				if ( aoPairs[i + 1] is string )
					m_cfg.SetColumnValue( (string)aoPairs[i], (string)aoPairs[i + 1] );
				else
					m_cfg.SetColumnValue( (string)aoPairs[i], Convert.ToInt32( aoPairs[i + 1] ) );
			}
		}

		[Fact]
		public void PerformConversion_WritesCopiesAtTheConfiguredSizeAndFormat()
		{
			string strSrc = TestDb.NewFolder( "convsrc" );
			TestDb.WriteJpeg( strSrc, "a.jpg", 400, 300, Color.Red );
			File.WriteAllText( Path.Combine( strSrc, "notes.txt" ), "" );
			string strOut = TestDb.NewFolder( "convout" );
			try
			{
				foreach ( bool bCustom in new bool[] { true, false } )
				{
					// custom 120x90 as bmp; else the standard size (200x150), format and folders kept
					Settings( ConfigSettings.SETTINGS_ConvWebImg_LocFolder, strOut, ConfigSettings.SETTINGS_ConvWebImg_LocType, 0,
						ConfigSettings.SETTINGS_ConvWebImg_MirrorFolderStruct, !bCustom, ConfigSettings.SETTINGS_ConvWebImg_SizeType, bCustom ? 2 : 1,
						ConfigSettings.SETTINGS_ConvWebImg_CustomWidth, 120, ConfigSettings.SETTINGS_ConvWebImg_CustomHeight, 90,
						ConfigSettings.SETTINGS_ConvWebImg_OutputFormat, bCustom ? "bmp" : "NO CHANGE" );
					// A new ConvConfig is loaded on each pass so that it reads the settings just
					// written.
					ConvConfig conv = new ConvConfig();
					conv.LoadSettings_WebGalleryImages();
					new PerformConversion( conv, null, PhotoHelpers.Globals.g_polyImage ).ConvFolder( strSrc );

					// The custom pass writes a.bmp straight into strOut because mirroring is off;
					// the standard pass rebuilds strSrc's folder path under strOut.
					string strFile = bCustom ? Path.Combine( strOut, "a.bmp" ) : FileUtils.AppendFolderNames( strOut, strSrc ) + "/a.jpg";
					using ( Image img = Image.FromFile( strFile ) )
					{
						// The 400x300 source comes out at 120x90 in the custom pass and 200x150 in
						// the standard one.
						Assert.Equal( bCustom ? new Size( 120, 90 ) : new Size( 200, 150 ), img.Size );
						Assert.Equal( bCustom ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Jpeg, img.RawFormat );
					}
				}
				// One file per pass, two in all; notes.txt is never converted.
				Assert.Equal( 2, Directory.GetFiles( strOut, "*", SearchOption.AllDirectories ).Length );

				// into a sub-folder of the original's folder, named by the setting
				Settings( ConfigSettings.SETTINGS_ConvWebImg_LocFolder, "web", ConfigSettings.SETTINGS_ConvWebImg_LocType, 1 );
				// LocType 1 with the relative name "web" puts the output under strSrc itself.
				ConvConfig convSub = new ConvConfig();
				convSub.LoadSettings_WebGalleryImages();
				new PerformConversion( convSub, null, PhotoHelpers.Globals.g_polyImage ).ConvFolder( strSrc );
				Assert.True( File.Exists( Path.Combine( strSrc, "web", "a.jpg" ) ) );
			}
			finally
			{
				// Runs even when an assertion fails, because the settings are shared with every
				// later test.
				Settings( ConfigSettings.SETTINGS_ConvWebImg_LocType, ConfigSettings.DEF_ConvWebImg_LocType, ConfigSettings.SETTINGS_ConvWebImg_LocFolder, ConfigSettings.DEF_ConvWebImg_LocFolder, ConfigSettings.SETTINGS_ConvWebImg_MirrorFolderStruct, ConfigSettings.DEF_ConvWebImg_MirrorFolderStruct,
					ConfigSettings.SETTINGS_ConvWebImg_SizeType, ConfigSettings.DEF_ConvWebImg_SizeType, ConfigSettings.SETTINGS_ConvWebImg_CustomWidth, ConfigSettings.DEF_ConvWebImg_CustomWidth,
					ConfigSettings.SETTINGS_ConvWebImg_CustomHeight, ConfigSettings.DEF_ConvWebImg_CustomHeight, ConfigSettings.SETTINGS_ConvWebImg_OutputFormat, ConfigSettings.DEF_ConvWebImg_OutputFormat );
			}
		}

		/// <summary>
		/// Returns the highest green value in the rectangle: 0 for a black photo or an empty
		/// rectangle, 255 where a pixel is pure white. Any mark drawn on the black test photos
		/// raises it.
		/// </summary>
		static int Brightest( Bitmap bmp, Rectangle rect )
		{
			int iMax = 0;
			for ( int x = rect.Left; x < rect.Right; x++ )
				for ( int y = rect.Top; y < rect.Bottom; y++ )
					iMax = Math.Max( iMax, bmp.GetPixel( x, y ).G );
			return iMax;
		}

		[Fact]
		public void Watermarks_TextAndImageAtTheirBoxLocations()
		{
			string strDir = TestDb.NewFolder( "wm" );
			// A white 40x40 image used as the image mark.
			string strMark = TestDb.WriteJpeg( TestDb.NewFolder( "wmmark" ), "mark.jpg", 40, 40, Color.White );
			try
			{
				// text top left, image bottom right; then no text, no image file: the install
				// folder's stand-in mark in the centre
				foreach ( bool bFirst in new bool[] { true, false } )
				{
					// The photo is written again on each pass so that marks from the first pass do
					// not carry over.
					string strPhoto = TestDb.WriteJpeg( strDir, "a.jpg", 400, 300, Color.Black );
					// In the second pass the mark file name points at a path with ".gone"
					// appended, which does not exist.
					Settings( ConfigSettings.SETTINGS_WM_INCL_TEXT, bFirst, ConfigSettings.SETTINGS_WM_TEXT, "WWWWWWWW", ConfigSettings.SETTINGS_WM_TEXT_POS, (int)BoxLocation.TopLeft,
						ConfigSettings.SETTINGS_WM_INCL_IMG, true, ConfigSettings.SETTINGS_WM_FILENAME, bFirst ? strMark : strMark + ".gone",
						ConfigSettings.SETTINGS_WM_IMG_POS, (int)( bFirst ? BoxLocation.BottomRight : BoxLocation.Center ) );
					Watermarks.WatermarkAFolder( strDir );
					using ( Bitmap bmp = new Bitmap( strPhoto ) )
					{
						// The top-left box is bright only when the text mark is on.
						Assert.Equal( bFirst, Brightest( bmp, new Rectangle( 10, 10, 80, 20 ) ) > 100 );
						// The box at 355..385 by 255..285 covers the bottom-right corner; the
						// range 60 to 100 means the white mark shows dimmed, not at 255.
						Assert.InRange( Brightest( bmp, new Rectangle( 355, 255, 30, 30 ) ), bFirst ? 60 : 0, bFirst ? 100 : 20 );
						// The centre box is dark in the first pass and marked in the second,
						// although the named mark file is missing.
						Assert.InRange( Brightest( bmp, new Rectangle( 190, 140, 20, 20 ) ), bFirst ? 0 : 60, bFirst ? 20 : 100 );
					}
				}
				// a photo's bytes come back marked as the last settings say
				using ( Bitmap bmp = (Bitmap)Watermarks.AddWatermark( File.ReadAllBytes( TestDb.WriteJpeg( strDir, "b.jpg", 400, 300, Color.Black ) ) ) )
					Assert.InRange( Brightest( bmp, new Rectangle( 190, 140, 20, 20 ) ), 60, 100 );
			}
			finally
			{
				// Restores the watermark defaults for later tests, even after a failed assertion.
				Settings( ConfigSettings.SETTINGS_WM_INCL_TEXT, ConfigSettings.DEF_WM_INCL_TEXT, ConfigSettings.SETTINGS_WM_TEXT, ConfigSettings.DEF_WM_TEXT,
					ConfigSettings.SETTINGS_WM_TEXT_POS, ConfigSettings.DEF_WM_TEXT_POS, ConfigSettings.SETTINGS_WM_INCL_IMG, ConfigSettings.DEF_WM_INCL_IMG,
					ConfigSettings.SETTINGS_WM_FILENAME, ConfigSettings.DEF_WM_FILENAME, ConfigSettings.SETTINGS_WM_IMG_POS, ConfigSettings.DEF_WM_IMG_POS );
			}
		}

		[Fact]
		public void FolderTree_Init_ListsTheRootFoldersFromTheDatabase()
		{
			string strRoot = Catalogue( "tree", "sub/deep/a.jpg" );
			string strOff = TestDb.NewFolder( "treeoff" );
			// strOff becomes an archived root, with a folder row of its own added below.
			m_da.AddRootFolder( strOff, PhotoHelpers.Globals.FOLDERS_STATE_ARCHIVED );
			PhotoInfo pi = new PhotoInfo();
			pi.bIsAFolder = true;
			pi.strFullPath = strOff;
			m_da.AddImage( ref pi, PhotoHelpers.Globals.FOLDERS_STATE_ARCHIVED );
			m_fdv.Init();
			PhotoControls.FolderTree tree = FormDriver.Get<PhotoControls.FolderTree>( m_form, "tvFolderTree" );
			// The filter and the visible count are recorded so the test can show that tree.Init
			// leaves both unchanged.
			m_fdv.SetFolderFilter( strRoot, true, false );
			string strFilter = m_fdv.GetCurrFolderFilter();
			int iShown = m_fdv.m_folderDataView.Count;

			tree.Init();

			Assert.Equal( strFilter, m_fdv.GetCurrFolderFilter() );
			Assert.Equal( iShown, m_fdv.m_folderDataView.Count );

			// Nodes[0] holds online roots and Nodes[1] archived ones; Child matches on the full
			// path in ToolTipText, while Text holds only the last folder name.
			TreeNode node = Child( tree.Nodes[0], strRoot );
			Assert.Equal( Path.GetFileName( strRoot ), node.Text );
			Assert.Equal( "deep", Child( Child( node, Path.Combine( strRoot, "sub" ) ), Path.Combine( strRoot, "sub", "deep" ) ).Text );
			Assert.Equal( Path.GetFileName( strOff ), Child( tree.Nodes[1], strOff ).Text );

			// A root added while the tree is scrolled down still goes under the online root
			using ( Form form = new Form() )
			{
				// A 60-pixel tree shown in a real form, so the ten children overflow it and it can
				// scroll.
				PhotoControls.FolderTree small = new PhotoControls.FolderTree();
				small.Height = 60;
				form.Controls.Add( small );
				form.Show();
				// Creates the top-level nodes; ten children, n0 to n9, then go under Nodes[0].
				small.AddOnAndOfflineNodes();
				for ( int i = 0; i < 10; i++ )
					small.Nodes[0].Nodes.Add( "n" + i );
				small.ExpandAll();
				// Scrolls the tree so that n8 is the top visible node.
				small.TopNode = small.Nodes[0].Nodes[8];
				small.AddRootFolder( "added", PhotoHelpers.Globals.FOLDERS_STATE_ONLINE );
				// The new root must be Nodes[0]'s last child, wherever the tree is scrolled.
				Assert.Equal( "added", small.Nodes[0].LastNode.Text );
			}
		}

		/// <summary>
		/// Returns null when no child has the path, so a following .Text throws
		/// NullReferenceException instead of failing an Equal.
		/// </summary>
		static TreeNode Child( TreeNode parent, string strPath )
		{
			foreach ( TreeNode node in parent.Nodes )
				if ( node.ToolTipText == strPath )
					return node;
			return null;
		}
	}
}

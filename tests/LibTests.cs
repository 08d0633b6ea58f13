using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The mid tier, the folder tree and the shared forms at work behind the main window: search
	/// filters, copy, move and delete with data, re-sync, append data, conversion, watermarks.
	/// </summary>
	public class LibTests
	{
		static PhotoDB.MainForm s_form = null;
		FolderDataView m_fdv = FolderDataView.Instance();
		DataAccess m_da = new DataAccess();
		ConfigSettings m_cfg = ConfigSettings.Instance();

		public LibTests()
		{
			if ( s_form == null )
				s_form = FormDriver.Open();
		}

		/// <summary>
		/// A new folder holding 400x300 JPEGs at the given relative paths ("sub/x.jpg"), dropped
		/// on the Online node and reloaded into the view.
		/// </summary>
		static string Catalogue( string strName, params string[] astrFiles )
		{
			string strRoot = TestDb.NewFolder( strName );
			foreach ( string strFile in astrFiles )
			{
				string strPath = Path.Combine( strRoot, strFile );
				Directory.CreateDirectory( Path.GetDirectoryName( strPath ) );
				TestDb.WriteJpeg( Path.GetDirectoryName( strPath ), Path.GetFileName( strPath ), 400, 300, Color.Black );
			}
			new FileMgmt().AddOnlineRootFolder( strRoot );
			FolderDataView.Instance().Init();
			FolderDataView.Instance().ClearDataFilter();
			FolderDataView.Instance().ClearFolderFilter();
			return strRoot;
		}

		/// <summary>
		/// Writes title, subject and keywords of the image at strPath; returns its id.
		/// </summary>
		int SetData( string strPath, string strTitle, string strSubject = "", string strKeywords = "" )
		{
			PhotoInfo pi = Data( strPath );
			pi.strTitle = strTitle;
			pi.strSubject = strSubject;
			pi.strKeywords = strKeywords;
			m_da.UpdateImageData( pi );
			return pi.iImgId;
		}

		PhotoInfo Data( string strPath )
		{
			PhotoInfo pi = new PhotoInfo();
			pi.iImgId = m_da.RetrieveImgId( strPath );
			m_da.RetrieveImageData( ref pi );
			return pi;
		}

		/// <summary>
		/// The file names the view shows now, sorted and joined with commas.
		/// </summary>
		string Shown()
		{
			ArrayList al = new ArrayList();
			foreach ( DataRowView row in m_fdv.m_folderDataView )
				al.Add( FileUtils.StripPath( Convert.ToString( row["img_loc"] ) ) );
			al.Sort();
			return string.Join( ",", (string[])al.ToArray( typeof( string ) ) );
		}

		/// <summary>
		/// The rows of these paths, as the main window hands its selection to the mid tier.
		/// </summary>
		DataRowView[] Rows( params string[] astrPaths )
		{
			DataRowView[] rows = new DataRowView[astrPaths.Length];
			for ( int i = 0; i < astrPaths.Length; i++ )
				rows[i] = new DataView( m_fdv.m_fullDataSet.Tables["Images"], "img_loc = '" + astrPaths[i] + "'", "", DataViewRowState.CurrentRows )[0];
			return rows;
		}

		/// <summary>
		/// Runs one statement with its values as @p0, @p1...; returns the new row's key.
		/// </summary>
		static int Sql( string strSql, params object[] aoValues )
		{
			MySqlConnection conn = DBUtils.GetSqlConnection( true );
			MySqlCommand cmd = new MySqlCommand( strSql, conn );
			for ( int i = 0; i < aoValues.Length; i++ )
				cmd.Parameters.AddWithValue( "@p" + i, aoValues[i] );
			cmd.ExecuteNonQuery();
			conn.Close();
			return (int)cmd.LastInsertedId;
		}

		static PhotoInfo Search( string strGlobal, string strTitle, string strKeywords )
		{
			PhotoInfo pi = new PhotoInfo();
			pi.strGlobalFilter = strGlobal;
			pi.strTitle = strTitle;
			pi.strKeywords = strKeywords;
			return pi;
		}

		string m_strSearchRoot = null;

		/// <summary>
		/// Four images with data, the view narrowed to them: a (harbour sunset; boat water),
		/// b (mountain; snow water), c (city, subject sunset; boat), d (no data).
		/// </summary>
		void SearchFolder()
		{
			m_strSearchRoot = Catalogue( "search", "a.jpg", "b.jpg", "c.jpg", "d.jpg" );
			SetData( In( "a.jpg" ), "harbour sunset", "", "boat water" );
			SetData( In( "b.jpg" ), "mountain", "", "snow water" );
			SetData( In( "c.jpg" ), "city", "sunset", "boat" );
			m_fdv.Init();
			m_fdv.SetFlattenedFilter( m_strSearchRoot );
			SettingsNonPersistent.AndVsOrFilter = true;
		}

		string In( string strName )
		{
			return Path.Combine( m_strSearchRoot, strName );
		}

		string Find( PhotoInfo pi, bool bWithin )
		{
			m_fdv.SetDataFilter( pi, bWithin );
			return Shown();
		}

		[Fact]
		public void SearchByData_PlainText_AndOrNot_AllOrAny()
		{
			SearchFolder();
			Assert.Equal( "a.jpg,b.jpg,c.jpg,d.jpg", Shown() );
			Assert.Equal( "a.jpg,c.jpg", Find( Search( "sunset", null, null ), false ) );
			Assert.Equal( "a.jpg", Find( Search( "", null, "boat AND water" ), false ) );
			Assert.Equal( "a.jpg,b.jpg,c.jpg", Find( Search( "", null, "boat OR snow" ), false ) );
			Assert.Equal( "b.jpg", Find( Search( "", null, "water NOT boat" ), false ) );
			Assert.Equal( "a.jpg,b.jpg", Find( Search( "mountain OR harbour", null, null ), false ) );
			// ALL joins the fields with and, ANY with or
			Assert.Equal( "", Find( Search( "", "mountain", "boat" ), false ) );
			SettingsNonPersistent.AndVsOrFilter = false;
			Assert.Equal( "a.jpg,b.jpg,c.jpg", Find( Search( "", "mountain", "boat" ), false ) );
			SettingsNonPersistent.AndVsOrFilter = true;
		}

		[Fact]
		public void SearchByData_RefusedText_ShowsQueryFailureDlg_AndKeepsFilter()
		{
			SearchFolder();
			Find( Search( "", null, "boat" ), false );
			string strFilter = m_fdv.GetCurrDataFilter();
			foreach ( string strBad in new string[] { "AND boat", "boat OR", "Paris AND (Painting OR Fresco)" } )
			{
				string strMsg = null;
				FormDriver.WithDialogs( delegate { Find( Search( "", null, strBad ), false ); },
					delegate( Form f ) { strMsg = f is QueryFailureDlg ? f.Controls[0].Text : f.GetType().Name; f.Close(); } );
				Assert.Contains( strBad.Contains( "(" ) ? "brackets" : "AND, OR, NOT", strMsg );
				Assert.Equal( strFilter, m_fdv.GetCurrDataFilter() );
				Assert.Equal( "a.jpg,c.jpg", Shown() );
			}
		}

		[Fact]
		public void SearchWithinResults_Narrows_ElseReplaces()
		{
			SearchFolder();
			Find( Search( "", null, "water" ), false );
			Assert.Equal( "a.jpg", Find( Search( "", null, "boat" ), true ) );
			// an empty search within results keeps them
			Assert.Equal( "a.jpg", Find( Search( "", null, null ), true ) );
			Assert.Equal( "a.jpg,c.jpg", Find( Search( "", null, "boat" ), false ) );
			m_fdv.ClearDataFilter();
			Assert.Equal( "a.jpg,b.jpg,c.jpg,d.jpg", Shown() );
		}

		[Fact]
		public void SearchByViewCount()
		{
			SearchFolder();
			for ( int i = 0; i < 3; i++ )
				ImageLog.IncrementViewLog( m_da.RetrieveImgId( In( "b.jpg" ) ) );
			ImageLog.IncrementViewLog( m_da.RetrieveImgId( In( "c.jpg" ) ) );
			m_fdv.Init();
			m_fdv.SetFlattenedFilter( m_strSearchRoot );
			PhotoInfo pi = new PhotoInfo();
			pi.iViewCnt = 0;
			m_fdv.SetViewsFilter( pi, false, ">" );
			Assert.Equal( "b.jpg,c.jpg", Shown() );
			pi.iViewCnt = 3;
			m_fdv.SetViewsFilter( pi, true, "<" );
			Assert.Equal( "c.jpg", Shown() );
			m_fdv.SetViewsFilter( pi, false, "=" );
			Assert.Equal( "b.jpg", Shown() );
		}

		[Fact]
		public void SearchByAgency_AgencyStatusAndSales()
		{
			SearchFolder();
			int iAgency = Sql( "insert into agency (agency_name) values ('Lib agency')" );
			int iOther = Sql( "insert into agency (agency_name) values ('Lib other')" );
			string strRow = "insert into agencyimages (img_id, agency_id, curr_status, ttl_qty, ttl_amt) values (@p0, @p1, @p2, @p3, @p4)";
			Sql( strRow, m_da.RetrieveImgId( In( "a.jpg" ) ), iAgency, 1, 2, 40 );
			Sql( strRow, m_da.RetrieveImgId( In( "b.jpg" ) ), iAgency, 2, 5, 300 );
			Sql( strRow, m_da.RetrieveImgId( In( "c.jpg" ) ), iOther, 1, 1, 10 );
			m_fdv.Init();
			m_fdv.SetFlattenedFilter( m_strSearchRoot );

			AgencyImagesInfo aii = new AgencyImagesInfo();
			aii.iAgencyId = iAgency;
			m_fdv.SetAgencyImagesFilter( aii, false );
			Assert.Equal( "a.jpg,b.jpg", Shown() );
			aii.iCurrStatus = 2;
			m_fdv.SetAgencyImagesFilter( aii, false );
			Assert.Equal( "b.jpg", Shown() );
			aii = new AgencyImagesInfo();
			aii.iaAgencyIds.Add( iAgency );
			aii.iaAgencyIds.Add( iOther );
			aii.dTtlAmt = 5;
			aii.dTtlAmtHigh = 50;
			m_fdv.SetAgencyImagesFilter( aii, false );
			Assert.Equal( "a.jpg,c.jpg", Shown() );
			aii.iaAgencyIds.Clear();
			aii.iAgencyId = iOther;
			aii.dTtlAmt = 100;
			aii.dTtlAmtHigh = 200;
			m_fdv.SetAgencyImagesFilter( aii, false );
			Assert.Equal( "", Shown() );
		}

		/// <summary>
		/// Copy or move to a folder as the menu does: the files first, then their data onto the
		/// files that arrived.
		/// </summary>
		void CopyWithData( DataRowView[] rows, string strDest, bool bFlatten, FileDataOperation op )
		{
			new FileMoveCopy().CopySelectedFiles( rows, strDest, bFlatten, op );
			new DataMoveCopy().CopySelectedFilesData( rows, strDest, bFlatten, op, false );
			m_fdv.Init();
		}

		[Fact]
		public void CopyFilesWithData_LooseFilesAndFolders()
		{
			string strRoot = Catalogue( "copysrc", "a.jpg", "trip/b.jpg", "trip/day/c.jpg" );
			string strA = Path.Combine( strRoot, "a.jpg" ), strTrip = Path.Combine( strRoot, "trip" );
			SetData( strA, "alpha" );
			SetData( Path.Combine( strTrip, "day", "c.jpg" ), "gamma" );
			m_fdv.Init();
			string strDest = TestDb.NewFolder( "copydest" );

			CopyWithData( Rows( strA, strTrip ), strDest, false, FileDataOperation.Copy );

			Assert.True( File.Exists( strA ) );
			Assert.Equal( "alpha", Data( Path.Combine( strDest, "a.jpg" ) ).strTitle );
			Assert.True( File.Exists( Path.Combine( strDest, "trip", "b.jpg" ) ) );
			Assert.Equal( "gamma", Data( Path.Combine( strDest, "trip", "day", "c.jpg" ) ).strTitle );
			Assert.Equal( "gamma", Data( Path.Combine( strTrip, "day", "c.jpg" ) ).strTitle );
			Assert.NotEqual( -1, m_da.RetrieveFolderId( Path.Combine( strDest, "trip", "day" ) ) );
		}

		[Fact]
		public void MoveFilesWithData_RecordsFollowTheFiles()
		{
			string strRoot = Catalogue( "movesrc", "a.jpg", "trip/b.jpg" );
			string strA = Path.Combine( strRoot, "a.jpg" ), strB = Path.Combine( strRoot, "trip", "b.jpg" );
			int iA = SetData( strA, "alpha" );
			int iB = m_da.RetrieveImgId( strB );
			m_fdv.Init();
			string strDest = TestDb.NewFolder( "movedest" );

			CopyWithData( Rows( strA, Path.Combine( strRoot, "trip" ) ), strDest, false, FileDataOperation.Move );

			Assert.False( File.Exists( strA ) || File.Exists( strB ) );
			Assert.Equal( iA, m_da.RetrieveImgId( Path.Combine( strDest, "a.jpg" ) ) );
			Assert.Equal( "alpha", Data( Path.Combine( strDest, "a.jpg" ) ).strTitle );
			Assert.Equal( iB, m_da.RetrieveImgId( Path.Combine( strDest, "trip", "b.jpg" ) ) );
			Assert.Equal( -1, m_da.RetrieveImgId( strA ) );
		}

		[Fact]
		public void CopyFlattened_ThenOverwritePrompts()
		{
			string strRoot = Catalogue( "flatsrc", "trip/b.jpg", "trip/day/c.jpg" );
			string strC = Path.Combine( strRoot, "trip", "day", "c.jpg" );
			SetData( strC, "gamma" );
			m_fdv.Init();
			string strDest = TestDb.NewFolder( "flatdest" );
			DataRowView[] rows = Rows( Path.Combine( strRoot, "trip" ) );

			CopyWithData( rows, strDest, true, FileDataOperation.Copy );
			Assert.Equal( "gamma", Data( Path.Combine( strDest, "c.jpg" ) ).strTitle );
			Assert.True( File.Exists( Path.Combine( strDest, "b.jpg" ) ) );

			// the data is there now: each clash asks; No keeps the copy's data, Yes overwrites it
			SetData( strC, "gamma2" );
			m_fdv.Init();
			foreach ( string strAnswer in new string[] { "btnNo", "btnYes" } )
			{
				ArrayList alTitles = new ArrayList();
				FormDriver.WithDialogs( delegate { CopyWithData( Rows( Path.Combine( strRoot, "trip" ) ), strDest, true, FileDataOperation.Copy ); },
					delegate( Form f ) { alTitles.Add( f.Text ); FormDriver.Get<Button>( f, strAnswer ).PerformClick(); } );
				Assert.Equal( new string[] { "Data Exists", "Data Exists" }, alTitles.ToArray() );
				Assert.Equal( strAnswer == "btnNo" ? "gamma" : "gamma2", Data( Path.Combine( strDest, "c.jpg" ) ).strTitle );
			}
		}

		[Fact]
		public void DeleteFilesAndData_RemovesFilesRowsAndEmptiedFolders()
		{
			string strRoot = Catalogue( "delete", "a.jpg", "trip/b.jpg", "trip/day/c.jpg", "keep/d.jpg" );
			string strTrip = Path.Combine( strRoot, "trip" ), strKeep = Path.Combine( strRoot, "keep" );
			File.WriteAllText( Path.Combine( strTrip, "day", "Thumbs.db" ), "" );
			File.WriteAllText( Path.Combine( strKeep, "notes.txt" ), "" );
			DataRowView[] rows = Rows( Path.Combine( strRoot, "a.jpg" ), strTrip, strKeep );

			new FileMoveCopy().CopySelectedFiles( rows, "", false, FileDataOperation.Delete );
			new DataMoveCopy().CopySelectedFilesData( rows, "", false, FileDataOperation.Delete, true );
			new DeleteFilesAndData().CleanupEmptyFolders( rows, false );
			m_fdv.Init();

			Assert.False( File.Exists( Path.Combine( strRoot, "a.jpg" ) ) );
			Assert.False( Directory.Exists( strTrip ) );
			Assert.Equal( new string[] { "notes.txt" }, Array.ConvertAll( new DirectoryInfo( strKeep ).GetFiles(), f => f.Name ) );
			Assert.Empty( m_fdv.m_fullDataSet.Tables["Images"].Select( "img_loc like '" + strRoot + "/%'" ) );
			Assert.Equal( -1, m_da.RetrieveFolderId( Path.Combine( strTrip, "day" ) ) );
			Assert.Equal( -1, m_da.RetrieveFolderId( strKeep ) );
			Assert.NotEqual( -1, m_da.RetrieveFolderId( strRoot ) );
		}

		[Fact]
		public void ReSync_BuildFromDisk_FindsOnlyNewFiles()
		{
			string strRoot = Catalogue( "resync", "a.jpg", "trip/b.jpg" );
			TestDb.WriteJpeg( Path.Combine( strRoot, "trip" ), "new.jpg", 40, 30, Color.Red );
			File.WriteAllText( Path.Combine( strRoot, "readme.txt" ), "" );

			FolderStructure folders = new FolderStructure();
			Assert.Equal( 1, folders.BuildFromDisk( strRoot ) );
			ArrayList alFiles = new ArrayList();
			foreach ( PhotoInfo pi in folders )
				if ( !pi.bIsAFolder )
					alFiles.Add( pi.strFullPath );
			Assert.Equal( new object[] { Path.Combine( strRoot, "trip", "new.jpg" ) }, alFiles.ToArray() );
		}

		[Fact]
		public void EditMultiple_AppendData_JoinsTextOntoEachImage()
		{
			string strRoot = Catalogue( "append", "a.jpg", "b.jpg" );
			string strA = Path.Combine( strRoot, "a.jpg" ), strB = Path.Combine( strRoot, "b.jpg" );
			ArrayList alIds = new ArrayList();
			alIds.Add( SetData( strA, "alpha", "", "boat" ) );
			alIds.Add( m_da.RetrieveImgId( strB ) );
			m_fdv.Init();
			PhotoInfo piNew = new PhotoInfo();
			piNew.strTitle = "trip";
			piNew.strAuthor = piNew.strSubject = piNew.strDescription = piNew.strNotes = "";
			piNew.strKeywords = "sea";

			Assert.True( new FolderStructure().AppendData( alIds, piNew ) );

			PhotoInfo piA = Data( strA ), piB = Data( strB );
			Assert.Equal( "alpha;trip", piA.strTitle );
			Assert.Equal( "boat\r\nsea", piA.strKeywords );
			Assert.Equal( "trip", piB.strTitle );
			Assert.Equal( "", piB.strAuthor );
			Assert.Equal( "alpha;trip", m_fdv.m_fullDataSet.Tables["Images"].Select( "img_id = " + alIds[0] )[0]["title"] );
			// a field left null stops the append
			piNew.strNotes = null;
			Assert.False( new FolderStructure().AppendData( alIds, piNew ) );
			Assert.Equal( "alpha;trip", Data( strA ).strTitle );
		}

		/// <summary>
		/// Writes settings given as name, value pairs, as the option dialogs do.
		/// </summary>
		void Settings( params object[] aoPairs )
		{
			for ( int i = 0; i < aoPairs.Length; i += 2 )
			{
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
					ConvConfig conv = new ConvConfig();
					conv.LoadSettings_WebGalleryImages();
					new PerformConversion( conv, null, PhotoHelpers.Globals.g_polyImage ).ConvFolder( strSrc );

					string strFile = bCustom ? Path.Combine( strOut, "a.bmp" ) : FileUtils.AppendFolderNames( strOut, strSrc ) + "/a.jpg";
					using ( Image img = Image.FromFile( strFile ) )
					{
						Assert.Equal( bCustom ? new Size( 120, 90 ) : new Size( 200, 150 ), img.Size );
						Assert.Equal( bCustom ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Jpeg, img.RawFormat );
					}
				}
				Assert.Equal( 2, Directory.GetFiles( strOut, "*", SearchOption.AllDirectories ).Length );
			}
			finally
			{
				Settings( ConfigSettings.SETTINGS_ConvWebImg_LocFolder, ConfigSettings.DEF_ConvWebImg_LocFolder, ConfigSettings.SETTINGS_ConvWebImg_MirrorFolderStruct, ConfigSettings.DEF_ConvWebImg_MirrorFolderStruct,
					ConfigSettings.SETTINGS_ConvWebImg_SizeType, ConfigSettings.DEF_ConvWebImg_SizeType, ConfigSettings.SETTINGS_ConvWebImg_CustomWidth, ConfigSettings.DEF_ConvWebImg_CustomWidth,
					ConfigSettings.SETTINGS_ConvWebImg_CustomHeight, ConfigSettings.DEF_ConvWebImg_CustomHeight, ConfigSettings.SETTINGS_ConvWebImg_OutputFormat, ConfigSettings.DEF_ConvWebImg_OutputFormat );
			}
		}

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
			string strMark = TestDb.WriteJpeg( TestDb.NewFolder( "wmmark" ), "mark.jpg", 40, 40, Color.White );
			try
			{
				// text top left, image bottom right; then no text, no image file: the install
				// folder's stand-in mark in the centre
				foreach ( bool bFirst in new bool[] { true, false } )
				{
					string strPhoto = TestDb.WriteJpeg( strDir, "a.jpg", 400, 300, Color.Black );
					Settings( ConfigSettings.SETTINGS_WM_INCL_TEXT, bFirst, ConfigSettings.SETTINGS_WM_TEXT, "WWWWWWWW", ConfigSettings.SETTINGS_WM_TEXT_POS, (int)BoxLocation.TopLeft,
						ConfigSettings.SETTINGS_WM_INCL_IMG, true, ConfigSettings.SETTINGS_WM_FILENAME, bFirst ? strMark : strMark + ".gone",
						ConfigSettings.SETTINGS_WM_IMG_POS, (int)( bFirst ? BoxLocation.BottomRight : BoxLocation.Center ) );
					Watermarks.WatermarkAFolder( strDir );
					using ( Bitmap bmp = new Bitmap( strPhoto ) )
					{
						Assert.Equal( bFirst, Brightest( bmp, new Rectangle( 10, 10, 80, 20 ) ) > 100 );
						Assert.InRange( Brightest( bmp, new Rectangle( 355, 255, 30, 30 ) ), bFirst ? 60 : 0, bFirst ? 100 : 20 );
						Assert.InRange( Brightest( bmp, new Rectangle( 190, 140, 20, 20 ) ), bFirst ? 0 : 60, bFirst ? 20 : 100 );
					}
				}
			}
			finally
			{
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
			m_da.AddRootFolder( strOff, PhotoHelpers.Globals.FOLDERS_STATE_ARCHIVED );
			PhotoInfo pi = new PhotoInfo();
			pi.bIsAFolder = true;
			pi.strFullPath = strOff;
			m_da.AddImage( ref pi, PhotoHelpers.Globals.FOLDERS_STATE_ARCHIVED );
			m_fdv.Init();
			PhotoControls.FolderTree tree = FormDriver.Get<PhotoControls.FolderTree>( s_form, "tvFolderTree" );

			tree.Init();

			TreeNode node = Child( tree.Nodes[0], strRoot );
			Assert.Equal( Path.GetFileName( strRoot ), node.Text );
			Assert.Equal( "deep", Child( Child( node, Path.Combine( strRoot, "sub" ) ), Path.Combine( strRoot, "sub", "deep" ) ).Text );
			Assert.Equal( Path.GetFileName( strOff ), Child( tree.Nodes[1], strOff ).Text );
		}

		static TreeNode Child( TreeNode parent, string strPath )
		{
			foreach ( TreeNode node in parent.Nodes )
				if ( node.ToolTipText == strPath )
					return node;
			return null;
		}

		[Fact]
		public void FormsFindTheirResourcesAndInstallArt()
		{
			Control[] actls = new Control[] { new SharedForms.WatermarkConfig(), new WebGallery.eMailConfig( false ), new WebGallery.GenerateEmail( new DataRowView[0] ),
				new PhotoDB.FullDataView( new DataRowView[0] ), (Form)Activator.CreateInstance( typeof( PhotoDB.MainForm ).Assembly.GetType( "PhotoDB.Wallpaper" ), "" ),
				new PhotoControls.DBGEntryBox_Big() };
			Form form = new Form();
			form.Controls.Add( actls[actls.Length - 1] );
			form.Show();
			Application.DoEvents();
			Assert.NotNull( FormDriver.Get<PictureBox>( actls[actls.Length - 1], "pbPerimeter" ).Image );
			form.Close();
			foreach ( Control ctl in actls )
				ctl.Dispose();
		}
	}
}

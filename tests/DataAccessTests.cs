using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;
using Xunit;

namespace Tests
{
	public class DataAccessTests
	{
		private DataAccess m_dataAccess = new DataAccess();
		private ConfigSettings m_configSettings = ConfigSettings.Instance();

		public DataAccessTests()
		{
			TestDb.Init();
		}

		/// <summary>
		/// Writes a folder holding a.jpg (320 x 240) and sub/b.jpg (160 x 120), both with Exif, and
		/// catalogues it online as a folder dropped on the tree's Online node is.
		/// </summary>
		private string AddFolder( string strName )
		{
			string strFolder = TestDb.NewFolder( strName );
			SettingsTests.WriteExifJpeg( strFolder, "a.jpg", 320, 240 );
			SettingsTests.WriteExifJpeg( Directory.CreateDirectory( Path.Combine( strFolder, "sub" ) ).FullName, "b.jpg", 160, 120 );
			Globals.g_tbOnlineDropStatus = new TextBox();
			Globals.g_polyImage = new AxPOLYIMAGE2Lib.AxImageBox2();
			FolderDataView.Instance().Init();
			new FileMgmt().AddOnlineRootFolder( strFolder );
			return strFolder;
		}

		private int ImgId( string strFolder, string strFile )
		{
			return m_dataAccess.RetrieveImgId( Path.Combine( strFolder, strFile ) );
		}

		/// <summary>
		/// FolderStructure's scan through BuildDatabase.AddFiles: each folder gets its folder and
		/// image records under its parent, each image its folder, camera data, log row and
		/// thumbnails, as BuildCompleteDataSet and RetrieveImageData give them back.
		/// </summary>
		[Fact]
		public void AddFiles_CataloguesFolderTree()
		{
			string strFolder = AddFolder( "add" );
			string strSub = Path.Combine( strFolder, "sub" );
			DataTable dt = m_dataAccess.BuildCompleteDataSet( null ).Tables["Images"];
			Func<string, DataRow> row = s => dt.Select( "img_loc = '" + s + "'" ).Single();

			Assert.Contains( strFolder, m_dataAccess.GetRootFolders( Globals.FOLDERS_STATE_ONLINE ).Cast<string>() );
			Assert.Equal( strFolder, m_dataAccess.GetParentFolder( strSub ) );
			Assert.Equal( 1, Convert.ToInt32( row( strSub )["is_a_folder"] ) );
			DataRow drA = row( Path.Combine( strFolder, "a.jpg" ) );
			DataRow drB = row( Path.Combine( strSub, "b.jpg" ) );
			Assert.Equal( m_dataAccess.RetrieveFolderId( strFolder ), Convert.ToInt32( drA["folder_id"] ) );
			Assert.Equal( m_dataAccess.RetrieveFolderId( strSub ), Convert.ToInt32( drB["folder_id"] ) );
			Assert.Equal( new object[] { 0, Globals.FOLDERS_STATE_ONLINE, SettingsTests.EXIF_MODEL, 320, 240, new DateTime( 2007, 3, 7, 9, 5, 3 ), 0 },
				new object[] { Convert.ToInt32( drA["is_a_folder"] ), drA["img_state"], drA["camera_model"], drA["width"], drA["height"], drA["date_taken"], drA["view_cnt"] } );
			Assert.Equal( 160, drB["width"] );
			// ImageLog is an image's history: a folder gets no row
			Assert.Equal( 0, TestDb.Value( "select count(*) from imagelog where img_id = @p0", row( strSub )["img_id"] ) );

			PhotoInfo pi = new PhotoInfo();
			pi.iImgId = Convert.ToInt32( drA["img_id"] );
			m_dataAccess.RetrieveImageData( ref pi );
			Assert.Equal( new Size( 95, 71 ), GeneralHelpers.byteArrayToImage( ref pi, true ).Size );
			Assert.Equal( new Size( 285, 214 ), GeneralHelpers.byteArrayToImage( ref pi, false ).Size );
		}

		/// <summary>
		/// The Exif logical view lists a camera once however many images it took; the timeline
		/// lists the day taken and counts the images of its month; with no agency rows the agency
		/// view's top amount is 0.
		/// </summary>
		[Fact]
		public void LogicalViews_DistinctColumnAndDates()
		{
			AddFolder( "views" );
			DataAccess_LogicalViews views = new DataAccess_LogicalViews();
			Assert.Single( views.RetrieveSingleExifColumn( "camera_model" ).Cast<object>(), o => SettingsTests.EXIF_MODEL.Equals( o ) );
			Assert.Contains( "20070307", views.RetrieveAllDistinctYYYYMMDD().Cast<DataRowView>().Select( drv => Convert.ToString( drv["theDate"] ) ) );
			Assert.True( views.RetrieveDateCount( "200703" ) >= 2 && views.RetrieveDateCount( "1999" ) == 0 );

			// no agency rows: the agency tree's top amount is 0
			TestDb.Sql( "rename table agencyimages to agencyimages_kept" );
			TestDb.Sql( "create table agencyimages like agencyimages_kept" );
			try { Assert.Equal( 0.0, views.RetrieveMaxAgencyAmt() ); }
			finally { TestDb.Sql( "drop table agencyimages" ); TestDb.Sql( "rename table agencyimages_kept to agencyimages" ); }
		}

		/// <summary>
		/// Views and data updates land in ImageLog, and the basic stats count them: two new images,
		/// one viewed twice and given data.
		/// </summary>
		[Fact]
		public void ImageLog_ViewsAndUpdates_CountedInStats()
		{
			PhotoMidTier.Stats before = new PhotoMidTier.Stats();
			before.CalcStats();
			string strFolder = AddFolder( "log" );
			int iA = ImgId( strFolder, "a.jpg" ), iB = ImgId( strFolder, Path.Combine( "sub", "b.jpg" ) );
			ImageLog.IncrementViewLog( iA );
			ImageLog.IncrementViewLog( iA );
			PhotoInfo pi = new PhotoInfo();
			pi.iImgId = iA;
			m_dataAccess.RetrieveImageData( ref pi );
			pi.strTitle = "Forum";
			Assert.True( m_dataAccess.UpdateImageData( pi ) );

			Assert.Equal( 2, ImageLog.RetrieveViewCnt( iA ) );
			Assert.Equal( DateTime.Today, Convert.ToDateTime( ImageLog.RetrieveLastDataUpdate( iA ) ).Date );
			Assert.Equal( "", ImageLog.RetrieveLastDataUpdate( iB ) );

			PhotoMidTier.Stats after = new PhotoMidTier.Stats();
			after.CalcStats();
			Assert.Equal( new[] { 2, 1, 1, 1, 2, 2, 0 }, new[] { after.TotalImgs - before.TotalImgs, after.WereViewed - before.WereViewed,
				after.NeverViewed - before.NeverViewed, after.DidEnterData - before.DidEnterData, after.TotalOverallViews - before.TotalOverallViews,
				after.Online - before.Online, after.Offline - before.Offline } );
		}

		/// <summary>
		/// The UI user's settings row: an int and a text round trip, and a NULL column reads as the
		/// default and keeps it.
		/// </summary>
		[Fact]
		public void ConfigSettings_RoundTripAndDefaultForNull()
		{
			string strInt = ConfigSettings.SETTINGS_ThumbSizeMultiplier, strStr = ConfigSettings.SETTINGS_REG_DLG_LAST_SHOWN;
			m_configSettings.SetColumnValue( strInt, 321 );
			m_configSettings.SetColumnValue( strStr, @"C:\Pics\O'Neil" );
			Assert.Equal( 321, m_configSettings.GetIntColumn( strInt, 500 ) );
			Assert.Equal( @"C:\Pics\O'Neil", m_configSettings.GetStrColumn( strStr, "x" ) );

			m_dataAccess.GenericUpdate( "update ConfigSettings set " + strInt + " = null, " + strStr + " = null" );
			Assert.Equal( 500, m_configSettings.GetIntColumn( strInt, 500 ) );
			Assert.Equal( 500, m_configSettings.GetIntColumn( strInt, 1 ) );
			Assert.Equal( "x", m_configSettings.GetStrColumn( strStr, "x" ) );
			Assert.Equal( "x", m_configSettings.GetStrColumn( strStr, "y" ) );
		}

		/// <summary>
		/// Issue 5: the first start made the database (TestDb.Init does it on a new one); running the
		/// first-start code again keeps what it holds.
		/// </summary>
		[Fact]
		public void CreateDatabase_SecondStartKeepsRows()
		{
			DataAccess_Buckets buckets = new DataAccess_Buckets();
			int iGrp = buckets.AddGroup( "Kept", "", "" );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ThumbSizeMultiplier, 77 );

			PhotoDB.Program.CreateDatabase();

			Assert.Equal( 1, buckets.GetGroupData( iGrp ).Count );
			Assert.Equal( 77, m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_ThumbSizeMultiplier, 500 ) );
			Assert.Equal( 1, m_dataAccess.GenericRetrieveIntKey( "select count(*) from AppInfo" ) );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ThumbSizeMultiplier, ConfigSettings.DEF_ThumbsSizeMultiplier );
		}
	}
}

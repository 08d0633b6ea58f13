using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MySql.Data.MySqlClient;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;

namespace Tests
{
	/// <summary>
	/// The run's catalogue: the settings file points at the local test account, the test
	/// database is dropped and made again by the program's own first-run code, once a run.
	/// </summary>
	public static class TestDb
	{
		public static string DB_NAME = "photodb_test";
		private static bool s_bReady = false;
		private static object s_lock = new object();

		public static void Init()
		{
			lock ( s_lock )
			{
				if ( s_bReady )
					return;
				PhotoGlobals.Settings.SetValue( "DBHostName", "127.0.0.1" );
				PhotoGlobals.Settings.SetValue( "DBUserId", "photodb" );
				PhotoGlobals.Settings.SetValue( "DBPassword", "photodb" );
				PhotoGlobals.Settings.SetValue( "DatabaseName", DB_NAME );
				DBUtils.SetConnectionInfo( "127.0.0.1", "photodb", "photodb", DB_NAME );

				MySqlConnection conn = DBUtils.GetSqlConnection( true, false );
				new MySqlCommand( "DROP DATABASE IF EXISTS " + DB_NAME, conn ).ExecuteNonQuery();
				conn.Close();
				PhotoDB.Program.CreateDatabase();
				s_bReady = true;
			}
		}

		/// <summary>
		/// A new empty folder under the system's temp folder.
		/// </summary>
		public static string NewFolder( string strName )
		{
			string strFolder = Path.Combine( Path.GetTempPath(), "photodb_tests", strName + "_" + Guid.NewGuid().ToString( "N" ).Substring( 0, 8 ) );
			Directory.CreateDirectory( strFolder );
			return strFolder;
		}

		/// <summary>
		/// Writes a JPEG of the given size and colour.
		/// </summary>
		public static string WriteJpeg( string strFolder, string strName, int iWidth, int iHeight, Color color )
		{
			string strPath = Path.Combine( strFolder, strName );
			using ( Bitmap bmp = new Bitmap( iWidth, iHeight ) )
			{
				using ( Graphics g = Graphics.FromImage( bmp ) )
					g.Clear( color );
				bmp.Save( strPath, ImageFormat.Jpeg );
			}
			return strPath;
		}

		/// <summary>
		/// Runs one statement with its values as @p0, @p1...; returns the new row's key.
		/// </summary>
		public static int Sql( string strSql, params object[] aoValues )
		{
			MySqlCommand cmd = Command( strSql, aoValues );
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();
			return (int)cmd.LastInsertedId;
		}

		/// <summary>
		/// The first value a select with its values as @p0, @p1... gives.
		/// </summary>
		public static int Value( string strSql, params object[] aoValues )
		{
			MySqlCommand cmd = Command( strSql, aoValues );
			int iValue = Convert.ToInt32( cmd.ExecuteScalar() );
			cmd.Connection.Close();
			return iValue;
		}

		private static MySqlCommand Command( string strSql, object[] aoValues )
		{
			MySqlCommand cmd = new MySqlCommand( strSql, DBUtils.GetSqlConnection( true ) );
			for ( int i = 0; i < aoValues.Length; i++ )
				cmd.Parameters.AddWithValue( "@p" + i, aoValues[i] );
			return cmd;
		}

		/// <summary>
		/// The data of the image at strPath, as the program reads it.
		/// </summary>
		public static PhotoInfo Data( string strPath )
		{
			PhotoInfo pi = new PhotoInfo();
			pi.iImgId = new DataAccess().RetrieveImgId( strPath );
			new DataAccess().RetrieveImageData( ref pi );
			return pi;
		}

		/// <summary>
		/// Writes title, subject and author of the image at strPath; returns its id.
		/// </summary>
		public static int SetData( string strPath, string strTitle, string strSubject = "", string strAuthor = "" )
		{
			PhotoInfo pi = Data( strPath );
			pi.strTitle = strTitle;
			pi.strSubject = strSubject;
			pi.strAuthor = strAuthor;
			new DataAccess().UpdateImageData( pi );
			return pi.iImgId;
		}

		/// <summary>
		/// Catalogues strFolder as a folder dropped on the Online node is, and reloads the view.
		/// </summary>
		public static void Catalogue( string strFolder )
		{
			new FileMgmt().AddOnlineRootFolder( strFolder );
			FolderDataView.Instance().Init();
		}

		/// <summary>
		/// A new folder holding JPEGs of one size and colour at the given relative paths
		/// ("sub/x.jpg"), catalogued.
		/// </summary>
		public static string Catalogue( string strName, int iWidth, int iHeight, Color color, params string[] astrFiles )
		{
			string strRoot = NewFolder( strName );
			foreach ( string strFile in astrFiles )
			{
				string strPath = Path.Combine( strRoot, strFile );
				Directory.CreateDirectory( Path.GetDirectoryName( strPath ) );
				WriteJpeg( Path.GetDirectoryName( strPath ), Path.GetFileName( strPath ), iWidth, iHeight, color );
			}
			Catalogue( strRoot );
			return strRoot;
		}
	}
}

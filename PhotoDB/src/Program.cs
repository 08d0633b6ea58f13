using System;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PhotoHelpers;
using PhotoDataAccess;

namespace PhotoDB
{
	/// <summary>
	/// The main window, for the windows that call back into it.
	/// </summary>
	public class WndColl
	{
		public static MainForm MainForm = null;
	}

	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			if ( !SettingsAdminOnly.AppInitialized )
			{
				CreateDatabase();
				SettingsAdminOnly.AppInitialized = true;
			}
			WndColl.MainForm = new MainForm();
			Application.Run( WndColl.MainForm );
		}

		/// <summary>
		/// Creates the catalogue database, when it is not there, from the schema shipped beside the
		/// exe, through the connection that selects no database.
		/// </summary>
		public static void CreateDatabase()
		{
			MySqlConnection conn = DBUtils.GetSqlConnection( true, true );
			string strDatabase = "`" + SettingsAdminOnly.DatabaseName.Replace( "`", "``" ) + "`";
			new MySqlCommand( "CREATE DATABASE IF NOT EXISTS " + strDatabase, conn ).ExecuteNonQuery();
			conn.ChangeDatabase( SettingsAdminOnly.DatabaseName );

			string strSchema = File.ReadAllText( Path.Combine( PhotoGlobals.Settings.InstallFolder, "PhotoDB.sql" ) );
			foreach ( string strStatement in strSchema.Split( ';' ) )
			{
				if ( strStatement.Trim() != "" )
					new MySqlCommand( strStatement, conn ).ExecuteNonQuery();
			}
			conn.Close();
		}
	}
}

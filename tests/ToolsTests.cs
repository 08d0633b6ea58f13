/*
 * Drives the main window and its dialogs through FormDriver, calling handlers by name with a null
 * sender and empty event args, then checks what they did against the catalogue, the report tables
 * and ConfigSettings. Report and Cell turn a report window into one looked-up value. Maintain
 * fills a maintenance grid as a user would and presses OK. The two tests that change
 * ConfigSettings values reset them in finally blocks. Names built from new GUIDs keep rows left by
 * earlier runs from matching.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;
using PhotoDB;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Reports, Application Options, Advanced Configuration and Agency Maintenance, driven from
	/// the main window's menus.
	/// </summary>
	public class ToolsTests
	{
		/// <summary>
		/// The sender and event args pair that every handler in this class is invoked with.
		/// </summary>
		private static object[] NoArgs = new object[] { null, EventArgs.Empty };

		/// <summary>
		/// The table of the report window the last handler opened, which is then closed.
		/// </summary>
		private static DataTable Report( MainForm form, string strHandler )
		{
			FormDriver.Call( form, strHandler, NoArgs );
			// The newest ReportView is taken, so this relies on the handler having just opened
			// one; if none is open, Last throws.
			ReportView view = Application.OpenForms.OfType<ReportView>().Last();
			DataTable dt = (DataTable)FormDriver.Get<DataGridView>( view, "m_grid" ).DataSource;
			view.Close();
			return dt;
		}

		private static object Cell( DataTable dt, string strColumn, string strValue, string strResult )
		{
			// The value is quoted into a DataTable filter, and Single throws unless exactly one
			// row matches, so callers pass unique names. For example, "Statistic", "Total photos",
			// "Count" gives the Count of the row filtered by "Statistic = 'Total photos'".
			return dt.Select( strColumn + " = '" + strValue + "'" ).Single()[strResult];
		}

		[Fact]
		public void BasicStatsAndAuthorCountGiveTheCataloguesFigures()
		{
			MainForm form = FormDriver.Open();
			string strFolder = TestDb.NewFolder( "tools_reports" );
			string strAuthor = "Author " + Guid.NewGuid().ToString( "N" );
			for ( int i = 0; i < 3; i++ )
				TestDb.WriteJpeg( strFolder, "r" + i + ".jpg", 40, 30, Color.Green );
			new FileMgmt().AddOnlineRootFolder( strFolder );
			FolderDataView.Instance().Init();
			for ( int i = 0; i < 2; i++ )
				TestDb.SetData( System.IO.Path.Combine( strFolder, "r" + i + ".jpg" ), "", "", strAuthor );

			// The catalogue also holds images from other tests, so the expected total is counted
			// from the view's data set rather than taken as 3.
			int iCatalogue = FolderDataView.Instance().m_fullDataSet.Tables["Images"].Select( "is_a_folder = 0" ).Length;
			DataTable dtStats = Report( form, "btnStats_Click" );
			Assert.Equal( iCatalogue, Cell( dtStats, "Statistic", "Total photos", "Count" ) );

			DataTable dtAuthors = Report( form, "photoCountByAuthorToolStripMenuItem_Click" );
			// Only two of the three images were given the author; the report's Photos column is
			// compared as a long.
			Assert.Equal( 2L, Cell( dtAuthors, "Author", strAuthor, "Photos" ) );
			// The author counts must add up to the whole catalogue, so every photo, including
			// those with no author, has to fall in exactly one row.
			Assert.Equal( iCatalogue, dtAuthors.Rows.Cast<DataRow>().Sum( r => Convert.ToInt32( r["Photos"] ) ) );
			form.Close();
		}

		[Fact]
		public void ApplicationOptionsAreSavedAndReadBack()
		{
			MainForm form = FormDriver.Open();
			ConfigSettings cs = ConfigSettings.Instance();
			try
			{
				// WithDialogs runs the handler and passes each dialog it shows to the callback;
				// controls are found by the settings keys they are named after.
				FormDriver.WithDialogs( () => FormDriver.Call( form, "configurationToolStripMenuItem1_Click", NoArgs ), f =>
				{
					f.Controls.Find( ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, true )[0].Text = "Shoebox";
					( (ComboBox)f.Controls.Find( ConfigSettings.SETTINGS_ConvOffline_LocType, true )[0] ).SelectedIndex = 2;
					( (CheckBox)f.Controls.Find( ConfigSettings.SETTINGS_ShowQuickViewCards, true )[0] ).Checked = false;
					( (Button)f.AcceptButton ).PerformClick();
				} );
				Assert.Equal( "Shoebox", cs.GetStrColumn( ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, "" ) );
				Assert.Equal( "Shoebox", form.m_strBucketUIName );
				// the cards are off at once, as the toolbar button shows
				Assert.False( FormDriver.Get<ToolStripButton>( form, "cardsToolStripButton" ).Checked );
				// A fresh ConvConfig reads the stored value, so index 2 chosen in the combo must
				// come back as iLocType 2.
				ConvConfig conv = new ConvConfig();
				conv.LoadSettings_Offline();
				Assert.Equal( 2, conv.iLocType );

				// Cancel keeps what was saved
				FormDriver.WithDialogs( () => FormDriver.Call( form, "configurationToolStripMenuItem1_Click", NoArgs ), f =>
				{
					// The text is changed to "Crate" and then cancelled, so the saved setting and
					// the form's field must both still read "Shoebox".
					f.Controls.Find( ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, true )[0].Text = "Crate";
					( (Button)f.CancelButton ).PerformClick();
				} );
				Assert.Equal( "Shoebox", cs.GetStrColumn( ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, "" ) );
				Assert.Equal( "Shoebox", form.m_strBucketUIName );
			}
			finally
			{
				// Defaults are written back even when an assert fails, so later tests start from
				// them.
				cs.SetColumnValue( ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, ConfigSettings.DEF_BCFG_ShowBucketUIName );
				cs.SetColumnValue( ConfigSettings.SETTINGS_ConvOffline_LocType, ConfigSettings.DEF_ConvOffline_LocType );
				cs.SetColumnValue( ConfigSettings.SETTINGS_ShowQuickViewCards, ConfigSettings.DEF_ShowQuickViewCards );
				form.Close();
			}
		}

		[Fact]
		public void FailedConnectionTestReportsTheErrorAndKeepsTheConnection()
		{
			TestDb.Init();
			// The connection string in use is kept so it can be compared after the failed test.
			string strConnect = DBUtils.ConnectionString;
			AdvConfigForm dlg = new AdvConfigForm();
			dlg.Show();
			// Only the user box is changed, to a name the server rejects.
			FormDriver.Get<TextBox>( dlg, "m_tbUser" ).Text = "nosuchuser";
			string strShown = null;
			FormDriver.WithDialogs( () => FormDriver.Call( dlg, "btnTest_Click", NoArgs ), f =>
			{
				// The message box's text is read from its private field, and OK closes it.
				strShown = FormDriver.Get<string>( f, "msgbox_text" );
				f.DialogResult = DialogResult.OK;
			} );
			dlg.Close();
			Assert.Contains( "nosuchuser", strShown );
			// The shown text must equal DBUtils.LastConnectMsg, while the connection string and
			// the stored user stay as Init set them.
			Assert.Equal( DBUtils.LastConnectMsg, strShown );
			Assert.Equal( strConnect, DBUtils.ConnectionString );
			Assert.Equal( "photodb", SettingsAdminOnly.DBUserId );
		}

		/// <summary>
		/// The website, forum and purchase items open the addresses the website item's tooltip
		/// names, the user guide opens the page beside the exe, all through xdg-open and the
		/// environment's browser; a registration key OK'd is kept and shown again.
		/// </summary>
		[Fact]
		public void HelpItemsOpenTheirPagesAndTheKeyIsKept()
		{
			MainForm form = FormDriver.Open();
			ConfigSettings cs = ConfigSettings.Instance();
			string strThirtyDayKey = cs.GetStrColumn( ConfigSettings.SETTINGS_REG_USER_KEY_ThirtyDayKey, "" );
			string strOpened = Path.Combine( TestDb.NewFolder( "help" ), "opened.txt" );
			// The script appends its first argument to opened.txt, so each page that is opened
			// leaves one line behind.
			File.WriteAllText( strOpened + ".sh", "echo \"$1\" >> " + strOpened + "\n" );
			// Setting BROWSER to the script makes xdg-open hand addresses to it rather than to a
			// real browser.
			Environment.SetEnvironmentVariable( "BROWSER", "sh " + strOpened + ".sh" );
			Environment.SetEnvironmentVariable( "MONO_HELP_VIEWER", "xdg-open" );
			try
			{
				foreach ( string strHandler in new string[] { "dBGalleryWebsiteToolStripMenuItem_Click", "dBGalleryForumToolStripMenuItem_Click",
					"orderOnlineToolStripMenuItem_Click", "helpUserGuideToolStripMenuItem_Click" } )
					FormDriver.Call( form, strHandler, NoArgs );
				string strSite = "http://" + FormDriver.Get<ToolStripMenuItem>( form, "dBGalleryWebsiteToolStripMenuItem" ).ToolTipText.Split( ' ' ).Last();
				// The pages are opened by other processes, so this polls up to 100 times at 100 ms
				// (10 s) until all four lines are there.
				for ( int i = 0; i < 100 && !( File.Exists( strOpened ) && File.ReadAllLines( strOpened ).Length == 4 ); i++ )
					Thread.Sleep( 100 );
				// Both lists are sorted because the processes can finish in any order.
				Assert.Equal( new string[] { strSite, strSite + "/Forum", strSite + "/Purchase", Path.Combine( Application.StartupPath, "UserGuide.htm" ) }.OrderBy( s => s ),
					File.ReadAllLines( strOpened ).OrderBy( s => s ) );

				FormDriver.WithDialogs( () => FormDriver.Call( form, "registrationKeyToolStripMenuItem_Click", NoArgs ), f =>
				{
					f.Controls.Find( ConfigSettings.SETTINGS_REG_USER_KEY_RegistrationKey, true )[0].Text = "KEY-1234";
					( (Button)f.AcceptButton ).PerformClick();
				} );
				Assert.Equal( "KEY-1234", cs.GetStrColumn( ConfigSettings.SETTINGS_REG_USER_KEY_RegistrationKey, "" ) );
				string strShown = null;
				FormDriver.WithDialogs( () => FormDriver.Call( form, "registrationKeyToolStripMenuItem_Click", NoArgs ), f =>
				{
					strShown = f.Controls.Find( ConfigSettings.SETTINGS_REG_USER_KEY_RegistrationKey, true )[0].Text;
					( (Button)f.CancelButton ).PerformClick();
				} );
				Assert.Equal( "KEY-1234", strShown );
				// Saving the registration key must leave the thirty-day key untouched.
				Assert.Equal( strThirtyDayKey, cs.GetStrColumn( ConfigSettings.SETTINGS_REG_USER_KEY_ThirtyDayKey, "" ) );
			}
			finally
			{
				Environment.SetEnvironmentVariable( "BROWSER", null );
				Environment.SetEnvironmentVariable( "MONO_HELP_VIEWER", null );
				// The key is reset to "" rather than to any earlier value.
				cs.SetColumnValue( ConfigSettings.SETTINGS_REG_USER_KEY_RegistrationKey, "" );
				form.Close();
			}
		}

		/// <summary>
		/// Runs a maintenance window: with strName "" the row named strFind is removed, else a row
		/// is added (strFind null) or the row named strFind is renamed, as a user types it; then OK.
		/// </summary>
		private static void Maintain( MainForm form, string strHandler, string strColumn, string strFind, string strName )
		{
			// The callback runs for every dialog the handler shows; this flag limits the editing
			// to the first one, the maintenance window.
			bool bDone = false;
			FormDriver.WithDialogs( () => FormDriver.Call( form, strHandler, NoArgs ), f =>
			{
				DataGridView grid = FormDriver.Get<DataGridView>( f, "m_grid" );
				if ( bDone )
					return;
				bDone = true;
				// With a null strFind, btnAdd_Click makes a new row; otherwise the current cell
				// moves to the single row whose column text equals strFind.
				if ( strFind == null )
					FormDriver.Call( f, "btnAdd_Click", NoArgs );
				else
					grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single( r => Convert.ToString( r.Cells[strColumn].Value ) == strFind ).Cells[strColumn];
				if ( strName == "" )
					FormDriver.Call( f, "btnRemove_Click", NoArgs );
				else
				{
					// The name is typed into the open editor, as a user would, and is not written
					// to the cell directly.
					grid.BeginEdit( true );
					grid.EditingControl.Text = strName;
				}
				FormDriver.Call( f, "btnOK_Click", NoArgs );
			} );
		}

		private static string[] ListTexts( MainForm form, string strList )
		{
			ListBox lb = FormDriver.Get<ListBox>( form, strList );
			// GetItemText gives the text the list shows, so the names are compared rather than the
			// bound item objects.
			return lb.Items.Cast<object>().Select( o => lb.GetItemText( o ) ).ToArray();
		}

		[Fact]
		public void AgenciesAndStatusesMaintainedAppearInTheAgencyTab()
		{
			MainForm form = FormDriver.Open();
			string strAgency = "Agency " + Guid.NewGuid().ToString( "N" );
			string strStatus = "Status " + Guid.NewGuid().ToString( "N" );

			// Add, rename and remove follow in order, each through the menu item's window, with
			// the Agency tab's list checked after each one.
			Maintain( form, "agencyMainenanceToolStripMenuItem_Click", "agency_name", null, strAgency );
			Assert.Contains( strAgency, ListTexts( form, "lbAgency" ) );
			// an agency with no photos is in the earnings snapshot
			Assert.Equal( 0L, Cell( Report( form, "menuitemAgencyEarningsSnapshot_Click" ), "Agency", strAgency, "Photos" ) );

			// a status added without an order takes 0
			Maintain( form, "agencyStatusMaintenanceToolStripMenuItem_Click", "status_desc", null, strStatus );
			Assert.Contains( strStatus, ListTexts( form, "lbAgencyStatus" ) );

			// The renamed row is found by its old name and given a new one.
			Maintain( form, "agencyMainenanceToolStripMenuItem_Click", "agency_name", strAgency, strAgency + " renamed" );
			Assert.Contains( strAgency + " renamed", ListTexts( form, "lbAgency" ) );

			// An empty name removes the row found by strFind.
			Maintain( form, "agencyMainenanceToolStripMenuItem_Click", "agency_name", strAgency + " renamed", "" );
			Assert.DoesNotContain( strAgency + " renamed", ListTexts( form, "lbAgency" ) );
			form.Close();
		}
	}
}

/*
 * Drives the main window's search tabs and logical view trees by calling their event handlers
 * through FormDriver, then reads which of the three images the thumbnail list shows. Open builds a
 * new window for each test; on its first call it also catalogues the folder, writes metadata, view
 * counts and agency rows directly with SQL, and reloads FolderDataView. Because s_strFolder is
 * static, later tests reuse that data. Shown reduces the thumbnails to the sorted base names of
 * the folder's images, so assertions compare strings such as "a c". Tests fill in text boxes,
 * radio buttons and numeric controls before each click, and each test disposes its form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PhotoControls;
using PhotoDataAccess;
using PhotoDB;
using PhotoHelpers;
using PhotoMidTier;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The search tabs and the logical views, on a folder of three images catalogued as a drop on
	/// the Online node does: a "Beach day" (SrchCamA, ISO 100, flash, 15 Mar 1987, agency X), b
	/// "Matterhorn's peak" (SrchCamB, ISO 400, 1/320 s, 2 Jan 1986, viewed 50 times), c "Beach
	/// night" (no camera data, agencies X and Y, sold at Y).
	/// </summary>
	public class SearchTests
	{
		/// <summary>
		/// Null until the first Open; being static, it makes the cataloguing happen once per test
		/// run.
		/// </summary>
		private static string s_strFolder = null;

		private static MainForm Open()
		{
			MainForm form = FormDriver.Open();
			if ( s_strFolder != null )
				return form;
			s_strFolder = TestDb.Catalogue( "search", 64, 48, Color.Teal, "a.jpg", "b.jpg", "c.jpg" );

			// SetData returns each image's id, which the SQL below uses as img_id.
			int iA = SetData( "a.jpg", "Beach day", "Ann" ), iB = SetData( "b.jpg", "Matterhorn's peak", "Bob" ), iC = SetData( "c.jpg", "Beach night", "Bob" );
			TestDb.Sql( "update imagestdmetadata set camera_model = @p1, iso = @p2, flash_fired = 1, date_taken = @p3 where img_id = @p0", iA, "SrchCamA", 100, new DateTime( 1987, 3, 15 ) );
			// strExposure holds the text "1/320"; dExposure holds its value, 1 / 320.0 = 0.003125,
			// which the exposure range search compares.
			TestDb.Sql( "update imagestdmetadata set camera_model = @p1, iso = @p2, strExposure = '1/320', dExposure = @p3, date_taken = @p4 where img_id = @p0", iB, "SrchCamB", 400, 1 / 320.0, new DateTime( 1986, 1, 2 ) );
			// Only b gets a count of 50; the view tab test relies on a and c staying below 3.
			TestDb.Sql( "update imagelog set view_cnt = 50 where img_id = @p0", iB );
			// The returned values are used below as the new agency and status ids.
			long lX = TestDb.Sql( "insert into agency (agency_name) values (@p0)", "SrchAgencyX" ), lY = TestDb.Sql( "insert into agency (agency_name) values (@p0)", "SrchAgencyY" );
			long lStatus = TestDb.Sql( "insert into agencystatusdesc (status_desc) values (@p0)", "SrchAccepted" ), lSold = TestDb.Sql( "insert into agencystatusdesc (status_desc) values (@p0)", "SrchSold" );
			// a has one row at X worth 30; c has two rows worth 5 each, summing to 10, one
			// accepted at X and one sold at Y.
			TestDb.Sql( "insert into agencyimages (img_id, agency_id, curr_status, ttl_qty, ttl_amt) values (@p0, @p1, @p2, 3, 30)", iA, lX, lStatus );
			TestDb.Sql( "insert into agencyimages (img_id, agency_id, curr_status, ttl_qty, ttl_amt) values (@p0, @p1, @p2, 1, 5)", iC, lX, lStatus );
			TestDb.Sql( "insert into agencyimages (img_id, agency_id, curr_status, ttl_qty, ttl_amt) values (@p0, @p1, @p2, 1, 5)", iC, lY, lSold );
			// Reloads the view so that rows written by SQL appear in it.
			FolderDataView.Instance().Init();
			return form;
		}

		private static int SetData( string strName, string strTitle, string strAuthor )
		{
			return TestDb.SetData( Path.Combine( s_strFolder, strName ), strTitle, "", strAuthor );
		}

		/// <summary>
		/// The names of this folder's images among the thumbnails, e.g. "a c".
		/// </summary>
		private static string Shown( MainForm form )
		{
			// Keeps only paths starting with the folder plus a separator, which drops the folder's
			// own thumbnail and other folders' images. The names are sorted so item order does not
			// matter; the result is "" when none remain.
			return string.Join( " ", FormDriver.Get<ListView>( form, "m_lvThumbnails" ).Items.Cast<ListViewItem>()
				.Select( lvi => ( (ThumbInfo)lvi.Tag ).m_strImgLoc ).Where( s => s.StartsWith( s_strFolder + Path.DirectorySeparatorChar ) )
				.Select( s => Path.GetFileNameWithoutExtension( s ) ).OrderBy( s => s ) );
		}

		/// <summary>
		/// Calls the handler as a click does, and gives what the thumbnails show then.
		/// </summary>
		private static string Click( MainForm form, string strHandler )
		{
			// The handler is called with a null sender and EventArgs.Empty, as the tests need no
			// real click.
			FormDriver.Call( form, strHandler, null, EventArgs.Empty );
			return Shown( form );
		}

		private static void Type( MainForm form, string strBox, string strText )
		{
			FormDriver.Get<DBGEntryBox>( form, strBox ).Text = strText;
		}

		private static void Range( MainForm form, string strBoxes, string strLow, string strHigh )
		{
			// Box names are built from the part given, e.g. "ISO" gives m_tbISOLow and
			// m_tbISOHigh.
			Type( form, "m_tb" + strBoxes + "Low", strLow );
			Type( form, "m_tb" + strBoxes + "High", strHigh );
		}

		private static void Select( ListBox lb, string strText )
		{
			// FindIndex gives -1 for text that is not listed, and SetSelected then throws;
			// selecting adds to any existing selection.
			lb.SetSelected( lb.Items.Cast<object>().ToList().FindIndex( o => lb.GetItemText( o ) == strText ), true );
		}

		private static TreeNode Node( TreeNodeCollection nodes, string strStart )
		{
			// First throws when no node's text starts with strStart.
			return nodes.Cast<TreeNode>().First( n => n.Text.StartsWith( strStart ) );
		}

		[Fact]
		public void DataTab_TitleGlobalAndOrSearches_ClearFilterAndText()
		{
			MainForm form = Open();
			Type( form, "tbTitle", "Beach" );
			// "Beach" matches the titles of a and c.
			Assert.Equal( "a c", Click( form, "btnSetFilter_Click" ) );
			Assert.Equal( " > Filter is SET <", FormDriver.Get<GroupBox>( form, "gbFilterInfo" ).Text );
			// a leading NOT excludes; mixed operators keep their typed order, AND before OR
			Type( form, "tbTitle", "NOT night" );
			Assert.Equal( "a b", Click( form, "btnSetFilter_Click" ) );
			Type( form, "tbTitle", "Matterhorn OR Beach AND night" );
			// Read as Matterhorn OR (Beach AND night), which gives b and c.
			Assert.Equal( "b c", Click( form, "btnSetFilter_Click" ) );
			Type( form, "tbTitle", "Beach" );

			// ALL (the default) and ANY between fields
			Type( form, "tbAuthor", "Bob" );
			// ALL needs a Beach title and author Bob, which only c has; a is by Ann.
			Assert.Equal( "c", Click( form, "btnSetFilter_Click" ) );
			FormDriver.Get<RadioButton>( form, "rbOrFilter" ).Checked = true;
			// ANY takes Beach or Bob, which covers all three.
			Assert.Equal( "a b c", Click( form, "btnSetFilter_Click" ) );

			// The global text wins over the fields; AND, NOT and OR within it, a quote matched as typed
			Type( form, "tbGlobalText", "Beach AND night" );
			Assert.Equal( "c", Click( form, "btnSetFilter_Click" ) );
			Type( form, "tbGlobalText", "Beach NOT night" );
			Assert.Equal( "a", Click( form, "btnSetFilter_Click" ) );
			// The apostrophe in Matterhorn's must be matched as typed for b to be found.
			Type( form, "tbGlobalText", "Matterhorn's OR day" );
			Assert.Equal( "a b", Click( form, "btnSetFilter_Click" ) );

			Click( form, "btnClearText_Click" );
			Assert.All( new[] { "tbTitle", "tbAuthor", "tbGlobalText" }, s => Assert.Equal( "", FormDriver.Get<DBGEntryBox>( form, s ).Text ) );
			Click( form, "btnClearFilter_Click" );
			Assert.Equal( " > Filter is NOT SET <", FormDriver.Get<GroupBox>( form, "gbFilterInfo" ).Text );
			// No image rows remain shown; the next line checks that the folder's own item is
			// listed instead.
			Assert.Equal( "", Shown( form ) );
			Assert.Contains( FormDriver.Get<ListView>( form, "m_lvThumbnails" ).Items.Cast<ListViewItem>(), lvi => ( (ThumbInfo)lvi.Tag ).m_strImgLoc == s_strFolder );
			form.Dispose();
		}

		[Fact]
		public void DataTab_EntryBoxes_ShowTheirFrameOnLoad()
		{
			// One box of each size is checked the same way.
			foreach ( DBGEntryBox box in new DBGEntryBox[] { new DBGEntryBox_Short(), new DBGEntryBox_High(), new DBGEntryBox_Long(), new DBGEntryBox_Big() } )
			{
				// The Load handler is called directly, without showing the box.
				FormDriver.Call( box, "DBGEntryBox_Load", box, EventArgs.Empty );
				// Same requires the very same Image object, not an equal copy.
				Assert.Same( FormDriver.Get<Image>( box, "m_imgField" ), FormDriver.Get<PictureBox>( box, "pbPerimeter" ).Image );
				box.Dispose();
			}
		}

		[Fact]
		public void DataTab_RefusedQuery_ShowsQueryFailureDlgAndChangesNothing()
		{
			MainForm form = Open();
			Type( form, "tbTitle", "Matterhorn" );
			Click( form, "btnSetFilter_Click" );
			// The Matterhorn filter, which shows only b, is the state every refused query must
			// leave untouched.
			string strFilter = FolderDataView.Instance().GetCurrDataFilter();

			// A leading operator, a trailing operator, a trailing NOT and brackets are each
			// expected to be refused.
			foreach ( string strQuery in new[] { "AND Beach", "Beach OR", "Beach NOT", "Beach (day)" } )
			{
				Type( form, "tbTitle", strQuery );
				string strDlg = "";
				// Whatever dialog appears is closed, and its type name is recorded.
				FormDriver.WithDialogs( () => Click( form, "btnSetFilter_Click" ), f => { strDlg = f.GetType().Name; f.Close(); } );
				Assert.Equal( "QueryFailureDlg", strDlg );
				Assert.Equal( strFilter, FolderDataView.Instance().GetCurrDataFilter() );
				Assert.Equal( "b", Shown( form ) );
			}
			form.Dispose();
		}

		[Fact]
		public void DataTab_SearchWithinResultsNarrowsThem()
		{
			MainForm form = Open();
			Type( form, "tbTitle", "Beach" );
			Click( form, "btnSetFilter_Click" );
			// Set after the Beach search has shown a and c, so the author search runs inside those
			// two.
			FormDriver.Get<CheckBox>( form, "cbSearchWithinCurrResults" ).Checked = true;
			Type( form, "tbTitle", "" );
			Type( form, "tbAuthor", "Bob" );
			Assert.Equal( "c", Click( form, "btnSetFilter_Click" ) );
			// an empty search within the results keeps them; else a search replaces them
			Type( form, "tbAuthor", "" );
			// The empty search within keeps c instead of clearing the filter.
			Assert.Equal( "c", Click( form, "btnSetFilter_Click" ) );
			FormDriver.Get<CheckBox>( form, "cbSearchWithinCurrResults" ).Checked = false;
			Type( form, "tbAuthor", "Bob" );
			// Without the checkbox, Bob's images b and c replace the results.
			Assert.Equal( "b c", Click( form, "btnSetFilter_Click" ) );
			form.Dispose();
		}

		[Fact]
		public void ViewTab_MoreOrFewerViewsThan()
		{
			MainForm form = Open();
			// More than 3 views: only b, with 50, qualifies.
			FormDriver.Get<NumericUpDown>( form, "nudTimes" ).Value = 3;
			Assert.Equal( "b", Click( form, "btnSetFilterViews_Click" ) );
			FormDriver.Get<RadioButton>( form, "rbViewedLT" ).Checked = true;
			// Fewer than 3 gives the other two.
			Assert.Equal( "a c", Click( form, "btnSetFilterViews_Click" ) );
			form.Dispose();
		}

		[Fact]
		public void ExifTab_ModelListRangesFractionAndFlash()
		{
			MainForm form = Open();
			// Entering the tab fills the model list from the database.
			Click( form, "tabMetadata_Enter" );
			ComboBox cbModel = FormDriver.Get<ComboBox>( form, "m_cbMetaModel" );
			Assert.Contains( "SrchCamB", cbModel.Items.Cast<string>() );
			cbModel.SelectedItem = "SrchCamA";
			Assert.Equal( "a", Click( form, "btnSetFilterMeta_Click" ) );

			// An empty selection drops the model criterion before the next range is tried.
			cbModel.SelectedItem = "";
			Range( form, "ISO", "300", "500" );
			Assert.Equal( "b", Click( form, "btnSetFilterMeta_Click" ) );

			Range( form, "ISO", "", "" );
			// The range 1/400 to 1/250 contains b's 1/320.
			Range( form, "Exposure", "1/400", "1/250" );
			Assert.Equal( "b", Click( form, "btnSetFilterMeta_Click" ) );

			Range( form, "Exposure", "", "" );
			FormDriver.Get<RadioButton>( form, "m_rbFlashYes" ).Checked = true;
			// Only a has flash_fired set.
			Assert.Equal( "a", Click( form, "btnSetFilterMeta_Click" ) );
			form.Dispose();
		}

		[Fact]
		public void AgencyTab_AmountRangeAgenciesStatus()
		{
			MainForm form = Open();
			Click( form, "tabAgencySearch_Enter" );
			ListBox lbAgency = FormDriver.Get<ListBox>( form, "lbAgency" );
			Assert.Empty( lbAgency.SelectedItems );
			// The amount range is summed per image; its low end follows the high end down
			NumericUpDown nudLow = FormDriver.Get<NumericUpDown>( form, "nudAmtRangeLow" ), nudHigh = FormDriver.Get<NumericUpDown>( form, "nudAmtRangeHigh" );
			// Setting high to 15, below low's 20, pulls low down to 15.
			nudHigh.Value = 40;
			nudLow.Value = 20;
			nudHigh.Value = 15;
			Assert.Equal( 15, nudLow.Value );
			nudLow.Value = 8;
			// With the range 8 to 15, c's sum of 10 fits and a's 30 does not.
			Assert.Equal( "c", Click( form, "btnSetFilter_Agency_Click" ) );
			// a, with 30, is found again afterwards, so a high end of 0 no longer limits the
			// amount.
			nudHigh.Value = 0;

			Select( lbAgency, "SrchAgencyY" );
			Assert.Equal( "c", Click( form, "btnSetFilter_Agency_Click" ) );
			// c has rows with both agencies
			Select( lbAgency, "SrchAgencyX" );
			Assert.Equal( "a c", Click( form, "btnSetFilter_Agency_Click" ) );
			// With two agencies selected, the built filter must not hold ",)".
			Assert.DoesNotContain( ",)", FolderDataView.Instance().GetCurrDataFilter() );
			// Entering the tab again clears the agency selection.
			Click( form, "tabAgencySearch_Enter" );
			Assert.Empty( lbAgency.SelectedItems );
			Select( FormDriver.Get<ListBox>( form, "lbAgencyStatus" ), "SrchSold" );
			// Only c has a row with the Sold status.
			Assert.Equal( "c", Click( form, "btnSetFilter_Agency_Click" ) );
			form.Dispose();
		}

		[Fact]
		public void LogicalViews_TimelineAndDataNodesFilter_GroupMode_NoImgsSetting()
		{
			MainForm form = Open();
			// Showing the logical views tab and pumping messages lets its trees be built before
			// they are read.
			FormDriver.Get<TabControl>( form, "tabctrlTreeViews" ).SelectedIndex = 1;
			Application.DoEvents();
			TreeView tvTimeline = FormDriver.Get<TreeView>( form, "tvLogicalViews_Timeline" );
			TreeNode node1987 = Node( tvTimeline.Nodes, "1987" );
			// Only a is dated in March 1987, hence the count of one.
			Assert.Equal( "March 1987  (1)", Node( node1987.Nodes, "March" ).Text );
			// Selecting a node and pumping messages applies its filter to the thumbnails.
			tvTimeline.SelectedNode = node1987;
			Application.DoEvents();
			Assert.Equal( "a", Shown( form ) );

			Click( form, "toolStripButton_Data_Click" );
			TreeView tvData = FormDriver.Get<TreeView>( form, "tvLogicalViews_Data" );
			Assert.True( tvData.Visible && !tvTimeline.Visible );
			TreeNode nodeMatterhorn = Node( Node( tvData.Nodes, "Title" ).Nodes, "Matterhorn" );
			tvData.SelectedNode = nodeMatterhorn;
			Application.DoEvents();
			Assert.Equal( "b", Shown( form ) );

			// Group mode: every image, b in the Matterhorn group and its peers in theirs
			Click( form, "toolStripButton_GrpMode_Click" );
			ListView lv = FormDriver.Get<ListView>( form, "m_lvThumbnails" );
			Assert.Equal( "a b c", Shown( form ) );
			// Finds the group header of the thumbnail for the given file name.
			Func<string, string> group = s => lv.Items.Cast<ListViewItem>().First( lvi => ( (ThumbInfo)lvi.Tag ).m_strImgLoc == Path.Combine( s_strFolder, s ) ).Group.Header;
			Assert.Equal( nodeMatterhorn.Text, group( "b.jpg" ) );
			// StartsWith is used because the header of c's group may carry more text after its
			// title.
			Assert.StartsWith( "Beach night", group( "c.jpg" ) );
			// Filter mode shows only the selected node's image again and removes the groups.
			Assert.Equal( "b", Click( form, "toolStripButton_FilterMode_Click" ) );
			Assert.Empty( lv.Groups );

			// Agency tree nodes filter through the agency rows
			Click( form, "toolStripButton_Agency_Click" );
			TreeView tvAgency = FormDriver.Get<TreeView>( form, "tvLogicalViews_Agency" );
			// Only c has a row with agency Y.
			tvAgency.SelectedNode = Node( Node( tvAgency.Nodes, "Agencies" ).Nodes, "SrchAgencyY" );
			Application.DoEvents();
			Assert.Equal( "c", Shown( form ) );
			// an amount range with fractional ends counts c's summed 10 where the decimal sign is a comma
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Under de-DE the decimal sign is a comma; 9.5 to 10.5 must still count c's sum of 10
			// as one image.
			Thread.CurrentThread.CurrentCulture = new CultureInfo( "de-DE" );
			try { Assert.Equal( 1, new DataAccess_LogicalViews().RetrieveAgencyAmtBetween( 9.5, 10.5 ) ); }
			finally { Thread.CurrentThread.CurrentCulture = culture; }

			// View-count ranges with no images show only while the setting says so
			ConfigSettings.Instance().SetColumnValue( ConfigSettings.SETTINGS_BCFG_ShowLogicalViewNoImgs, 0 );
			Click( form, "toolStripButton_ViewCnts_Click" );
			TreeView tvViews = FormDriver.Get<TreeView>( form, "tvLogicalViews_ViewCnts" );
			Assert.DoesNotContain( tvViews.Nodes.Cast<TreeNode>(), n => n.Text.EndsWith( "(0)" ) );
			ConfigSettings.Instance().SetColumnValue( ConfigSettings.SETTINGS_BCFG_ShowLogicalViewNoImgs, 1 );
			// Refresh All rebuilds the trees so that the setting of 1 takes effect and "(0)" nodes
			// appear.
			Click( form, "toolStripButton_RefreshAll_Click" );
			Assert.Contains( tvViews.Nodes.Cast<TreeNode>(), n => n.Text.EndsWith( "(0)" ) );
			form.Dispose();
		}
	}
}

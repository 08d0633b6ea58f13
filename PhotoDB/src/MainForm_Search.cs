using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;

namespace PhotoDB
{
	public partial class MainForm
	{
		/// <summary>
		/// The number of ranges the view-count, quantity and amount branches are cut into.
		/// </summary>
		private const int LV_RANGES = 5;
		/// <summary>
		/// The top of the last quantity and amount range, which is open: an image's rows can add
		/// up past the largest single row.
		/// </summary>
		private const int LV_OPEN_TOP = 999999999;

		private static string[] m_astrDataCols = { "title", "author", "subject", "keywords", "notes", "description" };
		private static string[] m_astrDataNames = { "Title", "Author", "Subject", "Keywords", "Notes", "Description" };
		private static string[] m_astrExifCols = { "camera_model", "iso", "f_number", "strExposure", "strAperture", "flash_fired", "width", "height" };
		private static string[] m_astrExifNames = { "Camera Model", "ISO", "F Number", "Exposure", "Aperture", "Flash Fired", "Width", "Height" };

		private DataAccess_LogicalViews m_dataAccessLogicalViews = new DataAccess_LogicalViews();
		/// <summary>
		/// The logical-view trees built since the last Set all to Refresh.
		/// </summary>
		private ArrayList m_alBuiltLogicalViews = new ArrayList();
		private bool m_bShowLogicalViewNoImgs = true;

		//----------------------------------------------
		//          Data, View, Exif and Agency tabs
		//----------------------------------------------

		private void btnSetFilter_Click(object sender, EventArgs e)
		{
			PhotoInfo pi = new PhotoInfo();
			pi.strTitle = tbTitle.Text;
			pi.strAuthor = tbAuthor.Text;
			pi.strSubject = tbSubject.Text;
			pi.strKeywords = tbKeywords.Text;
			pi.strNotes = tbNotes.Text;
			pi.strDescription = tbDescription.Text;
			pi.strGlobalFilter = tbGlobalText.Text;
			SettingsNonPersistent.AndVsOrFilter = rbAndFilter.Checked;

			// A refused query (QueryFailureDlg) leaves the data filter as it was.
			m_folderDataView.SetDataFilter( pi, cbSearchWithinCurrResults.Checked );
			ShowFilterResults();
		}

		/// <summary>
		/// The Clear Filter button of each of the four tabs.
		/// </summary>
		private void btnClearFilter_Click(object sender, EventArgs e)
		{
			m_folderDataView.ClearDataFilter();
			m_folderDataView.m_aii.ClearDataFilter();
			ShowFilterResults();
		}

		private void btnClearText_Click(object sender, EventArgs e)
		{
			tbTitle.Text = "";
			tbAuthor.Text = "";
			tbSubject.Text = "";
			tbKeywords.Text = "";
			tbNotes.Text = "";
			tbDescription.Text = "";
			tbGlobalText.Text = "";
		}

		/// <summary>
		/// The count box reaches the catalogue's highest view count.
		/// </summary>
		private void tabViewSearch_Click(object sender, EventArgs e)
		{
			nudTimes.Maximum = Math.Max( nudTimes.Maximum, m_dataAccessLogicalViews.RetrieveMaxViewCntQty() );
			nudTimes.Focus();
		}

		private void btnSetFilterViews_Click(object sender, EventArgs e)
		{
			PhotoInfo pi = new PhotoInfo();
			pi.iViewCnt = Convert.ToInt32( nudTimes.Value );
			m_folderDataView.SetViewsFilter( pi, cbSearchWithinCurrResults.Checked, rbViewedGT.Checked ? ">" : "<" );
			ShowFilterResults();
		}

		/// <summary>
		/// The model list holds the catalogue's camera models, with a blank entry for any model.
		/// </summary>
		private void tabMetadata_Enter(object sender, EventArgs e)
		{
			string strModel = m_cbMetaModel.Text;
			m_cbMetaModel.Items.Clear();
			m_cbMetaModel.Items.Add( "" );
			foreach ( object objModel in m_dataAccessLogicalViews.RetrieveSingleExifColumn( "camera_model" ) )
			{
				if ( Convert.ToString( objModel ) != "" )
					m_cbMetaModel.Items.Add( Convert.ToString( objModel ) );
			}
			m_cbMetaModel.SelectedItem = strModel;
		}

		/// <summary>
		/// The chosen model, which the narrow list may cut, shows in full with its image count.
		/// </summary>
		private void m_cbMetaModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			string strModel = m_cbMetaModel.Text;
			ttGeneral.SetToolTip( m_cbMetaModel, strModel == "" ? "" : strModel + "  (" + CatalogueImgRows( "camera_model = '" + SqlHelper.FieldCheck( strModel ) + "'" ).Length + ")" );
		}

		private void btnSetFilterMeta_Click(object sender, EventArgs e)
		{
			PhotoInfo pi = new PhotoInfo();
			pi.camera_model = m_cbMetaModel.Text;
			pi.width = (int)ExifBoxValue( m_tbWidthLow );
			pi.width_high = (int)ExifBoxValue( m_tbWidthHigh );
			pi.height = (int)ExifBoxValue( m_tbHeightLow );
			pi.height_high = (int)ExifBoxValue( m_tbHeightHigh );
			pi.dExposureTime = ExifBoxValue( m_tbExposureLow );
			pi.dExposureTimeHigh = ExifBoxValue( m_tbExposureHigh );
			pi.dAperture = ExifBoxValue( m_tbApertureLow );
			pi.dApertureHigh = ExifBoxValue( m_tbApertureHigh );
			pi.f_number = ExifBoxValue( m_tbFNumberLow );
			pi.f_number_high = ExifBoxValue( m_tbFNumberHigh );
			pi.iso = (int)ExifBoxValue( m_tbISOLow );
			pi.isoHigh = (int)ExifBoxValue( m_tbISOHigh );
			pi.flash_fired_set = !m_rbFlashBoth.Checked;
			pi.flash_fired = m_rbFlashYes.Checked;

			m_folderDataView.SetDataFilter( pi, cbSearchWithinCurrResults.Checked );
			ShowFilterResults();
		}

		/// <summary>
		/// The number in an Exif box, or -1 (no bound) when it is empty or not a number. As the
		/// examples beside the boxes show, "1/320" is a fraction and a leading "f/" is skipped.
		/// </summary>
		private static double ExifBoxValue( PhotoControls.DBGEntryBox tb )
		{
			string[] astrParts = tb.Text.Trim().TrimStart( 'f', 'F', '/' ).Split( '/' );
			double dNum;
			double dDen = 1;
			if ( astrParts.Length > 2 || !double.TryParse( astrParts[0], out dNum ) || ( astrParts.Length == 2 && !double.TryParse( astrParts[1], out dDen ) ) )
				return -1;
			return dNum / dDen;
		}

		/// <summary>
		/// Wired to the search tabs' Enter: the agency and status lists, and the agency rows the
		/// agency filter reads, as the database holds them now. Nothing starts selected.
		/// </summary>
		private void tabAgencySearch_Enter(object sender, EventArgs e)
		{
			dataTable1TableAdapter1.Fill( agencyCodeDesc.DataTable1 );
			dataTable1TableAdapter.Fill( agencyStatusCodeDesc.DataTable1 );
			lbAgency.ClearSelected();
			lbAgencyStatus.ClearSelected();
			m_folderDataView.m_aii.Init();
		}

		private void btnSetFilter_Agency_Click(object sender, EventArgs e)
		{
			AgencyImagesInfo aii = new AgencyImagesInfo();
			foreach ( DataRowView row in lbAgency.SelectedItems )
				aii.iaAgencyIds.Add( Convert.ToInt32( row["agency_id"] ) );
			foreach ( DataRowView row in lbAgencyStatus.SelectedItems )
				aii.iaStatusIds.Add( Convert.ToInt32( row["status_id"] ) );
			aii.strCurrStatusDT = GeneralHelpers.DateCtrlToMySQLDate( dtpStatusDateLow.Value.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) );
			aii.strCurrStatusDTHigh = GeneralHelpers.DateCtrlToMySQLDate( dtpStatusDateHigh.Value.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) );
			aii.dTtlAmt = Convert.ToDouble( nudAmtRangeLow.Value );
			aii.dTtlAmtHigh = Convert.ToDouble( nudAmtRangeHigh.Value );
			aii.iTtlQty = Convert.ToInt32( nudQtyRangeLow.Value );
			aii.iTtlQtyHigh = Convert.ToInt32( nudQtyRangeHigh.Value );
			aii.bHasNoAgencyData = cbHasNoAgencyData.Checked;

			if ( aii.bHasNoAgencyData )
			{
				// AgencyImagesDataView does not read bHasNoAgencyData: these are the images its
				// table holds no row for.
				ArrayList alImgIds = new ArrayList();
				foreach ( DataRow row in m_folderDataView.m_fullDataSet.Tables["Images"].Select( "is_a_folder = 0" ) )
				{
					if ( m_folderDataView.m_aii.m_fullDataSet.Tables["AgencyImages"].Select( "img_id = " + row["img_id"] ).Length == 0 )
						alImgIds.Add( Convert.ToInt32( row["img_id"] ) );
				}
				m_folderDataView.SetDataFilter( alImgIds );
			}
			else
				m_folderDataView.SetAgencyImagesFilter( aii, cbSearchWithinCurrResults.Checked );
			ShowFilterResults();
		}

		/// <summary>
		/// Looking for images with no agency data, the agency, status and range choices don't
		/// apply.
		/// </summary>
		private void cbHasNoAgencyData_CheckedChanged(object sender, EventArgs e)
		{
			foreach ( Control ctrl in tabAgency.Controls )
			{
				if ( ctrl != cbHasNoAgencyData && ctrl != btnSetFilter_Agency && ctrl != button2 )
					ctrl.Enabled = !cbHasNoAgencyData.Checked;
			}
		}

		/// <summary>
		/// The low end of the amount range stays at or below the high end.
		/// </summary>
		private void nudAmtRangeHigh_ValueChanged(object sender, EventArgs e)
		{
			if ( nudAmtRangeLow.Value > nudAmtRangeHigh.Value )
				nudAmtRangeLow.Value = nudAmtRangeHigh.Value;
		}

		/// <summary>
		/// After a filter change: a set filter shows its images from all folders, a cleared one
		/// goes back to the folder tree's selection (the root folders when there is none); then
		/// the thumbnails, the counts and the filter state.
		/// </summary>
		private void ShowFilterResults()
		{
			bool bFilterSet = m_folderDataView.GetCurrDataFilter() != "";
			ShowFilterState();
			if ( !bFilterSet && tvFolderTree.SelectedNode != null )
			{
				tvFolderTree_AfterSelect( tvFolderTree, new TreeViewEventArgs( tvFolderTree.SelectedNode ) );
				return;
			}
			if ( bFilterSet )
				m_folderDataView.SetFlattenedFilter( "" );
			else
				m_folderDataView.ShowRootFoldersOnly();
			ShowThumbnails();
			UpdateCounts();
		}

		private void ShowFilterState()
		{
			gbFilterInfo.Text = m_folderDataView.GetCurrDataFilter() != "" ? " > Filter is SET <" : " > Filter is NOT SET <";
		}

		/// <summary>
		/// The catalogue images a RowFilter expression matches.
		/// </summary>
		private DataRow[] CatalogueImgRows( string strFilter )
		{
			return m_folderDataView.m_fullDataSet.Tables["Images"].Select( "is_a_folder = 0 AND (" + strFilter + ")" );
		}

		//----------------------------------------------
		//          Search area and views area
		//----------------------------------------------

		/// <summary>
		/// The splitter between the search area and the views stops at three places: the search
		/// area closed to its title bar, open as laid out, the views closed to theirs. Down moves
		/// one stop down.
		/// </summary>
		private void btnTreeArea_DownArrow_Click(object sender, EventArgs e)
		{
			int iOpen = tabctrlSearch.Bottom + splitContainer_LeftSide.SplitterWidth;
			if ( splitContainer_LeftSide.SplitterDistance < iOpen )
				splitContainer_LeftSide.SplitterDistance = iOpen;
			else
				splitContainer_LeftSide.SplitterDistance = splitContainer_LeftSide.Height - splitContainer_LeftSide.SplitterWidth - splitContainer_LeftSide.Panel2MinSize;
		}

		private void btnTreeArea_UpArrow_Click(object sender, EventArgs e)
		{
			int iOpen = tabctrlSearch.Bottom + splitContainer_LeftSide.SplitterWidth;
			if ( splitContainer_LeftSide.SplitterDistance > iOpen )
				splitContainer_LeftSide.SplitterDistance = iOpen;
			else
				splitContainer_LeftSide.SplitterDistance = pictureLeftTreeArea_Search.Bottom;
		}

		//----------------------------------------------
		//          Logical views
		//----------------------------------------------

		private void tabPageLogicalViews_Enter(object sender, EventArgs e)
		{
			toolStripButton_FilterMode.Visible = true;
			toolStripButton_GrpMode.Visible = true;
			ShowLogicalView( LogicalViewButtons()[CurrLogicalViewIdx()] );
		}

		private void toolStripButton_Data_Click(object sender, EventArgs e)
		{
			ShowLogicalView( toolStripButton_Data );
		}

		private void toolStripButton_Exif_Click(object sender, EventArgs e)
		{
			ShowLogicalView( toolStripButton_Exif );
		}

		private void toolStripButton_Timeline_Click(object sender, EventArgs e)
		{
			ShowLogicalView( toolStripButton_Timeline );
		}

		private void toolStripButton_ViewCnts_Click(object sender, EventArgs e)
		{
			ShowLogicalView( toolStripButton_View );
		}

		private void toolStripButton_Agency_Click(object sender, EventArgs e)
		{
			ShowLogicalView( toolStripButton_Agency );
		}

		private void toolStripButton_Dropdown_ButtonClick(object sender, EventArgs e)
		{
			toolStripButton_Dropdown.ShowDropDown();
		}

		private void tvLogicalViews_Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ApplyLogicalViewNode( e.Node );
		}

		private void tvLogicalViews_Timeline_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ApplyLogicalViewNode( e.Node );
		}

		private void tvLogicalViews_ViewCnts_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ApplyLogicalViewNode( e.Node );
		}

		private void tvLogicalViews_Agency_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ApplyLogicalViewNode( e.Node );
		}

		// A double-click applies the selected item again, which a click on it cannot once it is
		// selected (after Clear Filter, for example).
		private void tvLogicalViews_Agency_DoubleClick(object sender, EventArgs e)
		{
			ApplyLogicalViewNode( tvLogicalViews_Agency.SelectedNode );
		}

		private void tvLogicalViews_Data_DoubleClick(object sender, EventArgs e)
		{
			ApplyLogicalViewNode( tvLogicalViews_Data.SelectedNode );
		}

		private void tvLogicalViews_Exif_DoubleClick(object sender, EventArgs e)
		{
			ApplyLogicalViewNode( tvLogicalViews_Exif.SelectedNode );
		}

		private void tvLogicalViews_Timeline_DoubleClick(object sender, EventArgs e)
		{
			ApplyLogicalViewNode( tvLogicalViews_Timeline.SelectedNode );
		}

		private void tvLogicalViews_ViewCnts_DoubleClick(object sender, EventArgs e)
		{
			ApplyLogicalViewNode( tvLogicalViews_ViewCnts.SelectedNode );
		}

		private void toolStripButton_FilterMode_Click(object sender, EventArgs e)
		{
			toolStripButton_FilterMode.Checked = true;
			toolStripButton_GrpMode.Checked = false;
			ApplyLogicalViewNode( CurrLogicalView().SelectedNode );
		}

		private void toolStripButton_GrpMode_Click(object sender, EventArgs e)
		{
			toolStripButton_GrpMode.Checked = true;
			toolStripButton_FilterMode.Checked = false;
			ApplyLogicalViewNode( CurrLogicalView().SelectedNode );
		}

		private void toolStripButton_Refresh_Click(object sender, EventArgs e)
		{
			BuildLogicalView( CurrLogicalView() );
		}

		/// <summary>
		/// Each tree is built again the next time it shows; the one showing now is built at once.
		/// </summary>
		private void toolStripButton_RefreshAll_Click(object sender, EventArgs e)
		{
			m_alBuiltLogicalViews.Clear();
			tabPageLogicalViews_Enter( sender, e );
		}

		private ToolStripButton[] LogicalViewButtons()
		{
			return new ToolStripButton[] { toolStripButton_Timeline, toolStripButton_Data, toolStripButton_View, toolStripButton_Exif, toolStripButton_Agency };
		}

		private TreeView[] LogicalViewTrees()
		{
			return new TreeView[] { tvLogicalViews_Timeline, tvLogicalViews_Data, tvLogicalViews_ViewCnts, tvLogicalViews_Exif, tvLogicalViews_Agency };
		}

		/// <summary>
		/// The checked button's place; Timeline's until another is chosen.
		/// </summary>
		private int CurrLogicalViewIdx()
		{
			ToolStripButton[] abtn = LogicalViewButtons();
			for ( int i = 0; i < abtn.Length; i++ )
			{
				if ( abtn[i].Checked )
					return i;
			}
			return 0;
		}

		private TreeView CurrLogicalView()
		{
			return LogicalViewTrees()[CurrLogicalViewIdx()];
		}

		/// <summary>
		/// Shows the button's tree alone, built on its first showing.
		/// </summary>
		private void ShowLogicalView( ToolStripButton btnView )
		{
			ToolStripButton[] abtn = LogicalViewButtons();
			TreeView[] atv = LogicalViewTrees();
			for ( int i = 0; i < abtn.Length; i++ )
			{
				abtn[i].Checked = ( abtn[i] == btnView );
				atv[i].Visible = abtn[i].Checked;
			}
			if ( !m_alBuiltLogicalViews.Contains( CurrLogicalView() ) )
				BuildLogicalView( CurrLogicalView() );
			m_labelLogicalView_Building.Visible = false;
		}

		/// <summary>
		/// Fills a tree from DataAccess_LogicalViews. Each node that selects images has a Tag: a
		/// RowFilter expression over the Images table, or for agency nodes an AgencyImagesInfo.
		/// </summary>
		private void BuildLogicalView( TreeView tv )
		{
			m_labelLogicalView_Building.Visible = true;
			m_labelLogicalView_Building.BringToFront();
			m_labelLogicalView_Building.Refresh();
			m_bShowLogicalViewNoImgs = m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_BCFG_ShowLogicalViewNoImgs, ConfigSettings.DEF_BCFG_ShowLogicalViewNoImgs ) != 0;

			tv.BeginUpdate();
			tv.Nodes.Clear();
			if ( tv == tvLogicalViews_Timeline )
				BuildTimelineView();
			else if ( tv == tvLogicalViews_Data )
				BuildColumnsView( tv, m_astrDataCols, m_astrDataNames, true );
			else if ( tv == tvLogicalViews_Exif )
				BuildColumnsView( tv, m_astrExifCols, m_astrExifNames, false );
			else if ( tv == tvLogicalViews_ViewCnts )
				BuildViewCntsView();
			else
				BuildAgencyView();
			tv.EndUpdate();

			if ( !m_alBuiltLogicalViews.Contains( tv ) )
				m_alBuiltLogicalViews.Add( tv );
			m_labelLogicalView_Building.Visible = false;
		}

		/// <summary>
		/// A node reads "text  (count)"; one with no images is left out unless the setting
		/// ShowLogicalViewNoImgs is on.
		/// </summary>
		private void AddLogicalViewNode( TreeNodeCollection nodes, string strText, int iCnt, object objTag )
		{
			if ( iCnt == 0 && !m_bShowLogicalViewNoImgs )
				return;
			nodes.Add( strText + "  (" + iCnt + ")" ).Tag = objTag;
		}

		/// <summary>
		/// Years, their months and their days, newest first, from the YYYYMMDD list.
		/// </summary>
		private void BuildTimelineView()
		{
			TreeNodeCollection nodesMonths = null;
			TreeNodeCollection nodesDays = null;
			string strYear = "";
			string strMonth = "";
			foreach ( DataRowView row in m_dataAccessLogicalViews.RetrieveAllDistinctYYYYMMDD() )
			{
				string strDate = Convert.ToString( row["theDate"] );
				if ( strDate.Length != 8 )
					continue;
				DateTime dt = DateTime.ParseExact( strDate, "yyyyMMdd", CultureInfo.InvariantCulture );
				if ( strDate.Substring( 0, 4 ) != strYear )
				{
					strYear = strDate.Substring( 0, 4 );
					nodesMonths = AddTimelineNode( tvLogicalViews_Timeline.Nodes, strYear, strYear, new DateTime( dt.Year, 1, 1 ), new DateTime( dt.Year, 1, 1 ).AddYears( 1 ) );
					strMonth = "";
				}
				if ( strDate.Substring( 0, 6 ) != strMonth )
				{
					strMonth = strDate.Substring( 0, 6 );
					nodesDays = AddTimelineNode( nodesMonths, strMonth, dt.ToString( "MMMM yyyy" ), new DateTime( dt.Year, dt.Month, 1 ), new DateTime( dt.Year, dt.Month, 1 ).AddMonths( 1 ) );
				}
				AddTimelineNode( nodesDays, strDate, dt.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ), dt, dt.AddDays( 1 ) );
			}
		}

		private TreeNodeCollection AddTimelineNode( TreeNodeCollection nodes, string strBeginning, string strText, DateTime dtFrom, DateTime dtTo )
		{
			TreeNode node = nodes.Add( strText + "  (" + m_dataAccessLogicalViews.RetrieveDateCount( strBeginning ) + ")" );
			node.Tag = "date_taken >= #" + dtFrom.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) + "# AND date_taken < #" + dtTo.ToString( "MM/dd/yyyy", CultureInfo.InvariantCulture ) + "#";
			return node.Nodes;
		}

		/// <summary>
		/// One branch per column with the column's distinct values (empty ones left out).
		/// </summary>
		private void BuildColumnsView( TreeView tv, string[] astrCols, string[] astrNames, bool bDataCols )
		{
			DataTable tableImages = m_folderDataView.m_fullDataSet.Tables["Images"];
			for ( int i = 0; i < astrCols.Length; i++ )
			{
				TreeNode nodeCol = tv.Nodes.Add( astrNames[i] );
				ArrayList alValues = bDataCols ? m_dataAccessLogicalViews.RetrieveSingleDataColumn( astrCols[i] ) : m_dataAccessLogicalViews.RetrieveSingleExifColumn( astrCols[i] );
				foreach ( object objValue in alValues )
				{
					string strValue = Convert.ToString( objValue, CultureInfo.InvariantCulture );
					if ( strValue == "" )
						continue;
					if ( tableImages.Columns[astrCols[i]].DataType == typeof( string ) )
						strValue = "'" + SqlHelper.FieldCheck( strValue ) + "'";
					string strFilter = astrCols[i] + " = " + strValue;
					AddLogicalViewNode( nodeCol.Nodes, Convert.ToString( objValue ), CatalogueImgRows( strFilter ).Length, strFilter );
				}
			}
		}

		private void BuildViewCntsView()
		{
			int iMax = m_dataAccessLogicalViews.RetrieveMaxViewCntQty();
			int iStep = iMax / LV_RANGES + 1;
			for ( int iLow = 0; iLow <= iMax; iLow += iStep )
			{
				int iHigh = iLow + iStep - 1;
				AddLogicalViewNode( tvLogicalViews_ViewCnts.Nodes, "Viewed " + iLow + " to " + iHigh + " times", m_dataAccessLogicalViews.RetrieveViewCntQtyBetween( iLow, iHigh ), "view_cnt >= " + iLow + " AND view_cnt <= " + iHigh );
			}
		}

		/// <summary>
		/// Agencies and statuses with images, then ranges of each image's summed sales quantity
		/// and amount; a range runs from its low end up to, not including, the next one's.
		/// </summary>
		private void BuildAgencyView()
		{
			TreeNode nodeBranch = tvLogicalViews_Agency.Nodes.Add( "Agencies" );
			foreach ( DataRowView row in m_dataAccessLogicalViews.RetrieveAgencyNamesWithData() )
			{
				AgencyImagesInfo aii = new AgencyImagesInfo();
				aii.iaAgencyIds.Add( Convert.ToInt32( row["agency_id"] ) );
				AddLogicalViewNode( nodeBranch.Nodes, Convert.ToString( row["agency_name"] ), m_dataAccessLogicalViews.RetrieveAgencyImgCount( Convert.ToInt32( row["agency_id"] ) ), aii );
			}

			nodeBranch = tvLogicalViews_Agency.Nodes.Add( "Statuses" );
			foreach ( DataRowView row in m_dataAccessLogicalViews.RetrieveAgencyStatusesWithData() )
			{
				AgencyImagesInfo aii = new AgencyImagesInfo();
				aii.iaStatusIds.Add( Convert.ToInt32( row["status_id"] ) );
				AddLogicalViewNode( nodeBranch.Nodes, Convert.ToString( row["status_desc"] ), m_dataAccessLogicalViews.RetrieveAgencyStatusCount( Convert.ToInt32( row["status_id"] ) ), aii );
			}

			nodeBranch = tvLogicalViews_Agency.Nodes.Add( "Sales Quantity" );
			int iMaxQty = m_dataAccessLogicalViews.RetrieveMaxAgencyQty();
			int iStep = iMaxQty / LV_RANGES + 1;
			for ( int iLow = 1; iLow <= iMaxQty; iLow += iStep )
			{
				int iHigh = iLow + iStep > iMaxQty ? LV_OPEN_TOP : iLow + iStep;
				AgencyImagesInfo aii = new AgencyImagesInfo();
				aii.iTtlQty = iLow;
				aii.iTtlQtyHigh = iHigh - 1;
				AddLogicalViewNode( nodeBranch.Nodes, iHigh == LV_OPEN_TOP ? iLow + " or more" : iLow + " to " + ( iHigh - 1 ), m_dataAccessLogicalViews.RetrieveAgencyQtyBetween( iLow, iHigh ), aii );
			}

			nodeBranch = tvLogicalViews_Agency.Nodes.Add( "Sales Amount" );
			double dMaxAmt = m_dataAccessLogicalViews.RetrieveMaxAgencyAmt();
			double dStep = Math.Floor( dMaxAmt / LV_RANGES ) + 1;
			for ( double dLow = 0; dLow <= dMaxAmt; dLow += dStep )
			{
				// Amounts are money: the filter, which takes its top in, stops a cent below it.
				double dHigh = dLow + dStep > dMaxAmt ? LV_OPEN_TOP : dLow + dStep;
				AgencyImagesInfo aii = new AgencyImagesInfo();
				aii.dTtlAmt = dLow;
				aii.dTtlAmtHigh = dHigh - 0.01;
				AddLogicalViewNode( nodeBranch.Nodes, dHigh == LV_OPEN_TOP ? dLow + " or more" : dLow + " to " + ( dHigh - 0.01 ), m_dataAccessLogicalViews.RetrieveAgencyAmtBetween( dLow, dHigh ), aii );
			}
		}

		/// <summary>
		/// Filter mode: the node's images alone, from all folders. Group mode: every image,
		/// grouped by the node and its peers, scrolled to the node's group.
		/// </summary>
		private void ApplyLogicalViewNode( TreeNode node )
		{
			if ( node == null || node.Tag == null )
				return;
			if ( toolStripButton_GrpMode.Checked )
			{
				ShowLogicalViewGroups( node );
				return;
			}
			if ( node.Tag is AgencyImagesInfo )
				m_folderDataView.SetAgencyImagesFilter( (AgencyImagesInfo)node.Tag, false );
			else
				m_folderDataView.SetDataFilter_Raw( (string)node.Tag );
			ShowFilterResults();
		}

		private void ShowLogicalViewGroups( TreeNode node )
		{
			m_folderDataView.ClearDataFilter();
			m_folderDataView.SetFlattenedFilter( "" );
			ShowThumbnails();

			// The peers are the nodes at the node's level: in the Timeline every year, month or
			// day, elsewhere the values beside it. An image goes in the first group it matches.
			ArrayList alPeers = new ArrayList();
			AddLogicalViewPeers( node.Parent == null || node.TreeView == tvLogicalViews_Timeline ? node.TreeView.Nodes : node.Parent.Nodes, node.Level, alPeers );
			Hashtable htImgGroups = new Hashtable();
			ListViewGroup grpSelected = null;
			foreach ( TreeNode nodePeer in alPeers )
			{
				ListViewGroup grp = m_lvThumbnails.Groups.Add( nodePeer.FullPath, nodePeer.Text );
				if ( nodePeer == node )
					grpSelected = grp;
				foreach ( int iImgId in LogicalViewNodeImgIds( nodePeer ) )
				{
					if ( !htImgGroups.Contains( iImgId ) )
						htImgGroups[iImgId] = grp;
				}
			}
			ListViewGroup grpOther = null;

			m_lvThumbnails.BeginUpdate();
			foreach ( ListViewItem lvi in m_lvThumbnails.Items )
			{
				lvi.Group = (ListViewGroup)htImgGroups[( (ThumbInfo)lvi.Tag ).m_iId];
				if ( lvi.Group == null && grpOther == null )
					grpOther = m_lvThumbnails.Groups.Add( "", "Other" );
				if ( lvi.Group == null )
					lvi.Group = grpOther;
			}
			m_lvThumbnails.ShowGroups = true;
			m_lvThumbnails.EndUpdate();
			if ( grpSelected.Items.Count > 0 )
				grpSelected.Items[0].EnsureVisible();

			ShowFilterState();
			UpdateCounts();
		}

		private void AddLogicalViewPeers( TreeNodeCollection nodes, int iLevel, ArrayList alPeers )
		{
			foreach ( TreeNode node in nodes )
			{
				if ( node.Level == iLevel )
					alPeers.Add( node );
				else
					AddLogicalViewPeers( node.Nodes, iLevel, alPeers );
			}
		}

		private ArrayList LogicalViewNodeImgIds( TreeNode node )
		{
			ArrayList alImgIds = new ArrayList();
			if ( node.Tag is AgencyImagesInfo )
			{
				m_folderDataView.m_aii.SetDataFilter( (AgencyImagesInfo)node.Tag, false );
				foreach ( DataRowView row in m_folderDataView.m_aii.m_AgencyImagesDataView )
					alImgIds.Add( Convert.ToInt32( row["img_id"] ) );
				m_folderDataView.m_aii.ClearDataFilter();
			}
			else
			{
				foreach ( DataRow row in CatalogueImgRows( (string)node.Tag ) )
					alImgIds.Add( Convert.ToInt32( row["img_id"] ) );
			}
			return alImgIds;
		}
	}
}

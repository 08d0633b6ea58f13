/*
 * Sets up the main window from its designer controls. On Load it hands two controls to Globals,
 * initializes FolderDataView, the folder tree and the buckets, restores splitter, tab and
 * bucket-view state from ConfigSettings and fills the counts; FormClosing writes the same state
 * back under the same keys. Selecting a folder node sets SettingsNonPersistent.CurrFolder;
 * ShowCurrFolder then sets the matching FolderDataView filter, ShowThumbnails rebuilds the list
 * from the filtered rows, and UpdateCounts refreshes the count boxes. GetSelectedRows maps
 * selected items back through their ThumbInfo ids to rows of the full Images table.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;
using PhotoMidTier;

namespace PhotoDB
{
	/// <summary>
	/// The main window: folder tree, searches and logical views on the left, the thumbnails (or
	/// grid) with the bucket view below them on the right. The handlers of each area live in the
	/// MainForm_*.cs files beside this one.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Where the drag in progress started, so drop targets can tell thumbnails from buckets.
		/// </summary>
		public enum DNDSourceSpecific
		{
			/// <summary>
			/// None is 0 and the other members follow as 1, 2 and 3; m_enumDNDSourceSpecific starts
			/// at None.
			/// </summary>
			None = 0,
			MainThumbs_Image,
			BucketThumbs_Image,
			BucketTree_Node
		};

		/// <summary>
		/// Holds designer-created components; Dispose releases them with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		/// <summary>
		/// agencyCodeDesc pairs with dataTable1TableAdapter1 (agency_id, agency_name), and
		/// agencyStatusCodeDesc with dataTable1TableAdapter (status_id, status_desc); the two
		/// adapter classes share one name in different namespaces, so only the suffix tells them
		/// apart here.
		/// </summary>
		private PhotoDB.AgencyCodeDesc agencyCodeDesc;
		private System.Windows.Forms.ToolStripMenuItem agencyMainenanceToolStripMenuItem;
		private PhotoDB.AgencyStatusCodeDesc agencyStatusCodeDesc;
		private System.Windows.Forms.BindingSource agencyStatusCodeDescBindingSource;
		private System.Windows.Forms.ToolStripMenuItem agencyStatusMaintenanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ascendingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem basicStatisticsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem btnAdvConfig;
		private System.Windows.Forms.Button btnBucketUp;
		private System.Windows.Forms.ToolStripButton btnBuyNow;
		private System.Windows.Forms.Button btnClearFilter;
		private System.Windows.Forms.Button btnClearFilter_Meta;
		private System.Windows.Forms.Button btnClearText;
		private System.Windows.Forms.ToolStripButton btnEasyMenu_Main;
		private System.Windows.Forms.ToolStripButton btnEditData;
		private System.Windows.Forms.ToolStripButton btnParentFolder;
		private System.Windows.Forms.ToolStripButton btnRefresh;
		private System.Windows.Forms.Button btnSetFilter;
		private System.Windows.Forms.Button btnSetFilterViews;
		private System.Windows.Forms.Button btnSetFilter_Agency;
		private System.Windows.Forms.Button btnSetFilter_Meta;
		private System.Windows.Forms.ToolStripButton btnShowBucketWnd;
		private System.Windows.Forms.ToolStripButton btnShowImg;
		private System.Windows.Forms.ToolStripMenuItem btnWebGallery;
		private System.Windows.Forms.ToolStripMenuItem bucketOperationsToolStripMenuItem;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ToolStripMenuItem byCameraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem byDateTakenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem byFilenameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bySubjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem byTitleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem byViewCountToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton cardsToolStripButton;
		private System.Windows.Forms.CheckBox cbHasNoAgencyData;
		private System.Windows.Forms.CheckBox cbSearchWithinCurrResults;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem contextBucketsAdd;
		private System.Windows.Forms.ToolStripMenuItem contextBucketsDelete;
		private System.Windows.Forms.ToolStripMenuItem contextBucketsOpen;
		private System.Windows.Forms.ToolStripMenuItem contextBucketsProperties;
		private System.Windows.Forms.ToolStripMenuItem contextGroupAdd;
		/// <summary>
		/// Two kinds of menu are in use: ContextMenu with MenuItem entries, and ContextMenuStrip
		/// with ToolStripMenuItem entries, the kind the _Bucket and _Buckets items are.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_BucketImageThumbs;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Buckets;
		private System.Windows.Forms.ToolStripMenuItem dBGalleryForumToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dBGalleryWebsiteToolStripMenuItem;
		private System.Windows.Forms.BindingSource dataTable1BindingSource;
		private System.Windows.Forms.BindingSource dataTable1BindingSource1;
		/// <summary>
		/// The AgencyStatusCodeDescTableAdapters class; the field below is the agency one.
		/// </summary>
		private PhotoDB.AgencyStatusCodeDescTableAdapters.DataTable1TableAdapter dataTable1TableAdapter;
		private PhotoDB.AgencyCodeDescTableAdapters.DataTable1TableAdapter dataTable1TableAdapter1;
		private System.Windows.Forms.DataGrid datagridImgs;
		private System.Windows.Forms.ToolStripMenuItem decendingToolStripMenuItem;
		private System.Windows.Forms.DateTimePicker dtpStatusDateHigh;
		private System.Windows.Forms.DateTimePicker dtpStatusDateLow;
		private System.Windows.Forms.ToolStripMenuItem eMailGalleryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eMailGallerywConfigDialogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exifToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fullDataViewToolStripMenuItem;
		private System.Windows.Forms.GroupBox gbFilterInfo;
		private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem gridToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ToolStripMenuItem helpUserGuideToolStripMenuItem;
		private System.Windows.Forms.ImageList imageListLarge;
		private System.Windows.Forms.ToolStripMenuItem imageOperationsToolStripMenuItem;
		private System.Windows.Forms.ImageList imageSearchTabs;
		private System.Windows.Forms.ImageList imglistViewTabs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelAuthor;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelGlobalFilter;
		private System.Windows.Forms.Label labelKeywords;
		private System.Windows.Forms.Button labelLoadingCnt;
		private System.Windows.Forms.Label labelNotes;
		private System.Windows.Forms.Label labelSubject;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.ListBox lbAgency;
		private System.Windows.Forms.ListBox lbAgencyStatus;
		private System.Windows.Forms.ListView lvBuckets;
		private System.Windows.Forms.Button m_btnHelp;
		private System.Windows.Forms.ComboBox m_cbMetaModel;
		private System.Windows.Forms.Label m_labelBucketImgCount;
		private System.Windows.Forms.Label m_labelBucketbarName;
		private System.Windows.Forms.Label m_labelLogicalView_Building;
		private System.Windows.Forms.ListView m_lvThumbnails;
		/// <summary>
		/// m_polyImage is handed to Globals.g_polyImage at load, so other code reaches this same
		/// control.
		/// </summary>
		private AxPOLYIMAGE2Lib.AxImageBox2 m_polyImage;
		private AxPOLYIMAGE2Lib.AxImageBox2 m_polyimageCard;
		private System.Windows.Forms.RadioButton m_rbFlashBoth;
		private System.Windows.Forms.RadioButton m_rbFlashNo;
		private System.Windows.Forms.RadioButton m_rbFlashYes;
		/// <summary>
		/// Range boxes come in Low/High pairs of the same entry-box type.
		/// </summary>
		private PhotoControls.DBGEntryBox_Short m_tbApertureHigh;
		private PhotoControls.DBGEntryBox_Short m_tbApertureLow;
		private PhotoControls.DBGEntryBox_Short m_tbExposureHigh;
		private PhotoControls.DBGEntryBox_Short m_tbExposureLow;
		private PhotoControls.DBGEntryBox_Short m_tbFNumberHigh;
		private PhotoControls.DBGEntryBox_Short m_tbFNumberLow;
		private PhotoControls.DBGEntryBox_Short m_tbHeightHigh;
		private PhotoControls.DBGEntryBox_Short m_tbHeightLow;
		private PhotoControls.DBGEntryBox_Short m_tbISOHigh;
		private PhotoControls.DBGEntryBox_Short m_tbISOLow;
		private PhotoControls.DBGEntryBox_Short m_tbWidthHigh;
		private PhotoControls.DBGEntryBox_Short m_tbWidthLow;
		private System.Windows.Forms.MenuItem menuCascade;
		private System.Windows.Forms.ToolStripMenuItem menuCascade_Bucket;
		private System.Windows.Forms.MenuItem menuDelete;
		private System.Windows.Forms.MenuItem menuEditData;
		private System.Windows.Forms.ToolStripMenuItem menuEditData_Bucket;
		private System.Windows.Forms.MenuItem menuEditMultipleItems;
		private System.Windows.Forms.ToolStripMenuItem menuEditMultipleItems_Bucket;
		private System.Windows.Forms.MenuItem menuGenerateWebGallery;
		private System.Windows.Forms.ToolStripMenuItem menuGenerateWebGallery_Buckets;
		private System.Windows.Forms.ToolStripMenuItem menuGoToFolder_Buckets;
		private System.Windows.Forms.ContextMenu menuImgAndFolder;
		private System.Windows.Forms.ToolStripMenuItem menuImgBck_DeleteFromBucket;
		private System.Windows.Forms.ToolStripMenuItem menuImgBck_NewBucket;
		private System.Windows.Forms.ToolStripMenuItem menuImgBck_NewGroup;
		private System.Windows.Forms.ToolStripMenuItem menuImgBck_OpenDndWnd;
		private System.Windows.Forms.ToolStripMenuItem menuImgBck_Properties;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.ToolStripMenuItem menuQuickViewCards_Buckets;
		private System.Windows.Forms.ToolStripMenuItem menuReportsAgency_AcceptanceStats;
		private System.Windows.Forms.ToolStripMenuItem menuReportsAgency_DescSeperator;
		private System.Windows.Forms.ToolStripMenuItem menuReportsAgency_EarningsByAgencyWPhoto;
		private System.Windows.Forms.ToolStripMenuItem menuReportsAgency_EarningsByPhotoWAgency;
		private System.Windows.Forms.ToolStripMenuItem menuReportsAgency_EarningsSnapshot;
		private System.Windows.Forms.ToolStripMenuItem menuReportsAgency_Images;
		private System.Windows.Forms.ToolStripMenuItem menuReportsAgency_StatusSummaryAndDetail;
		private System.Windows.Forms.MenuItem menuSendEmail;
		private System.Windows.Forms.MenuItem menuSendEmailWithConfig;
		private System.Windows.Forms.ToolStripMenuItem menuSendEmailWithConfig_Buckets;
		private System.Windows.Forms.ToolStripMenuItem menuSendEmail_Buckets;
		private System.Windows.Forms.MenuItem menuSetWallpaper;
		private System.Windows.Forms.ToolStripMenuItem menuSetWallpaper_Bucket;
		private System.Windows.Forms.MenuItem menuToggleQuickViewCards;
		private System.Windows.Forms.MenuItem menuViewMetaData;
		private System.Windows.Forms.ToolStripMenuItem menuViewMetaData_Bucket;
		private System.Windows.Forms.MenuItem mnuCopy;
		private System.Windows.Forms.MenuItem mnuCopyData;
		private System.Windows.Forms.MenuItem mnuGoToFolder;
		private System.Windows.Forms.MenuItem mnuMove;
		private System.Windows.Forms.MenuItem mnuMoveData;
		private System.Windows.Forms.NumericUpDown nudAmtRangeHigh;
		private System.Windows.Forms.NumericUpDown nudAmtRangeLow;
		private System.Windows.Forms.NumericUpDown nudQtyRangeHigh;
		private System.Windows.Forms.NumericUpDown nudQtyRangeLow;
		private System.Windows.Forms.NumericUpDown nudTimes;
		private System.Windows.Forms.ToolStripMenuItem onTheWebToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem orderOnlineToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem photoCountByCameraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem photoCountBySubjectToolStripMenuItem;
		private System.Windows.Forms.PictureBox picboxImgCnt_Database;
		private System.Windows.Forms.PictureBox picboxImgCnt_Filter;
		private System.Windows.Forms.PictureBox picboxImgCnt_MultiFolders;
		private System.Windows.Forms.PictureBox picboxImgCnt_SingleFolder;
		private System.Windows.Forms.PictureBox pictureLeftTreeArea_Search;
		private System.Windows.Forms.PictureBox pictureLeftTreeArea_Views;
		private System.Windows.Forms.PictureBox pictureSearch;
		private System.Windows.Forms.PictureBox pictureTreeAreaSearch_DownArrow;
		private System.Windows.Forms.PictureBox pictureTreeAreaSearch_UpArrow;
		private System.Windows.Forms.PictureBox pictureTreeAreaViews_DownArrow;
		private System.Windows.Forms.PictureBox pictureTreeAreaViews_UpArrow;
		private System.Windows.Forms.PictureBox pictureViews;
		private System.Windows.Forms.ProgressBar progressbarThumbsLoading;
		private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem;
		private System.Windows.Forms.RadioButton rbAndFilter;
		private System.Windows.Forms.RadioButton rbOrFilter;
		private System.Windows.Forms.RadioButton rbViewedGT;
		private System.Windows.Forms.RadioButton rbViewedLT;
		private System.Windows.Forms.ToolStripMenuItem registrationKeyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sortToolStripMenuItem;
		/// <summary>
		/// splitContainer_LeftSide's SplitterDistance is saved at closing and restored at load,
		/// like the tab choices.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer_LeftSide;
		/// <summary>
		/// Public, unlike the controls around it; Panel1 holds the thumbnails, and Panel2 is the
		/// bucket view whose collapsed state and height are saved and restored.
		/// </summary>
		public System.Windows.Forms.SplitContainer splitThumbs;
		private System.Windows.Forms.ToolStripMenuItem statsToolStripMenuItem;
		private System.Windows.Forms.TabPage tabAgency;
		private System.Windows.Forms.TabPage tabDataSearch;
		private System.Windows.Forms.TabPage tabMetadata;
		private System.Windows.Forms.TabPage tabPageBuckets;
		private System.Windows.Forms.TabPage tabPageLogicalViews;
		private System.Windows.Forms.TabPage tabPagePhysicalView;
		private System.Windows.Forms.TabPage tabViewSearch;
		/// <summary>
		/// tabctrlSearch and tabctrlTreeViews each restore their SelectedIndex at load and save it
		/// at closing.
		/// </summary>
		private System.Windows.Forms.TabControl tabctrlSearch;
		private System.Windows.Forms.TabControl tabctrlTreeViews;
		private PhotoControls.DBGEntryBox tbAuthor;
		private System.Windows.Forms.TextBox tbDBCnt;
		private PhotoControls.DBGEntryBox_Long tbDescription;
		private System.Windows.Forms.TextBox tbFilterCnt;
		private System.Windows.Forms.TextBox tbFolderCnt;
		private PhotoControls.DBGEntryBox_Long tbGlobalText;
		private PhotoControls.DBGEntryBox_High tbKeywords;
		private PhotoControls.DBGEntryBox_High tbNotes;
		private System.Windows.Forms.TextBox tbSubFolderCnt;
		private PhotoControls.DBGEntryBox tbSubject;
		private PhotoControls.DBGEntryBox tbTitle;
		/// <summary>
		/// textBox2 becomes Globals.g_tbOnlineDropStatus at load.
		/// </summary>
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.ToolStripMenuItem thumbsSizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem thumbsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem timeOfYearMonthCountsToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolImageOps;
		private System.Windows.Forms.ToolStrip toolInfo;
		private System.Windows.Forms.ToolStrip toolParentEtc;
		private System.Windows.Forms.ToolStripButton toolStripButton_Agency;
		private System.Windows.Forms.ToolStripButton toolStripButton_Data;
		private System.Windows.Forms.ToolStripSplitButton toolStripButton_Dropdown;
		private System.Windows.Forms.ToolStripButton toolStripButton_Exif;
		private System.Windows.Forms.ToolStripButton toolStripButton_FilterMode;
		private System.Windows.Forms.ToolStripButton toolStripButton_GrpMode;
		private System.Windows.Forms.ToolStripButton toolStripButton_IPTC;
		private System.Windows.Forms.ToolStripSplitButton toolStripButton_Refresh;
		private System.Windows.Forms.ToolStripMenuItem toolStripButton_RefreshAll;
		private System.Windows.Forms.ToolStripButton toolStripButton_Timeline;
		private System.Windows.Forms.ToolStripButton toolStripButton_View;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStripContainer toolStripContainer2;
		private System.Windows.Forms.ToolStripMenuItem toolStripDropdown_Agency;
		private System.Windows.Forms.ToolStripMenuItem toolStripDropdown_Data;
		private System.Windows.Forms.ToolStripMenuItem toolStripDropdown_Exif;
		private System.Windows.Forms.ToolStripMenuItem toolStripDropdown_ITPC;
		private System.Windows.Forms.ToolStripMenuItem toolStripDropdown_Timeline;
		private System.Windows.Forms.ToolStripMenuItem toolStripDropdown_ViewCnts;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonWeb;
		private System.Windows.Forms.ToolStrip toolStrip_LogicalViews;
		private System.Windows.Forms.ToolStripMenuItem trainingVideosToolStripMenuItem;
		private System.Windows.Forms.ToolStripSplitButton tssplitbtnViewType;
		private System.Windows.Forms.ToolTip ttGeneral;
		private System.Windows.Forms.ToolTip ttGlobalFilter;
		private System.Windows.Forms.ToolTip ttImgCnts;
		private System.Windows.Forms.ToolTip ttLargerThumbs;
		private System.Windows.Forms.ToolTip ttResyncFolder;
		private System.Windows.Forms.ToolTip ttSmallerThumbs;
		private System.Windows.Forms.ToolTip ttSubfolder;
		private System.Windows.Forms.ToolStripSplitButton ttsbMisc;
		private System.Windows.Forms.ToolStripButton ttsbShowSubfolders;
		private System.Windows.Forms.TreeView tvBucketTree;
		/// <summary>
		/// A PhotoControls.FolderTree; load calls AddOnAndOfflineNodes on it before Init.
		/// </summary>
		private PhotoControls.FolderTree tvFolderTree;
		private System.Windows.Forms.TreeView tvLogicalViews_Agency;
		private System.Windows.Forms.TreeView tvLogicalViews_Data;
		private System.Windows.Forms.TreeView tvLogicalViews_Exif;
		private System.Windows.Forms.TreeView tvLogicalViews_Timeline;
		private System.Windows.Forms.TreeView tvLogicalViews_ViewCnts;
		private System.Windows.Forms.WebBrowser webBrowserStartup;
		private System.Windows.Forms.ToolStripMenuItem x1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem x5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem yearByYearCountsToolStripMenuItem;

		/// <summary>
		/// FolderDataView holds m_fullDataSet, with its Images table, and m_folderDataView, the
		/// filtered rows that ShowThumbnails lists; ShowCurrFolder changes which rows that view
		/// shows.
		/// </summary>
		private FolderDataView m_folderDataView = FolderDataView.Instance();
		/// <summary>
		/// Every layout value read at load and written at closing goes through this object by a
		/// SETTINGS_ key, with a DEF_ default for each read.
		/// </summary>
		private ConfigSettings m_configSettings = ConfigSettings.Instance();
		private AppInfo m_appInfo = AppInfo.Instance();

		// Buckets, as Bucket_SingleView reaches them
		public string m_strBucketUIName = ConfigSettings.DEF_BCFG_ShowBucketUIName;
		public string m_strExternalBucketId = "";
		public int m_iDisplayedBucketId = -1;
		public bool BucketView_NeedsRefreshing = false;
		public DNDSourceSpecific m_enumDNDSourceSpecific = DNDSourceSpecific.None;

		public MainForm()
		{
			// InitializeComponent builds the controls above; the data and settings work waits for
			// MainForm_Load.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// components stays null if the designer added nothing to it, hence the check.
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Globals get their controls before any of the Init calls below run.
			Globals.g_polyImage = m_polyImage;
			Globals.g_tbOnlineDropStatus = textBox2;
			// Replaces the field's initial default with the stored name, falling back to that same
			// default.
			m_strBucketUIName = m_configSettings.GetStrColumn( ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, ConfigSettings.DEF_BCFG_ShowBucketUIName );

			// The data view is initialized before the tree and the buckets; the layout restore
			// follows, and UpdateCounts comes last, once the data view is ready.
			m_folderDataView.Init();
			tvFolderTree.AddOnAndOfflineNodes();
			tvFolderTree.Init();
			InitBuckets();

			splitContainer_LeftSide.SplitterDistance = m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_LeftSide_SplitterDistance, ConfigSettings.DEF_LeftSide_SplitterDistance );
			tabctrlSearch.SelectedIndex = m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_SearchTabSelected, ConfigSettings.DEF_SearchTabSelected );
			tabctrlTreeViews.SelectedIndex = m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_ViewTabSelected, ConfigSettings.DEF_ViewTabSelected );
			// A stored 0 collapses the bucket view; any other number shows it.
			splitThumbs.Panel2Collapsed = m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_Buckets_ShowBucketView, ConfigSettings.DEF_Buckets_ShowBucketView ) == 0;
			// The height is stored as pixels from the bottom rather than as a splitter distance,
			// so the bucket view keeps its height even when the window size differs from the last
			// session.
			SetBucketViewHeight( m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_Buckets_BucketViewHeight, ConfigSettings.DEF_Buckets_BucketViewHeight ) );
			ShowQuickViewCardsState( m_configSettings.GetBoolColumn( ConfigSettings.SETTINGS_ShowQuickViewCards, ConfigSettings.DEF_ShowQuickViewCards ) );

			UpdateCounts();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Each value saved here is the one MainForm_Load reads back under the same key.
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_LeftSide_SplitterDistance, splitContainer_LeftSide.SplitterDistance );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_SearchTabSelected, tabctrlSearch.SelectedIndex );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ViewTabSelected, tabctrlTreeViews.SelectedIndex );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_Buckets_ShowBucketView, splitThumbs.Panel2Collapsed ? 0 : 1 );
			// While the bucket view is hidden its height is not written, so the last shown height
			// is kept. Example: Height 600 with SplitterDistance 420 stores 180.
			if ( !splitThumbs.Panel2Collapsed )
				m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_Buckets_BucketViewHeight, splitThumbs.Height - splitThumbs.SplitterDistance );
		}

		/// <summary>
		/// The bucket view under the thumbnails iHeight pixels high.
		/// </summary>
		private void SetBucketViewHeight( int iHeight )
		{
			// Converts a height into a distance from the top, never below Panel1MinSize. Example:
			// Height 600 and iHeight 180 give 420; iHeight 700 gives -100, so Panel1MinSize is
			// used instead.
			splitThumbs.SplitterDistance = Math.Max( splitThumbs.Panel1MinSize, splitThumbs.Height - iHeight );
		}

		/// <summary>
		/// A folder node shows that folder's sub-folders and images; the Online and Offline nodes
		/// show the root folders. After Init a node's full path is its tooltip.
		/// </summary>
		private void tvFolderTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Any top-level node gives "", not only the Online and Offline nodes.
			if ( e.Node.Parent == null )
				SettingsNonPersistent.CurrFolder = "";
			else
				SettingsNonPersistent.CurrFolder = GetNodeFolder( e.Node );
			ShowCurrFolder();
		}

		/// <summary>
		/// Shows SettingsNonPersistent.CurrFolder ("" is the root folders): its sub-folders and
		/// images, or with Show Sub-Folders every image under it.
		/// </summary>
		private void ShowCurrFolder()
		{
			// Flattened takes priority over the folder choice, even for "", which is passed to
			// SetFlattenedFilter as is.
			if ( SettingsNonPersistent.Flattened )
				m_folderDataView.SetFlattenedFilter( SettingsNonPersistent.CurrFolder );
			else if ( SettingsNonPersistent.CurrFolder == "" )
				m_folderDataView.ShowRootFoldersOnly();
			else
				m_folderDataView.SetFolderFilter( SettingsNonPersistent.CurrFolder, false, false );
			// The list is rebuilt before counting, because UpdateCounts reads the folder count
			// from m_lvThumbnails.
			ShowThumbnails();
			UpdateCounts();
		}

		private static string GetNodeFolder( TreeNode node )
		{
			// Uses the full path in the tooltip when one is set; otherwise it falls back to the
			// node's own text.
			if ( node.ToolTipText != "" )
				return node.ToolTipText;
			return node.Text;
		}

		/// <summary>
		/// Fills m_lvThumbnails from the rows FolderDataView shows now: folders with the folder
		/// icon, images with the thumbnail their row holds (the small one up to x1, the large one at x2)
		/// or, at x3, the whole image. Each item's Tag is a ThumbInfo.
		/// </summary>
		private void ShowThumbnails()
		{
			// A new ImageList on each call, so images from the previous folder are not kept; its
			// size decides which image MakeThumbItem loads.
			ImageList imgs = new ImageList();
			imgs.ColorDepth = ColorDepth.Depth32Bit;
			imgs.ImageSize = GetThumbSize();

			// BeginUpdate and EndUpdate keep the list from repainting after every added item.
			m_lvThumbnails.BeginUpdate();
			m_lvThumbnails.Items.Clear();
			m_lvThumbnails.Groups.Clear();
			m_lvThumbnails.LargeImageList = imgs;
			// Items follow the row order of m_folderDataView, and because each item adds exactly
			// one image, image index i belongs to item i.
			foreach ( DataRowView row in m_folderDataView.m_folderDataView )
				m_lvThumbnails.Items.Add( MakeThumbItem( row, imgs ) );
			m_lvThumbnails.EndUpdate();
		}

		private ListViewItem MakeThumbItem( DataRowView row, ImageList imgs )
		{
			string strImgLoc = Convert.ToString( row["img_loc"] );
			// is_a_folder chooses both the ThumbInfo type and, further down, a folder icon instead
			// of a thumbnail.
			bool bFolder = Convert.ToBoolean( row["is_a_folder"] );
			ListViewItem lvi = new ListViewItem( FileUtils.StripPath( strImgLoc ) );
			// ThumbInfo keeps img_id, which GetSelectedRows later uses to find the row again.
			lvi.Tag = new ThumbInfo( Convert.ToInt32( row["img_id"] ), bFolder ? enumThumbType.Folder : enumThumbType.Image, strImgLoc );
			lvi.ToolTipText = strImgLoc;

			Image img = null;
			try
			{
				// Folders get the online or offline folder icon according to img_state;
				// backslashes become forward slashes before every file load.
				if ( bFolder )
					img = Image.FromFile( Convert.ToString( row["img_state"] ) == Globals.FOLDERS_STATE_ARCHIVED ? SettingsNonPersistent.IconPath_FolderOffline.Replace( '\\', '/' ) : SettingsNonPersistent.IconPath_FolderOnline.Replace( '\\', '/' ) );
				else if ( imgs.ImageSize.Width > 2 * SettingsNonPersistent.ThumbnailWidth )
					img = Image.FromFile( strImgLoc.Replace( '\\', '/' ) );
				else
					img = GeneralHelpers.ByteArrayToImage( (byte[])row[imgs.ImageSize.Width <= SettingsNonPersistent.ThumbnailWidth ? "small_thumb" : "large_thumb"] );
			}
			catch
			{
				img = Image.FromFile( SettingsNonPersistent.IconPath_NoThumbAvail.Replace( '\\', '/' ) );
			}
			// The image is added whatever its own size; the ImageList scales it to ImageSize.
			imgs.Images.Add( img );
			lvi.ImageIndex = imgs.Images.Count - 1;
			return lvi;
		}

		/// <summary>
		/// The standard thumbnail size times ConfigSettings' multiplier (0 stands for x .5), within
		/// the 256 pixels an ImageList allows.
		/// </summary>
		private Size GetThumbSize()
		{
			int iMult = m_configSettings.GetIntColumn( ConfigSettings.SETTINGS_ThumbSizeMultiplier, ConfigSettings.DEF_ThumbsSizeMultiplier );
			// Multiplier 0 gives 0.5; any other multiplier is capped at 256 / ThumbnailWidth.
			// Example: width 80 and multiplier 5 cap at 3.2, giving a width of 256, and the height
			// scales by the same factor.
			double dScale = iMult == 0 ? 0.5 : Math.Min( iMult, 256.0 / SettingsNonPersistent.ThumbnailWidth );
			// The cast truncates, so half of an odd width drops the half pixel.
			return new Size( (int)( SettingsNonPersistent.ThumbnailWidth * dScale ), (int)( SettingsNonPersistent.ThumbnailHeight * dScale ) );
		}

		/// <summary>
		/// The folder, sub-folder, filter and database counts.
		/// </summary>
		private void UpdateCounts()
		{
			// Counts the image thumbnails in the list just built, so ShowThumbnails must run
			// first.
			tbFolderCnt.Text = GeneralHelpers.GetListViewImageThumbCount( ref m_lvThumbnails ).ToString();
			tbSubFolderCnt.Text = m_folderDataView.GetSubFolderCount( SettingsNonPersistent.CurrFolder ).ToString();
			tbFilterCnt.Text = m_folderDataView.GetImageCount().ToString();
			// Counts the whole Images table rather than the filtered view, skipping folder rows.
			tbDBCnt.Text = m_folderDataView.m_fullDataSet.Tables["Images"].Select( "is_a_folder = 0" ).Length.ToString();
		}

		/// <summary>
		/// The rows behind the selected thumbnails, in the form the mid tier and the dialogs take.
		/// </summary>
		private DataRowView[] GetSelectedRows( ListView lv )
		{
			// Each selected item is looked up by its ThumbInfo id in the full Images table, not in
			// the filtered view.
			ArrayList alRows = new ArrayList();
			foreach ( ListViewItem lvi in lv.SelectedItems )
			{
				// CurrentRows leaves out deleted rows, and an id no longer in the table yields no
				// row, so the result can be shorter than the selection.
				DataView dv = new DataView( m_folderDataView.m_fullDataSet.Tables["Images"], "img_id = " + ( (ThumbInfo)lvi.Tag ).m_iId, "", DataViewRowState.CurrentRows );
				if ( dv.Count > 0 )
					alRows.Add( dv[0] );
			}
			// The order follows ListView.SelectedItems, which lists items by index.
			return (DataRowView[])alRows.ToArray( typeof( DataRowView ) );
		}
	}
}

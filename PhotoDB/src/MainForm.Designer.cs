#pragma warning disable 1591

namespace PhotoDB {
	partial class MainForm {
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.menuImgAndFolder = new System.Windows.Forms.ContextMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuEditData = new System.Windows.Forms.MenuItem();
			this.menuEditMultipleItems = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuCascade = new System.Windows.Forms.MenuItem();
			this.mnuGoToFolder = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuGenerateWebGallery = new System.Windows.Forms.MenuItem();
			this.menuSendEmailWithConfig = new System.Windows.Forms.MenuItem();
			this.menuSendEmail = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuSetWallpaper = new System.Windows.Forms.MenuItem();
			this.menuViewMetaData = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuToggleQuickViewCards = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuDelete = new System.Windows.Forms.MenuItem();
			this.m_polyImage = new AxPOLYIMAGE2Lib.AxImageBox2();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.mnuCopy = new System.Windows.Forms.MenuItem();
			this.mnuMove = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuCopyData = new System.Windows.Forms.MenuItem();
			this.mnuMoveData = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.ttResyncFolder = new System.Windows.Forms.ToolTip(this.components);
			this.ttSubfolder = new System.Windows.Forms.ToolTip(this.components);
			this.ttGlobalFilter = new System.Windows.Forms.ToolTip(this.components);
			this.ttLargerThumbs = new System.Windows.Forms.ToolTip(this.components);
			this.ttSmallerThumbs = new System.Windows.Forms.ToolTip(this.components);
			this.ttImgCnts = new System.Windows.Forms.ToolTip(this.components);
			this.picboxImgCnt_Database = new System.Windows.Forms.PictureBox();
			this.picboxImgCnt_Filter = new System.Windows.Forms.PictureBox();
			this.picboxImgCnt_MultiFolders = new System.Windows.Forms.PictureBox();
			this.picboxImgCnt_SingleFolder = new System.Windows.Forms.PictureBox();
			this.tbFilterCnt = new System.Windows.Forms.TextBox();
			this.tbDBCnt = new System.Windows.Forms.TextBox();
			this.tbSubFolderCnt = new System.Windows.Forms.TextBox();
			this.tbFolderCnt = new System.Windows.Forms.TextBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer_LeftSide = new System.Windows.Forms.SplitContainer();
			this.cbSearchWithinCurrResults = new System.Windows.Forms.CheckBox();
			this.pictureSearch = new System.Windows.Forms.PictureBox();
			this.pictureTreeAreaSearch_DownArrow = new System.Windows.Forms.PictureBox();
			this.pictureTreeAreaSearch_UpArrow = new System.Windows.Forms.PictureBox();
			this.pictureLeftTreeArea_Search = new System.Windows.Forms.PictureBox();
			this.m_btnHelp = new System.Windows.Forms.Button();
			this.tabctrlSearch = new System.Windows.Forms.TabControl();
			this.tabDataSearch = new System.Windows.Forms.TabPage();
			this.btnSetFilter = new System.Windows.Forms.Button();
			this.tbNotes = new PhotoControls.DBGEntryBox_High();
			this.tbKeywords = new PhotoControls.DBGEntryBox_High();
			this.tbDescription = new PhotoControls.DBGEntryBox_Long();
			this.tbGlobalText = new PhotoControls.DBGEntryBox_Long();
			this.tbSubject = new PhotoControls.DBGEntryBox();
			this.tbAuthor = new PhotoControls.DBGEntryBox();
			this.tbTitle = new PhotoControls.DBGEntryBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelNotes = new System.Windows.Forms.Label();
			this.labelKeywords = new System.Windows.Forms.Label();
			this.labelGlobalFilter = new System.Windows.Forms.Label();
			this.labelAuthor = new System.Windows.Forms.Label();
			this.labelSubject = new System.Windows.Forms.Label();
			this.btnClearFilter = new System.Windows.Forms.Button();
			this.btnClearText = new System.Windows.Forms.Button();
			this.rbOrFilter = new System.Windows.Forms.RadioButton();
			this.rbAndFilter = new System.Windows.Forms.RadioButton();
			this.tabViewSearch = new System.Windows.Forms.TabPage();
			this.nudTimes = new System.Windows.Forms.NumericUpDown();
			this.button1 = new System.Windows.Forms.Button();
			this.btnSetFilterViews = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.rbViewedLT = new System.Windows.Forms.RadioButton();
			this.rbViewedGT = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.tabMetadata = new System.Windows.Forms.TabPage();
			this.m_tbISOHigh = new PhotoControls.DBGEntryBox_Short();
			this.m_tbISOLow = new PhotoControls.DBGEntryBox_Short();
			this.m_tbApertureLow = new PhotoControls.DBGEntryBox_Short();
			this.m_tbFNumberLow = new PhotoControls.DBGEntryBox_Short();
			this.m_tbExposureLow = new PhotoControls.DBGEntryBox_Short();
			this.m_tbHeightLow = new PhotoControls.DBGEntryBox_Short();
			this.m_tbWidthLow = new PhotoControls.DBGEntryBox_Short();
			this.m_tbWidthHigh = new PhotoControls.DBGEntryBox_Short();
			this.m_tbApertureHigh = new PhotoControls.DBGEntryBox_Short();
			this.m_tbFNumberHigh = new PhotoControls.DBGEntryBox_Short();
			this.m_tbExposureHigh = new PhotoControls.DBGEntryBox_Short();
			this.m_tbHeightHigh = new PhotoControls.DBGEntryBox_Short();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.m_rbFlashBoth = new System.Windows.Forms.RadioButton();
			this.btnClearFilter_Meta = new System.Windows.Forms.Button();
			this.btnSetFilter_Meta = new System.Windows.Forms.Button();
			this.m_rbFlashNo = new System.Windows.Forms.RadioButton();
			this.m_rbFlashYes = new System.Windows.Forms.RadioButton();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.m_cbMetaModel = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tabAgency = new System.Windows.Forms.TabPage();
			this.cbHasNoAgencyData = new System.Windows.Forms.CheckBox();
			this.button2 = new System.Windows.Forms.Button();
			this.btnSetFilter_Agency = new System.Windows.Forms.Button();
			this.nudQtyRangeHigh = new System.Windows.Forms.NumericUpDown();
			this.nudQtyRangeLow = new System.Windows.Forms.NumericUpDown();
			this.label54 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.dtpStatusDateHigh = new System.Windows.Forms.DateTimePicker();
			this.dtpStatusDateLow = new System.Windows.Forms.DateTimePicker();
			this.nudAmtRangeHigh = new System.Windows.Forms.NumericUpDown();
			this.nudAmtRangeLow = new System.Windows.Forms.NumericUpDown();
			this.label56 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbAgencyStatus = new System.Windows.Forms.ListBox();
			this.dataTable1BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.agencyStatusCodeDescBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.agencyStatusCodeDesc = new AgencyStatusCodeDesc();
			this.lbAgency = new System.Windows.Forms.ListBox();
			this.dataTable1BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.agencyCodeDesc = new AgencyCodeDesc();
			this.pictureViews = new System.Windows.Forms.PictureBox();
			this.pictureTreeAreaViews_DownArrow = new System.Windows.Forms.PictureBox();
			this.pictureTreeAreaViews_UpArrow = new System.Windows.Forms.PictureBox();
			this.pictureLeftTreeArea_Views = new System.Windows.Forms.PictureBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.tabctrlTreeViews = new System.Windows.Forms.TabControl();
			this.tabPagePhysicalView = new System.Windows.Forms.TabPage();
			this.tvFolderTree = new PhotoControls.FolderTree();
			this.tabPageLogicalViews = new System.Windows.Forms.TabPage();
			this.m_labelLogicalView_Building = new System.Windows.Forms.Label();
			this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
			this.tvLogicalViews_Timeline = new System.Windows.Forms.TreeView();
			this.tvLogicalViews_ViewCnts = new System.Windows.Forms.TreeView();
			this.tvLogicalViews_Data = new System.Windows.Forms.TreeView();
			this.tvLogicalViews_Agency = new System.Windows.Forms.TreeView();
			this.tvLogicalViews_Exif = new System.Windows.Forms.TreeView();
			this.toolStrip_LogicalViews = new System.Windows.Forms.ToolStrip();
			this.toolStripButton_Dropdown = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripDropdown_Data = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropdown_ViewCnts = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropdown_Exif = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropdown_Agency = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropdown_ITPC = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropdown_Timeline = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_Timeline = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Data = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_View = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Exif = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Agency = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_IPTC = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_Refresh = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripButton_RefreshAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton_FilterMode = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_GrpMode = new System.Windows.Forms.ToolStripButton();
			this.tabPageBuckets = new System.Windows.Forms.TabPage();
			this.tvBucketTree = new System.Windows.Forms.TreeView();
			this.contextMenuStrip_Buckets = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextGroupAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.contextBucketsAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.contextBucketsDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.contextBucketsOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.contextBucketsProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.toolInfo = new System.Windows.Forms.ToolStrip();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.statsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.basicStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.photoCountByCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.photoCountBySubjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yearByYearCountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeOfYearMonthCountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportsAgency_DescSeperator = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportsAgency_Images = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportsAgency_EarningsSnapshot = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportsAgency_AcceptanceStats = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportsAgency_EarningsByPhotoWAgency = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportsAgency_EarningsByAgencyWPhoto = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportsAgency_StatusSummaryAndDetail = new System.Windows.Forms.ToolStripMenuItem();
			this.ttsbMisc = new System.Windows.Forms.ToolStripSplitButton();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAdvConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.agencyMainenanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.agencyStatusMaintenanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrationKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.orderOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.onTheWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dBGalleryWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dBGalleryForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingVideosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpUserGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnBuyNow = new System.Windows.Forms.ToolStripButton();
			this.splitThumbs = new System.Windows.Forms.SplitContainer();
			this.gbFilterInfo = new System.Windows.Forms.GroupBox();
			this.labelLoadingCnt = new System.Windows.Forms.Button();
			this.progressbarThumbsLoading = new System.Windows.Forms.ProgressBar();
			this.webBrowserStartup = new System.Windows.Forms.WebBrowser();
			this.datagridImgs = new System.Windows.Forms.DataGrid();
			this.m_lvThumbnails = new System.Windows.Forms.ListView();
			this.m_labelBucketImgCount = new System.Windows.Forms.Label();
			this.m_labelBucketbarName = new System.Windows.Forms.Label();
			this.btnBucketUp = new System.Windows.Forms.Button();
			this.lvBuckets = new System.Windows.Forms.ListView();
			this.contextMenuStrip_BucketImageThumbs = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.bucketOperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.menuImgBck_NewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImgBck_NewBucket = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImgBck_DeleteFromBucket = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImgBck_OpenDndWnd = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImgBck_Properties = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.imageOperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditData_Bucket = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditMultipleItems_Bucket = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.menuGenerateWebGallery_Buckets = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSendEmailWithConfig_Buckets = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSendEmail_Buckets = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCascade_Bucket = new System.Windows.Forms.ToolStripMenuItem();
			this.menuGoToFolder_Buckets = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.menuViewMetaData_Bucket = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSetWallpaper_Bucket = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.menuQuickViewCards_Buckets = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.toolImageOps = new System.Windows.Forms.ToolStrip();
			this.btnEasyMenu_Main = new System.Windows.Forms.ToolStripButton();
			this.btnShowBucketWnd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.btnShowImg = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnEditData = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButtonWeb = new System.Windows.Forms.ToolStripSplitButton();
			this.btnWebGallery = new System.Windows.Forms.ToolStripMenuItem();
			this.eMailGallerywConfigDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eMailGalleryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cardsToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolParentEtc = new System.Windows.Forms.ToolStrip();
			this.btnParentFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ttsbShowSubfolders = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tssplitbtnViewType = new System.Windows.Forms.ToolStripSplitButton();
			this.thumbsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fullDataViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.thumbsSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.x5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.x1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.x2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.x3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.byFilenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.byTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bySubjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.byViewCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.byDateTakenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.byCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.ascendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btnRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.imageSearchTabs = new System.Windows.Forms.ImageList(this.components);
			this.imglistViewTabs = new System.Windows.Forms.ImageList(this.components);
			this.ttGeneral = new System.Windows.Forms.ToolTip(this.components);
			this.dataTable1TableAdapter = new PhotoDB.AgencyStatusCodeDescTableAdapters.DataTable1TableAdapter();
			this.dataTable1TableAdapter1 = new PhotoDB.AgencyCodeDescTableAdapters.DataTable1TableAdapter();
			this.m_polyimageCard = new AxPOLYIMAGE2Lib.AxImageBox2();
			((System.ComponentModel.ISupportInitialize)(this.m_polyImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_Database)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_Filter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_MultiFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_SingleFolder)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer_LeftSide.Panel1.SuspendLayout();
			this.splitContainer_LeftSide.Panel2.SuspendLayout();
			this.splitContainer_LeftSide.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaSearch_DownArrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaSearch_UpArrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLeftTreeArea_Search)).BeginInit();
			this.tabctrlSearch.SuspendLayout();
			this.tabDataSearch.SuspendLayout();
			this.tabViewSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimes)).BeginInit();
			this.tabMetadata.SuspendLayout();
			this.tabAgency.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudQtyRangeHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudQtyRangeLow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAmtRangeHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAmtRangeLow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.agencyStatusCodeDescBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.agencyStatusCodeDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.agencyCodeDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureViews)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaViews_DownArrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaViews_UpArrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLeftTreeArea_Views)).BeginInit();
			this.tabctrlTreeViews.SuspendLayout();
			this.tabPagePhysicalView.SuspendLayout();
			this.tabPageLogicalViews.SuspendLayout();
			this.toolStripContainer2.ContentPanel.SuspendLayout();
			this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer2.SuspendLayout();
			this.toolStrip_LogicalViews.SuspendLayout();
			this.tabPageBuckets.SuspendLayout();
			this.contextMenuStrip_Buckets.SuspendLayout();
			this.toolInfo.SuspendLayout();
			this.splitThumbs.Panel1.SuspendLayout();
			this.splitThumbs.Panel2.SuspendLayout();
			this.splitThumbs.SuspendLayout();
			this.gbFilterInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.datagridImgs)).BeginInit();
			this.contextMenuStrip_BucketImageThumbs.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.toolImageOps.SuspendLayout();
			this.toolParentEtc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_polyimageCard)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListLarge
			// 
			this.imageListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListLarge.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// menuImgAndFolder
			// 
			this.menuImgAndFolder.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuEditData,
            this.menuEditMultipleItems,
            this.menuItem1,
            this.menuCascade,
            this.mnuGoToFolder,
            this.menuItem3,
            this.menuGenerateWebGallery,
            this.menuSendEmailWithConfig,
            this.menuSendEmail,
            this.menuItem9,
            this.menuSetWallpaper,
            this.menuViewMetaData,
            this.menuItem7,
            this.menuToggleQuickViewCards,
            this.menuItem8,
            this.menuDelete});
			this.menuImgAndFolder.Popup += new System.EventHandler(this.menuImgAndFolder_Popup);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "-";
			// 
			// menuEditData
			// 
			this.menuEditData.Index = 1;
			this.menuEditData.Text = "Data &View...";
			this.menuEditData.Click += new System.EventHandler(this.menuEditData_Click);
			// 
			// menuEditMultipleItems
			// 
			this.menuEditMultipleItems.Index = 2;
			this.menuEditMultipleItems.Text = "Edit &Multiple...";
			this.menuEditMultipleItems.Click += new System.EventHandler(this.menuEditMultipleItems_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// menuCascade
			// 
			this.menuCascade.Index = 4;
			this.menuCascade.Text = "&Similiar Images...";
			this.menuCascade.Click += new System.EventHandler(this.menuCascade_Click);
			// 
			// mnuGoToFolder
			// 
			this.mnuGoToFolder.Enabled = false;
			this.mnuGoToFolder.Index = 5;
			this.mnuGoToFolder.Text = "&Go to Folder this image belongs to";
			this.mnuGoToFolder.Click += new System.EventHandler(this.mnuGoToFolder_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 6;
			this.menuItem3.Text = "-";
			// 
			// menuGenerateWebGallery
			// 
			this.menuGenerateWebGallery.Index = 7;
			this.menuGenerateWebGallery.Text = "&Generate Web Gallery...";
			this.menuGenerateWebGallery.Click += new System.EventHandler(this.menuGenerateWebGallery_Click);
			// 
			// menuSendEmailWithConfig
			// 
			this.menuSendEmailWithConfig.Index = 8;
			this.menuSendEmailWithConfig.Text = "Send eMail (Set &Configuration)...";
			this.menuSendEmailWithConfig.Click += new System.EventHandler(this.menuSendEmailWithConfig_Click);
			// 
			// menuSendEmail
			// 
			this.menuSendEmail.Index = 9;
			this.menuSendEmail.Text = "Send &eMail (using Current Configuration)";
			this.menuSendEmail.Click += new System.EventHandler(this.menuItemSendEmail);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 10;
			this.menuItem9.Text = "-";
			// 
			// menuSetWallpaper
			// 
			this.menuSetWallpaper.Index = 11;
			this.menuSetWallpaper.Text = "Set Desktop &Wallpaper...";
			this.menuSetWallpaper.Click += new System.EventHandler(this.menuSetWallpaper_Click);
			// 
			// menuViewMetaData
			// 
			this.menuViewMetaData.Index = 12;
			this.menuViewMetaData.Text = "View E&xif Data...";
			this.menuViewMetaData.Click += new System.EventHandler(this.menuViewMetaData_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 13;
			this.menuItem7.Text = "-";
			// 
			// menuToggleQuickViewCards
			// 
			this.menuToggleQuickViewCards.Index = 14;
			this.menuToggleQuickViewCards.Text = "Show Quick View Cards";
			this.menuToggleQuickViewCards.Click += new System.EventHandler(this.menuToggleQuickViewCards_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 15;
			this.menuItem8.Text = "-";
			// 
			// menuDelete
			// 
			this.menuDelete.Index = 16;
			this.menuDelete.Text = "&Delete (Data && File from disk)";
			this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			// 
			// m_polyImage
			// 
			this.m_polyImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_polyImage.Location = new System.Drawing.Point(749, 601);
			this.m_polyImage.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
			this.m_polyImage.Name = "m_polyImage";
			this.m_polyImage.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_polyImage.OcxState")));
			this.m_polyImage.Size = new System.Drawing.Size(240, 240);
			this.m_polyImage.TabIndex = 105;
			this.m_polyImage.Visible = false;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCopy,
            this.mnuMove,
            this.menuItem4,
            this.mnuCopyData,
            this.mnuMoveData,
            this.menuItem5,
            this.menuItem6});
			// 
			// mnuCopy
			// 
			this.mnuCopy.DefaultItem = true;
			this.mnuCopy.Index = 0;
			this.mnuCopy.Text = "&Copy (File and Data)";
			this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
			// 
			// mnuMove
			// 
			this.mnuMove.Index = 1;
			this.mnuMove.Text = "&Move (File and Data)";
			this.mnuMove.Click += new System.EventHandler(this.mnuMove_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "-";
			// 
			// mnuCopyData
			// 
			this.mnuCopyData.Index = 3;
			this.mnuCopyData.Text = "Copy &Data Only (To files that exist)";
			this.mnuCopyData.Click += new System.EventHandler(this.mnuCopyData_Click);
			// 
			// mnuMoveData
			// 
			this.mnuMoveData.Index = 4;
			this.mnuMoveData.Text = "Mo&ve Data Only (To files that exist)";
			this.mnuMoveData.Click += new System.EventHandler(this.mnuMoveData_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 5;
			this.menuItem5.Text = "-";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 6;
			this.menuItem6.Text = "C&ancel";
			// 
			// ttResyncFolder
			// 
			this.ttResyncFolder.IsBalloon = true;
			// 
			// ttImgCnts
			// 
			this.ttImgCnts.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.ttImgCnts.ToolTipTitle = "Image Counts";
			// 
			// picboxImgCnt_Database
			// 
			this.picboxImgCnt_Database.BackColor = System.Drawing.SystemColors.Control;
			this.picboxImgCnt_Database.Location = new System.Drawing.Point(362, 17);
			this.picboxImgCnt_Database.Name = "picboxImgCnt_Database";
			this.picboxImgCnt_Database.Size = new System.Drawing.Size(32, 32);
			this.picboxImgCnt_Database.TabIndex = 100;
			this.picboxImgCnt_Database.TabStop = false;
			this.ttImgCnts.SetToolTip(this.picboxImgCnt_Database, "Database  [ Total number of images in the database. ]");
			// 
			// picboxImgCnt_Filter
			// 
			this.picboxImgCnt_Filter.BackColor = System.Drawing.SystemColors.Control;
			this.picboxImgCnt_Filter.Location = new System.Drawing.Point(251, 18);
			this.picboxImgCnt_Filter.Name = "picboxImgCnt_Filter";
			this.picboxImgCnt_Filter.Size = new System.Drawing.Size(32, 32);
			this.picboxImgCnt_Filter.TabIndex = 99;
			this.picboxImgCnt_Filter.TabStop = false;
			this.ttImgCnts.SetToolTip(this.picboxImgCnt_Filter, " Filter  [ Number of total images in the current filter for all folders.   Equal" +
        "s number of database images if filter is not set. ]");
			// 
			// picboxImgCnt_MultiFolders
			// 
			this.picboxImgCnt_MultiFolders.BackColor = System.Drawing.SystemColors.Control;
			this.picboxImgCnt_MultiFolders.Location = new System.Drawing.Point(140, 16);
			this.picboxImgCnt_MultiFolders.Name = "picboxImgCnt_MultiFolders";
			this.picboxImgCnt_MultiFolders.Size = new System.Drawing.Size(32, 32);
			this.picboxImgCnt_MultiFolders.TabIndex = 98;
			this.picboxImgCnt_MultiFolders.TabStop = false;
			this.ttImgCnts.SetToolTip(this.picboxImgCnt_MultiFolders, "Sub-Folders  [ Number of images in the current folder and it\'s sub-folders. ]");
			// 
			// picboxImgCnt_SingleFolder
			// 
			this.picboxImgCnt_SingleFolder.BackColor = System.Drawing.SystemColors.Control;
			this.picboxImgCnt_SingleFolder.Location = new System.Drawing.Point(29, 16);
			this.picboxImgCnt_SingleFolder.Name = "picboxImgCnt_SingleFolder";
			this.picboxImgCnt_SingleFolder.Size = new System.Drawing.Size(32, 32);
			this.picboxImgCnt_SingleFolder.TabIndex = 97;
			this.picboxImgCnt_SingleFolder.TabStop = false;
			this.ttImgCnts.SetToolTip(this.picboxImgCnt_SingleFolder, "Folder  [ Number of images shown in the current folder. ]");
			// 
			// tbFilterCnt
			// 
			this.tbFilterCnt.BackColor = System.Drawing.SystemColors.Control;
			this.tbFilterCnt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFilterCnt.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFilterCnt.ForeColor = System.Drawing.Color.DarkRed;
			this.tbFilterCnt.Location = new System.Drawing.Point(289, 22);
			this.tbFilterCnt.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
			this.tbFilterCnt.Name = "tbFilterCnt";
			this.tbFilterCnt.ReadOnly = true;
			this.tbFilterCnt.Size = new System.Drawing.Size(50, 16);
			this.tbFilterCnt.TabIndex = 96;
			this.tbFilterCnt.Text = "[000000]";
			this.ttImgCnts.SetToolTip(this.tbFilterCnt, " Filter  [ Number of total images in the current filter for all folders.   Equal" +
        "s number of database images if filter is not set. ]");
			// 
			// tbDBCnt
			// 
			this.tbDBCnt.BackColor = System.Drawing.SystemColors.Control;
			this.tbDBCnt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbDBCnt.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDBCnt.ForeColor = System.Drawing.Color.DarkRed;
			this.tbDBCnt.Location = new System.Drawing.Point(400, 22);
			this.tbDBCnt.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
			this.tbDBCnt.Name = "tbDBCnt";
			this.tbDBCnt.ReadOnly = true;
			this.tbDBCnt.Size = new System.Drawing.Size(50, 16);
			this.tbDBCnt.TabIndex = 95;
			this.tbDBCnt.Text = "tabAgenc";
			this.ttImgCnts.SetToolTip(this.tbDBCnt, "Database  [ Total number of images in the database. ]");
			// 
			// tbSubFolderCnt
			// 
			this.tbSubFolderCnt.BackColor = System.Drawing.SystemColors.Control;
			this.tbSubFolderCnt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbSubFolderCnt.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbSubFolderCnt.ForeColor = System.Drawing.Color.DarkRed;
			this.tbSubFolderCnt.Location = new System.Drawing.Point(178, 22);
			this.tbSubFolderCnt.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
			this.tbSubFolderCnt.Name = "tbSubFolderCnt";
			this.tbSubFolderCnt.ReadOnly = true;
			this.tbSubFolderCnt.Size = new System.Drawing.Size(50, 16);
			this.tbSubFolderCnt.TabIndex = 94;
			this.tbSubFolderCnt.Text = "[000000]";
			this.ttImgCnts.SetToolTip(this.tbSubFolderCnt, "Sub-Folders  [ Number of images in the current folder and it\'s sub-folders. ]");
			// 
			// tbFolderCnt
			// 
			this.tbFolderCnt.BackColor = System.Drawing.SystemColors.Control;
			this.tbFolderCnt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFolderCnt.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFolderCnt.ForeColor = System.Drawing.Color.DarkRed;
			this.tbFolderCnt.Location = new System.Drawing.Point(69, 22);
			this.tbFolderCnt.Margin = new System.Windows.Forms.Padding(1, 0, 3, 3);
			this.tbFolderCnt.Name = "tbFolderCnt";
			this.tbFolderCnt.ReadOnly = true;
			this.tbFolderCnt.Size = new System.Drawing.Size(50, 16);
			this.tbFolderCnt.TabIndex = 57;
			this.tbFolderCnt.Text = "[000000]";
			this.ttImgCnts.SetToolTip(this.tbFolderCnt, "Folder  [ Number of images shown in the current folder. ]");
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(-1, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer_LeftSide);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.toolInfo);
			this.splitContainer1.Panel2.Controls.Add(this.splitThumbs);
			this.splitContainer1.Panel2.Controls.Add(this.toolStripContainer1);
			this.splitContainer1.Size = new System.Drawing.Size(801, 627);
			this.splitContainer1.SplitterDistance = 285;
			this.splitContainer1.SplitterIncrement = 2;
			this.splitContainer1.TabIndex = 104;
			this.splitContainer1.TabStop = false;
			this.splitContainer1.Text = "splitContainer1";
			// 
			// splitContainer_LeftSide
			// 
			this.splitContainer_LeftSide.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer_LeftSide.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_LeftSide.Location = new System.Drawing.Point(-1, -1);
			this.splitContainer_LeftSide.Name = "splitContainer_LeftSide";
			this.splitContainer_LeftSide.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer_LeftSide.Panel1
			// 
			this.splitContainer_LeftSide.Panel1.Controls.Add(this.cbSearchWithinCurrResults);
			this.splitContainer_LeftSide.Panel1.Controls.Add(this.pictureSearch);
			this.splitContainer_LeftSide.Panel1.Controls.Add(this.pictureTreeAreaSearch_DownArrow);
			this.splitContainer_LeftSide.Panel1.Controls.Add(this.pictureTreeAreaSearch_UpArrow);
			this.splitContainer_LeftSide.Panel1.Controls.Add(this.pictureLeftTreeArea_Search);
			this.splitContainer_LeftSide.Panel1.Controls.Add(this.m_btnHelp);
			this.splitContainer_LeftSide.Panel1.Controls.Add(this.tabctrlSearch);
			this.splitContainer_LeftSide.Panel1MinSize = 0;
			// 
			// splitContainer_LeftSide.Panel2
			// 
			this.splitContainer_LeftSide.Panel2.Controls.Add(this.pictureViews);
			this.splitContainer_LeftSide.Panel2.Controls.Add(this.pictureTreeAreaViews_DownArrow);
			this.splitContainer_LeftSide.Panel2.Controls.Add(this.pictureTreeAreaViews_UpArrow);
			this.splitContainer_LeftSide.Panel2.Controls.Add(this.pictureLeftTreeArea_Views);
			this.splitContainer_LeftSide.Panel2.Controls.Add(this.textBox2);
			this.splitContainer_LeftSide.Panel2.Controls.Add(this.tabctrlTreeViews);
			this.splitContainer_LeftSide.Panel2MinSize = 22;
			this.splitContainer_LeftSide.Size = new System.Drawing.Size(285, 626);
			this.splitContainer_LeftSide.SplitterDistance = 410;
			this.splitContainer_LeftSide.SplitterWidth = 3;
			this.splitContainer_LeftSide.TabIndex = 104;
			// 
			// cbSearchWithinCurrResults
			// 
			this.cbSearchWithinCurrResults.AutoSize = true;
			this.cbSearchWithinCurrResults.Location = new System.Drawing.Point(253, 389);
			this.cbSearchWithinCurrResults.Name = "cbSearchWithinCurrResults";
			this.cbSearchWithinCurrResults.Size = new System.Drawing.Size(35, 17);
			this.cbSearchWithinCurrResults.TabIndex = 101;
			this.cbSearchWithinCurrResults.Text = "&In";
			this.ttGeneral.SetToolTip(this.cbSearchWithinCurrResults, "Advanced Option: Search within the current filter.");
			this.cbSearchWithinCurrResults.UseVisualStyleBackColor = true;
			// 
			// pictureSearch
			// 
			this.pictureSearch.BackColor = System.Drawing.Color.DarkGray;
			this.pictureSearch.Location = new System.Drawing.Point(6, 5);
			this.pictureSearch.Name = "pictureSearch";
			this.pictureSearch.Size = new System.Drawing.Size(89, 21);
			this.pictureSearch.TabIndex = 105;
			this.pictureSearch.TabStop = false;
			this.pictureSearch.Click += new System.EventHandler(this.btnTreeArea_DownArrow_Click);
			// 
			// pictureTreeAreaSearch_DownArrow
			// 
			this.pictureTreeAreaSearch_DownArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureTreeAreaSearch_DownArrow.BackColor = System.Drawing.Color.DarkGray;
			this.pictureTreeAreaSearch_DownArrow.Location = new System.Drawing.Point(186, 6);
			this.pictureTreeAreaSearch_DownArrow.Name = "pictureTreeAreaSearch_DownArrow";
			this.pictureTreeAreaSearch_DownArrow.Size = new System.Drawing.Size(40, 20);
			this.pictureTreeAreaSearch_DownArrow.TabIndex = 109;
			this.pictureTreeAreaSearch_DownArrow.TabStop = false;
			this.pictureTreeAreaSearch_DownArrow.Click += new System.EventHandler(this.btnTreeArea_DownArrow_Click);
			// 
			// pictureTreeAreaSearch_UpArrow
			// 
			this.pictureTreeAreaSearch_UpArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureTreeAreaSearch_UpArrow.BackColor = System.Drawing.Color.DarkGray;
			this.pictureTreeAreaSearch_UpArrow.Location = new System.Drawing.Point(234, 6);
			this.pictureTreeAreaSearch_UpArrow.Name = "pictureTreeAreaSearch_UpArrow";
			this.pictureTreeAreaSearch_UpArrow.Size = new System.Drawing.Size(40, 20);
			this.pictureTreeAreaSearch_UpArrow.TabIndex = 108;
			this.pictureTreeAreaSearch_UpArrow.TabStop = false;
			this.pictureTreeAreaSearch_UpArrow.Click += new System.EventHandler(this.btnTreeArea_UpArrow_Click);
			// 
			// pictureLeftTreeArea_Search
			// 
			this.pictureLeftTreeArea_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureLeftTreeArea_Search.BackColor = System.Drawing.Color.DarkGray;
			this.pictureLeftTreeArea_Search.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureLeftTreeArea_Search.Location = new System.Drawing.Point(3, 3);
			this.pictureLeftTreeArea_Search.Name = "pictureLeftTreeArea_Search";
			this.pictureLeftTreeArea_Search.Size = new System.Drawing.Size(280, 25);
			this.pictureLeftTreeArea_Search.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureLeftTreeArea_Search.TabIndex = 107;
			this.pictureLeftTreeArea_Search.TabStop = false;
			// 
			// m_btnHelp
			// 
			this.m_btnHelp.FlatAppearance.BorderSize = 0;
			this.m_btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnHelp.Location = new System.Drawing.Point(258, 386);
			this.m_btnHelp.Name = "m_btnHelp";
			this.m_btnHelp.Size = new System.Drawing.Size(23, 24);
			this.m_btnHelp.TabIndex = 99;
			this.ttGeneral.SetToolTip(this.m_btnHelp, "Help");
			this.m_btnHelp.UseVisualStyleBackColor = true;
			this.m_btnHelp.Visible = false;
			this.m_btnHelp.Click += new System.EventHandler(this.m_btnHelp_Click);
			// 
			// tabctrlSearch
			// 
			this.tabctrlSearch.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabctrlSearch.Controls.Add(this.tabDataSearch);
			this.tabctrlSearch.Controls.Add(this.tabViewSearch);
			this.tabctrlSearch.Controls.Add(this.tabMetadata);
			this.tabctrlSearch.Controls.Add(this.tabAgency);
			this.tabctrlSearch.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabctrlSearch.HotTrack = true;
			this.tabctrlSearch.ImageList = this.imageSearchTabs;
			this.tabctrlSearch.Location = new System.Drawing.Point(1, 28);
			this.tabctrlSearch.Name = "tabctrlSearch";
			this.tabctrlSearch.SelectedIndex = 0;
			this.tabctrlSearch.Size = new System.Drawing.Size(285, 379);
			this.tabctrlSearch.TabIndex = 97;
			this.tabctrlSearch.Enter += new System.EventHandler(this.tabAgencySearch_Enter);
			// 
			// tabDataSearch
			// 
			this.tabDataSearch.BackColor = System.Drawing.Color.Transparent;
			this.tabDataSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabDataSearch.Controls.Add(this.btnSetFilter);
			this.tabDataSearch.Controls.Add(this.tbNotes);
			this.tabDataSearch.Controls.Add(this.tbKeywords);
			this.tabDataSearch.Controls.Add(this.tbDescription);
			this.tabDataSearch.Controls.Add(this.tbGlobalText);
			this.tabDataSearch.Controls.Add(this.tbSubject);
			this.tabDataSearch.Controls.Add(this.tbAuthor);
			this.tabDataSearch.Controls.Add(this.tbTitle);
			this.tabDataSearch.Controls.Add(this.labelTitle);
			this.tabDataSearch.Controls.Add(this.labelDescription);
			this.tabDataSearch.Controls.Add(this.labelNotes);
			this.tabDataSearch.Controls.Add(this.labelKeywords);
			this.tabDataSearch.Controls.Add(this.labelGlobalFilter);
			this.tabDataSearch.Controls.Add(this.labelAuthor);
			this.tabDataSearch.Controls.Add(this.labelSubject);
			this.tabDataSearch.Controls.Add(this.btnClearFilter);
			this.tabDataSearch.Controls.Add(this.btnClearText);
			this.tabDataSearch.Controls.Add(this.rbOrFilter);
			this.tabDataSearch.Controls.Add(this.rbAndFilter);
			this.tabDataSearch.ImageKey = "Filter-16.png";
			this.tabDataSearch.Location = new System.Drawing.Point(4, 4);
			this.tabDataSearch.Name = "tabDataSearch";
			this.tabDataSearch.Padding = new System.Windows.Forms.Padding(3);
			this.tabDataSearch.Size = new System.Drawing.Size(277, 351);
			this.tabDataSearch.TabIndex = 0;
			this.tabDataSearch.Text = "Data";
			// 
			// btnSetFilter
			// 
			this.btnSetFilter.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnSetFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSetFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetFilter.Location = new System.Drawing.Point(10, 288);
			this.btnSetFilter.Name = "btnSetFilter";
			this.btnSetFilter.Size = new System.Drawing.Size(96, 25);
			this.btnSetFilter.TabIndex = 72;
			this.btnSetFilter.Text = "Set &Filter";
			this.btnSetFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
			// 
			// tbNotes
			// 
			this.tbNotes.BackColor = System.Drawing.Color.Transparent;
			this.tbNotes.Location = new System.Drawing.Point(127, 104);
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.Size = new System.Drawing.Size(129, 81);
			this.tbNotes.TabIndex = 66;
			// 
			// tbKeywords
			// 
			this.tbKeywords.BackColor = System.Drawing.Color.Transparent;
			this.tbKeywords.Location = new System.Drawing.Point(-1, 104);
			this.tbKeywords.Name = "tbKeywords";
			this.tbKeywords.Size = new System.Drawing.Size(129, 81);
			this.tbKeywords.TabIndex = 64;
			// 
			// tbDescription
			// 
			this.tbDescription.BackColor = System.Drawing.Color.Transparent;
			this.tbDescription.Location = new System.Drawing.Point(1, 200);
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.Size = new System.Drawing.Size(255, 32);
			this.tbDescription.TabIndex = 70;
			// 
			// tbGlobalText
			// 
			this.tbGlobalText.BackColor = System.Drawing.Color.Transparent;
			this.tbGlobalText.Location = new System.Drawing.Point(1, 250);
			this.tbGlobalText.Name = "tbGlobalText";
			this.tbGlobalText.Size = new System.Drawing.Size(255, 32);
			this.tbGlobalText.TabIndex = 70;
			// 
			// tbSubject
			// 
			this.tbSubject.BackColor = System.Drawing.Color.Transparent;
			this.tbSubject.Location = new System.Drawing.Point(-1, 59);
			this.tbSubject.Name = "tbSubject";
			this.tbSubject.Size = new System.Drawing.Size(129, 31);
			this.tbSubject.TabIndex = 62;
			// 
			// tbAuthor
			// 
			this.tbAuthor.BackColor = System.Drawing.Color.Transparent;
			this.tbAuthor.Location = new System.Drawing.Point(127, 14);
			this.tbAuthor.Name = "tbAuthor";
			this.tbAuthor.Size = new System.Drawing.Size(129, 31);
			this.tbAuthor.TabIndex = 60;
			// 
			// tbTitle
			// 
			this.tbTitle.BackColor = System.Drawing.Color.Transparent;
			this.tbTitle.Location = new System.Drawing.Point(-1, 14);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new System.Drawing.Size(129, 31);
			this.tbTitle.TabIndex = 58;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(7, -1);
			this.labelTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(100, 18);
			this.labelTitle.TabIndex = 57;
			this.labelTitle.Text = "&Title :";
			// 
			// labelDescription
			// 
			this.labelDescription.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDescription.Location = new System.Drawing.Point(7, 187);
			this.labelDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(99, 24);
			this.labelDescription.TabIndex = 67;
			this.labelDescription.Text = "&Description :";
			// 
			// labelNotes
			// 
			this.labelNotes.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNotes.Location = new System.Drawing.Point(135, 89);
			this.labelNotes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
			this.labelNotes.Name = "labelNotes";
			this.labelNotes.Size = new System.Drawing.Size(100, 23);
			this.labelNotes.TabIndex = 65;
			this.labelNotes.Text = "&Notes :";
			// 
			// labelKeywords
			// 
			this.labelKeywords.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelKeywords.Location = new System.Drawing.Point(7, 89);
			this.labelKeywords.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
			this.labelKeywords.Name = "labelKeywords";
			this.labelKeywords.Size = new System.Drawing.Size(100, 23);
			this.labelKeywords.TabIndex = 63;
			this.labelKeywords.Text = "&Keywords :";
			// 
			// labelGlobalFilter
			// 
			this.labelGlobalFilter.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGlobalFilter.Location = new System.Drawing.Point(7, 235);
			this.labelGlobalFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
			this.labelGlobalFilter.Name = "labelGlobalFilter";
			this.labelGlobalFilter.Size = new System.Drawing.Size(178, 23);
			this.labelGlobalFilter.TabIndex = 69;
			this.labelGlobalFilter.Text = "&Search in all the above fields :";
			this.ttGeneral.SetToolTip(this.labelGlobalFilter, "Keying data here is the same as keying it in each of the above fields.  It\'s best" +
        " to keep it simple with one word, in which case it will search everywhere for that word.");
			// 
			// labelAuthor
			// 
			this.labelAuthor.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAuthor.Location = new System.Drawing.Point(135, -1);
			this.labelAuthor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
			this.labelAuthor.Name = "labelAuthor";
			this.labelAuthor.Size = new System.Drawing.Size(100, 18);
			this.labelAuthor.TabIndex = 59;
			this.labelAuthor.Text = "&Author :";
			// 
			// labelSubject
			// 
			this.labelSubject.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSubject.Location = new System.Drawing.Point(7, 43);
			this.labelSubject.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
			this.labelSubject.Name = "labelSubject";
			this.labelSubject.Size = new System.Drawing.Size(100, 23);
			this.labelSubject.TabIndex = 61;
			this.labelSubject.Text = "Sub&ject :";
			// 
			// btnClearFilter
			// 
			this.btnClearFilter.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnClearFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearFilter.Location = new System.Drawing.Point(150, 287);
			this.btnClearFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.btnClearFilter.Name = "btnClearFilter";
			this.btnClearFilter.Size = new System.Drawing.Size(96, 23);
			this.btnClearFilter.TabIndex = 73;
			this.btnClearFilter.Text = "&Clear Filter";
			this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
			// 
			// btnClearText
			// 
			this.btnClearText.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnClearText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearText.Location = new System.Drawing.Point(150, 315);
			this.btnClearText.Name = "btnClearText";
			this.btnClearText.Size = new System.Drawing.Size(96, 23);
			this.btnClearText.TabIndex = 74;
			this.btnClearText.Text = "Clear Text";
			this.btnClearText.Click += new System.EventHandler(this.btnClearText_Click);
			// 
			// rbOrFilter
			// 
			this.rbOrFilter.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbOrFilter.Location = new System.Drawing.Point(16, 377);
			this.rbOrFilter.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.rbOrFilter.Name = "rbOrFilter";
			this.rbOrFilter.Size = new System.Drawing.Size(192, 24);
			this.rbOrFilter.TabIndex = 75;
			this.rbOrFilter.Text = "Filter includes ANY of the above.";
			this.rbOrFilter.Visible = false;
			// 
			// rbAndFilter
			// 
			this.rbAndFilter.Checked = true;
			this.rbAndFilter.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbAndFilter.Location = new System.Drawing.Point(14, 315);
			this.rbAndFilter.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.rbAndFilter.Name = "rbAndFilter";
			this.rbAndFilter.Size = new System.Drawing.Size(224, 24);
			this.rbAndFilter.TabIndex = 74;
			this.rbAndFilter.TabStop = true;
			this.rbAndFilter.Text = "Filter includes ALL of the above.";
			this.rbAndFilter.Visible = false;
			// 
			// tabViewSearch
			// 
			this.tabViewSearch.BackColor = System.Drawing.Color.Transparent;
			this.tabViewSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabViewSearch.Controls.Add(this.nudTimes);
			this.tabViewSearch.Controls.Add(this.button1);
			this.tabViewSearch.Controls.Add(this.btnSetFilterViews);
			this.tabViewSearch.Controls.Add(this.label3);
			this.tabViewSearch.Controls.Add(this.rbViewedLT);
			this.tabViewSearch.Controls.Add(this.rbViewedGT);
			this.tabViewSearch.Controls.Add(this.label2);
			this.tabViewSearch.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabViewSearch.ImageKey = "Filter-16.png";
			this.tabViewSearch.Location = new System.Drawing.Point(4, 4);
			this.tabViewSearch.Name = "tabViewSearch";
			this.tabViewSearch.Padding = new System.Windows.Forms.Padding(3);
			this.tabViewSearch.Size = new System.Drawing.Size(277, 351);
			this.tabViewSearch.TabIndex = 1;
			this.tabViewSearch.Text = "View";
			this.tabViewSearch.Click += new System.EventHandler(this.tabViewSearch_Click);
			// 
			// nudTimes
			// 
			this.nudTimes.Location = new System.Drawing.Point(136, 220);
			this.nudTimes.Name = "nudTimes";
			this.nudTimes.Size = new System.Drawing.Size(50, 23);
			this.nudTimes.TabIndex = 26;
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(71, 299);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(96, 23);
			this.button1.TabIndex = 25;
			this.button1.Text = "&Clear Filter";
			this.button1.Click += new System.EventHandler(this.btnClearFilter_Click);
			// 
			// btnSetFilterViews
			// 
			this.btnSetFilterViews.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSetFilterViews.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetFilterViews.Location = new System.Drawing.Point(71, 268);
			this.btnSetFilterViews.Name = "btnSetFilterViews";
			this.btnSetFilterViews.Size = new System.Drawing.Size(96, 25);
			this.btnSetFilterViews.TabIndex = 24;
			this.btnSetFilterViews.Text = "Set &Filter";
			this.btnSetFilterViews.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSetFilterViews.Click += new System.EventHandler(this.btnSetFilterViews_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(191, 222);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 3, 1, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 15);
			this.label3.TabIndex = 22;
			this.label3.Text = "times.";
			// 
			// rbViewedLT
			// 
			this.rbViewedLT.AutoSize = true;
			this.rbViewedLT.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbViewedLT.Location = new System.Drawing.Point(97, 219);
			this.rbViewedLT.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
			this.rbViewedLT.Name = "rbViewedLT";
			this.rbViewedLT.Size = new System.Drawing.Size(29, 19);
			this.rbViewedLT.TabIndex = 21;
			this.rbViewedLT.Text = "&<";
			// 
			// rbViewedGT
			// 
			this.rbViewedGT.AutoSize = true;
			this.rbViewedGT.Checked = true;
			this.rbViewedGT.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbViewedGT.Location = new System.Drawing.Point(65, 219);
			this.rbViewedGT.Margin = new System.Windows.Forms.Padding(1, 3, 2, 3);
			this.rbViewedGT.Name = "rbViewedGT";
			this.rbViewedGT.Size = new System.Drawing.Size(29, 19);
			this.rbViewedGT.TabIndex = 20;
			this.rbViewedGT.TabStop = true;
			this.rbViewedGT.Text = "&>";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(22, 222);
			this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 15);
			this.label2.TabIndex = 19;
			this.label2.Text = "Viewed";
			// 
			// tabMetadata
			// 
			this.tabMetadata.BackColor = System.Drawing.Color.Transparent;
			this.tabMetadata.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabMetadata.Controls.Add(this.m_tbISOHigh);
			this.tabMetadata.Controls.Add(this.m_tbISOLow);
			this.tabMetadata.Controls.Add(this.m_tbApertureLow);
			this.tabMetadata.Controls.Add(this.m_tbFNumberLow);
			this.tabMetadata.Controls.Add(this.m_tbExposureLow);
			this.tabMetadata.Controls.Add(this.m_tbHeightLow);
			this.tabMetadata.Controls.Add(this.m_tbWidthLow);
			this.tabMetadata.Controls.Add(this.m_tbWidthHigh);
			this.tabMetadata.Controls.Add(this.m_tbApertureHigh);
			this.tabMetadata.Controls.Add(this.m_tbFNumberHigh);
			this.tabMetadata.Controls.Add(this.m_tbExposureHigh);
			this.tabMetadata.Controls.Add(this.m_tbHeightHigh);
			this.tabMetadata.Controls.Add(this.label21);
			this.tabMetadata.Controls.Add(this.label22);
			this.tabMetadata.Controls.Add(this.label23);
			this.tabMetadata.Controls.Add(this.label20);
			this.tabMetadata.Controls.Add(this.label19);
			this.tabMetadata.Controls.Add(this.m_rbFlashBoth);
			this.tabMetadata.Controls.Add(this.btnClearFilter_Meta);
			this.tabMetadata.Controls.Add(this.btnSetFilter_Meta);
			this.tabMetadata.Controls.Add(this.m_rbFlashNo);
			this.tabMetadata.Controls.Add(this.m_rbFlashYes);
			this.tabMetadata.Controls.Add(this.label18);
			this.tabMetadata.Controls.Add(this.label16);
			this.tabMetadata.Controls.Add(this.label17);
			this.tabMetadata.Controls.Add(this.label13);
			this.tabMetadata.Controls.Add(this.label14);
			this.tabMetadata.Controls.Add(this.label11);
			this.tabMetadata.Controls.Add(this.label12);
			this.tabMetadata.Controls.Add(this.label9);
			this.tabMetadata.Controls.Add(this.label10);
			this.tabMetadata.Controls.Add(this.label15);
			this.tabMetadata.Controls.Add(this.label8);
			this.tabMetadata.Controls.Add(this.m_cbMetaModel);
			this.tabMetadata.Controls.Add(this.label5);
			this.tabMetadata.ImageKey = "Filter-16.png";
			this.tabMetadata.Location = new System.Drawing.Point(4, 4);
			this.tabMetadata.Name = "tabMetadata";
			this.tabMetadata.Padding = new System.Windows.Forms.Padding(3);
			this.tabMetadata.Size = new System.Drawing.Size(277, 351);
			this.tabMetadata.TabIndex = 2;
			this.tabMetadata.Text = "Exif";
			this.tabMetadata.Enter += new System.EventHandler(this.tabMetadata_Enter);
			// 
			// m_tbISOHigh
			// 
			this.m_tbISOHigh.Location = new System.Drawing.Point(171, 230);
			this.m_tbISOHigh.Name = "m_tbISOHigh";
			this.m_tbISOHigh.Size = new System.Drawing.Size(76, 31);
			this.m_tbISOHigh.TabIndex = 142;
			// 
			// m_tbISOLow
			// 
			this.m_tbISOLow.Location = new System.Drawing.Point(72, 230);
			this.m_tbISOLow.Name = "m_tbISOLow";
			this.m_tbISOLow.Size = new System.Drawing.Size(76, 31);
			this.m_tbISOLow.TabIndex = 141;
			// 
			// m_tbApertureLow
			// 
			this.m_tbApertureLow.Location = new System.Drawing.Point(72, 183);
			this.m_tbApertureLow.Name = "m_tbApertureLow";
			this.m_tbApertureLow.Size = new System.Drawing.Size(76, 31);
			this.m_tbApertureLow.TabIndex = 131;
			// 
			// m_tbFNumberLow
			// 
			this.m_tbFNumberLow.Location = new System.Drawing.Point(72, 137);
			this.m_tbFNumberLow.Name = "m_tbFNumberLow";
			this.m_tbFNumberLow.Size = new System.Drawing.Size(76, 31);
			this.m_tbFNumberLow.TabIndex = 121;
			// 
			// m_tbExposureLow
			// 
			this.m_tbExposureLow.Location = new System.Drawing.Point(72, 93);
			this.m_tbExposureLow.Name = "m_tbExposureLow";
			this.m_tbExposureLow.Size = new System.Drawing.Size(76, 31);
			this.m_tbExposureLow.TabIndex = 111;
			// 
			// m_tbHeightLow
			// 
			this.m_tbHeightLow.Location = new System.Drawing.Point(72, 61);
			this.m_tbHeightLow.Name = "m_tbHeightLow";
			this.m_tbHeightLow.Size = new System.Drawing.Size(76, 31);
			this.m_tbHeightLow.TabIndex = 101;
			// 
			// m_tbWidthLow
			// 
			this.m_tbWidthLow.Location = new System.Drawing.Point(72, 32);
			this.m_tbWidthLow.Name = "m_tbWidthLow";
			this.m_tbWidthLow.Size = new System.Drawing.Size(76, 31);
			this.m_tbWidthLow.TabIndex = 98;
			// 
			// m_tbWidthHigh
			// 
			this.m_tbWidthHigh.Location = new System.Drawing.Point(171, 32);
			this.m_tbWidthHigh.Name = "m_tbWidthHigh";
			this.m_tbWidthHigh.Size = new System.Drawing.Size(76, 31);
			this.m_tbWidthHigh.TabIndex = 99;
			// 
			// m_tbApertureHigh
			// 
			this.m_tbApertureHigh.Location = new System.Drawing.Point(171, 183);
			this.m_tbApertureHigh.Name = "m_tbApertureHigh";
			this.m_tbApertureHigh.Size = new System.Drawing.Size(76, 31);
			this.m_tbApertureHigh.TabIndex = 132;
			// 
			// m_tbFNumberHigh
			// 
			this.m_tbFNumberHigh.Location = new System.Drawing.Point(171, 137);
			this.m_tbFNumberHigh.Name = "m_tbFNumberHigh";
			this.m_tbFNumberHigh.Size = new System.Drawing.Size(76, 31);
			this.m_tbFNumberHigh.TabIndex = 122;
			// 
			// m_tbExposureHigh
			// 
			this.m_tbExposureHigh.Location = new System.Drawing.Point(171, 93);
			this.m_tbExposureHigh.Name = "m_tbExposureHigh";
			this.m_tbExposureHigh.Size = new System.Drawing.Size(76, 31);
			this.m_tbExposureHigh.TabIndex = 112;
			// 
			// m_tbHeightHigh
			// 
			this.m_tbHeightHigh.Location = new System.Drawing.Point(171, 61);
			this.m_tbHeightHigh.Name = "m_tbHeightHigh";
			this.m_tbHeightHigh.Size = new System.Drawing.Size(76, 31);
			this.m_tbHeightHigh.TabIndex = 102;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.Location = new System.Drawing.Point(80, 166);
			this.label21.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(70, 15);
			this.label21.TabIndex = 127;
			this.label21.Text = "( ex. 2, 4, 8)";
            // 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(152, 143);
			this.label22.Margin = new System.Windows.Forms.Padding(3, 0, 1, 1);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(17, 24);
			this.label22.TabIndex = 126;
			this.label22.Text = "to";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label23.Location = new System.Drawing.Point(10, 143);
			this.label23.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(59, 15);
			this.label23.TabIndex = 120;
			this.label23.Text = "&F Number:";
            // 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.Location = new System.Drawing.Point(81, 213);
			this.label20.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(150, 15);
			this.label20.TabIndex = 124;
			this.label20.Text = "( ex. f/2.3, 2.3,  f/8.0, 8.0)";
            // 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.Location = new System.Drawing.Point(81, 122);
			this.label19.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(109, 15);
			this.label19.TabIndex = 123;
			this.label19.Text = "( ex. 1/320, 1/2, 4 )";
            // 
			// m_rbFlashBoth
			// 
			this.m_rbFlashBoth.AutoSize = true;
			this.m_rbFlashBoth.Checked = true;
			this.m_rbFlashBoth.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rbFlashBoth.Location = new System.Drawing.Point(167, 265);
			this.m_rbFlashBoth.Name = "m_rbFlashBoth";
			this.m_rbFlashBoth.Size = new System.Drawing.Size(57, 19);
			this.m_rbFlashBoth.TabIndex = 153;
			this.m_rbFlashBoth.TabStop = true;
			this.m_rbFlashBoth.Text = "Either";
            // 
			// btnClearFilter_Meta
			// 
			this.btnClearFilter_Meta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearFilter_Meta.Location = new System.Drawing.Point(147, 298);
			this.btnClearFilter_Meta.Name = "btnClearFilter_Meta";
			this.btnClearFilter_Meta.Size = new System.Drawing.Size(96, 23);
			this.btnClearFilter_Meta.TabIndex = 161;
			this.btnClearFilter_Meta.Text = "&Clear Filter";
			this.btnClearFilter_Meta.Click += new System.EventHandler(this.btnClearFilter_Click);
			// 
			// btnSetFilter_Meta
			// 
			this.btnSetFilter_Meta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSetFilter_Meta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetFilter_Meta.Location = new System.Drawing.Point(34, 296);
			this.btnSetFilter_Meta.Name = "btnSetFilter_Meta";
			this.btnSetFilter_Meta.Size = new System.Drawing.Size(96, 25);
			this.btnSetFilter_Meta.TabIndex = 160;
			this.btnSetFilter_Meta.Text = "Set &Filter";
			this.btnSetFilter_Meta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSetFilter_Meta.Click += new System.EventHandler(this.btnSetFilterMeta_Click);
			// 
			// m_rbFlashNo
			// 
			this.m_rbFlashNo.AutoSize = true;
			this.m_rbFlashNo.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rbFlashNo.Location = new System.Drawing.Point(125, 265);
			this.m_rbFlashNo.Name = "m_rbFlashNo";
			this.m_rbFlashNo.Size = new System.Drawing.Size(40, 19);
			this.m_rbFlashNo.TabIndex = 152;
			this.m_rbFlashNo.Text = "No";
            // 
			// m_rbFlashYes
			// 
			this.m_rbFlashYes.AutoSize = true;
			this.m_rbFlashYes.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rbFlashYes.Location = new System.Drawing.Point(79, 265);
			this.m_rbFlashYes.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_rbFlashYes.Name = "m_rbFlashYes";
			this.m_rbFlashYes.Size = new System.Drawing.Size(43, 19);
			this.m_rbFlashYes.TabIndex = 151;
			this.m_rbFlashYes.Text = "Yes";
            // 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(11, 266);
			this.label18.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(66, 15);
			this.label18.TabIndex = 150;
			this.label18.Text = "Flash F&ired:";
            // 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(152, 238);
			this.label16.Margin = new System.Windows.Forms.Padding(3, 0, 1, 2);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(17, 24);
			this.label16.TabIndex = 112;
			this.label16.Text = "to";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(36, 237);
			this.label17.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(33, 15);
			this.label17.TabIndex = 140;
			this.label17.Text = "&ISO:";
            // 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(152, 190);
			this.label13.Margin = new System.Windows.Forms.Padding(3, 0, 1, 1);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(17, 24);
			this.label13.TabIndex = 108;
			this.label13.Text = "to";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new System.Drawing.Point(13, 190);
			this.label14.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 15);
			this.label14.TabIndex = 130;
			this.label14.Text = "&Aperture:";
            // 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(152, 100);
			this.label11.Margin = new System.Windows.Forms.Padding(3, 0, 1, 1);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 24);
			this.label11.TabIndex = 104;
			this.label11.Text = "to";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(11, 99);
			this.label12.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(58, 15);
			this.label12.TabIndex = 110;
			this.label12.Text = "&Exposure:";
            // 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(152, 38);
			this.label9.Margin = new System.Windows.Forms.Padding(3, 1, 1, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(17, 24);
			this.label9.TabIndex = 98;
			this.label9.Text = "to";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(27, 40);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(42, 15);
			this.label10.TabIndex = 97;
			this.label10.Text = "&Width:";
            // 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(152, 66);
			this.label15.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(17, 24);
			this.label15.TabIndex = 96;
			this.label15.Text = "to";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(25, 67);
			this.label8.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(44, 15);
			this.label8.TabIndex = 100;
			this.label8.Text = "&Height:";
            // 
			// m_cbMetaModel
			// 
			this.m_cbMetaModel.BackColor = System.Drawing.Color.White;
			this.m_cbMetaModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbMetaModel.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cbMetaModel.FormattingEnabled = true;
			this.m_cbMetaModel.Location = new System.Drawing.Point(56, 8);
			this.m_cbMetaModel.MaxDropDownItems = 20;
			this.m_cbMetaModel.Name = "m_cbMetaModel";
			this.m_cbMetaModel.Size = new System.Drawing.Size(188, 23);
			this.m_cbMetaModel.TabIndex = 94;
			this.m_cbMetaModel.SelectedIndexChanged += new System.EventHandler(this.m_cbMetaModel_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(11, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 15);
			this.label5.TabIndex = 93;
			this.label5.Text = "&Model:";
            // 
			// tabAgency
			// 
			this.tabAgency.BackColor = System.Drawing.Color.Transparent;
			this.tabAgency.Controls.Add(this.cbHasNoAgencyData);
			this.tabAgency.Controls.Add(this.button2);
			this.tabAgency.Controls.Add(this.btnSetFilter_Agency);
			this.tabAgency.Controls.Add(this.nudQtyRangeHigh);
			this.tabAgency.Controls.Add(this.nudQtyRangeLow);
			this.tabAgency.Controls.Add(this.label54);
			this.tabAgency.Controls.Add(this.label55);
			this.tabAgency.Controls.Add(this.dtpStatusDateHigh);
			this.tabAgency.Controls.Add(this.dtpStatusDateLow);
			this.tabAgency.Controls.Add(this.nudAmtRangeHigh);
			this.tabAgency.Controls.Add(this.nudAmtRangeLow);
			this.tabAgency.Controls.Add(this.label56);
			this.tabAgency.Controls.Add(this.label7);
			this.tabAgency.Controls.Add(this.label6);
			this.tabAgency.Controls.Add(this.label4);
			this.tabAgency.Controls.Add(this.label1);
			this.tabAgency.Controls.Add(this.lbAgencyStatus);
			this.tabAgency.Controls.Add(this.lbAgency);
			this.tabAgency.ImageKey = "Filter-16.png";
			this.tabAgency.Location = new System.Drawing.Point(4, 4);
			this.tabAgency.Name = "tabAgency";
			this.tabAgency.Padding = new System.Windows.Forms.Padding(3);
			this.tabAgency.Size = new System.Drawing.Size(277, 351);
			this.tabAgency.TabIndex = 3;
			this.tabAgency.Text = "Agency";
			// 
			// cbHasNoAgencyData
			// 
			this.cbHasNoAgencyData.AutoSize = true;
			this.cbHasNoAgencyData.Enabled = false;
			this.cbHasNoAgencyData.Location = new System.Drawing.Point(62, 5);
			this.cbHasNoAgencyData.Name = "cbHasNoAgencyData";
			this.cbHasNoAgencyData.Size = new System.Drawing.Size(187, 19);
			this.cbHasNoAgencyData.TabIndex = 1;
			this.cbHasNoAgencyData.Text = "All images with no Agency data.";
			this.cbHasNoAgencyData.UseVisualStyleBackColor = true;
			this.cbHasNoAgencyData.Visible = false;
			this.cbHasNoAgencyData.CheckedChanged += new System.EventHandler(this.cbHasNoAgencyData_CheckedChanged);
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(147, 317);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(96, 23);
			this.button2.TabIndex = 21;
			this.button2.Text = "&Clear Filter";
			this.button2.Click += new System.EventHandler(this.btnClearFilter_Click);
			// 
			// btnSetFilter_Agency
			// 
			this.btnSetFilter_Agency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSetFilter_Agency.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetFilter_Agency.Location = new System.Drawing.Point(34, 316);
			this.btnSetFilter_Agency.Name = "btnSetFilter_Agency";
			this.btnSetFilter_Agency.Size = new System.Drawing.Size(96, 25);
			this.btnSetFilter_Agency.TabIndex = 20;
			this.btnSetFilter_Agency.Text = "Set &Filter";
			this.btnSetFilter_Agency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSetFilter_Agency.Click += new System.EventHandler(this.btnSetFilter_Agency_Click);
			// 
			// nudQtyRangeHigh
			// 
			this.nudQtyRangeHigh.Location = new System.Drawing.Point(202, 283);
			this.nudQtyRangeHigh.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nudQtyRangeHigh.Name = "nudQtyRangeHigh";
			this.nudQtyRangeHigh.Size = new System.Drawing.Size(50, 23);
			this.nudQtyRangeHigh.TabIndex = 11;
			// 
			// nudQtyRangeLow
			// 
			this.nudQtyRangeLow.Location = new System.Drawing.Point(124, 284);
			this.nudQtyRangeLow.Name = "nudQtyRangeLow";
			this.nudQtyRangeLow.Size = new System.Drawing.Size(50, 23);
			this.nudQtyRangeLow.TabIndex = 10;
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(180, 288);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(17, 15);
			this.label54.TabIndex = 33;
			this.label54.Text = "to";
            // 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(22, 284);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(95, 15);
			this.label55.TabIndex = 34;
			this.label55.Text = "Sales Qty Range:";
			// 
			// dtpStatusDateHigh
			// 
			this.dtpStatusDateHigh.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStatusDateHigh.Location = new System.Drawing.Point(124, 234);
			this.dtpStatusDateHigh.Name = "dtpStatusDateHigh";
			this.dtpStatusDateHigh.Size = new System.Drawing.Size(146, 23);
			this.dtpStatusDateHigh.TabIndex = 7;
			this.dtpStatusDateHigh.Visible = false;
			// 
			// dtpStatusDateLow
			// 
			this.dtpStatusDateLow.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStatusDateLow.Location = new System.Drawing.Point(124, 205);
			this.dtpStatusDateLow.Name = "dtpStatusDateLow";
			this.dtpStatusDateLow.Size = new System.Drawing.Size(146, 23);
			this.dtpStatusDateLow.TabIndex = 6;
			this.dtpStatusDateLow.Visible = false;
			// 
			// nudAmtRangeHigh
			// 
			this.nudAmtRangeHigh.Location = new System.Drawing.Point(202, 256);
			this.nudAmtRangeHigh.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nudAmtRangeHigh.Name = "nudAmtRangeHigh";
			this.nudAmtRangeHigh.Size = new System.Drawing.Size(50, 23);
			this.nudAmtRangeHigh.TabIndex = 9;
			this.nudAmtRangeHigh.ValueChanged += new System.EventHandler(this.nudAmtRangeHigh_ValueChanged);
			// 
			// nudAmtRangeLow
			// 
			this.nudAmtRangeLow.Location = new System.Drawing.Point(124, 257);
			this.nudAmtRangeLow.Name = "nudAmtRangeLow";
			this.nudAmtRangeLow.Size = new System.Drawing.Size(50, 23);
			this.nudAmtRangeLow.TabIndex = 8;
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(180, 261);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(17, 15);
			this.label56.TabIndex = 1;
			this.label56.Text = "to";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(22, 257);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(95, 15);
			this.label7.TabIndex = 1;
			this.label7.Text = "Sales Amt Range:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(20, 208);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(104, 15);
			this.label6.TabIndex = 1;
			this.label6.Text = "Status Date Range:";
			this.label6.Visible = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 124);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 15);
			this.label4.TabIndex = 4;
			this.label4.Text = "Stat&us:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "&Agency:";
			// 
			// lbAgencyStatus
			// 
			this.lbAgencyStatus.DataSource = this.dataTable1BindingSource;
			this.lbAgencyStatus.DisplayMember = "status_desc";
			this.lbAgencyStatus.FormattingEnabled = true;
			this.lbAgencyStatus.ItemHeight = 15;
			this.lbAgencyStatus.Location = new System.Drawing.Point(6, 143);
			this.lbAgencyStatus.Name = "lbAgencyStatus";
			this.lbAgencyStatus.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbAgencyStatus.Size = new System.Drawing.Size(264, 94);
			this.lbAgencyStatus.TabIndex = 5;
			this.lbAgencyStatus.ValueMember = "status_id";
			// 
			// dataTable1BindingSource
			// 
			this.dataTable1BindingSource.DataMember = "DataTable1";
			this.dataTable1BindingSource.DataSource = this.agencyStatusCodeDesc;
			// 
			// agencyStatusCodeDescBindingSource
			// 
			this.agencyStatusCodeDescBindingSource.DataSource = this.agencyStatusCodeDesc;
			this.agencyStatusCodeDescBindingSource.Position = 0;
			// 
			// agencyStatusCodeDesc
			// 
			this.agencyStatusCodeDesc.DataSetName = "AgencyStatusCodeDesc";
			this.agencyStatusCodeDesc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lbAgency
			// 
			this.lbAgency.DataSource = this.dataTable1BindingSource1;
			this.lbAgency.DisplayMember = "agency_name";
			this.lbAgency.ItemHeight = 15;
			this.lbAgency.Location = new System.Drawing.Point(6, 24);
			this.lbAgency.Name = "lbAgency";
			this.lbAgency.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbAgency.Size = new System.Drawing.Size(264, 94);
			this.lbAgency.TabIndex = 3;
			this.lbAgency.ValueMember = "agency_id";
			// 
			// dataTable1BindingSource1
			// 
			this.dataTable1BindingSource1.DataMember = "DataTable1";
			this.dataTable1BindingSource1.DataSource = this.agencyCodeDesc;
			// 
			// agencyCodeDesc
			// 
			this.agencyCodeDesc.DataSetName = "AgencyCodeDesc";
			this.agencyCodeDesc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// pictureViews
			// 
			this.pictureViews.BackColor = System.Drawing.Color.DarkGray;
			this.pictureViews.Location = new System.Drawing.Point(5, 2);
			this.pictureViews.Name = "pictureViews";
			this.pictureViews.Size = new System.Drawing.Size(89, 21);
			this.pictureViews.TabIndex = 105;
			this.pictureViews.TabStop = false;
			this.pictureViews.Click += new System.EventHandler(this.btnTreeArea_DownArrow_Click);
			// 
			// pictureTreeAreaViews_DownArrow
			// 
			this.pictureTreeAreaViews_DownArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureTreeAreaViews_DownArrow.BackColor = System.Drawing.Color.DarkGray;
			this.pictureTreeAreaViews_DownArrow.Location = new System.Drawing.Point(186, 3);
			this.pictureTreeAreaViews_DownArrow.Name = "pictureTreeAreaViews_DownArrow";
			this.pictureTreeAreaViews_DownArrow.Size = new System.Drawing.Size(40, 20);
			this.pictureTreeAreaViews_DownArrow.TabIndex = 105;
			this.pictureTreeAreaViews_DownArrow.TabStop = false;
			this.pictureTreeAreaViews_DownArrow.Click += new System.EventHandler(this.btnTreeArea_DownArrow_Click);
			// 
			// pictureTreeAreaViews_UpArrow
			// 
			this.pictureTreeAreaViews_UpArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureTreeAreaViews_UpArrow.BackColor = System.Drawing.Color.DarkGray;
			this.pictureTreeAreaViews_UpArrow.Location = new System.Drawing.Point(234, 3);
			this.pictureTreeAreaViews_UpArrow.Name = "pictureTreeAreaViews_UpArrow";
			this.pictureTreeAreaViews_UpArrow.Size = new System.Drawing.Size(40, 20);
			this.pictureTreeAreaViews_UpArrow.TabIndex = 105;
			this.pictureTreeAreaViews_UpArrow.TabStop = false;
			this.pictureTreeAreaViews_UpArrow.Click += new System.EventHandler(this.btnTreeArea_UpArrow_Click);
			// 
			// pictureLeftTreeArea_Views
			// 
			this.pictureLeftTreeArea_Views.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureLeftTreeArea_Views.BackColor = System.Drawing.Color.DarkGray;
			this.pictureLeftTreeArea_Views.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureLeftTreeArea_Views.Location = new System.Drawing.Point(3, 0);
			this.pictureLeftTreeArea_Views.Name = "pictureLeftTreeArea_Views";
			this.pictureLeftTreeArea_Views.Size = new System.Drawing.Size(280, 25);
			this.pictureLeftTreeArea_Views.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureLeftTreeArea_Views.TabIndex = 104;
			this.pictureLeftTreeArea_Views.TabStop = false;
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textBox2.Location = new System.Drawing.Point(260, 31);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(267, 21);
			this.textBox2.TabIndex = 100;
			this.textBox2.Text = "To Add Photos: drop onto the Online or Offline node.";
			this.ttGeneral.SetToolTip(this.textBox2, "Files that exist on a CD or DVD should be dropped onto the Offline node.  Photos " +
        "that exist on your harddrive should be dropped on the Online node.");
			this.textBox2.Visible = false;
			// 
			// tabctrlTreeViews
			// 
			this.tabctrlTreeViews.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabctrlTreeViews.Controls.Add(this.tabPagePhysicalView);
			this.tabctrlTreeViews.Controls.Add(this.tabPageLogicalViews);
			this.tabctrlTreeViews.Controls.Add(this.tabPageBuckets);
			this.tabctrlTreeViews.HotTrack = true;
			this.tabctrlTreeViews.ImageList = this.imglistViewTabs;
			this.tabctrlTreeViews.Location = new System.Drawing.Point(1, 27);
			this.tabctrlTreeViews.Name = "tabctrlTreeViews";
			this.tabctrlTreeViews.SelectedIndex = 0;
			this.tabctrlTreeViews.Size = new System.Drawing.Size(286, 187);
			this.tabctrlTreeViews.TabIndex = 103;
			this.ttGeneral.SetToolTip(this.tabctrlTreeViews, "To Add Photos: drop a folder onto the Online or Offline node.");
			// 
			// tabPagePhysicalView
			// 
			this.tabPagePhysicalView.Controls.Add(this.tvFolderTree);
			this.tabPagePhysicalView.ImageKey = "FolderBlank_24.png";
			this.tabPagePhysicalView.Location = new System.Drawing.Point(4, 22);
			this.tabPagePhysicalView.Name = "tabPagePhysicalView";
			this.tabPagePhysicalView.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePhysicalView.Size = new System.Drawing.Size(278, 161);
			this.tabPagePhysicalView.TabIndex = 0;
			this.tabPagePhysicalView.Text = "Physical View";
			this.tabPagePhysicalView.UseVisualStyleBackColor = true;
			// 
			// tvFolderTree
			// 
			this.tvFolderTree.AllowDrop = true;
			this.tvFolderTree.BackColor = System.Drawing.Color.FloralWhite;
			this.tvFolderTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvFolderTree.HideSelection = false;
			this.tvFolderTree.Location = new System.Drawing.Point(3, 3);
			this.tvFolderTree.Name = "tvFolderTree";
			this.tvFolderTree.Size = new System.Drawing.Size(272, 155);
			this.tvFolderTree.TabIndex = 98;
			this.ttGeneral.SetToolTip(this.tvFolderTree, "To Add Photos: drop a folder onto the Online or Offline node.");
			this.tvFolderTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvFolderTree_DragDrop);
			this.tvFolderTree.DragOver += new System.Windows.Forms.DragEventHandler(this.tvFolderTree_DragOver);
			this.tvFolderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolderTree_AfterSelect);
			this.tvFolderTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvFolderTree_DragEnter);
			// 
			// tabPageLogicalViews
			// 
			this.tabPageLogicalViews.BackColor = System.Drawing.Color.FloralWhite;
			this.tabPageLogicalViews.Controls.Add(this.m_labelLogicalView_Building);
			this.tabPageLogicalViews.Controls.Add(this.toolStripContainer2);
			this.tabPageLogicalViews.Location = new System.Drawing.Point(4, 22);
			this.tabPageLogicalViews.Name = "tabPageLogicalViews";
			this.tabPageLogicalViews.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLogicalViews.Size = new System.Drawing.Size(278, 161);
			this.tabPageLogicalViews.TabIndex = 2;
			this.tabPageLogicalViews.Text = "Logical Views";
			this.tabPageLogicalViews.Enter += new System.EventHandler(this.tabPageLogicalViews_Enter);
			// 
			// m_labelLogicalView_Building
			// 
			this.m_labelLogicalView_Building.AutoSize = true;
			this.m_labelLogicalView_Building.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLogicalView_Building.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_labelLogicalView_Building.Enabled = false;
			this.m_labelLogicalView_Building.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_labelLogicalView_Building.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelLogicalView_Building.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_labelLogicalView_Building.Location = new System.Drawing.Point(89, 70);
			this.m_labelLogicalView_Building.Name = "m_labelLogicalView_Building";
			this.m_labelLogicalView_Building.Size = new System.Drawing.Size(103, 20);
			this.m_labelLogicalView_Building.TabIndex = 0;
			this.m_labelLogicalView_Building.Text = "Fetching Data...";
			// 
			// toolStripContainer2
			// 
			// 
			// toolStripContainer2.BottomToolStripPanel
			// 
			this.toolStripContainer2.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer2.ContentPanel
			// 
			this.toolStripContainer2.ContentPanel.Controls.Add(this.tvLogicalViews_Timeline);
			this.toolStripContainer2.ContentPanel.Controls.Add(this.tvLogicalViews_ViewCnts);
			this.toolStripContainer2.ContentPanel.Controls.Add(this.tvLogicalViews_Data);
			this.toolStripContainer2.ContentPanel.Controls.Add(this.tvLogicalViews_Agency);
			this.toolStripContainer2.ContentPanel.Controls.Add(this.tvLogicalViews_Exif);
			this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(272, 130);
			this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// toolStripContainer2.LeftToolStripPanel
			// 
			this.toolStripContainer2.LeftToolStripPanelVisible = false;
			this.toolStripContainer2.Location = new System.Drawing.Point(3, 3);
			this.toolStripContainer2.Name = "toolStripContainer2";
			// 
			// toolStripContainer2.RightToolStripPanel
			// 
			this.toolStripContainer2.RightToolStripPanelVisible = false;
			this.toolStripContainer2.Size = new System.Drawing.Size(272, 155);
			this.toolStripContainer2.TabIndex = 106;
			this.toolStripContainer2.Text = "toolStripContainer2";
			// 
			// toolStripContainer2.TopToolStripPanel
			// 
			this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.toolStrip_LogicalViews);
			// 
			// tvLogicalViews_Timeline
			// 
			this.tvLogicalViews_Timeline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvLogicalViews_Timeline.BackColor = System.Drawing.Color.FloralWhite;
			this.tvLogicalViews_Timeline.HideSelection = false;
			this.tvLogicalViews_Timeline.Location = new System.Drawing.Point(0, -1);
			this.tvLogicalViews_Timeline.Name = "tvLogicalViews_Timeline";
			this.tvLogicalViews_Timeline.Size = new System.Drawing.Size(272, 131);
			this.tvLogicalViews_Timeline.TabIndex = 114;
			this.tvLogicalViews_Timeline.DoubleClick += new System.EventHandler(this.tvLogicalViews_Timeline_DoubleClick);
			this.tvLogicalViews_Timeline.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogicalViews_Timeline_AfterSelect);
			// 
			// tvLogicalViews_ViewCnts
			// 
			this.tvLogicalViews_ViewCnts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvLogicalViews_ViewCnts.BackColor = System.Drawing.Color.FloralWhite;
			this.tvLogicalViews_ViewCnts.HideSelection = false;
			this.tvLogicalViews_ViewCnts.Location = new System.Drawing.Point(0, 0);
			this.tvLogicalViews_ViewCnts.Name = "tvLogicalViews_ViewCnts";
			this.tvLogicalViews_ViewCnts.Size = new System.Drawing.Size(272, 131);
			this.tvLogicalViews_ViewCnts.TabIndex = 113;
			this.tvLogicalViews_ViewCnts.DoubleClick += new System.EventHandler(this.tvLogicalViews_ViewCnts_DoubleClick);
			this.tvLogicalViews_ViewCnts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogicalViews_ViewCnts_AfterSelect);
			// 
			// tvLogicalViews_Data
			// 
			this.tvLogicalViews_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvLogicalViews_Data.BackColor = System.Drawing.Color.FloralWhite;
			this.tvLogicalViews_Data.HideSelection = false;
			this.tvLogicalViews_Data.Location = new System.Drawing.Point(0, 0);
			this.tvLogicalViews_Data.Name = "tvLogicalViews_Data";
			this.tvLogicalViews_Data.Size = new System.Drawing.Size(272, 136);
			this.tvLogicalViews_Data.TabIndex = 10;
			this.tvLogicalViews_Data.DoubleClick += new System.EventHandler(this.tvLogicalViews_Data_DoubleClick);
			this.tvLogicalViews_Data.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogicalViews_Tree_AfterSelect);
			// 
			// tvLogicalViews_Agency
			// 
			this.tvLogicalViews_Agency.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvLogicalViews_Agency.BackColor = System.Drawing.Color.FloralWhite;
			this.tvLogicalViews_Agency.HideSelection = false;
			this.tvLogicalViews_Agency.Location = new System.Drawing.Point(0, 0);
			this.tvLogicalViews_Agency.Name = "tvLogicalViews_Agency";
			this.tvLogicalViews_Agency.Size = new System.Drawing.Size(272, 136);
			this.tvLogicalViews_Agency.TabIndex = 112;
			this.tvLogicalViews_Agency.DoubleClick += new System.EventHandler(this.tvLogicalViews_Agency_DoubleClick);
			this.tvLogicalViews_Agency.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogicalViews_Agency_AfterSelect);
			// 
			// tvLogicalViews_Exif
			// 
			this.tvLogicalViews_Exif.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvLogicalViews_Exif.BackColor = System.Drawing.Color.FloralWhite;
			this.tvLogicalViews_Exif.HideSelection = false;
			this.tvLogicalViews_Exif.Location = new System.Drawing.Point(0, 0);
			this.tvLogicalViews_Exif.Name = "tvLogicalViews_Exif";
			this.tvLogicalViews_Exif.Size = new System.Drawing.Size(272, 136);
			this.tvLogicalViews_Exif.TabIndex = 111;
			this.tvLogicalViews_Exif.Visible = false;
			this.tvLogicalViews_Exif.DoubleClick += new System.EventHandler(this.tvLogicalViews_Exif_DoubleClick);
			this.tvLogicalViews_Exif.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogicalViews_Tree_AfterSelect);
			// 
			// toolStrip_LogicalViews
			// 
			this.toolStrip_LogicalViews.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip_LogicalViews.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Dropdown,
            this.toolStripSeparator21,
            this.toolStripButton_Timeline,
            this.toolStripButton_Data,
            this.toolStripButton_View,
            this.toolStripButton_Exif,
            this.toolStripButton_Agency,
            this.toolStripButton_IPTC,
            this.toolStripSeparator22,
            this.toolStripButton_Refresh,
            this.toolStripButton_FilterMode,
            this.toolStripButton_GrpMode});
			this.toolStrip_LogicalViews.Location = new System.Drawing.Point(3, 0);
			this.toolStrip_LogicalViews.Name = "toolStrip_LogicalViews";
			this.toolStrip_LogicalViews.Size = new System.Drawing.Size(269, 25);
			this.toolStrip_LogicalViews.TabIndex = 1;
			this.toolStrip_LogicalViews.Text = "Logical Views Toolstrip";
			// 
			// toolStripButton_Dropdown
			// 
			this.toolStripButton_Dropdown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_Dropdown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropdown_Data,
            this.toolStripDropdown_ViewCnts,
            this.toolStripDropdown_Exif,
            this.toolStripDropdown_Agency,
            this.toolStripDropdown_ITPC,
            this.toolStripDropdown_Timeline});
			this.toolStripButton_Dropdown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Dropdown.Image")));
			this.toolStripButton_Dropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Dropdown.Name = "toolStripButton_Dropdown";
			this.toolStripButton_Dropdown.Size = new System.Drawing.Size(88, 22);
			this.toolStripButton_Dropdown.Text = "Explore Using";
			this.toolStripButton_Dropdown.ToolTipText = "Choose the Logical View.";
			this.toolStripButton_Dropdown.ButtonClick += new System.EventHandler(this.toolStripButton_Dropdown_ButtonClick);
			// 
			// toolStripDropdown_Data
			// 
			this.toolStripDropdown_Data.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropdown_Data.Name = "toolStripDropdown_Data";
			this.toolStripDropdown_Data.Size = new System.Drawing.Size(134, 22);
			this.toolStripDropdown_Data.Text = "Data";
			this.toolStripDropdown_Data.Click += new System.EventHandler(this.toolStripButton_Data_Click);
			// 
			// toolStripDropdown_ViewCnts
			// 
			this.toolStripDropdown_ViewCnts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropdown_ViewCnts.Enabled = false;
			this.toolStripDropdown_ViewCnts.Name = "toolStripDropdown_ViewCnts";
			this.toolStripDropdown_ViewCnts.Size = new System.Drawing.Size(134, 22);
			this.toolStripDropdown_ViewCnts.Text = "View";
			this.toolStripDropdown_ViewCnts.Click += new System.EventHandler(this.toolStripButton_ViewCnts_Click);
			// 
			// toolStripDropdown_Exif
			// 
			this.toolStripDropdown_Exif.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropdown_Exif.Name = "toolStripDropdown_Exif";
			this.toolStripDropdown_Exif.Size = new System.Drawing.Size(134, 22);
			this.toolStripDropdown_Exif.Text = "Exif";
			this.toolStripDropdown_Exif.Click += new System.EventHandler(this.toolStripButton_Exif_Click);
			// 
			// toolStripDropdown_Agency
			// 
			this.toolStripDropdown_Agency.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropdown_Agency.Name = "toolStripDropdown_Agency";
			this.toolStripDropdown_Agency.Size = new System.Drawing.Size(134, 22);
			this.toolStripDropdown_Agency.Text = "Agency";
			this.toolStripDropdown_Agency.Click += new System.EventHandler(this.toolStripButton_Agency_Click);
			// 
			// toolStripDropdown_ITPC
			// 
			this.toolStripDropdown_ITPC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropdown_ITPC.Name = "toolStripDropdown_ITPC";
			this.toolStripDropdown_ITPC.Size = new System.Drawing.Size(134, 22);
			this.toolStripDropdown_ITPC.Text = "ITPC Data";
			this.toolStripDropdown_ITPC.Visible = false;
			// 
			// toolStripDropdown_Timeline
			// 
			this.toolStripDropdown_Timeline.Name = "toolStripDropdown_Timeline";
			this.toolStripDropdown_Timeline.Size = new System.Drawing.Size(134, 22);
			this.toolStripDropdown_Timeline.Text = "+ Timeline";
			this.toolStripDropdown_Timeline.Click += new System.EventHandler(this.toolStripButton_Timeline_Click);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_Timeline
			// 
			this.toolStripButton_Timeline.Checked = true;
			this.toolStripButton_Timeline.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButton_Timeline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Timeline.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Timeline.Image")));
			this.toolStripButton_Timeline.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Timeline.Name = "toolStripButton_Timeline";
			this.toolStripButton_Timeline.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_Timeline.Text = "Explore using a Date Timeline.";
			this.toolStripButton_Timeline.Click += new System.EventHandler(this.toolStripButton_Timeline_Click);
			// 
			// toolStripButton_Data
			// 
			this.toolStripButton_Data.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Data.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Data.Image")));
			this.toolStripButton_Data.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Data.Name = "toolStripButton_Data";
			this.toolStripButton_Data.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_Data.Text = "Explore using Keyed Data.";
			this.toolStripButton_Data.Click += new System.EventHandler(this.toolStripButton_Data_Click);
			// 
			// toolStripButton_View
			// 
			this.toolStripButton_View.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_View.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_View.Image")));
			this.toolStripButton_View.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_View.Name = "toolStripButton_View";
			this.toolStripButton_View.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_View.Text = "Explore using View Count Ranges.";
			this.toolStripButton_View.Click += new System.EventHandler(this.toolStripButton_ViewCnts_Click);
			// 
			// toolStripButton_Exif
			// 
			this.toolStripButton_Exif.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Exif.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Exif.Image")));
			this.toolStripButton_Exif.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Exif.Name = "toolStripButton_Exif";
			this.toolStripButton_Exif.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_Exif.Text = "Explore using Exif Data (data stored by Camera)";
			this.toolStripButton_Exif.Click += new System.EventHandler(this.toolStripButton_Exif_Click);
			// 
			// toolStripButton_Agency
			// 
			this.toolStripButton_Agency.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Agency.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Agency.Image")));
			this.toolStripButton_Agency.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Agency.Name = "toolStripButton_Agency";
			this.toolStripButton_Agency.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_Agency.Text = "Explore using Agency Information.";
			this.toolStripButton_Agency.Click += new System.EventHandler(this.toolStripButton_Agency_Click);
			// 
			// toolStripButton_IPTC
			// 
			this.toolStripButton_IPTC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_IPTC.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_IPTC.Image")));
			this.toolStripButton_IPTC.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_IPTC.Name = "toolStripButton_IPTC";
			this.toolStripButton_IPTC.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_IPTC.Text = "Explore using IPTC Information";
			this.toolStripButton_IPTC.Visible = false;
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_Refresh
			// 
			this.toolStripButton_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Refresh.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_RefreshAll});
			this.toolStripButton_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Refresh.Image")));
			this.toolStripButton_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Refresh.Name = "toolStripButton_Refresh";
			this.toolStripButton_Refresh.Size = new System.Drawing.Size(32, 20);
			this.toolStripButton_Refresh.Text = "Refresh the current tree.  [Data may change too often to have it automatically r" +
    "efreshed because it may take significant time, hence this manual refresh optio" +
    "n.]";
			this.toolStripButton_Refresh.ButtonClick += new System.EventHandler(this.toolStripButton_Refresh_Click);
			// 
			// toolStripButton_RefreshAll
			// 
			this.toolStripButton_RefreshAll.Name = "toolStripButton_RefreshAll";
			this.toolStripButton_RefreshAll.Size = new System.Drawing.Size(168, 22);
			this.toolStripButton_RefreshAll.Text = "Set all to &Refresh";
			this.toolStripButton_RefreshAll.ToolTipText = "Each tree will be rebuild the next time they are displayed.";
			this.toolStripButton_RefreshAll.Click += new System.EventHandler(this.toolStripButton_RefreshAll_Click);
			// 
			// toolStripButton_FilterMode
			// 
			this.toolStripButton_FilterMode.Checked = true;
			this.toolStripButton_FilterMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButton_FilterMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_FilterMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_FilterMode.Image")));
			this.toolStripButton_FilterMode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_FilterMode.Name = "toolStripButton_FilterMode";
			this.toolStripButton_FilterMode.Size = new System.Drawing.Size(23, 20);
			this.toolStripButton_FilterMode.Text = "Filter Mode.  View only thumbs in the filter.";
			this.toolStripButton_FilterMode.ToolTipText = "Filter Mode  [ Selected Logical View item is used as the filter, showing only ima" +
    "ges that match that item. ]";
			this.toolStripButton_FilterMode.Visible = false;
			this.toolStripButton_FilterMode.Click += new System.EventHandler(this.toolStripButton_FilterMode_Click);
			// 
			// toolStripButton_GrpMode
			// 
			this.toolStripButton_GrpMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_GrpMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_GrpMode.Image")));
			this.toolStripButton_GrpMode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_GrpMode.Name = "toolStripButton_GrpMode";
			this.toolStripButton_GrpMode.Size = new System.Drawing.Size(23, 20);
			this.toolStripButton_GrpMode.Text = "Group Mode.  View all thumbs in a group and auto-naviagate to the group selected" +
    ".";
			this.toolStripButton_GrpMode.ToolTipText = "Group Mode  [ Selected Logical View item is used to Group By that item, or goto th" +
    "at item if already grouped. ]";
			this.toolStripButton_GrpMode.Visible = false;
			this.toolStripButton_GrpMode.Click += new System.EventHandler(this.toolStripButton_GrpMode_Click);
			// 
			// tabPageBuckets
			// 
			this.tabPageBuckets.Controls.Add(this.tvBucketTree);
			this.tabPageBuckets.ImageKey = "Bucket_Default.png";
			this.tabPageBuckets.Location = new System.Drawing.Point(4, 22);
			this.tabPageBuckets.Name = "tabPageBuckets";
			this.tabPageBuckets.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBuckets.Size = new System.Drawing.Size(278, 161);
			this.tabPageBuckets.TabIndex = 1;
			this.tabPageBuckets.Text = "Buckets";
			// 
			// tvBucketTree
			// 
			this.tvBucketTree.AllowDrop = true;
			this.tvBucketTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvBucketTree.BackColor = System.Drawing.Color.FloralWhite;
			this.tvBucketTree.ContextMenuStrip = this.contextMenuStrip_Buckets;
			this.tvBucketTree.HideSelection = false;
			this.tvBucketTree.Location = new System.Drawing.Point(-1, -1);
			this.tvBucketTree.Name = "tvBucketTree";
			this.tvBucketTree.Size = new System.Drawing.Size(279, 165);
			this.tvBucketTree.TabIndex = 0;
			this.tvBucketTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvBucketTree_NodeMouseDoubleClick);
			this.tvBucketTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvBucketTree_DragDrop);
			this.tvBucketTree.DragOver += new System.Windows.Forms.DragEventHandler(this.tvBucketTree_DragOver);
			this.tvBucketTree.DragLeave += new System.EventHandler(this.tvBucketTree_DragLeave);
			this.tvBucketTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBucketTree_AfterSelect);
			this.tvBucketTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvBucketTree_MouseUp);
			this.tvBucketTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvBucketTree_DragEnter);
			this.tvBucketTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvBucketTree_ItemDrag);
			// 
			// contextMenuStrip_Buckets
			// 
			this.contextMenuStrip_Buckets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextGroupAdd,
            this.contextBucketsAdd,
            this.contextBucketsDelete,
            this.toolStripSeparator11,
            this.contextBucketsOpen,
            this.toolStripSeparator12,
            this.contextBucketsProperties});
			this.contextMenuStrip_Buckets.Name = "contextMenuStrip_Buckets";
			this.contextMenuStrip_Buckets.Size = new System.Drawing.Size(314, 126);
			this.contextMenuStrip_Buckets.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Buckets_Opening);
			// 
			// contextGroupAdd
			// 
			this.contextGroupAdd.Name = "contextGroupAdd";
			this.contextGroupAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
			this.contextGroupAdd.Size = new System.Drawing.Size(313, 22);
			this.contextGroupAdd.Text = "New Group";
			this.contextGroupAdd.Click += new System.EventHandler(this.contextGroupAdd_Click);
			// 
			// contextBucketsAdd
			// 
			this.contextBucketsAdd.Name = "contextBucketsAdd";
			this.contextBucketsAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
			this.contextBucketsAdd.Size = new System.Drawing.Size(313, 22);
			this.contextBucketsAdd.Text = "New Bucket";
			this.contextBucketsAdd.Click += new System.EventHandler(this.contextBucketsAdd_Click);
			// 
			// contextBucketsDelete
			// 
			this.contextBucketsDelete.Name = "contextBucketsDelete";
			this.contextBucketsDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
			this.contextBucketsDelete.Size = new System.Drawing.Size(313, 22);
			this.contextBucketsDelete.Text = "Remove (from Buckets area)";
			this.contextBucketsDelete.Click += new System.EventHandler(this.contextBucketsDelete_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(310, 6);
			// 
			// contextBucketsOpen
			// 
			this.contextBucketsOpen.Name = "contextBucketsOpen";
			this.contextBucketsOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
			this.contextBucketsOpen.Size = new System.Drawing.Size(313, 22);
			this.contextBucketsOpen.Text = "Open Bucket in Drag and Drop &Window";
			this.contextBucketsOpen.ToolTipText = "Open in a seperate \'Always on Top\' Drag and Drop Window for easy adding photo to" +
    " it\'s collection.";
			this.contextBucketsOpen.Click += new System.EventHandler(this.contextBucketsOpen_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(310, 6);
			// 
			// contextBucketsProperties
			// 
			this.contextBucketsProperties.Name = "contextBucketsProperties";
			this.contextBucketsProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.contextBucketsProperties.Size = new System.Drawing.Size(313, 22);
			this.contextBucketsProperties.Text = "Properties";
			this.contextBucketsProperties.Click += new System.EventHandler(this.contextBucketsProperties_Click);
			// 
			// toolInfo
			// 
			this.toolInfo.AllowMerge = false;
			this.toolInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.toolInfo.BackColor = System.Drawing.SystemColors.Control;
			this.toolInfo.Dock = System.Windows.Forms.DockStyle.None;
			this.toolInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.ttsbMisc,
            this.btnBuyNow});
			this.toolInfo.Location = new System.Drawing.Point(393, 2);
			this.toolInfo.Name = "toolInfo";
			this.toolInfo.Size = new System.Drawing.Size(117, 25);
			this.toolInfo.TabIndex = 106;
			this.toolInfo.Text = "Info Menu";
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.statsToolStripMenuItem,
            this.basicStatisticsToolStripMenuItem,
            this.photoCountByCameraToolStripMenuItem,
            this.photoCountBySubjectToolStripMenuItem,
            this.yearByYearCountsToolStripMenuItem,
            this.timeOfYearMonthCountsToolStripMenuItem,
            this.menuReportsAgency_DescSeperator,
            this.menuReportsAgency_Images,
            this.menuReportsAgency_EarningsSnapshot,
            this.menuReportsAgency_AcceptanceStats,
            this.menuReportsAgency_EarningsByPhotoWAgency,
            this.menuReportsAgency_EarningsByAgencyWPhoto,
            this.menuReportsAgency_StatusSummaryAndDetail});
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(61, 22);
			this.toolStripSplitButton1.Text = "&Reports";
			this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Enabled = false;
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(279, 22);
			this.toolStripMenuItem3.Text = "--- General Reports ---";
			// 
			// statsToolStripMenuItem
			// 
			this.statsToolStripMenuItem.Name = "statsToolStripMenuItem";
			this.statsToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.statsToolStripMenuItem.Text = "Basic &Stats";
			this.statsToolStripMenuItem.Click += new System.EventHandler(this.btnStats_Click);
			// 
			// basicStatisticsToolStripMenuItem
			// 
			this.basicStatisticsToolStripMenuItem.Name = "basicStatisticsToolStripMenuItem";
			this.basicStatisticsToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.basicStatisticsToolStripMenuItem.Text = "Photo Count by Camera";
			this.basicStatisticsToolStripMenuItem.Click += new System.EventHandler(this.basicStatisticsToolStripMenuItem_Click);
			// 
			// photoCountByCameraToolStripMenuItem
			// 
			this.photoCountByCameraToolStripMenuItem.Name = "photoCountByCameraToolStripMenuItem";
			this.photoCountByCameraToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.photoCountByCameraToolStripMenuItem.Text = "Photo Count by Author";
			this.photoCountByCameraToolStripMenuItem.Click += new System.EventHandler(this.photoCountByAuthorToolStripMenuItem_Click);
			// 
			// photoCountBySubjectToolStripMenuItem
			// 
			this.photoCountBySubjectToolStripMenuItem.Name = "photoCountBySubjectToolStripMenuItem";
			this.photoCountBySubjectToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.photoCountBySubjectToolStripMenuItem.Text = "Photo Count by Subject";
			this.photoCountBySubjectToolStripMenuItem.Click += new System.EventHandler(this.photoCountBySubjectToolStripMenuItem_Click);
			// 
			// yearByYearCountsToolStripMenuItem
			// 
			this.yearByYearCountsToolStripMenuItem.Name = "yearByYearCountsToolStripMenuItem";
			this.yearByYearCountsToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.yearByYearCountsToolStripMenuItem.Text = "Year by Year Counts";
			this.yearByYearCountsToolStripMenuItem.Click += new System.EventHandler(this.yearByYearCountsToolStripMenuItem_Click);
			// 
			// timeOfYearMonthCountsToolStripMenuItem
			// 
			this.timeOfYearMonthCountsToolStripMenuItem.Name = "timeOfYearMonthCountsToolStripMenuItem";
			this.timeOfYearMonthCountsToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.timeOfYearMonthCountsToolStripMenuItem.Text = "Time of Year (Month) Counts";
			this.timeOfYearMonthCountsToolStripMenuItem.Click += new System.EventHandler(this.timeOfYearMonthCountsToolStripMenuItem_Click);
			// 
			// menuReportsAgency_DescSeperator
			// 
			this.menuReportsAgency_DescSeperator.Enabled = false;
			this.menuReportsAgency_DescSeperator.Name = "menuReportsAgency_DescSeperator";
			this.menuReportsAgency_DescSeperator.Size = new System.Drawing.Size(279, 22);
			this.menuReportsAgency_DescSeperator.Text = "--- Agency ---";
			// 
			// menuReportsAgency_Images
			// 
			this.menuReportsAgency_Images.Name = "menuReportsAgency_Images";
			this.menuReportsAgency_Images.Size = new System.Drawing.Size(279, 22);
			this.menuReportsAgency_Images.Text = "AgencyImages";
			this.menuReportsAgency_Images.Click += new System.EventHandler(this.menuitemReportsAgencyImages_Click);
			// 
			// menuReportsAgency_EarningsSnapshot
			// 
			this.menuReportsAgency_EarningsSnapshot.Name = "menuReportsAgency_EarningsSnapshot";
			this.menuReportsAgency_EarningsSnapshot.Size = new System.Drawing.Size(279, 22);
			this.menuReportsAgency_EarningsSnapshot.Text = "Agency Earnings Snapshot";
			this.menuReportsAgency_EarningsSnapshot.Click += new System.EventHandler(this.menuitemAgencyEarningsSnapshot_Click);
			// 
			// menuReportsAgency_AcceptanceStats
			// 
			this.menuReportsAgency_AcceptanceStats.Name = "menuReportsAgency_AcceptanceStats";
			this.menuReportsAgency_AcceptanceStats.Size = new System.Drawing.Size(279, 22);
			this.menuReportsAgency_AcceptanceStats.Text = "Acceptance Stats";
			this.menuReportsAgency_AcceptanceStats.Click += new System.EventHandler(this.menuitemAcceptanceStats_Click);
			// 
			// menuReportsAgency_EarningsByPhotoWAgency
			// 
			this.menuReportsAgency_EarningsByPhotoWAgency.Name = "menuReportsAgency_EarningsByPhotoWAgency";
			this.menuReportsAgency_EarningsByPhotoWAgency.Size = new System.Drawing.Size(279, 22);
			this.menuReportsAgency_EarningsByPhotoWAgency.Text = "Earnings by Photo w/Agency Breakdown";
			this.menuReportsAgency_EarningsByPhotoWAgency.Click += new System.EventHandler(this.earningsByPhotoWAgencyBreakdownToolStripMenuItem_Click);
			// 
			// menuReportsAgency_EarningsByAgencyWPhoto
			// 
			this.menuReportsAgency_EarningsByAgencyWPhoto.Name = "menuReportsAgency_EarningsByAgencyWPhoto";
			this.menuReportsAgency_EarningsByAgencyWPhoto.Size = new System.Drawing.Size(279, 22);
			this.menuReportsAgency_EarningsByAgencyWPhoto.Text = "Earnings by Agency w/Photo Breakdown";
			this.menuReportsAgency_EarningsByAgencyWPhoto.Click += new System.EventHandler(this.earningsByAgencyWPhotoBreakdownToolStripMenuItem_Click);
			// 
			// menuReportsAgency_StatusSummaryAndDetail
			// 
			this.menuReportsAgency_StatusSummaryAndDetail.Name = "menuReportsAgency_StatusSummaryAndDetail";
			this.menuReportsAgency_StatusSummaryAndDetail.Size = new System.Drawing.Size(279, 22);
			this.menuReportsAgency_StatusSummaryAndDetail.Text = "Status Summary and Detail";
			this.menuReportsAgency_StatusSummaryAndDetail.Click += new System.EventHandler(this.statusSummaryAndDetailToolStripMenuItem_Click);
			// 
			// ttsbMisc
			// 
			this.ttsbMisc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ttsbMisc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.configurationToolStripMenuItem1,
            this.btnAdvConfig,
            this.agencyMainenanceToolStripMenuItem,
            this.agencyStatusMaintenanceToolStripMenuItem,
            this.purchaseToolStripMenuItem,
            this.registrationToolStripMenuItem,
            this.onTheWebToolStripMenuItem,
            this.dBGalleryWebsiteToolStripMenuItem,
            this.dBGalleryForumToolStripMenuItem,
            this.trainingVideosToolStripMenuItem,
            this.generalToolStripMenuItem1,
            this.helpUserGuideToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.ttsbMisc.Image = ((System.Drawing.Image)(resources.GetObject("ttsbMisc.Image")));
			this.ttsbMisc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ttsbMisc.Name = "ttsbMisc";
			this.ttsbMisc.Size = new System.Drawing.Size(44, 22);
			this.ttsbMisc.Text = "&Help";
			this.ttsbMisc.ToolTipText = "Misc";
			this.ttsbMisc.ButtonClick += new System.EventHandler(this.ttsbMisc_ButtonClick);
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.Enabled = false;
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.configurationToolStripMenuItem.Text = "--- Configuration ---";
			// 
			// configurationToolStripMenuItem1
			// 
			this.configurationToolStripMenuItem1.Name = "configurationToolStripMenuItem1";
			this.configurationToolStripMenuItem1.Size = new System.Drawing.Size(231, 22);
			this.configurationToolStripMenuItem1.Text = "Application &Options";
			this.configurationToolStripMenuItem1.Click += new System.EventHandler(this.configurationToolStripMenuItem1_Click);
			// 
			// btnAdvConfig
			// 
			this.btnAdvConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvConfig.Image")));
			this.btnAdvConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAdvConfig.Name = "btnAdvConfig";
			this.btnAdvConfig.Size = new System.Drawing.Size(231, 22);
			this.btnAdvConfig.Text = "Advanced &Configuration";
			this.btnAdvConfig.ToolTipText = "Database and Network Setup";
			this.btnAdvConfig.Click += new System.EventHandler(this.btnAdvConfig_Click);
			// 
			// agencyMainenanceToolStripMenuItem
			// 
			this.agencyMainenanceToolStripMenuItem.Name = "agencyMainenanceToolStripMenuItem";
			this.agencyMainenanceToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.agencyMainenanceToolStripMenuItem.Text = "A&gency Maintenance...";
			this.agencyMainenanceToolStripMenuItem.ToolTipText = "Open the Agency Maintenance Window.";
			this.agencyMainenanceToolStripMenuItem.Click += new System.EventHandler(this.agencyMainenanceToolStripMenuItem_Click);
			// 
			// agencyStatusMaintenanceToolStripMenuItem
			// 
			this.agencyStatusMaintenanceToolStripMenuItem.Name = "agencyStatusMaintenanceToolStripMenuItem";
			this.agencyStatusMaintenanceToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.agencyStatusMaintenanceToolStripMenuItem.Text = "Ag&ency Status Maintenance...";
			this.agencyStatusMaintenanceToolStripMenuItem.ToolTipText = "Open the Agency Status Maintenance Window.";
			this.agencyStatusMaintenanceToolStripMenuItem.Click += new System.EventHandler(this.agencyStatusMaintenanceToolStripMenuItem_Click);
			// 
			// purchaseToolStripMenuItem
			// 
			this.purchaseToolStripMenuItem.Enabled = false;
			this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
			this.purchaseToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.purchaseToolStripMenuItem.Text = "--- Purchase/Register ---";
			// 
			// registrationToolStripMenuItem
			// 
			this.registrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registrationKeyToolStripMenuItem,
            this.orderOnlineToolStripMenuItem});
			this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
			this.registrationToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.registrationToolStripMenuItem.Text = "&Registration";
			// 
			// registrationKeyToolStripMenuItem
			// 
			this.registrationKeyToolStripMenuItem.Name = "registrationKeyToolStripMenuItem";
			this.registrationKeyToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.registrationKeyToolStripMenuItem.Text = "Enter/View Registration &Key";
			this.registrationKeyToolStripMenuItem.ToolTipText = "Enter or view your DBGallery registration key.";
			this.registrationKeyToolStripMenuItem.Click += new System.EventHandler(this.registrationKeyToolStripMenuItem_Click);
			// 
			// orderOnlineToolStripMenuItem
			// 
			this.orderOnlineToolStripMenuItem.Name = "orderOnlineToolStripMenuItem";
			this.orderOnlineToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.orderOnlineToolStripMenuItem.Text = "Purchase DBGallery &Online";
			this.orderOnlineToolStripMenuItem.ToolTipText = "Go online to purchase DBGallery.";
			this.orderOnlineToolStripMenuItem.Click += new System.EventHandler(this.orderOnlineToolStripMenuItem_Click);
			// 
			// onTheWebToolStripMenuItem
			// 
			this.onTheWebToolStripMenuItem.Enabled = false;
			this.onTheWebToolStripMenuItem.Name = "onTheWebToolStripMenuItem";
			this.onTheWebToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.onTheWebToolStripMenuItem.Text = "--- On the Web ---";
			// 
			// dBGalleryWebsiteToolStripMenuItem
			// 
			this.dBGalleryWebsiteToolStripMenuItem.Name = "dBGalleryWebsiteToolStripMenuItem";
			this.dBGalleryWebsiteToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.dBGalleryWebsiteToolStripMenuItem.Text = "DBGallery &Website";
			this.dBGalleryWebsiteToolStripMenuItem.ToolTipText = "Go to www.photocatalogvendor.example/DBGallery";
			this.dBGalleryWebsiteToolStripMenuItem.Click += new System.EventHandler(this.dBGalleryWebsiteToolStripMenuItem_Click);
			// 
			// dBGalleryForumToolStripMenuItem
			// 
			this.dBGalleryForumToolStripMenuItem.Name = "dBGalleryForumToolStripMenuItem";
			this.dBGalleryForumToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.dBGalleryForumToolStripMenuItem.Text = "DBGallery &Forum";
			this.dBGalleryForumToolStripMenuItem.ToolTipText = "An online forum to post product questions or comments.";
			this.dBGalleryForumToolStripMenuItem.Click += new System.EventHandler(this.dBGalleryForumToolStripMenuItem_Click);
			// 
			// trainingVideosToolStripMenuItem
			// 
			this.trainingVideosToolStripMenuItem.Name = "trainingVideosToolStripMenuItem";
			this.trainingVideosToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.trainingVideosToolStripMenuItem.Text = "Training &Videos";
			this.trainingVideosToolStripMenuItem.ToolTipText = "Go to www.photocatalogvendor.example/DBGallery/TrainingVideos";
			this.trainingVideosToolStripMenuItem.Click += new System.EventHandler(this.trainingVideosToolStripMenuItem_Click);
			// 
			// generalToolStripMenuItem1
			// 
			this.generalToolStripMenuItem1.Enabled = false;
			this.generalToolStripMenuItem1.Name = "generalToolStripMenuItem1";
			this.generalToolStripMenuItem1.Size = new System.Drawing.Size(231, 22);
			this.generalToolStripMenuItem1.Text = "--- General ---";
			// 
			// helpUserGuideToolStripMenuItem
			// 
			this.helpUserGuideToolStripMenuItem.Name = "helpUserGuideToolStripMenuItem";
			this.helpUserGuideToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.helpUserGuideToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.helpUserGuideToolStripMenuItem.Text = "&Help / User Guide";
			this.helpUserGuideToolStripMenuItem.ToolTipText = "Open the DBGallery help file from your harddisk.";
			this.helpUserGuideToolStripMenuItem.Click += new System.EventHandler(this.helpUserGuideToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.ToolTipText = "Open the About dialog box.";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// btnBuyNow
			// 
			this.btnBuyNow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnBuyNow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.btnBuyNow.Image = ((System.Drawing.Image)(resources.GetObject("btnBuyNow.Image")));
			this.btnBuyNow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnBuyNow.Name = "btnBuyNow";
			this.btnBuyNow.Size = new System.Drawing.Size(53, 22);
			this.btnBuyNow.Text = "Buy Now";
			this.btnBuyNow.ToolTipText = "Purchase DBGallery at RegNow (by Digital River)";
			this.btnBuyNow.Visible = false;
			this.btnBuyNow.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// splitThumbs
			// 
			this.splitThumbs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitThumbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitThumbs.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitThumbs.Location = new System.Drawing.Point(1, 55);
			this.splitThumbs.Name = "splitThumbs";
			this.splitThumbs.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitThumbs.Panel1
			// 
			this.splitThumbs.Panel1.Controls.Add(this.gbFilterInfo);
			this.splitThumbs.Panel1.Controls.Add(this.labelLoadingCnt);
			this.splitThumbs.Panel1.Controls.Add(this.progressbarThumbsLoading);
			this.splitThumbs.Panel1.Controls.Add(this.webBrowserStartup);
			this.splitThumbs.Panel1.Controls.Add(this.datagridImgs);
			this.splitThumbs.Panel1.Controls.Add(this.m_lvThumbnails);
			this.splitThumbs.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitThumbs.Panel1MinSize = 2;
			// 
			// splitThumbs.Panel2
			// 
			this.splitThumbs.Panel2.Controls.Add(this.m_labelBucketImgCount);
			this.splitThumbs.Panel2.Controls.Add(this.m_labelBucketbarName);
			this.splitThumbs.Panel2.Controls.Add(this.btnBucketUp);
			this.splitThumbs.Panel2.Controls.Add(this.lvBuckets);
			this.splitThumbs.Panel2.Controls.Add(this.groupBox1);
			this.splitThumbs.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitThumbs.Panel2MinSize = 124;
			this.splitThumbs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitThumbs.Size = new System.Drawing.Size(509, 570);
			this.splitThumbs.SplitterDistance = 264;
			this.splitThumbs.SplitterIncrement = 2;
			this.splitThumbs.TabIndex = 108;
			this.splitThumbs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitThumbs_MouseDoubleClick);
			// 
			// gbFilterInfo
			// 
			this.gbFilterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbFilterInfo.BackColor = System.Drawing.SystemColors.Control;
			this.gbFilterInfo.Controls.Add(this.picboxImgCnt_Database);
			this.gbFilterInfo.Controls.Add(this.picboxImgCnt_Filter);
			this.gbFilterInfo.Controls.Add(this.picboxImgCnt_MultiFolders);
			this.gbFilterInfo.Controls.Add(this.picboxImgCnt_SingleFolder);
			this.gbFilterInfo.Controls.Add(this.tbFilterCnt);
			this.gbFilterInfo.Controls.Add(this.tbDBCnt);
			this.gbFilterInfo.Controls.Add(this.tbSubFolderCnt);
			this.gbFilterInfo.Controls.Add(this.tbFolderCnt);
			this.gbFilterInfo.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbFilterInfo.Location = new System.Drawing.Point(4, 205);
			this.gbFilterInfo.Margin = new System.Windows.Forms.Padding(3, 0, 1, 3);
			this.gbFilterInfo.Name = "gbFilterInfo";
			this.gbFilterInfo.Size = new System.Drawing.Size(500, 55);
			this.gbFilterInfo.TabIndex = 110;
			this.gbFilterInfo.TabStop = false;
			this.gbFilterInfo.Text = " > Filter is NOT SET <";
			// 
			// labelLoadingCnt
			// 
			this.labelLoadingCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelLoadingCnt.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.labelLoadingCnt.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.labelLoadingCnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labelLoadingCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLoadingCnt.ForeColor = System.Drawing.Color.IndianRed;
			this.labelLoadingCnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelLoadingCnt.Location = new System.Drawing.Point(371, 179);
			this.labelLoadingCnt.Name = "labelLoadingCnt";
			this.labelLoadingCnt.Size = new System.Drawing.Size(136, 22);
			this.labelLoadingCnt.TabIndex = 73;
			this.labelLoadingCnt.Text = "[Counter]";
			this.labelLoadingCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelLoadingCnt.UseVisualStyleBackColor = false;
			this.labelLoadingCnt.Visible = false;
			// 
			// progressbarThumbsLoading
			// 
			this.progressbarThumbsLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.progressbarThumbsLoading.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.progressbarThumbsLoading.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.progressbarThumbsLoading.Location = new System.Drawing.Point(2, 179);
			this.progressbarThumbsLoading.Name = "progressbarThumbsLoading";
			this.progressbarThumbsLoading.Size = new System.Drawing.Size(370, 22);
			this.progressbarThumbsLoading.Step = 1;
			this.progressbarThumbsLoading.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressbarThumbsLoading.TabIndex = 28;
			this.progressbarThumbsLoading.Visible = false;
			// 
			// webBrowserStartup
			// 
			this.webBrowserStartup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webBrowserStartup.IsWebBrowserContextMenuEnabled = false;
			this.webBrowserStartup.Location = new System.Drawing.Point(0, 0);
			this.webBrowserStartup.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
			this.webBrowserStartup.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowserStartup.Name = "webBrowserStartup";
			this.webBrowserStartup.Size = new System.Drawing.Size(506, 203);
			this.webBrowserStartup.TabIndex = 27;
			this.webBrowserStartup.Url = new System.Uri("", System.UriKind.Relative);
			this.webBrowserStartup.Visible = false;
			// 
			// datagridImgs
			// 
			this.datagridImgs.AlternatingBackColor = System.Drawing.Color.LightGray;
			this.datagridImgs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.datagridImgs.BackColor = System.Drawing.SystemColors.Control;
			this.datagridImgs.CaptionBackColor = System.Drawing.Color.White;
			this.datagridImgs.CaptionFont = new System.Drawing.Font("Verdana", 10F);
			this.datagridImgs.CaptionForeColor = System.Drawing.Color.Navy;
			this.datagridImgs.DataMember = "";
			this.datagridImgs.ForeColor = System.Drawing.Color.Black;
			this.datagridImgs.GridLineColor = System.Drawing.Color.Black;
			this.datagridImgs.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.datagridImgs.HeaderBackColor = System.Drawing.Color.Silver;
			this.datagridImgs.HeaderForeColor = System.Drawing.Color.Black;
			this.datagridImgs.LinkColor = System.Drawing.Color.Navy;
			this.datagridImgs.Location = new System.Drawing.Point(0, 0);
			this.datagridImgs.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
			this.datagridImgs.Name = "datagridImgs";
			this.datagridImgs.ParentRowsBackColor = System.Drawing.Color.White;
			this.datagridImgs.ParentRowsForeColor = System.Drawing.Color.Black;
			this.datagridImgs.ReadOnly = true;
			this.datagridImgs.SelectionBackColor = System.Drawing.Color.Navy;
			this.datagridImgs.SelectionForeColor = System.Drawing.Color.White;
			this.datagridImgs.Size = new System.Drawing.Size(506, 203);
			this.datagridImgs.TabIndex = 24;
			this.datagridImgs.Visible = false;
			this.datagridImgs.Enter += new System.EventHandler(this.datagridImgs_Enter);
			this.datagridImgs.DoubleClick += new System.EventHandler(this.datagridImgs_DoubleClick);
			// 
			// m_lvThumbnails
			// 
			this.m_lvThumbnails.AllowDrop = true;
			this.m_lvThumbnails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lvThumbnails.BackColor = System.Drawing.Color.White;
			this.m_lvThumbnails.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_lvThumbnails.HideSelection = false;
			this.m_lvThumbnails.Location = new System.Drawing.Point(0, 0);
			this.m_lvThumbnails.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
			this.m_lvThumbnails.Name = "m_lvThumbnails";
			this.m_lvThumbnails.Size = new System.Drawing.Size(506, 203);
			this.m_lvThumbnails.TabIndex = 0;
			this.m_lvThumbnails.UseCompatibleStateImageBehavior = false;
			this.m_lvThumbnails.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_lvThumbnails_DragEnter);
			this.m_lvThumbnails.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_lvThumbnails_DragDrop);
			this.m_lvThumbnails.DoubleClick += new System.EventHandler(this.m_lvThumbnails_DoubleClick);
			this.m_lvThumbnails.Enter += new System.EventHandler(this.m_lvThumbnails_Enter);
			this.m_lvThumbnails.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.m_lvThumbnails_ItemMouseHover);
			this.m_lvThumbnails.SelectedIndexChanged += new System.EventHandler(this.m_lvThumbnails_SelectedIndexChanged);
			this.m_lvThumbnails.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_lvThumbnails_MouseUp);
			this.m_lvThumbnails.MouseLeave += new System.EventHandler(this.m_lvThumbnails_MouseLeave);
			this.m_lvThumbnails.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_lvThumbnails_ItemDrag);
			// 
			// m_labelBucketImgCount
			// 
			this.m_labelBucketImgCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelBucketImgCount.AutoSize = true;
			this.m_labelBucketImgCount.BackColor = System.Drawing.SystemColors.Control;
			this.m_labelBucketImgCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_labelBucketImgCount.Location = new System.Drawing.Point(317, 8);
			this.m_labelBucketImgCount.Name = "m_labelBucketImgCount";
			this.m_labelBucketImgCount.Size = new System.Drawing.Size(95, 13);
			this.m_labelBucketImgCount.TabIndex = 4;
			this.m_labelBucketImgCount.Text = "[bucket img count]";
			this.m_labelBucketImgCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelBucketbarName
			// 
			this.m_labelBucketbarName.AutoSize = true;
			this.m_labelBucketbarName.BackColor = System.Drawing.SystemColors.Control;
			this.m_labelBucketbarName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_labelBucketbarName.Location = new System.Drawing.Point(66, 10);
			this.m_labelBucketbarName.Name = "m_labelBucketbarName";
			this.m_labelBucketbarName.Size = new System.Drawing.Size(72, 13);
			this.m_labelBucketbarName.TabIndex = 3;
			this.m_labelBucketbarName.Text = "Bucket Name";
			// 
			// btnBucketUp
			// 
			this.btnBucketUp.BackColor = System.Drawing.SystemColors.Control;
			this.btnBucketUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBucketUp.Location = new System.Drawing.Point(14, 6);
			this.btnBucketUp.Name = "btnBucketUp";
			this.btnBucketUp.Size = new System.Drawing.Size(43, 23);
			this.btnBucketUp.TabIndex = 2;
			this.ttGeneral.SetToolTip(this.btnBucketUp, "Up");
			this.btnBucketUp.UseVisualStyleBackColor = false;
			this.btnBucketUp.Click += new System.EventHandler(this.btnBucketUp_Click);
			// 
			// lvBuckets
			// 
			this.lvBuckets.AllowDrop = true;
			this.lvBuckets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvBuckets.BackColor = System.Drawing.Color.FloralWhite;
			this.lvBuckets.ContextMenuStrip = this.contextMenuStrip_BucketImageThumbs;
			this.lvBuckets.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvBuckets.GridLines = true;
			this.lvBuckets.HideSelection = false;
			this.lvBuckets.Location = new System.Drawing.Point(0, 31);
			this.lvBuckets.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
			this.lvBuckets.MultiSelect = false;
			this.lvBuckets.Name = "lvBuckets";
			this.lvBuckets.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lvBuckets.Size = new System.Drawing.Size(507, 265);
			this.lvBuckets.TabIndex = 1;
			this.lvBuckets.UseCompatibleStateImageBehavior = false;
			this.lvBuckets.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvBuckets_DragEnter);
			this.lvBuckets.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvBuckets_DragDrop);
			this.lvBuckets.DoubleClick += new System.EventHandler(this.lvBuckets_DoubleClick);
			this.lvBuckets.DragOver += new System.Windows.Forms.DragEventHandler(this.lvBuckets_DragOver);
			this.lvBuckets.Enter += new System.EventHandler(this.lvBuckets_Enter);
			this.lvBuckets.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lvBuckets_ItemMouseHover);
			this.lvBuckets.SelectedIndexChanged += new System.EventHandler(this.lvBuckets_SelectedIndexChanged);
			this.lvBuckets.DragLeave += new System.EventHandler(this.lvBuckets_DragLeave);
			this.lvBuckets.MouseLeave += new System.EventHandler(this.lvBuckets_MouseLeave);
			this.lvBuckets.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvBuckets_ItemDrag);
			// 
			// contextMenuStrip_BucketImageThumbs
			// 
			this.contextMenuStrip_BucketImageThumbs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator14,
            this.bucketOperationsToolStripMenuItem,
            this.toolStripSeparator18,
            this.menuImgBck_NewGroup,
            this.menuImgBck_NewBucket,
            this.menuImgBck_DeleteFromBucket,
            this.menuImgBck_OpenDndWnd,
            this.menuImgBck_Properties,
            this.toolStripSeparator13,
            this.imageOperationsToolStripMenuItem,
            this.toolStripSeparator20,
            this.menuEditData_Bucket,
            this.menuEditMultipleItems_Bucket,
            this.toolStripSeparator15,
            this.menuGenerateWebGallery_Buckets,
            this.menuSendEmailWithConfig_Buckets,
            this.menuSendEmail_Buckets,
            this.toolStripSeparator19,
            this.menuCascade_Bucket,
            this.menuGoToFolder_Buckets,
            this.toolStripSeparator16,
            this.menuViewMetaData_Bucket,
            this.menuSetWallpaper_Bucket,
            this.toolStripSeparator17,
            this.menuQuickViewCards_Buckets});
			this.contextMenuStrip_BucketImageThumbs.Name = "contextMenuStrip_BucketImageThumbs";
			this.contextMenuStrip_BucketImageThumbs.Size = new System.Drawing.Size(314, 426);
			this.contextMenuStrip_BucketImageThumbs.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_BucketImageThumbs_Opening);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(310, 6);
			// 
			// bucketOperationsToolStripMenuItem
			// 
			this.bucketOperationsToolStripMenuItem.Enabled = false;
			this.bucketOperationsToolStripMenuItem.Name = "bucketOperationsToolStripMenuItem";
			this.bucketOperationsToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
			this.bucketOperationsToolStripMenuItem.Text = "--- Bucket Specific Operations ---";
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(310, 6);
			// 
			// menuImgBck_NewGroup
			// 
			this.menuImgBck_NewGroup.Name = "menuImgBck_NewGroup";
			this.menuImgBck_NewGroup.Size = new System.Drawing.Size(313, 22);
			this.menuImgBck_NewGroup.Text = "New Group";
			this.menuImgBck_NewGroup.Visible = false;
			this.menuImgBck_NewGroup.Click += new System.EventHandler(this.menuImgBck_NewGroup_Click);
			// 
			// menuImgBck_NewBucket
			// 
			this.menuImgBck_NewBucket.Name = "menuImgBck_NewBucket";
			this.menuImgBck_NewBucket.Size = new System.Drawing.Size(313, 22);
			this.menuImgBck_NewBucket.Text = "New Bucket";
			this.menuImgBck_NewBucket.Visible = false;
			this.menuImgBck_NewBucket.Click += new System.EventHandler(this.menuImgBck_NewBucket_Click);
			// 
			// menuImgBck_DeleteFromBucket
			// 
			this.menuImgBck_DeleteFromBucket.Name = "menuImgBck_DeleteFromBucket";
			this.menuImgBck_DeleteFromBucket.Size = new System.Drawing.Size(313, 22);
			this.menuImgBck_DeleteFromBucket.Text = "Remove (from Buckets area)";
			this.menuImgBck_DeleteFromBucket.Click += new System.EventHandler(this.menuImgBck_DeleteFromBucket_Click);
			// 
			// menuImgBck_OpenDndWnd
			// 
			this.menuImgBck_OpenDndWnd.Name = "menuImgBck_OpenDndWnd";
			this.menuImgBck_OpenDndWnd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
			this.menuImgBck_OpenDndWnd.Size = new System.Drawing.Size(313, 22);
			this.menuImgBck_OpenDndWnd.Text = "Open Bucket in Drag and Drop &Window";
			this.menuImgBck_OpenDndWnd.ToolTipText = "Open in a seperate \'Always on Top\' Drag and Drop Window for easy adding photo to" +
    " it\'s collection.";
			this.menuImgBck_OpenDndWnd.Click += new System.EventHandler(this.menuImgBck_OpenDndWnd_Click);
			// 
			// menuImgBck_Properties
			// 
			this.menuImgBck_Properties.Name = "menuImgBck_Properties";
			this.menuImgBck_Properties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.menuImgBck_Properties.Size = new System.Drawing.Size(313, 22);
			this.menuImgBck_Properties.Text = "Properties";
			this.menuImgBck_Properties.Click += new System.EventHandler(this.menuImgBck_Properties_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(310, 6);
			// 
			// imageOperationsToolStripMenuItem
			// 
			this.imageOperationsToolStripMenuItem.Enabled = false;
			this.imageOperationsToolStripMenuItem.Name = "imageOperationsToolStripMenuItem";
			this.imageOperationsToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
			this.imageOperationsToolStripMenuItem.Text = "--- Standard Image Operations ---";
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(310, 6);
			// 
			// menuEditData_Bucket
			// 
			this.menuEditData_Bucket.Name = "menuEditData_Bucket";
			this.menuEditData_Bucket.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
			this.menuEditData_Bucket.Size = new System.Drawing.Size(313, 22);
			this.menuEditData_Bucket.Text = "Data &View...";
			this.menuEditData_Bucket.Click += new System.EventHandler(this.menuEditData_Bucket_Click);
			// 
			// menuEditMultipleItems_Bucket
			// 
			this.menuEditMultipleItems_Bucket.Name = "menuEditMultipleItems_Bucket";
			this.menuEditMultipleItems_Bucket.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
			this.menuEditMultipleItems_Bucket.Size = new System.Drawing.Size(313, 22);
			this.menuEditMultipleItems_Bucket.Text = "Edit &Multiple...";
			this.menuEditMultipleItems_Bucket.Click += new System.EventHandler(this.menuEditMultipleItems_Bucket_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(310, 6);
			// 
			// menuGenerateWebGallery_Buckets
			// 
			this.menuGenerateWebGallery_Buckets.Name = "menuGenerateWebGallery_Buckets";
			this.menuGenerateWebGallery_Buckets.Size = new System.Drawing.Size(313, 22);
			this.menuGenerateWebGallery_Buckets.Text = "&Generate Web Gallery...";
			this.menuGenerateWebGallery_Buckets.Click += new System.EventHandler(this.menuGenerateWebGallery_Buckets_Click);
			// 
			// menuSendEmailWithConfig_Buckets
			// 
			this.menuSendEmailWithConfig_Buckets.Name = "menuSendEmailWithConfig_Buckets";
			this.menuSendEmailWithConfig_Buckets.Size = new System.Drawing.Size(313, 22);
			this.menuSendEmailWithConfig_Buckets.Text = "Send eMail (Set &Configuration)...";
			this.menuSendEmailWithConfig_Buckets.Click += new System.EventHandler(this.menuSendEmailWithConfig_Buckets_Click);
			// 
			// menuSendEmail_Buckets
			// 
			this.menuSendEmail_Buckets.Name = "menuSendEmail_Buckets";
			this.menuSendEmail_Buckets.Size = new System.Drawing.Size(313, 22);
			this.menuSendEmail_Buckets.Text = "Send &eMail (using Current Configuration)";
			this.menuSendEmail_Buckets.Click += new System.EventHandler(this.menuSendEmail_Buckets_Click);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(310, 6);
			// 
			// menuCascade_Bucket
			// 
			this.menuCascade_Bucket.Name = "menuCascade_Bucket";
			this.menuCascade_Bucket.Size = new System.Drawing.Size(313, 22);
			this.menuCascade_Bucket.Text = "&Similiar Images...";
			this.menuCascade_Bucket.Click += new System.EventHandler(this.menuCascade_Bucket_Click);
			// 
			// menuGoToFolder_Buckets
			// 
			this.menuGoToFolder_Buckets.Name = "menuGoToFolder_Buckets";
			this.menuGoToFolder_Buckets.Size = new System.Drawing.Size(313, 22);
			this.menuGoToFolder_Buckets.Text = "&Go to Folder this image belongs to";
			this.menuGoToFolder_Buckets.Click += new System.EventHandler(this.menuGoToFolder_Buckets_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(310, 6);
			// 
			// menuViewMetaData_Bucket
			// 
			this.menuViewMetaData_Bucket.Name = "menuViewMetaData_Bucket";
			this.menuViewMetaData_Bucket.Size = new System.Drawing.Size(313, 22);
			this.menuViewMetaData_Bucket.Text = "View E&xif Data...";
			this.menuViewMetaData_Bucket.Click += new System.EventHandler(this.menuViewMetaData_Bucket_Click);
			// 
			// menuSetWallpaper_Bucket
			// 
			this.menuSetWallpaper_Bucket.Name = "menuSetWallpaper_Bucket";
			this.menuSetWallpaper_Bucket.Size = new System.Drawing.Size(313, 22);
			this.menuSetWallpaper_Bucket.Text = "Set Desktop &Wallpaper...";
			this.menuSetWallpaper_Bucket.Click += new System.EventHandler(this.menuSetWallpaper_Bucket_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(310, 6);
			// 
			// menuQuickViewCards_Buckets
			// 
			this.menuQuickViewCards_Buckets.Name = "menuQuickViewCards_Buckets";
			this.menuQuickViewCards_Buckets.Size = new System.Drawing.Size(313, 22);
			this.menuQuickViewCards_Buckets.Text = "Show Quick View Cards";
			this.menuQuickViewCards_Buckets.Click += new System.EventHandler(this.menuQuickViewCards_Buckets_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Location = new System.Drawing.Point(4, -3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(500, 42);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.Enabled = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(510, 0);
			this.toolStripContainer1.Location = new System.Drawing.Point(3, 2);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(510, 50);
			this.toolStripContainer1.TabIndex = 106;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolImageOps);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolParentEtc);
			this.toolStripContainer1.TopToolStripPanel.Click += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_Click);
			// 
			// toolImageOps
			// 
			this.toolImageOps.AllowMerge = false;
			this.toolImageOps.BackColor = System.Drawing.SystemColors.Control;
			this.toolImageOps.Dock = System.Windows.Forms.DockStyle.None;
			this.toolImageOps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEasyMenu_Main,
            this.btnShowBucketWnd,
            this.toolStripSeparator24,
            this.btnShowImg,
            this.toolStripSeparator4,
            this.btnEditData,
            this.toolStripSeparator5,
            this.toolStripSplitButtonWeb,
            this.toolStripSeparator1,
            this.cardsToolStripButton});
			this.toolImageOps.Location = new System.Drawing.Point(3, 0);
			this.toolImageOps.Name = "toolImageOps";
			this.toolImageOps.Size = new System.Drawing.Size(328, 25);
			this.toolImageOps.TabIndex = 103;
			this.toolImageOps.Text = "ImageOperations";
			// 
			// btnEasyMenu_Main
			// 
			this.btnEasyMenu_Main.BackColor = System.Drawing.SystemColors.Control;
			this.btnEasyMenu_Main.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnEasyMenu_Main.Image = ((System.Drawing.Image)(resources.GetObject("btnEasyMenu_Main.Image")));
			this.btnEasyMenu_Main.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEasyMenu_Main.Name = "btnEasyMenu_Main";
			this.btnEasyMenu_Main.Size = new System.Drawing.Size(23, 22);
			this.btnEasyMenu_Main.Text = ">";
			this.btnEasyMenu_Main.MouseHover += new System.EventHandler(this.btnEasyMenu_Main_MouseHover);
			// 
			// btnShowBucketWnd
			// 
			this.btnShowBucketWnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnShowBucketWnd.Image = ((System.Drawing.Image)(resources.GetObject("btnShowBucketWnd.Image")));
			this.btnShowBucketWnd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnShowBucketWnd.Name = "btnShowBucketWnd";
			this.btnShowBucketWnd.Size = new System.Drawing.Size(23, 22);
			this.btnShowBucketWnd.Text = "Toggle Buckets View";
			this.btnShowBucketWnd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnShowBucketWnd.ToolTipText = "Show / Hide Buckets View";
			this.btnShowBucketWnd.Click += new System.EventHandler(this.btnShowBucketWnd_Click);
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(6, 25);
			// 
			// btnShowImg
			// 
			this.btnShowImg.Image = ((System.Drawing.Image)(resources.GetObject("btnShowImg.Image")));
			this.btnShowImg.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnShowImg.Name = "btnShowImg";
			this.btnShowImg.Size = new System.Drawing.Size(78, 22);
			this.btnShowImg.Text = " Data &View";
			this.btnShowImg.ToolTipText = "Properties (includes image and data)";
			this.btnShowImg.Click += new System.EventHandler(this.btnShowImg_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// btnEditData
			// 
			this.btnEditData.Image = ((System.Drawing.Image)(resources.GetObject("btnEditData.Image")));
			this.btnEditData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditData.Name = "btnEditData";
			this.btnEditData.Size = new System.Drawing.Size(84, 22);
			this.btnEditData.Text = "Edit Multiple";
			this.btnEditData.ToolTipText = "Enter data for all selected images.";
			this.btnEditData.Click += new System.EventHandler(this.btnEditData_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSplitButtonWeb
			// 
			this.toolStripSplitButtonWeb.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWebGallery,
            this.eMailGallerywConfigDialogToolStripMenuItem,
            this.eMailGalleryToolStripMenuItem});
			this.toolStripSplitButtonWeb.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonWeb.Image")));
			this.toolStripSplitButtonWeb.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonWeb.Name = "toolStripSplitButtonWeb";
			this.toolStripSplitButtonWeb.Size = new System.Drawing.Size(61, 22);
			this.toolStripSplitButtonWeb.Text = "We&b";
			this.toolStripSplitButtonWeb.ButtonClick += new System.EventHandler(this.toolStripSplitButtonWeb_ButtonClick);
			// 
			// btnWebGallery
			// 
			this.btnWebGallery.Name = "btnWebGallery";
			this.btnWebGallery.Size = new System.Drawing.Size(286, 22);
			this.btnWebGallery.Text = "&WebGallery...";
			this.btnWebGallery.ToolTipText = "Generate an online Website with the selected images and folders.";
			this.btnWebGallery.Click += new System.EventHandler(this.menuGenerateWebGallery_Click);
			// 
			// eMailGallerywConfigDialogToolStripMenuItem
			// 
			this.eMailGallerywConfigDialogToolStripMenuItem.Name = "eMailGallerywConfigDialogToolStripMenuItem";
			this.eMailGallerywConfigDialogToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
			this.eMailGallerywConfigDialogToolStripMenuItem.Text = "eMailGallery (Set &Configuration)...";
			this.eMailGallerywConfigDialogToolStripMenuItem.ToolTipText = "Generate an eMail with the selected images and folders.";
			this.eMailGallerywConfigDialogToolStripMenuItem.Click += new System.EventHandler(this.menuSendEmailWithConfig_Click);
			// 
			// eMailGalleryToolStripMenuItem
			// 
			this.eMailGalleryToolStripMenuItem.Name = "eMailGalleryToolStripMenuItem";
			this.eMailGalleryToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
			this.eMailGalleryToolStripMenuItem.Text = "&eMailGallery (using Current Configuration)";
			this.eMailGalleryToolStripMenuItem.ToolTipText = "Generate an eMail with the selected images and folders.";
			this.eMailGalleryToolStripMenuItem.Click += new System.EventHandler(this.menuItemSendEmail);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// cardsToolStripButton
			// 
			this.cardsToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cardsToolStripButton.CheckOnClick = true;
			this.cardsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cardsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cardsToolStripButton.Image")));
			this.cardsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cardsToolStripButton.Name = "cardsToolStripButton";
			this.cardsToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.cardsToolStripButton.ToolTipText = "Toggle Quick View Cards (small windows that show photo info when the mouse hovers" +
    " over a photo thumbnail)";
			this.cardsToolStripButton.Click += new System.EventHandler(this.cardsToolStripButton_Click);
			// 
			// toolParentEtc
			// 
			this.toolParentEtc.AllowItemReorder = true;
			this.toolParentEtc.AllowMerge = false;
			this.toolParentEtc.BackColor = System.Drawing.SystemColors.Control;
			this.toolParentEtc.Dock = System.Windows.Forms.DockStyle.None;
			this.toolParentEtc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnParentFolder,
            this.toolStripSeparator7,
            this.ttsbShowSubfolders,
            this.toolStripSeparator2,
            this.tssplitbtnViewType,
            this.toolStripSeparator6,
            this.btnRefresh,
            this.toolStripSeparator3});
			this.toolParentEtc.Location = new System.Drawing.Point(3, 25);
			this.toolParentEtc.Name = "toolParentEtc";
			this.toolParentEtc.Size = new System.Drawing.Size(295, 25);
			this.toolParentEtc.TabIndex = 107;
			this.toolParentEtc.Text = "FolderOperations";
			// 
			// btnParentFolder
			// 
			this.btnParentFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnParentFolder.DoubleClickEnabled = true;
			this.btnParentFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnParentFolder.Image")));
			this.btnParentFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnParentFolder.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.btnParentFolder.Name = "btnParentFolder";
			this.btnParentFolder.Size = new System.Drawing.Size(23, 22);
			this.btnParentFolder.Text = "&Parent Folder";
			this.btnParentFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnParentFolder.ToolTipText = "Up one folder.  (Double-click: go to root folder.)";
			this.btnParentFolder.DoubleClick += new System.EventHandler(this.btnParentFolder_DoubleClick);
			this.btnParentFolder.Click += new System.EventHandler(this.btnParentFolder_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// ttsbShowSubfolders
			// 
			this.ttsbShowSubfolders.CheckOnClick = true;
			this.ttsbShowSubfolders.Image = ((System.Drawing.Image)(resources.GetObject("ttsbShowSubfolders.Image")));
			this.ttsbShowSubfolders.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ttsbShowSubfolders.Name = "ttsbShowSubfolders";
			this.ttsbShowSubfolders.Size = new System.Drawing.Size(113, 22);
			this.ttsbShowSubfolders.Text = "Sho&w Sub-Folders";
			this.ttsbShowSubfolders.ToolTipText = "Toggle display of all sub-folder images.";
			this.ttsbShowSubfolders.Click += new System.EventHandler(this.m_cbFlatten_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tssplitbtnViewType
			// 
			this.tssplitbtnViewType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tssplitbtnViewType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thumbsToolStripMenuItem,
            this.gridToolStripMenuItem,
            this.fullDataViewToolStripMenuItem,
            this.toolStripSeparator8,
            this.thumbsSizeToolStripMenuItem,
            this.sortToolStripMenuItem});
			this.tssplitbtnViewType.Image = ((System.Drawing.Image)(resources.GetObject("tssplitbtnViewType.Image")));
			this.tssplitbtnViewType.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tssplitbtnViewType.Name = "tssplitbtnViewType";
			this.tssplitbtnViewType.Size = new System.Drawing.Size(45, 22);
			this.tssplitbtnViewType.Text = "&View";
			this.tssplitbtnViewType.ToolTipText = "View Type and Sorting Options";
			this.tssplitbtnViewType.Click += new System.EventHandler(this.tssplitbtnViewType_ButtonClick);
			// 
			// thumbsToolStripMenuItem
			// 
			this.thumbsToolStripMenuItem.Name = "thumbsToolStripMenuItem";
			this.thumbsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.thumbsToolStripMenuItem.Text = "&Thumbs";
			this.thumbsToolStripMenuItem.ToolTipText = "Display Thumb-size Images.";
			this.thumbsToolStripMenuItem.Click += new System.EventHandler(this.thumbsToolStripMenuItem_Click);
			// 
			// gridToolStripMenuItem
			// 
			this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
			this.gridToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.gridToolStripMenuItem.Text = "&Grid";
			this.gridToolStripMenuItem.ToolTipText = "Display a datagrid of the current image list.";
			this.gridToolStripMenuItem.Click += new System.EventHandler(this.gridToolStripMenuItem_Click_1);
			// 
			// fullDataViewToolStripMenuItem
			// 
			this.fullDataViewToolStripMenuItem.Name = "fullDataViewToolStripMenuItem";
			this.fullDataViewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.fullDataViewToolStripMenuItem.Text = "Full &Data View";
			this.fullDataViewToolStripMenuItem.ToolTipText = "Display data and images.";
			this.fullDataViewToolStripMenuItem.Click += new System.EventHandler(this.fullDataViewToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(149, 6);
			// 
			// thumbsSizeToolStripMenuItem
			// 
			this.thumbsSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.x5ToolStripMenuItem,
            this.x1ToolStripMenuItem,
            this.x2ToolStripMenuItem,
            this.x3ToolStripMenuItem});
			this.thumbsSizeToolStripMenuItem.Name = "thumbsSizeToolStripMenuItem";
			this.thumbsSizeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.thumbsSizeToolStripMenuItem.Text = "Thumbs Si&ze";
			// 
			// x5ToolStripMenuItem
			// 
			this.x5ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.x5ToolStripMenuItem.Name = "x5ToolStripMenuItem";
			this.x5ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.x5ToolStripMenuItem.Text = "x .5";
			this.x5ToolStripMenuItem.Click += new System.EventHandler(this.x5ToolStripMenuItem_Click);
			// 
			// x1ToolStripMenuItem
			// 
			this.x1ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.x1ToolStripMenuItem.Name = "x1ToolStripMenuItem";
			this.x1ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.x1ToolStripMenuItem.Text = "x 1 (Standard)";
			this.x1ToolStripMenuItem.Click += new System.EventHandler(this.x1ToolStripMenuItem_Click);
			// 
			// x2ToolStripMenuItem
			// 
			this.x2ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.x2ToolStripMenuItem.Name = "x2ToolStripMenuItem";
			this.x2ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.x2ToolStripMenuItem.Text = "x 2";
			this.x2ToolStripMenuItem.Click += new System.EventHandler(this.x2ToolStripMenuItem_Click);
			// 
			// x3ToolStripMenuItem
			// 
			this.x3ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.x3ToolStripMenuItem.Name = "x3ToolStripMenuItem";
			this.x3ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.x3ToolStripMenuItem.Text = "x 3 (slower)";
			this.x3ToolStripMenuItem.ToolTipText = "Slower because it must read the entire image.";
			this.x3ToolStripMenuItem.Click += new System.EventHandler(this.x3ToolStripMenuItem_Click);
			// 
			// sortToolStripMenuItem
			// 
			this.sortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.byFilenameToolStripMenuItem,
            this.byTitleToolStripMenuItem,
            this.bySubjectToolStripMenuItem,
            this.toolStripMenuItem2,
            this.byViewCountToolStripMenuItem,
            this.exifToolStripMenuItem,
            this.byDateTakenToolStripMenuItem,
            this.byCameraToolStripMenuItem,
            this.toolStripSeparator9,
            this.ascendingToolStripMenuItem,
            this.decendingToolStripMenuItem});
			this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
			this.sortToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.sortToolStripMenuItem.Text = "&Sort";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Enabled = false;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
			this.toolStripMenuItem1.Text = "--- Photo Data ---";
			// 
			// byFilenameToolStripMenuItem
			// 
			this.byFilenameToolStripMenuItem.Name = "byFilenameToolStripMenuItem";
			this.byFilenameToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.byFilenameToolStripMenuItem.Text = "by Path && Filename";
			this.byFilenameToolStripMenuItem.ToolTipText = "Sorts by Filename.  If Showing Sub-Folders then the entire folder\\filename is used" +
    " to sort by.";
			this.byFilenameToolStripMenuItem.Click += new System.EventHandler(this.byFilenameToolStripMenuItem_Click);
			// 
			// byTitleToolStripMenuItem
			// 
			this.byTitleToolStripMenuItem.Name = "byTitleToolStripMenuItem";
			this.byTitleToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.byTitleToolStripMenuItem.Text = "by Title";
			this.byTitleToolStripMenuItem.Click += new System.EventHandler(this.byTitleToolStripMenuItem_Click);
			// 
			// bySubjectToolStripMenuItem
			// 
			this.bySubjectToolStripMenuItem.Name = "bySubjectToolStripMenuItem";
			this.bySubjectToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.bySubjectToolStripMenuItem.Text = "by Subject";
			this.bySubjectToolStripMenuItem.Click += new System.EventHandler(this.bySubjectToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Enabled = false;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 22);
			this.toolStripMenuItem2.Text = "--- View ---";
			// 
			// byViewCountToolStripMenuItem
			// 
			this.byViewCountToolStripMenuItem.Name = "byViewCountToolStripMenuItem";
			this.byViewCountToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.byViewCountToolStripMenuItem.Text = "by View Count";
			this.byViewCountToolStripMenuItem.Click += new System.EventHandler(this.byViewCountToolStripMenuItem_Click);
			// 
			// exifToolStripMenuItem
			// 
			this.exifToolStripMenuItem.Enabled = false;
			this.exifToolStripMenuItem.Name = "exifToolStripMenuItem";
			this.exifToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.exifToolStripMenuItem.Text = "--- Exif ---";
			// 
			// byDateTakenToolStripMenuItem
			// 
			this.byDateTakenToolStripMenuItem.Name = "byDateTakenToolStripMenuItem";
			this.byDateTakenToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.byDateTakenToolStripMenuItem.Text = "by Date Taken";
			this.byDateTakenToolStripMenuItem.Click += new System.EventHandler(this.byDateTakenToolStripMenuItem_Click);
			// 
			// byCameraToolStripMenuItem
			// 
			this.byCameraToolStripMenuItem.Name = "byCameraToolStripMenuItem";
			this.byCameraToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.byCameraToolStripMenuItem.Text = "by Camera";
			this.byCameraToolStripMenuItem.Click += new System.EventHandler(this.byCameraToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(174, 6);
			// 
			// ascendingToolStripMenuItem
			// 
			this.ascendingToolStripMenuItem.Name = "ascendingToolStripMenuItem";
			this.ascendingToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.ascendingToolStripMenuItem.Text = "Ascending";
			this.ascendingToolStripMenuItem.Click += new System.EventHandler(this.ascendingToolStripMenuItem_Click);
			// 
			// decendingToolStripMenuItem
			// 
			this.decendingToolStripMenuItem.Name = "decendingToolStripMenuItem";
			this.decendingToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.decendingToolStripMenuItem.Text = "Decending";
			this.decendingToolStripMenuItem.Click += new System.EventHandler(this.decendingToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// btnRefresh
			// 
			this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
			this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(84, 22);
			this.btnRefresh.Text = "Re-Sync Folder";
			this.btnRefresh.ToolTipText = "Re-read the current folder and sub-folders from disk to pickup any new files or " +
    "folders.";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator3.Visible = false;
			// 
			// imageSearchTabs
			// 
			this.imageSearchTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageSearchTabs.ImageStream")));
			this.imageSearchTabs.TransparentColor = System.Drawing.Color.Transparent;
			this.imageSearchTabs.Images.SetKeyName(0, "Filter-16.png");
			// 
			// imglistViewTabs
			// 
			this.imglistViewTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglistViewTabs.ImageStream")));
			this.imglistViewTabs.TransparentColor = System.Drawing.Color.Transparent;
			this.imglistViewTabs.Images.SetKeyName(0, "FolderBlank_24.png");
			this.imglistViewTabs.Images.SetKeyName(1, "Bucket_Default.png");
			this.imglistViewTabs.Images.SetKeyName(2, "Filter-16.png");
			// 
			// dataTable1TableAdapter
			// 
			this.dataTable1TableAdapter.ClearBeforeFill = true;
			// 
			// dataTable1TableAdapter1
			// 
			this.dataTable1TableAdapter1.ClearBeforeFill = true;
			// 
			// m_polyimageCard
			// 
			this.m_polyimageCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_polyimageCard.Location = new System.Drawing.Point(309, 434);
			this.m_polyimageCard.Margin = new System.Windows.Forms.Padding(1, 1, 3, 3);
			this.m_polyimageCard.Name = "m_polyimageCard";
			this.m_polyimageCard.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_polyimageCard.OcxState")));
			this.m_polyimageCard.Size = new System.Drawing.Size(240, 240);
			this.m_polyimageCard.TabIndex = 106;
			this.m_polyimageCard.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(800, 626);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.m_polyImage);
			this.Controls.Add(this.m_polyimageCard);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "GalleryDB";
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_polyImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_Database)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_Filter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_MultiFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picboxImgCnt_SingleFolder)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer_LeftSide.Panel1.ResumeLayout(false);
			this.splitContainer_LeftSide.Panel1.PerformLayout();
			this.splitContainer_LeftSide.Panel2.ResumeLayout(false);
			this.splitContainer_LeftSide.Panel2.PerformLayout();
			this.splitContainer_LeftSide.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaSearch_DownArrow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaSearch_UpArrow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLeftTreeArea_Search)).EndInit();
			this.tabctrlSearch.ResumeLayout(false);
			this.tabDataSearch.ResumeLayout(false);
			this.tabViewSearch.ResumeLayout(false);
			this.tabViewSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimes)).EndInit();
			this.tabMetadata.ResumeLayout(false);
			this.tabMetadata.PerformLayout();
			this.tabAgency.ResumeLayout(false);
			this.tabAgency.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudQtyRangeHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudQtyRangeLow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAmtRangeHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAmtRangeLow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.agencyStatusCodeDescBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.agencyStatusCodeDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.agencyCodeDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureViews)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaViews_DownArrow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTreeAreaViews_UpArrow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLeftTreeArea_Views)).EndInit();
			this.tabctrlTreeViews.ResumeLayout(false);
			this.tabPagePhysicalView.ResumeLayout(false);
			this.tabPageLogicalViews.ResumeLayout(false);
			this.tabPageLogicalViews.PerformLayout();
			this.toolStripContainer2.ContentPanel.ResumeLayout(false);
			this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer2.TopToolStripPanel.PerformLayout();
			this.toolStripContainer2.ResumeLayout(false);
			this.toolStripContainer2.PerformLayout();
			this.toolStrip_LogicalViews.ResumeLayout(false);
			this.toolStrip_LogicalViews.PerformLayout();
			this.tabPageBuckets.ResumeLayout(false);
			this.contextMenuStrip_Buckets.ResumeLayout(false);
			this.toolInfo.ResumeLayout(false);
			this.toolInfo.PerformLayout();
			this.splitThumbs.Panel1.ResumeLayout(false);
			this.splitThumbs.Panel2.ResumeLayout(false);
			this.splitThumbs.Panel2.PerformLayout();
			this.splitThumbs.ResumeLayout(false);
			this.gbFilterInfo.ResumeLayout(false);
			this.gbFilterInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.datagridImgs)).EndInit();
			this.contextMenuStrip_BucketImageThumbs.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.toolImageOps.ResumeLayout(false);
			this.toolImageOps.PerformLayout();
			this.toolParentEtc.ResumeLayout(false);
			this.toolParentEtc.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_polyimageCard)).EndInit();
			this.ResumeLayout(false);

		}
	};

	#pragma warning restore 1591
}

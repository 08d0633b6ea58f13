using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;

using PhotoHelpers;
using PhotoMidTier;
using PhotoDataAccess;

namespace PhotoDB
{
    /// <summary>
    /// Generates an HTML view of the full data for the selected rows.
    /// </summary>
    public class FullDataView : System.Windows.Forms.Form
    {
        private System.Data.DataRowView[] m_dataRows;

        private System.Windows.Forms.GroupBox gbProgress;
        private System.Windows.Forms.CheckBox cbExtractingData;
        private System.Windows.Forms.CheckBox cbDisplayPreview;
        private System.Windows.Forms.GroupBox gbConvertingImages;
        private System.Windows.Forms.CheckBox cbCreatingFolders;
        private AxPOLYIMAGE2Lib.AxImageBox2 m_Preview;
        private System.Windows.Forms.CheckBox cbConvertingImages;
        private System.Windows.Forms.CheckBox cbCreatingEmail;
        private System.Windows.Forms.CheckBox cbCopyingImages;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// When true, images are linked from their original location and are not copied or resized.
        /// </summary>
        private bool bGenHtmlUsingSrcFile = false;
        
        private ConfigSettings m_configSettings = ConfigSettings.Instance();

        /// <summary>
        /// The single quotes are part of the value so it can be appended directly as an attribute
        /// value.
        /// </summary>
        private string m_strFieldLabelColor = "'#660000'";
        private string m_strFieldDataColor = "'#666666'";

        private int m_iImageWidth = 400;
        private int m_iImageHeight = 300;

        public string m_strTempFolder = "";
        public string m_strDBGFolder = "LorroRia_FDView";
        public string m_strHtmlFilename = "FDView.htm";
        
        private ArrayList straFilesToAttach = new ArrayList();

        private int m_iExifColCntMax = 3;
        private int m_iExifColCnt = 0;
        private int m_iExifRowCnt = 0;

        private FolderDataView m_folderDataView = FolderDataView.Instance();
        private string m_strEmailBody = "";

        private IContainer components = null;

        public FullDataView(System.Data.DataRowView[] dataRows)
        {
            // Set the rows given
            m_dataRows = dataRows;

            // Windows form stuff        
            InitializeComponent();
        }

        private void FullDataView_Load(object sender, System.EventArgs e)
        {
        }

        public void Generate()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Force pause
                this.Update();
                // The work below runs on the UI thread. Update and DoEvents let the dialog repaint
                // the checkbox just ticked before the next long step blocks it. Cancel clicks are
                // only handled at these points.
                System.Windows.Forms.Application.DoEvents();

                // Get settings
                GetSettings();
                
                // Create the temporary folder
                cbCreatingFolders.Enabled = true;
                // Each step's checkbox is ticked and enabled while the step runs, then disabled so
                // it stays ticked but greyed once done.
                cbCreatingFolders.Checked = true;
                if (!CreateTempFolder())
                    return;
                cbCreatingFolders.Enabled = false;

                // Force pause
                this.Update();
                System.Windows.Forms.Application.DoEvents();

                if (!bGenHtmlUsingSrcFile)
                {
                    // Copy the files
                    cbCopyingImages.Enabled = true;
                    cbCopyingImages.Checked = true;
                    FileMoveCopy fileMoveCopy = new FileMoveCopy();
                    fileMoveCopy.CopySelectedFiles(m_dataRows, m_strTempFolder, true, FileDataOperation.Copy);
                    cbCopyingImages.Enabled = false;

                    // Force pause
                    this.Update();
                    System.Windows.Forms.Application.DoEvents();

                    // Convert the File Sizes
                    cbConvertingImages.Enabled = true;
                    cbConvertingImages.Checked = true;
                    // Source and destination are the same folder, so the resized images are
                    // written where the copies were made.
                    ConvertFiles(m_strTempFolder, m_strTempFolder, m_iImageWidth, m_iImageHeight);
                    cbConvertingImages.Enabled = false;
                }

                // Extract all the rows data and build the email body
                cbExtractingData.Enabled = true;
                cbExtractingData.Checked = true;
                ExtractDataAndCreateBody();
                cbExtractingData.Enabled = false;

                // Force pause
                this.Update();
                System.Windows.Forms.Application.DoEvents();

                // Generate the html and write it into the temp folder
                cbCreatingEmail.Enabled = true;
                cbCreatingEmail.Checked = true;
                WriteHtmlFile();
                cbCreatingEmail.Enabled = false;

                // Force pause
                this.Update();
                System.Windows.Forms.Application.DoEvents();

            }
            catch ( Exception e ) 
            {
                // Any failure in a step ends up here, and the dialog still closes below.
                MessageBox.Show ( this, "Full DataView Generation FAILED\r\n\r\n" + e.Message + "\r\n", 
                    "LorroRia", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

            Cursor.Current = Cursors.Default;
            this.Close();
        }

        //-------------------------------------------------------------
        // Get Settings
        //
        // Set the image size used for the conversion
        //-------------------------------------------------------------
        private void GetSettings()
        {
            // This always resets the size to 400 by 300, whatever was set before.
            m_iImageWidth = 400;
            m_iImageHeight = 300;
        }

        //-------------------------------------------------------------
        // Create Temp Folder
        //
        // Delete the folder, if it exists, and then 
        // create it.
        //
        // returns:
        //		true	temp folder is ready for use
        //		false	could not get the finished temp folder ready
        //-------------------------------------------------------------
        private bool CreateTempFolder()
        {
            bool bRetOk = false;
	
            try
            {
                // build the path and folder name string
                m_strTempFolder = FileUtils.EnsureBackslash(Path.GetTempPath()) + m_strDBGFolder;

                // delete the folder if it exists
                if ( FileUtils.FolderExists(m_strTempFolder) )
                    FileUtils.DeleteFolder(m_strTempFolder, true);

                // create the folder
                FileUtils.CreateFolder(m_strTempFolder);

                bRetOk = true;
            }
            catch ( Exception e )
            {
                // The user is told here. The caller only sees false and stops.
                MessageBox.Show ( "Full Data View Generation Failed.\r\n\r\nCreation of a temporary folder to generate the html failed.\r\nError info:\r\n\r\n" + e.Message, 
                    "LorroRia", MessageBoxButtons.OK, MessageBoxIcon.Error );

                bRetOk = false;
            }

            // return results
            return bRetOk;
        }

        //-------------------------------------------------------------
        // Convert Files
        //
        // Resize the files to the given size and write them to
        // the destination folder.
        //-------------------------------------------------------------
        private void ConvertFiles(string strSrcFolder, string strDestFolder, int iWidth, int iHeight)
        {
            try
            {
                // get config settings
                ConvConfig configSettings = new ConvConfig();
                configSettings.iCustomHeight = iHeight;
                configSettings.iCustomWidth = iWidth;
                // These codes are passed through to ConvConfig unchanged. Changing them changes
                // how PerformConversion sizes and places the output.
                configSettings.iSizeType = (int)ConvSizeType.Custom;
                configSettings.iJpgQty = 80;
                configSettings.iLocType = 3;
                // Without mirroring, every converted file goes straight into strLocFolder. That
                // flat layout is what the bare-file-name lookup in ExtractFilesData relies on.
                configSettings.bMirrorFolderStruct = false;
                configSettings.strLocFolder = strDestFolder;

                // create instance
                PerformConversion pc = new PerformConversion ( configSettings, null, m_Preview );
                
                // call to convert the entire folder structure
                pc.ConvFolder( strSrcFolder );
            }
            catch ( Exception e )
            {
                // Errors are only written to the console, so generation carries on with whatever
                // images are in the folder.
                Console.WriteLine( e.Message );
            }
        }

        private void ExtractDataAndCreateBody()
        {
            // Create the email body for each row
            ExtractFilesData(m_dataRows);

            // Save the current filter
            m_folderDataView.StoreCurrFilter();

            try
            {
                // Extract & Create Data for folder contents
                ExtractFoldersData();
            }
            finally
            {
                // Restore the current filter
                m_folderDataView.RestoreFilter();
            }
        }

        private void ExtractFoldersData()
        {
            string strFolderFilter;

            foreach ( System.Data.DataRowView dataRow in m_dataRows )
            {
                // A DBNull here throws, and Generate's catch ends the whole run.
                if ( Convert.ToBoolean(dataRow["is_a_folder"]) == true )
                {
                    // Set up the folder filter to match
                    // any image files in this folder ( a "like" query )

                    strFolderFilter = Convert.ToString(dataRow["img_loc"]);
                    // The folder view is a shared instance. Setting this filter changes what every
                    // other user of it sees until the filter is restored.
                    m_folderDataView.SetFolderFilter_Like(strFolderFilter);

                    // Take all of the rows in this sub folder and put them in a single dimension array
                    DataRowView[] dataRowsInFolder = new DataRowView[m_folderDataView.m_folderDataView.Count];
                    int iIdx = 0;
                    foreach ( System.Data.DataRowView dataRowInFolder in m_folderDataView.m_folderDataView )
                    {
                        dataRowsInFolder[iIdx++] = dataRowInFolder;
                    }

                    // Build email for this folders contents
                    ExtractFilesData(dataRowsInFolder);

                    // Restore the filter
                    m_folderDataView.RestoreFilter();
                }
            }
        }

        private void ExtractFilesData(System.Data.DataRowView[] dataRowView)
        {
            PhotoInfo photoInfo = new PhotoInfo();
            
            // Clear the array of files attached to this email
            straFilesToAttach.Clear();

            string strBody;
            string strImageFile;

            foreach ( System.Data.DataRowView dataRow in dataRowView )
            {
                // Folder rows add no entry of their own. Their contents are added by
                // ExtractFoldersData.
                if ( Convert.ToBoolean(dataRow["is_a_folder"]) == false )
                {
                    strBody = "";

                    // Append standard data fields
                    BuildDataPortion(ref strBody, dataRow);

                    // Append EXIF data
                    BuildExifPortion(ref strBody, dataRow);

                    // Add the image file path.
                    if ( !bGenHtmlUsingSrcFile )
                    {
                        // This must build the same path that CreateTempFolder puts in
                        // m_strTempFolder. The image is then looked up by its bare file name in
                        // that folder.
                        strImageFile = FileUtils.EnsureBackslash(Path.GetTempPath()) + FileUtils.EnsureBackslash(m_strDBGFolder);
                        strImageFile = strImageFile + FileUtils.StripPath(Convert.ToString(dataRow["img_loc"]));
                    }
                    else
                    {
                        strImageFile = Convert.ToString(dataRow["img_loc"]);
                    }

                    if ( !FileUtils.FileExists(strImageFile) )
                    {
                        // If the file is missing, the missing-image icon is shown in its place so
                        // the entry still has a picture.
                        strImageFile = SettingsNonPersistent.IconPath_MissingImage;
                    }

                    // The src attribute has no quotes, so the path goes through FormatWebSpaces.
                    // Images from the source folder are not resized, so only the height and width
                    // attributes scale them to 400 by 300.
                    if ( !bGenHtmlUsingSrcFile )
                        strBody = strBody + "<p><img src=file:///" + GeneralHelpers.FormatWebSpaces(strImageFile) + "></p>";
                    else
                        strBody = strBody + "<p><img src=file:///" + GeneralHelpers.FormatWebSpaces(strImageFile) + 
                            " height='300' width='400'></p>";

                    // The body builds up over every ExtractFilesData call and is written out as a
                    // whole by WriteHtmlFile.
                    m_strEmailBody += strBody;
                }
            }
        }

        private void BuildDataPortion(ref string strHTML, System.Data.DataRowView dataRow )
        {
            // Settings
            bool bTitle = true;
            bool bAuthor = true;
            bool bSubject = true;
            bool bKeywords = true;
            bool bNotes = true;
            bool bDescription = true;
            bool bFilename = true;
            bool bFilesize = true;
            int iMaxSingleRowWidth = 160;
            string strSpace3 = "&nbsp;&nbsp;&nbsp;";

            string	strData = "";

            // Title
            if ( bTitle == true )
                strData = strData + "<font color=" + m_strFieldLabelColor + " size='3'><b>Title: </b></font><font color=" + 
                    m_strFieldDataColor + " size='3'>" + Convert.ToString(dataRow["title"]) + "</font>";

            // Author
            if ( bAuthor == true )
            {
                if ( strData.Length > iMaxSingleRowWidth )
                    strData += "<br>";
                else if ( strData.Length != 0 )
                    strData += strSpace3;
                
                strData = strData + "<font color=" + m_strFieldLabelColor + " size='3'><b>Author: </b></font><font color=" + 
                    m_strFieldDataColor + " size='3'>" + Convert.ToString(dataRow["author"]) + "</font>";
            }

            // Subject
            if ( bSubject == true )
            {
                if ( strData.Length != 0 )
                    strData = strData + strSpace3;

                strData = strData + "<font color=" + m_strFieldLabelColor + " size='3'><b>Subject: </b></font><font color=" + 
                    m_strFieldDataColor + " size='3'>" + Convert.ToString(dataRow["subject"]) + "</font>";
            }

            // Title, Author and Subject share one line, which is ended here before the keyword
            // block.
            if ( strData != "" )
                strData = strData + "<br>";

            // Keywords
            if ( bKeywords == true )
                strData = strData + "<font color=" + m_strFieldLabelColor + " size='-1'><b>Keywords: </b></font><br><font color=" + 
                    m_strFieldDataColor + " size='-1'>" + Convert.ToString(dataRow["keywords"]) + "</font><br>";

            // Notes
            if ( bNotes == true )
                strData = strData + "<font color=" + m_strFieldLabelColor + " size='-1'><b>Notes: </b></font><br><font color=" + 
                    m_strFieldDataColor + " size='-1'>" + Convert.ToString(dataRow["notes"]) + "</font><br>";

            // Description
            if ( bDescription == true )
                strData = strData + "<font color=" + m_strFieldLabelColor + " size='-1'><b>Description: </b></font><br><font color=" + 
                    m_strFieldDataColor + " size='-1'>" + Convert.ToString(dataRow["description"]) + "</font><br>";

            // Filename
            if ( bFilename == true )
            {
                strData = strData + "<font color=" + m_strFieldLabelColor + " size='-1'><b>File: </b></font><font color=" + 
                    m_strFieldDataColor + " size='-1'>" + Convert.ToString(dataRow["img_loc"]) + "</font>";

                // This setting only chooses what follows the file name. The File Size block below
                // is still added whichever way it is set.
                if ( m_configSettings.GetBoolColumn( ConfigSettings.SETTINGS_EmailIncFilesize, ConfigSettings.DEF_EmailIncFilesize ) == false )
                    strData = strData + "<br>";
                else
                    strData = strData + strSpace3;
            }

            // File Size
            if ( bFilesize == true )
            {
                // space between items
                if ( strData.Length != 0 && bFilename == true )
                    strData = strData + strSpace3;

                // file size
                string strFilename, strFileSize;
                strFilename = Convert.ToString(dataRow["img_loc"]);
                // The size is read from the original file at img_loc, not from the resized copy.
                // Bytes are divided by 1000, not 1024, so 2,500,000 bytes shows as 2500k.
                strFileSize = Convert.ToString(FileUtils.FileSize(strFilename)/1000);
                strData = strData + "<font color=" + m_strFieldLabelColor + " size='-1'><b> File Size: </b></font><font color=" + 
                    m_strFieldDataColor + " size='-1'>" + strFileSize + "k</font>";
            }

            if ( strData != "" )
            {
                // add the top bar
                strData = "<b><hr></b>" + strData;

                strHTML = strHTML + strData;
            }
        }

        private void BuildExifPortion(ref string strHTML, System.Data.DataRowView dataRow )
        {
            bool bCamera = true;
            bool bDateTaken = true;
            bool bWidthHeight = true;
            bool bExposure = true;
            bool bFnumber = true;
            bool bAperture = true;
            bool bIso = true;
            bool bFlash = true;

            if (
                bCamera == false &&
                bWidthHeight == false &&
                bExposure == false &&
                bFnumber == false &&
                bAperture == false &&
                bIso == false &&
                bFlash == false
                 )
            {
                return;
            }

            try
            {
                // The column count is reset for each photo so its table starts on a new row, even
                // if the previous table ended part way through a row.
                m_iExifColCnt = 0;
                strHTML = strHTML + "<table width='600' border='1'>";

                if ( bCamera == true )
                {
                    HtmlAddColumn( ref strHTML, "Camera", Convert.ToString(dataRow["camera_model"]) );
                }
                if ( bDateTaken == true )
                {
                    HtmlAddColumn( ref strHTML, "Date Taken", Convert.ToString(dataRow["date_taken"]) );
                }
                if ( bWidthHeight == true )
                {
                    HtmlAddColumn( ref strHTML, "Width and Height", Convert.ToString(dataRow["width"]) + " x " + Convert.ToString(dataRow["height"]) );
                }
                if ( bExposure == true )
                {
                    HtmlAddColumn( ref strHTML, "Exposure", Convert.ToString(dataRow["strExposure"]) );
                }
                if ( bFnumber == true )
                {
                    HtmlAddColumn( ref strHTML, "F Number", Convert.ToString(dataRow["f_number"]) );
                }
                if ( bAperture == true )
                {
                    HtmlAddColumn( ref strHTML, "Aperture", Convert.ToString(dataRow["strAperture"]) );
                }
                if ( bIso == true )
                {
                    HtmlAddColumn( ref strHTML, "ISO", Convert.ToString(dataRow["iso"]) );
                }
                if ( bFlash == true )
                {
                    string strFlashFired = "No";
                    // Convert.ToBoolean throws InvalidCastException on DBNull. The catch below
                    // then skips the remaining cells, but the table is still closed.
                    if ( Convert.ToBoolean(dataRow["flash_fired"]) == true )
                        strFlashFired = "Yes";

                    HtmlAddColumn( ref strHTML, "Flash Fired", strFlashFired );
                }
            }
            catch ( Exception e )
            {
                System.Console.Write ( e.Message );
            }

            // Fill in the gaps...
            if ( m_iExifColCnt != m_iExifColCntMax )
            {
                if ( m_iExifColCnt != 0 )
                {
                    for ( int i=m_iExifColCnt; i<m_iExifColCntMax; i++ )
                        strHTML = strHTML + "<td>&nbsp;</td>";
                }

                strHTML = strHTML + "</tr>";
            }

            // Close the table
            strHTML = strHTML + "</table>";
        }

        private void HtmlAddColumn(ref string strHTML, string strColLabel, string strData )
        {
            if ( m_iExifColCnt == 0 )
            {
                // The row count goes on growing across photos and is never reset here.
                m_iExifRowCnt++;
                strHTML = strHTML + "<tr>"; 
            }

            strHTML = strHTML + "<td>";
            strHTML = strHTML + "<font size='-1'>";
            strHTML = strHTML + strColLabel + ": " + strData;	
            strHTML = strHTML + "</td>";
	
            // A row is closed after its third cell and the count goes back to zero, so the next
            // cell opens a new row.
            if ( (m_iExifColCnt+1) == m_iExifColCntMax )
            {
                m_iExifColCnt = 0;
                strHTML = strHTML + "</tr>";
            }
            else
            {
                m_iExifColCnt++;
            }
        }

        private void WriteHtmlFile()
        {
            string	strHtmlFile = m_strTempFolder + "\\" + m_strHtmlFilename;

            // Create a file and write the HTML to it
            FileStream fs = new FileStream(strHtmlFile, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(m_strEmailBody);
            sw.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullDataView));
            this.gbProgress = new System.Windows.Forms.GroupBox();
            this.cbExtractingData = new System.Windows.Forms.CheckBox();
            this.cbDisplayPreview = new System.Windows.Forms.CheckBox();
            this.gbConvertingImages = new System.Windows.Forms.GroupBox();
            this.cbCreatingFolders = new System.Windows.Forms.CheckBox();
            this.m_Preview = new AxPOLYIMAGE2Lib.AxImageBox2();
            this.cbConvertingImages = new System.Windows.Forms.CheckBox();
            this.cbCreatingEmail = new System.Windows.Forms.CheckBox();
            this.cbCopyingImages = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Preview)).BeginInit();
            this.SuspendLayout();
            // 
            // gbProgress
            // 
            this.gbProgress.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.gbProgress.Controls.Add(this.cbExtractingData);
            this.gbProgress.Controls.Add(this.cbDisplayPreview);
            this.gbProgress.Controls.Add(this.gbConvertingImages);
            this.gbProgress.Controls.Add(this.cbCreatingFolders);
            this.gbProgress.Controls.Add(this.m_Preview);
            this.gbProgress.Controls.Add(this.cbConvertingImages);
            this.gbProgress.Controls.Add(this.cbCreatingEmail);
            this.gbProgress.Controls.Add(this.cbCopyingImages);
            this.gbProgress.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbProgress.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbProgress.Location = new System.Drawing.Point(12, 11);
            this.gbProgress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.Size = new System.Drawing.Size(507, 191);
            this.gbProgress.TabIndex = 35;
            this.gbProgress.TabStop = false;
            this.gbProgress.Text = " > Progress <";
            // 
            // cbExtractingData
            // 
            this.cbExtractingData.AutoSize = true;
            this.cbExtractingData.Enabled = false;
            this.cbExtractingData.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbExtractingData.Location = new System.Drawing.Point(6, 103);
            this.cbExtractingData.Name = "cbExtractingData";
            this.cbExtractingData.Size = new System.Drawing.Size(119, 21);
            this.cbExtractingData.TabIndex = 35;
            this.cbExtractingData.Text = "Extracting Data";
            // 
            // cbDisplayPreview
            // 
            this.cbDisplayPreview.AutoSize = true;
            this.cbDisplayPreview.Enabled = false;
            this.cbDisplayPreview.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbDisplayPreview.Location = new System.Drawing.Point(6, 153);
            this.cbDisplayPreview.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.cbDisplayPreview.Name = "cbDisplayPreview";
            this.cbDisplayPreview.Size = new System.Drawing.Size(54, 21);
            this.cbDisplayPreview.TabIndex = 34;
            this.cbDisplayPreview.Text = "Done";
            // 
            // gbConvertingImages
            // 
            this.gbConvertingImages.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbConvertingImages.Location = new System.Drawing.Point(164, 75);
            this.gbConvertingImages.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.gbConvertingImages.Name = "gbConvertingImages";
            this.gbConvertingImages.Size = new System.Drawing.Size(119, 19);
            this.gbConvertingImages.TabIndex = 33;
            this.gbConvertingImages.TabStop = false;
            // 
            // cbCreatingFolders
            // 
            this.cbCreatingFolders.AutoSize = true;
            this.cbCreatingFolders.Enabled = false;
            this.cbCreatingFolders.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbCreatingFolders.Location = new System.Drawing.Point(6, 28);
            this.cbCreatingFolders.Name = "cbCreatingFolders";
            this.cbCreatingFolders.Size = new System.Drawing.Size(181, 21);
            this.cbCreatingFolders.TabIndex = 31;
            this.cbCreatingFolders.Text = "Creating Temporary Folders";
            // 
            // m_Preview
            // 
            this.m_Preview.Location = new System.Drawing.Point(293, 22);
            this.m_Preview.Name = "m_Preview";
            this.m_Preview.OcxState = ((AxHost.State)(resources.GetObject("m_Preview.OcxState")));
            this.m_Preview.Size = new System.Drawing.Size(198, 155);
            this.m_Preview.TabIndex = 29;
            // 
            // cbConvertingImages
            // 
            this.cbConvertingImages.AutoSize = true;
            this.cbConvertingImages.Enabled = false;
            this.cbConvertingImages.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbConvertingImages.Location = new System.Drawing.Point(6, 78);
            this.cbConvertingImages.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.cbConvertingImages.Name = "cbConvertingImages";
            this.cbConvertingImages.Size = new System.Drawing.Size(157, 21);
            this.cbConvertingImages.TabIndex = 15;
            this.cbConvertingImages.Text = "Converting Image Sizes";
            // 
            // cbCreatingEmail
            // 
            this.cbCreatingEmail.AutoSize = true;
            this.cbCreatingEmail.Enabled = false;
            this.cbCreatingEmail.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbCreatingEmail.Location = new System.Drawing.Point(6, 128);
            this.cbCreatingEmail.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.cbCreatingEmail.Name = "cbCreatingEmail";
            this.cbCreatingEmail.Size = new System.Drawing.Size(164, 21);
            this.cbCreatingEmail.TabIndex = 4;
            this.cbCreatingEmail.Text = "Creating the View HTML";
            // 
            // cbCopyingImages
            // 
            this.cbCopyingImages.AutoSize = true;
            this.cbCopyingImages.Enabled = false;
            this.cbCopyingImages.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbCopyingImages.Location = new System.Drawing.Point(6, 53);
            this.cbCopyingImages.Name = "cbCopyingImages";
            this.cbCopyingImages.Size = new System.Drawing.Size(95, 21);
            this.cbCopyingImages.TabIndex = 5;
            this.cbCopyingImages.Text = "Copy Images";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(232, 211);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 36;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FullDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 243);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbProgress);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FullDataView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LorroRia: Generate Full Data View";
            this.Load += new System.EventHandler(this.FullDataView_Load);
            this.gbProgress.ResumeLayout(false);
            this.gbProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Preview)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

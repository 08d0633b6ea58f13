/*
 * Builds an email from the selected photo rows and uses this form to show progress through a fixed
 * series of steps. Generate runs them in order: read settings, recreate a folder under the system
 * temp path, copy the photos there (originals go into an attachments subfolder when configured),
 * resize and watermark them, and then build the message content. For a desktop mail client, HTML
 * fragments collect in m_strEmailBody and attachment paths collect in straFilesToAttach, and a
 * MapiMailMessage is then shown. For webmail, the rows collect in m_alPDFRows, a PDF is written
 * with iTextSharp, and that PDF is handed to WebmailCompleteForm. Conversion options reach the
 * converter through values written into the shared ConfigSettings object, and the HTML EXIF tables
 * depend on the m_iExifColCnt counter that BuildExifPortion and HtmlAddColumn share.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WebGallery
{
	/// <summary>
	/// A progress dialog that does its work only when a caller builds it with rows and then calls
	/// Generate. Generate closes the form after its steps finish, or after it reports an exception
	/// it caught.
	/// </summary>
	public class GenerateEmail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbProgress;
		/// <summary>
		/// Each of these checkboxes starts disabled. Generate enables and checks one while its step
		/// runs, then disables it again, so the checked boxes show the steps already reached.
		/// </summary>
		private System.Windows.Forms.CheckBox cbExtractingData;
		private System.Windows.Forms.CheckBox cbDisplayPreview;
		private System.Windows.Forms.GroupBox gbConvertingImages;
		private System.Windows.Forms.CheckBox cbCreatingFolders;
		/// <summary>
		/// An ActiveX image box that is passed to PerformConversion in both conversion methods.
		/// </summary>
		private AxPOLYIMAGE2Lib.AxImageBox2 m_Preview;
		private System.Windows.Forms.CheckBox cbConvertingImages;
		private System.Windows.Forms.CheckBox cbCreatingEmail;
		private System.Windows.Forms.CheckBox cbCopyingImages;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// The rows given to the constructor. Rows flagged is_a_folder are not emailed themselves;
		/// ExtractFoldersData expands each one into the rows the folder view returns for it.
		/// </summary>
		private System.Data.DataRowView[] m_dataRows;
		/// <summary>
		/// Disposes only the designer container. The other fields are not released here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer-generated layout. The Cancel button's Click handler and the form's Load handler
		/// are the only events wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateEmail));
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
			this.gbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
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
			this.cbDisplayPreview.Size = new System.Drawing.Size(178, 21);
			this.cbDisplayPreview.TabIndex = 34;
			this.cbDisplayPreview.Text = "Calling default eMail client";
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
			this.cbCreatingFolders.Size = new System.Drawing.Size(147, 21);
			this.cbCreatingFolders.TabIndex = 31;
			this.cbCreatingFolders.Text = "Creating Site Folders";
			// 
			// m_Preview
			// 
			this.m_Preview.Location = new System.Drawing.Point(293, 22);
			this.m_Preview.Name = "m_Preview";
			this.m_Preview.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_Preview.OcxState")));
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
			this.cbCreatingEmail.Size = new System.Drawing.Size(130, 21);
			this.cbCreatingEmail.TabIndex = 4;
			this.cbCreatingEmail.Text = "Creating the eMail";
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
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(232, 211);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 36;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// GenerateEmail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(532, 243);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gbProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GenerateEmail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DBGallery: Generate eMail";
			this.Load += new System.EventHandler(this.GenerateEmail_Load);
			this.gbProgress.ResumeLayout(false);
			this.gbProgress.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_Preview)).EndInit();
			this.ResumeLayout(false);

		}
		#region class variables
		/// <summary>
		/// The designer's component container, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The configuration object shared with the rest of the program. The conversion methods
		/// write the destination folder and size options into it just before ConvConfig loads its
		/// email-gallery settings.
		/// </summary>
		PhotoDataAccess.ConfigSettings m_configSettings = PhotoDataAccess.ConfigSettings.Instance();

		/// <summary>
		/// Set by CreateTempFolder and empty until then, so every step that builds paths from it
		/// must run after that call.
		/// </summary>
		string m_strTempEmailFolder = "";
		string m_strDBGFolder = "DBGallery_eMail";
		/// <summary>
		/// Starts with a backslash so it can be appended directly. For example,
		/// "C:\Temp\DBGallery_eMail" plus this gives "C:\Temp\DBGallery_eMail\attachments".
		/// </summary>
		string m_strAttachFolder = @"\attachments";

		/// <summary>
		/// The default target size of 400 x 300. It is kept when the stored standard-size choice
		/// matches none of the cases in GetSettings.
		/// </summary>
		int m_iImageWidth = 400;
		int m_iImageHeight = 300;
		/// <summary>
		/// Full paths of the files to attach, filled by ExtractFilesData and read by
		/// SendEmailToDefaultClient.
		/// </summary>
		System.Collections.ArrayList straFilesToAttach = new System.Collections.ArrayList();
		/// <summary>
		/// MIME part ids for the .eml builder, kept in the same order as the photos it embeds.
		/// </summary>
		System.Collections.ArrayList straGuidsForAttach = new System.Collections.ArrayList();
		/// <summary>
		/// Rows collected for the PDF in webmail mode: the selected rows first, then the rows of
		/// each selected folder.
		/// </summary>
		System.Collections.ArrayList m_alPDFRows = new System.Collections.ArrayList();

		/// <summary>
		/// The number of cells per row in the EXIF tables, used by both the HTML and the PDF
		/// builders.
		/// </summary>
		int m_iExifColCntMax = 3;
		/// <summary>
		/// Cells already written in the current HTML EXIF row. When it is 0, no row is open.
		/// </summary>
		int m_iExifColCnt = 0;
		/// <summary>
		/// Counts HTML EXIF rows opened. It is only ever incremented, never reset here.
		/// </summary>
		int m_iExifRowCnt = 0;

		/// <summary>
		/// The font for field values in the PDF, used by AddPDFField and PDFAddColumn.
		/// </summary>
		iTextSharp.text.Font fontData = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.HELVETICA, 8, iTextSharp.text.Font.BOLD);
		/// <summary>
		/// The font for field labels in the PDF.
		/// </summary>
		iTextSharp.text.Font fontLabel = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.TIMES, 10, iTextSharp.text.Font.ITALIC);
		/// <summary>
		/// The shared folder view. Its filter is changed to list the contents of each folder, so it
		/// is saved and restored around that work.
		/// </summary>
		PhotoMidTier.FolderDataView m_folderDataView = PhotoMidTier.FolderDataView.Instance();
		/// <summary>
		/// The HTML body for the desktop mail client. It is only ever appended to.
		/// </summary>
		string m_strEmailBody = "";
		/// <summary>
		/// Set by GetSettings. It chooses between the PDF/webmail path and the MAPI/HTML path.
		/// </summary>
		bool m_bUsingWebmail = false;
		#endregion class variables

		/// <summary>
		/// Only stores the rows and builds the controls. No files are touched until Generate runs.
		/// </summary>
		public GenerateEmail(System.Data.DataRowView[] dataRows)
		{
			m_dataRows = dataRows;
			InitializeComponent();
		}

		/// <summary>
		/// Shows a MAPI message with a fixed HTML body, one recipient and one attachment, and
		/// reports any exception in a message box.
		/// </summary>
		private void SimpleSendEmailSample( object sender, System.EventArgs e)
		{
			try
			{
				string strBody = "<b>Description:</b>Everyone loves this one.<br><p><img style=\"margin-left: 0px; margin-top: 5px; margin-right: 10px; margin-bottom: 0px; float: left; border: 1px solid black;\" src=\"file:///C|/tmp/Pics/submitting/12.Birds taking flight in Sarnia.jpg\" width=\"110\" height=\"110\">Start Your Text Here</p>\"<br><b>Title:</b>The Photo";

				MapiMailMessage message = new MapiMailMessage("Test Message", strBody );
				message.Recipients.Add("Test@Test.com");
				message.Files.Add(@"C:\tmp\tmp.txt");
				message.ShowDialog();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Empty. All the work starts from Generate, not from Load.
		/// </summary>
		private void GenerateEmail_Load(object sender, System.EventArgs e)
		{}

		/// <summary>
		/// Generate runs on the UI thread and calls Application.DoEvents between steps, so this
		/// click can be handled between those steps.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Runs every step in sequence on the calling thread. It calls Update and DoEvents after
		/// each stage so the checkbox changes get painted while the blocking work runs.
		/// </summary>
		public void Generate()
		{
			Cursor.Current = Cursors.WaitCursor;   
			try
			{
				// Paints the form before the first long step, since nothing else repaints it while
				// the steps block the thread.
				Update();
				Application.DoEvents();

				GetSettings();

				// The "Calling default eMail client" step only happens on the MAPI path, so it is
				// hidden in webmail mode.
				cbDisplayPreview.Visible = !m_bUsingWebmail;

				cbCreatingFolders.Enabled = true;
				cbCreatingFolders.Checked = true;

				// CreateTempFolder reports its own error. Returning here skips every later step,
				// including the cursor reset and the Close at the end.
				if( !CreateTempFolder() ) return;

				cbCreatingFolders.Enabled = false;
				Update();
				Application.DoEvents();

				cbCopyingImages.Enabled = true;
				cbCopyingImages.Checked = true;
				PhotoMidTier.FileMoveCopy fileObj = new PhotoMidTier.FileMoveCopy();
				// Advanced options, include-original and not-as-JPEG all set: the unchanged
				// originals are copied into the attachments folder. In the JPEG case they are
				// produced later by conversion instead.
				if( m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions)
					&& m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginal,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginal)
					&& !m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginalAsJpg,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginalAsJpg)
					)
				{
					fileObj.CopySelectedFiles(m_dataRows, m_strTempEmailFolder + m_strAttachFolder, true, PhotoHelpers.FileDataOperation.Copy);
				}
				// These root copies are the ones that are resized, watermarked, and then embedded
				// or attached below.
				fileObj.CopySelectedFiles( m_dataRows, m_strTempEmailFolder, true, PhotoHelpers.FileDataOperation.Copy );
				cbCopyingImages.Enabled = false;
				Update();
				Application.DoEvents();

				cbConvertingImages.Enabled = true;
				cbConvertingImages.Checked = true;
				// Runs before ConvertFiles, which writes its resized output into the same folder
				// it reads from.
				if( m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions)
					&& m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginal,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginal)
					&& m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginalAsJpg,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginalAsJpg)
					)
				{
					// When originals are sent as JPEG, the copy above is skipped and the copies,
					// still at their original size here, are converted into the attachments folder.
					ConvertFilesForAttach( m_strTempEmailFolder, m_strTempEmailFolder + m_strAttachFolder, 0, 0 );
				}
				// Resizes the copies in place to the size chosen in GetSettings, or keeps their
				// size when the original-size setting is on.
				ConvertFiles( m_strTempEmailFolder, m_strTempEmailFolder, m_iImageWidth, m_iImageHeight );
				cbConvertingImages.Enabled = false;
				// Watermarking comes after resizing, so it works on the folder holding the final
				// sized copies.
				PhotoMidTier.Watermarks.WatermarkAFolder( m_strTempEmailFolder );

				cbExtractingData.Enabled = true;
				cbExtractingData.Checked = true;
				// In webmail mode this call also writes the PDF and opens the webmail form.
				ExtractDataAndCreateBody();
				cbExtractingData.Enabled = false;
				Update();
				Application.DoEvents();

				// Only the desktop-client path sends through MAPI. Webmail has already been handed
				// off inside ExtractDataAndCreateBody.
				if( !m_bUsingWebmail )
				{
					cbCreatingEmail.Enabled = true;
					cbCreatingEmail.Checked = true;
					SendEmailToDefaultClient();
					cbCreatingEmail.Enabled = false;
					Update();
					Application.DoEvents();
				}
			}
			catch( Exception exp )
			{
				// Catches failures from copying, watermarking and content building. The conversion
				// steps handle their own exceptions, so those never reach this handler.
				MessageBox.Show( this, 
					"eMail Generation FAILED" 
					+ "\r\n\r\n"
					+ exp.Message
					+ "\r\n" 
					, "DBGallery", MessageBoxButtons.OK, MessageBoxIcon.Error ); 
			}
			Cursor.Current = Cursors.Default;
			Close();
		}

		/// <summary>
		/// Reads the webmail flag and the standard size. For example, a stored Size640x480 gives
		/// 640 x 480. A value matching no case leaves the current width and height unchanged.
		/// </summary>
		private void GetSettings()
		{
			m_bUsingWebmail = m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailUsingWebmail, 
				PhotoDataAccess.ConfigSettings.DEF_EmailUsingWebmail );
			switch( m_configSettings.GetIntColumn( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_StdSizeChosen, 
				PhotoDataAccess.ConfigSettings.DEF_ConvEmail_StdSizeChosen ) )
			{
				case (int)PhotoHelpers.ConvStdSizes.Size200x150: m_iImageWidth = 200;  m_iImageHeight = 150;   break;
				case (int)PhotoHelpers.ConvStdSizes.Size400x300: m_iImageWidth = 400;  m_iImageHeight = 300;   break;
				case (int)PhotoHelpers.ConvStdSizes.Size640x480: m_iImageWidth = 640;  m_iImageHeight = 480;   break;
				case (int)PhotoHelpers.ConvStdSizes.Size800x600: m_iImageWidth = 800;  m_iImageHeight = 600;   break;
				case (int)PhotoHelpers.ConvStdSizes.Size1024x768: m_iImageWidth = 1024; m_iImageHeight = 768;   break;
				case (int)PhotoHelpers.ConvStdSizes.Size2048x1536: m_iImageWidth = 2048; m_iImageHeight = 1536;  break;
			}
		}
		/// <summary>
		/// Returns true once the folder exists. It returns false after showing its own message box,
		/// and Generate then stops.
		/// </summary>
		private bool CreateTempFolder()
		{
			bool bCreated = false;
			try
			{
				// For example, a temp path of "C:\Temp\" gives "C:\Temp\DBGallery_eMail". Any
				// existing folder of that name is deleted first, so nothing from an earlier run is
				// left.
				m_strTempEmailFolder = PhotoHelpers.FileUtils.EnsureBackslash( Path.GetTempPath() ) + m_strDBGFolder;
				if( PhotoHelpers.FileUtils.FolderExists( m_strTempEmailFolder ) )
					PhotoHelpers.FileUtils.DeleteFolder( m_strTempEmailFolder, true );

				PhotoHelpers.FileUtils.CreateFolder( m_strTempEmailFolder );
				// The attachments subfolder depends only on the include-original setting, not on
				// the advanced-options flag that the copy and conversion steps also check.
				if( m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginal, PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginal ) )
					PhotoHelpers.FileUtils.CreateFolder( m_strTempEmailFolder + m_strAttachFolder );

				bCreated = true;
			}
			catch( Exception exp )
			{
				MessageBox.Show( "Email Generation Failed."
					+ "\r\n\r\n"
					+ "Creation of a temporary folder to generate the email failed."
					+ "\r\n"
					+ "Error info:"
					+ "\r\n\r\n"
					+ exp.Message
					, "DBGallery eMail Generation", MessageBoxButtons.OK, MessageBoxIcon.Error );
				bCreated = false;
			}
			return bCreated;
		}
		/// <summary>
		/// Points the email conversion settings at the destination folder with size type NoChange,
		/// then converts every file in the source folder. Exceptions are only written to the
		/// console, so Generate carries on.
		/// </summary>
		private void ConvertFilesForAttach( string strSrcFolder, string strDestFolder, int iWidth, int iHeight )
		{
			m_configSettings.SetColumnValue( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_LocFolder, strDestFolder );
			m_configSettings.SetColumnValue( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_SizeType, (int)PhotoHelpers.ConvSizeType.NoChange );

			try
			{
				PhotoMidTier.ConvConfig convObject = new PhotoMidTier.ConvConfig();
				convObject.LoadSettings_eMailGallery();
				PhotoMidTier.PerformConversion converter = new PhotoMidTier.PerformConversion( convObject, null, m_Preview );
				converter.ConvFolder( strSrcFolder );
			}
			catch( Exception exp )
			{
				System.Console.WriteLine( exp.Message );
			}
		}
		/// <summary>
		/// Writes the destination folder and size options into the settings, then converts the
		/// source folder. Original-size mode uses NoChange; otherwise Custom is used with the given
		/// size, such as 640 x 480. As in ConvertFilesForAttach, errors are written to the console
		/// and swallowed.
		/// </summary>
		private void ConvertFiles( string strSrcFolder, string strDestFolder, int iWidth, int iHeight )
		{
			m_configSettings.SetColumnValue( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_LocFolder, strDestFolder );
			if( m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailOriginalSize, PhotoDataAccess.ConfigSettings.DEF_EmailOriginalSize ) )
			{
				m_configSettings.SetColumnValue( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_SizeType, (int)PhotoHelpers.ConvSizeType.NoChange );
			}
			else
			{	// custom size
				m_configSettings.SetColumnValue( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_SizeType, (int)PhotoHelpers.ConvSizeType.Custom );
				m_configSettings.SetColumnValue( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_CustomWidth, iWidth );
				m_configSettings.SetColumnValue( PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_CustomHeight, iHeight );
			}

			try
			{
				PhotoMidTier.ConvConfig convObject = new PhotoMidTier.ConvConfig();
				convObject.LoadSettings_eMailGallery();
				PhotoMidTier.PerformConversion converter = new PhotoMidTier.PerformConversion( convObject, null, m_Preview );
				converter.ConvFolder( strSrcFolder );
			}
			catch( Exception exp )
			{
				System.Console.WriteLine( exp.Message );
			}
		}

		private void ExtractDataAndCreateBody()
		{
			// Only one output is built: a PDF for webmail, or HTML appended to m_strEmailBody
			// otherwise. The PDF is made once, of the selected rows and the selected folders' rows.
			straFilesToAttach.Clear();
			if( m_bUsingWebmail )
				m_alPDFRows.AddRange( m_dataRows );
			else
				ExtractFilesData( m_dataRows );

			// Saves the folder view's current filter, because ExtractFoldersData replaces it for
			// each folder. RestoreFilter afterwards brings it back.
			m_folderDataView.StoreCurrFilter();
			ExtractFoldersData();
			m_folderDataView.RestoreFilter();
			// Builds the PDF once, after both the selected rows and the folder rows have been
			// gathered. ToArray(Type) gives the typed array the PDF method takes.
			if( m_bUsingWebmail )
				ExtractPDFWebmailFilesData( (System.Data.DataRowView[]) m_alPDFRows.ToArray( typeof( System.Data.DataRowView ) ) );
		}
		/// <summary>
		/// For each selected folder row, filters the folder view on that row's img_loc and copies
		/// the rows the view returns into an array. The array is needed because the filter is
		/// restored straight afterwards.
		/// </summary>
		private void ExtractFoldersData()
		{
			for( int iRow = 0; iRow < m_dataRows.Length; iRow++ )
			{
				System.Data.DataRowView dataRow = m_dataRows[ iRow ];
				if( System.Convert.ToBoolean( dataRow["is_a_folder"] ) )
				{
					string strFolder = System.Convert.ToString( dataRow["img_loc"] );
					m_folderDataView.SetFolderFilter_Like( strFolder );
					System.Data.DataRowView[] dataRowView = new System.Data.DataRowView[ m_folderDataView.m_folderDataView.Count ];
					int iIndex = 0;
					foreach( System.Data.DataRowView dr in m_folderDataView.m_folderDataView )
						dataRowView[ iIndex++ ] = dr;

					if( m_bUsingWebmail )
						m_alPDFRows.AddRange( dataRowView );
					else
						ExtractFilesData( dataRowView );
					// Restores the filter stored in ExtractDataAndCreateBody before the next
					// folder is filtered.
					m_folderDataView.RestoreFilter();
				}
			} 
		}
		private void ExtractFilesData( System.Data.DataRowView[] dataRowView )
		{
			PhotoHelpers.PhotoInfo file = new PhotoHelpers.PhotoInfo();
			// The attachment list grows across the calls, including those made for each selected
			// folder.
			foreach( System.Data.DataRowView dataRow in dataRowView )
			{
				if( System.Convert.ToBoolean( dataRow["is_a_folder"] ) ) continue;

				// -----------------------------------------------
				// custom stuff could be added in here
				string strHTML = "<br></br>";
				// Skips the data and EXIF sections only when advanced options and exclude-data are
				// both on.
				if( !(m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions )
					&& m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvExcludeData,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvExcludeData ))
					)
				{
					BuildDataPortion( ref strHTML, dataRow );
					BuildExifPortion( ref strHTML, dataRow );
				}
				// Points to the resized copy in the temp folder, found by the photo's file name
				// with its folders stripped.
				string filename = PhotoHelpers.FileUtils.EnsureBackslash( Path.GetTempPath() ) + PhotoHelpers.FileUtils.EnsureBackslash(m_strDBGFolder);
				filename += PhotoHelpers.FileUtils.StripPath( System.Convert.ToString( dataRow["img_loc"] ) );
				if( m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions )
					&& m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvAddAsAttachmentsInstead,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvAddAsAttachmentsInstead ) )
				{
					straFilesToAttach.Add( filename );
				}
				else
				{
					strHTML = strHTML + "<p><img src=file:///" + PhotoHelpers.GeneralHelpers.FormatWebSpaces(filename) + " alt='IF YOU ARE SEEING THIS TEXT YOUR EMAIL MESSAGE DEFAULT IS SET TO TEXT FORMAT.  HENCE PHOTOS CANNOT BE SHOWN.'></p>";
				}

				strHTML += "<br></br>";
				if( m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions )
					&& m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginal,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginal ) )
				{
					// Builds the path of the original in the attachments subfolder. With the JPEG
					// option, the extension is replaced: "beach.tif" becomes "beach.jpg".
					filename = PhotoHelpers.FileUtils.EnsureBackslash( Path.GetTempPath() )
						+ PhotoHelpers.FileUtils.EnsureBackslash(m_strDBGFolder) 
						+ PhotoHelpers.FileUtils.EnsureBackslash(m_strAttachFolder) ; 
					filename += PhotoHelpers.FileUtils.StripPath( System.Convert.ToString( dataRow["img_loc"] ) );
					if( m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginalAsJpg,
						PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginalAsJpg ) )
					{
						filename = PhotoHelpers.FileUtils.RemoveExtension( filename ) + ".jpg";
					}
					straFilesToAttach.Add( filename );
				}
				// -----------------------------------------------
				if( !(m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions )
					&& m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvAddAsAttachmentsInstead,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvAddAsAttachmentsInstead )
					&& m_configSettings.GetBoolColumn( PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvExcludeData,
					PhotoDataAccess.ConfigSettings.DEF_EmailAdvExcludeData ))
					)
				{
					m_strEmailBody += strHTML;
				}
			}
		}
		/// <summary>
		/// Builds one paragraph of the selected fields. iTextLinePos sums the label and value
		/// lengths, and is used only to tell whether anything has been written yet. For example,
		/// "Title: " (7) plus "Sunset" (6) gives 13, so Author is then preceded by three spaces.
		/// With no title, the position is 0 and Author is preceded by a newline instead.
		/// </summary>
		private void BuildPDFDataPortion( ref iTextSharp.text.Document document, System.Data.DataRowView dataRow )
		{	// this method appends to document
			Paragraph p = new Paragraph();
			string strTitle = "";
			string strData = "";
			int iTextLinePos = 0;
			int iTextLineLimit = 80;
			string strTextSpacing = "   ";
			PhotoHelpers.GalleriesFieldSelection fields = new PhotoHelpers.GalleriesFieldSelection();
			fields.LoadEmailGallerySettings();

			if( fields.m_bIncludeTitle )
			{
				strTitle = "Title: ";
				strData = System.Convert.ToString( dataRow["Title"] );
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
			}
			if( fields.m_bIncludeAuthor )
			{
				if( iTextLinePos != 0 )
					p.Add( new Chunk( strTextSpacing ) );
				else
				{
					if( iTextLinePos < iTextLineLimit )
						p.Add( new Chunk( "\n" ) );
				}
				strTitle = "Author: ";
				strData = System.Convert.ToString( dataRow["author"] );
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
			}
			if( fields.m_bIncludeSubject )
			{
				if( iTextLinePos != 0 )
					p.Add( new Chunk( strTextSpacing ) );

				strTitle = "Subject: ";
				strData = System.Convert.ToString( dataRow["subject"] );
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
			}
			// Keywords, Notes and Description each start on a new line once anything has been
			// written, unlike the space-separated first line.
			if( fields.m_bIncludeKeywords )
			{
				if( iTextLinePos != 0 )
					p.Add( new Chunk( "\n" ) );

				strTitle = "Keywords: \n";
				strData = System.Convert.ToString( dataRow["keywords"] );
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
			}
			if( fields.m_bIncludeNotes )
			{
				if( iTextLinePos != 0 )
					p.Add( new Chunk( "\n" ) );

				strTitle = "Notes: \n";
				strData = System.Convert.ToString( dataRow["notes"] );
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
			}
			if( fields.m_bIncludeDesc )
			{
				if( iTextLinePos != 0 )
					p.Add( new Chunk( "\n" ) );

				strTitle = "Description: ";
				strData = System.Convert.ToString( dataRow["description"] );
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
				p.Add( new Chunk( "\n" ) );
			}
			// The file name is added with no leading separator. It is followed by a newline, or by
			// spacing when the file size comes next on the same line.
			if( fields.m_bIncludeFilename )
			{
				strTitle = "File Name: ";
				strData = System.Convert.ToString( dataRow["img_loc"] );
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
				if( !fields.m_bIncludeFilesize )
					p.Add( new Chunk( "\n" ) );
				else
					p.Add( new Chunk( strTextSpacing ) );
			}
			if( fields.m_bIncludeFilesize )
			{
				string strPhotoFilename = System.Convert.ToString( dataRow["img_loc"] ) ;
				// Reads the size of the original file at img_loc, not the temp copy, divides it by
				// 1000, and shows it with a "k" suffix.
				string strFilesize = System.Convert.ToString( PhotoHelpers.FileUtils.FileSize( strPhotoFilename ) / 1000 );
				strTitle = "File Size: ";
				strData = strFilesize + "k";
				iTextLinePos += AddPDFField( ref p, ref strTitle, ref strData );
			}

			document.Add( p );
		}

		/// <summary>
		/// Adds the label in the label font and the value in the data font. It returns their
		/// combined length; for example "Author: " (8) plus "Ann" (3) returns 11.
		/// </summary>
		private int AddPDFField( ref Paragraph p, ref string strTitle, ref string strData )
		{
			p.Add( new Chunk( strTitle, fontLabel ) );
			p.Add( new Chunk( strData, fontData ) );
			return strTitle.Length + strData.Length;
		}
		/// <summary>
		/// The HTML version of the data section. Title, Author and Subject share a line separated
		/// by three non-breaking spaces, followed by a break if any was written. Keywords, Notes
		/// and Description each get a labelled block. The file name is shown with its folders
		/// stripped.
		/// </summary>
		private void BuildDataPortion( ref string strHTML, System.Data.DataRowView dataRow )
		{	// this method appends to strHTML
			int iTextLineLimit = 160;
			string strTextSpacing = "&nbsp;&nbsp;&nbsp;";
			string strAddEmailHTML = "";
			PhotoHelpers.GalleriesFieldSelection fields = new PhotoHelpers.GalleriesFieldSelection();
			fields.LoadEmailGallerySettings();
			if( fields.m_bIncludeTitle )
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>Title: </b>" + System.Convert.ToString( dataRow["title"] );
			if( fields.m_bIncludeAuthor )
			{
				if( strAddEmailHTML.Length != 0 )
					strAddEmailHTML += strTextSpacing;
				else
				{
					if( iTextLineLimit < strAddEmailHTML.Length )
						strAddEmailHTML += "<br>";
				}
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>Author: </b>" + System.Convert.ToString( dataRow["author"] );
			}
			if( fields.m_bIncludeSubject )
			{
				if( strAddEmailHTML.Length != 0 )
					strAddEmailHTML += strTextSpacing;
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>Subject: </b>" + System.Convert.ToString( dataRow["subject"] );
			}
			if( strAddEmailHTML != "" )
				strAddEmailHTML += "<br>";
			if( fields.m_bIncludeKeywords )
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>Keywords:<br></b>" + System.Convert.ToString( dataRow["keywords"] ) + "<br>";
			if( fields.m_bIncludeNotes )
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>Notes:<br></b>" + System.Convert.ToString( dataRow["notes"] ) + "<br>";
			if( fields.m_bIncludeDesc )
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>Description:<br></b>" + System.Convert.ToString( dataRow["description"] ) + "<br>";
			if( fields.m_bIncludeFilename )
			{
				string strPhotoFilename = System.Convert.ToString( dataRow["img_loc"] );
				strPhotoFilename = PhotoHelpers.FileUtils.StripPath( strPhotoFilename );
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>File Name: </b>" + strPhotoFilename;
				// The separator after the file name follows the EmailIncFilesize setting read
				// here, while the size itself is shown according to fields.m_bIncludeFilesize.
				if( !m_configSettings.GetBoolColumn( 
					PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncFilesize, 
					PhotoDataAccess.ConfigSettings.DEF_EmailIncFilesize ) )
					strAddEmailHTML += "<br>";
				else
					strAddEmailHTML += strTextSpacing;
			}
			if( fields.m_bIncludeFilesize )
			{
				string strPhotoFilename = System.Convert.ToString( dataRow["img_loc"] ) ;
				string strFilesize = System.Convert.ToString( PhotoHelpers.FileUtils.FileSize( strPhotoFilename ) / 1000 );
				strAddEmailHTML = strAddEmailHTML + "<font size='-1'><b>File Size: </b>" + strFilesize + "k<br>";
			}

			// Adds a rule line in front only when some field was written, so a row with no
			// selected fields adds nothing.
			if( strAddEmailHTML != "" )
			{
				strAddEmailHTML = "<hr>" + strAddEmailHTML;
				strHTML = strHTML + strAddEmailHTML;
			}
		}
		/// <summary>
		/// Builds a three-column PDF table of the selected EXIF fields. The row count is the
		/// selected field count divided by 3, plus 1: 4 fields give 2 rows, and 3 fields also give
		/// 2. Date Taken alone does not pass the first check, so with only that field selected
		/// nothing is added.
		/// </summary>
		private void BuildPDFExifPortion( ref iTextSharp.text.Document document, System.Data.DataRowView dataRow )
		{
			PhotoHelpers.GalleriesFieldSelection fields = new PhotoHelpers.GalleriesFieldSelection();
			fields.LoadEmailGallerySettings();
			if( !((fields.m_bCamera || fields.m_bSize || fields.m_bExposure || fields.m_bFNumber || fields.m_bAperture || fields.m_bISO) || fields.m_bFlash) )
				return;	// there is nothing to EXIF to add to the email

			iTextSharp.text.Table table = null;
			try
			{
				// Cells are added left to right by PDFAddColumn in the order of the checks below.
				int iExifRowCnt = (fields.SelectedExifFieldCount() / m_iExifColCntMax) + 1;
				table = new iTextSharp.text.Table( iExifRowCnt, m_iExifColCntMax );
				table.BorderWidth = 1;
				table.Padding = 1; table.Spacing = 1;
				table.Alignment = iTextSharp.text.Element.ALIGN_LEFT;

				if( fields.m_bCamera )
				{
					PDFAddColumn( ref table, "Camera", System.Convert.ToString( dataRow["camera_model"] ) );
				}
				if( fields.m_bDateTaken )
				{
					PDFAddColumn( ref table, "Date Taken", System.Convert.ToString( dataRow["date_taken"] ) );
				}
				if( fields.m_bSize )
				{
					PDFAddColumn( ref table, "Width and Height", System.Convert.ToString( dataRow["width"] ) 
						+ " x " + System.Convert.ToString( dataRow["height"] ) );
				}
				if( fields.m_bExposure )
				{
					PDFAddColumn( ref table, "Exposure", System.Convert.ToString( dataRow["strExposure"] ) );
				}
				if( fields.m_bFNumber )
				{
					PDFAddColumn( ref table, "F Number", System.Convert.ToString( dataRow["f_number"] ) );
				}
				if( fields.m_bAperture )
				{
					PDFAddColumn( ref table, "Aperture", System.Convert.ToString( dataRow["strAperture"] ) );
				}
				if( fields.m_bISO )
				{
					PDFAddColumn( ref table, "ISO", System.Convert.ToString( dataRow["iso"] ) );
				}
				if( fields.m_bFlash )
				{
					// An empty value shows a blank cell, and a DBNull converts to an empty string,
					// so it shows blank too. Any other value is converted to a boolean and shown
					// as Yes or No.
					string strValue = "No";
					if( System.Convert.ToString( dataRow["flash_fired"] ) == "" )
						strValue = "";
					else
						if( System.Convert.ToBoolean( dataRow["flash_fired"] ) )
							strValue = "Yes";
					PDFAddColumn( ref table, "Flash Fired", strValue );
				}

			}
			catch( Exception exp )
			{
				System.Console.Write( exp.Message );
			}
			// A table created before an exception is still added, holding whatever cells were
			// filled before the failure.
			if( table != null )
				document.Add( table );
		}

		/// <summary>
		/// Adds one table cell per field, holding the label with a colon in the label font and the
		/// value in the data font.
		/// </summary>
		private void PDFAddColumn( ref iTextSharp.text.Table table, string strColLabel, string strData )
		{
			Phrase data = new Phrase();
			data.Add( new Chunk( strColLabel + ": ", fontLabel ) );
			data.Add( new Chunk( strData, fontData ) );
			table.AddCell( data );
		}

		/// <summary>
		/// Resets the column counter and opens a 600-wide HTML table, then lets HtmlAddColumn open
		/// and close the rows. The same guard as the PDF version applies, so Date Taken alone adds
		/// no table. An exception still lets the table be closed below.
		/// </summary>
		private void BuildExifPortion( ref string strHTML, System.Data.DataRowView dataRow )
		{	// this method appends to strHTML
			PhotoHelpers.GalleriesFieldSelection fields = new PhotoHelpers.GalleriesFieldSelection();
			fields.LoadEmailGallerySettings();
			if( !((fields.m_bCamera || fields.m_bSize || fields.m_bExposure || fields.m_bFNumber || fields.m_bAperture || fields.m_bISO) || fields.m_bFlash) )
				return;	// there is nothing to EXIF to add to the email

			try
			{
				m_iExifColCnt = 0;
				strHTML = strHTML + "<table width='600' border='1'>";
				if( fields.m_bCamera )
				{
					HtmlAddColumn( ref strHTML, "Camera", System.Convert.ToString( dataRow["camera_model"] ) );
				}
				if( fields.m_bDateTaken )
				{
					HtmlAddColumn( ref strHTML, "Date Taken", System.Convert.ToString( dataRow["date_taken"] ) );
				}
				if( fields.m_bSize )
				{
					HtmlAddColumn( ref strHTML, "Width and Height", System.Convert.ToString( dataRow["width"] ) 
						+ " x " + System.Convert.ToString( dataRow["height"] ) );
				}
				if( fields.m_bExposure )
				{
					HtmlAddColumn( ref strHTML, "Exposure", System.Convert.ToString( dataRow["strExposure"] ) );
				}
				if( fields.m_bFNumber )
				{
					HtmlAddColumn( ref strHTML, "F Number", System.Convert.ToString( dataRow["f_number"] ) );
				}
				if( fields.m_bAperture )
				{
					HtmlAddColumn( ref strHTML, "Aperture", System.Convert.ToString( dataRow["strAperture"] ) );
				}
				if( fields.m_bISO )
				{
					HtmlAddColumn( ref strHTML, "ISO", System.Convert.ToString( dataRow["iso"] ) );
				}
				if( fields.m_bFlash )
				{
					string strValue = "No";
					if( System.Convert.ToString( dataRow["flash_fired"] ) == "" )
						strValue = "";
					else
						if( System.Convert.ToBoolean( dataRow["flash_fired"] ) )
							strValue = "Yes";
					HtmlAddColumn( ref strHTML, "Flash Fired", strValue );
				}

			}
			catch( Exception exp )
			{
				System.Console.Write( exp.Message );
			}
			// This closes a partly filled last row, with empty cells so every row has three. With
			// four fields, the second row holds one real cell and two padding cells.
			if( m_iExifColCnt != m_iExifColCntMax )
			{
				if( m_iExifColCnt != 0 )
				{
					for( int iX = m_iExifColCnt;iX < m_iExifColCntMax;iX++ )
					{
						strHTML = strHTML + "<td>&nbsp;</td>";
					}
					strHTML = strHTML + "</tr>";
				}
			}
			strHTML = strHTML + "</table>";
			strHTML = strHTML + "<br>";
		}

		/// <summary>
		/// Opens a row when the counter is 0, writes one cell, and closes the row after the third.
		/// For example, three calls move the counter from 0 to 1 to 2, then the third closes the
		/// row and sets the counter back to 0.
		/// </summary>
		private void HtmlAddColumn( ref string strHTML, string strColLabel, string strData )
		{
			if( m_iExifColCnt == 0 )
			{
				m_iExifRowCnt++;
				strHTML = strHTML + "<tr>";
			}
			strHTML = strHTML + "<td>";
			strHTML = strHTML + "<font size='-1'>";
			strHTML = strHTML + "<b>" + strColLabel + ": </b>" + strData;
			strHTML = strHTML + "</td>";

			if( m_iExifColCnt + 1 == m_iExifColCntMax )
			{
				m_iExifColCnt = 0;
				strHTML = strHTML + "</tr>";
			}
			else
			{
				m_iExifColCnt++;
			}
		}

		/// <summary>
		/// Builds the message with subject "Photos", the accumulated HTML body and every collected
		/// attachment path, then calls ShowDialog. Errors are shown in a message box instead of
		/// being raised to Generate.
		/// </summary>
		private void SendEmailToDefaultClient()
		{
			try
			{
				MapiMailMessage message = 
					new MapiMailMessage( "Photos", m_strEmailBody );
				foreach( string strFile in straFilesToAttach )
					message.Files.Add( strFile );
				message.ShowDialog();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );
			}
		}

		/// <summary>
		/// Static, so it is shared by every form instance. Each GenWebMailSectionGuid call takes
		/// the next value, so part ids differ within one process.
		/// </summary>
		static int iWebmailGuidCounter = 100001;
		/// <summary>
		/// Writes a multipart .eml into the temp folder: MIME headers, an HTML body that refers to
		/// each photo by cid, then one base64 part per photo, a closing boundary, and finally the
		/// webmail form. The body text must be written before the photo parts, because those parts
		/// are appended to the same file.
		/// </summary>
		private void ExtractWebmailFilesData( System.Data.DataRowView[] dataRowView )
		{ // This Method is No Longer Used.  It has been replaced by the PDF Creation (cleaner email and better speed)
			PhotoHelpers.PhotoInfo file = new PhotoHelpers.PhotoInfo();
			string strHTML = "";
			string strFilename = "";
			string strWebmailFilename = "DBGallery_eMail.eml";
			straFilesToAttach.Clear();
			straGuidsForAttach.Clear();

			string strMainGuid = "";
			string strBodyGuid = "";
			string strAttachGuid = "";

			strMainGuid = GenWebMailSectionGuid();
			strBodyGuid = GenWebMailSectionGuid();
			BuildWebMailMainHdr( ref strHTML, strMainGuid, strBodyGuid );
			BuildWebMailBodyHdr( ref strHTML, strBodyGuid );
			foreach( System.Data.DataRowView dataRow in dataRowView )
			{
				if( System.Convert.ToBoolean( dataRow["is_a_folder"] ) ) continue;

				BuildDataPortion( ref strHTML, dataRow );
				BuildExifPortion( ref strHTML, dataRow );
				strFilename = PhotoHelpers.FileUtils.EnsureBackslash( Path.GetTempPath() ) + PhotoHelpers.FileUtils.EnsureBackslash(m_strDBGFolder);
				strFilename += PhotoHelpers.FileUtils.StripPath( System.Convert.ToString( dataRow["img_loc"] ) );
				straFilesToAttach.Add( strFilename );

				strAttachGuid = GenWebMailSectionGuid();
				straGuidsForAttach.Add( strAttachGuid );
				strHTML = strHTML + "<img src=\"cid:" + strAttachGuid + ".DBGallery\">&nbsp;&nbsp;&nbsp; &nbsp;&nbsp; <br>\r\n";
				strHTML += "<br></br>";
			}
			// Closes the alternative part after the HTML body, before the file is written.
			m_strEmailBody += strHTML;
			BuildWebMailBodyFooter( ref m_strEmailBody, strBodyGuid );

			#region write out the headers and text section of the .eml file
			FileStream fs = new FileStream( PhotoHelpers.FileUtils.EnsureBackslash( m_strTempEmailFolder ) + strWebmailFilename, 
				FileMode.Create, FileAccess.Write );
			StreamWriter sw = new StreamWriter( fs );
			sw.Write( m_strEmailBody );
			sw.Close();
			#endregion write out the headers and text section of the .eml file

			int iIndex = 0;
			foreach( System.Data.DataRowView dataRow in dataRowView )
			{
				if( System.Convert.ToBoolean( dataRow["is_a_folder"] ) ) continue;

				// Skips folder rows exactly as the first loop did, so iIndex stays aligned with
				// the part ids that were added in that loop.
				WriteBinaryFileAttachment( dataRow["img_loc"].ToString(), fs.Name.ToString(), strMainGuid, straGuidsForAttach[iIndex++].ToString() );
			}

			WriteMainFooter( fs.Name.ToString(),  strMainGuid );

			WebmailCompleteForm webmail = new WebmailCompleteForm( fs.Name.ToString() );
			webmail.ShowDialog();
		}

		/// <summary>
		/// Appends the closing delimiter of the multipart/related part, which is its boundary
		/// followed by "--" as MIME requires.
		/// </summary>
		private void WriteMainFooter( string strEmlFilename, string strMainGuid )
		{
			FileStream fs = new FileStream( strEmlFilename, FileMode.Append, FileAccess.Write );
			StreamWriter sw = new StreamWriter( fs );
			sw = new StreamWriter( fs );
			sw.Write( "\r\n------=" + strMainGuid + "--\r\n" );
			sw.Close();
		}
		/// <summary>
		/// The outer part is multipart/related, and its first part is a multipart/alternative
		/// holding the body. Boundaries are declared as "----=" plus the id, and each delimiter
		/// line adds the MIME "--" prefix, giving "------=" plus the id.
		/// </summary>
		private void BuildWebMailMainHdr( ref string strHtml, string strMainGuid, string strBodyGuid )
		{
			strHtml += "MIME-Version: 1.0\r\n" +
				"Content-Type: multipart/related; \r\n" +
				"    boundary=\"----=" + strMainGuid + "\"\r\n" +
				"\r\n" +
				"------=" + strMainGuid + "\r\n" +
				"Content-Type: multipart/alternative;\r\n" +
				"\tboundary=\"----=" + strBodyGuid + "\"\r\n" +
				"\r\n";
		}
		/// <summary>
		/// Opens the single text/html part inside the alternative part and starts a div that
		/// BuildWebMailBodyFooter closes.
		/// </summary>
		private void BuildWebMailBodyHdr( ref string strHtml, string strBodyGuid )
		{
			strHtml = strHtml + "------=" + strBodyGuid + "\r\n" +
				"Content-Type: text/html; charset=ISO-8859-1\r\n" +
				"Content-Transfer-Encoding: 7bit\r\n" +
				"Content-Disposition: inline\r\n" +
				"\r\n" +
				"<div>\r\n";
		}
		/// <summary>
		/// Closes the div and ends the alternative part with its boundary followed by "--".
		/// </summary>
		private void BuildWebMailBodyFooter( ref string strHtml, string strBodyGuid )
		{
			strHtml = strHtml + "</div>\r\n" +
				"\r\n" +
				"------=" + strBodyGuid + "--\r\n";
		}
		/// <summary>
		/// Appends the counter to a fixed prefix. If the counter is 100001, this returns the prefix
		/// plus "100001", and the next call uses 100002.
		/// </summary>
		private string GenWebMailSectionGuid()
		{
			string strUniqueID = "_Part_108696_21950851.117990";
			return strUniqueID += System.Convert.ToString( iWebmailGuidCounter++ );
		}
		/// <summary>
		/// Appends one inline image part for the copy of the photo in the temp folder, so the
		/// resized, watermarked file is used rather than the original. Its Content-ID matches the
		/// "cid:" reference written into the body.
		/// </summary>
		private void WriteBinaryFileAttachment( string strPhotoFilename, string strEmlFilename,
			string strMainGuid, string strAttachGuid )
		{
			FileStream fs = new FileStream( strEmlFilename, FileMode.Append, FileAccess.Write );
			StreamWriter sw = new StreamWriter( fs );
			strPhotoFilename = PhotoHelpers.FileUtils.EnsureBackslash( 
				m_strTempEmailFolder ) + PhotoHelpers.FileUtils.StripPath( strPhotoFilename );

			string strAttachHdr = "\r\n------=" + strMainGuid + "\r\n" +
				"Content-Type: image/jpeg; name=\"" + PhotoHelpers.FileUtils.StripPath( strPhotoFilename ) + "\"\r\n" +
				"Content-Transfer-Encoding: base64\r\n" +
				"Content-ID: <" + strAttachGuid + ".DBGallery>\r\n" +
				"X-Attachment-Id: 0.1\r\n" +
				"Content-Disposition: inline; filename=\"" + PhotoHelpers.FileUtils.StripPath( strPhotoFilename ) + "\"\r\n" +
				"\r\n";
			sw.Write( strAttachHdr );
			sw.Close();

			// first read the photo in buffered chunks
			FileStream bfs = new FileStream( strPhotoFilename, FileMode.Open, FileAccess.Read );
			BinaryReader br = new BinaryReader( bfs ) ;
			br.BaseStream.Seek( 0, SeekOrigin.Begin ) ;
			byte[] BufferedBytes = new byte[ br.BaseStream.Length ] ;
			BufferedBytes = br.ReadBytes( Convert.ToInt32( br.BaseStream.Length ) ) ;
			bfs.Close() ;

			// then encode it
			fs = new FileStream( strEmlFilename, FileMode.Append, FileAccess.Write ) ;
			BinaryWriter bw = new BinaryWriter( fs ) ;
			bw.BaseStream.Seek( 0, SeekOrigin.End ) ;
			// Encodes the whole photo as a single base64 string and writes it to the end of the
			// file.
			string EncodedText = Convert.ToBase64String( BufferedBytes ) ;
			bw.Write( EncodedText ) ;
			bw.Close() ;
		}

		/// <summary>
		/// Writes one page per photo row, skipping folder rows. Each page has the data paragraph,
		/// the EXIF table, and then the resized temp copy at half scale. The finished PDF is then
		/// passed to WebmailCompleteForm.
		/// </summary>
		private void ExtractPDFWebmailFilesData( System.Data.DataRowView[] dataRowView )
		{
			PhotoHelpers.PhotoInfo file = new PhotoHelpers.PhotoInfo();
			string strFilename = "";

			string strWebmailFilename = "DBGallery_eMail.pdf";

			Document document = new Document();
			string strLocFilename = PhotoHelpers.FileUtils.EnsureBackslash( m_strTempEmailFolder ) + strWebmailFilename;
			// The PdfWriter writes the document into a new file at this path, replacing any
			// earlier PDF of that name.
			PdfWriter writer = PdfWriter.GetInstance( document, new System.IO.FileStream( strLocFilename, System.IO.FileMode.Create) );
			#region Set PDF Metadata
			// The title, subject and author are set before document.Open() is called.
			document.AddTitle( "eMailed Photos" );
			document.AddSubject( "Photos" );
			document.AddAuthor( "DBGallery (www.vendor.example/DBGallery)" );
			#endregion Set PDF Metadata
			document.Open();
			try
			{
				foreach( System.Data.DataRowView dataRow in dataRowView )
				{
					if( System.Convert.ToBoolean( dataRow["is_a_folder"] ) ) continue;

					// Each photo starts on a new page.
					document.NewPage();
					BuildPDFDataPortion( ref document, dataRow );
					BuildPDFExifPortion( ref document, dataRow );
					strFilename = PhotoHelpers.FileUtils.EnsureBackslash( Path.GetTempPath() ) + PhotoHelpers.FileUtils.EnsureBackslash(m_strDBGFolder);
					strFilename += PhotoHelpers.FileUtils.StripPath( System.Convert.ToString( dataRow["img_loc"] ) );
					// If the temp copy is not there, for example because its conversion failed,
					// the missing-image icon is used so the page still gets an image.
					if( !PhotoHelpers.FileUtils.FileExists( strFilename ) )
					{
						strFilename = PhotoHelpers.SettingsNonPersistent.IconPath_MissingImage;
					}
					#region Append STD sized photo
					iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance( strFilename );
					// Scales the image to half its pixel size on the page. For example, a 640 x
					// 480 copy is drawn at 320 x 240 units.
					jpg.ScalePercent( 50.0f );
					document.Add( jpg );
					#endregion Append STD sized photo
				}
			}
			finally
			{
				// Closing the document finishes the PDF file, and releases it when a photo fails.
				// It must be closed before the file is handed to the webmail form.
				document.Close();
			}

			#region launch email tool
			// Passes the path of the closed PDF to the form, which is shown modally.
			WebmailCompleteForm webmail = new WebmailCompleteForm( strLocFilename );
			webmail.ShowDialog();
			#endregion launch email tool
		}
	}
}

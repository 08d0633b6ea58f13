/*
 * Each Generate call runs in a fixed order: pick the gallery folder, gather the image rows,
 * convert the full images, convert the thumbnails, then write the page and open it, ticking one
 * progress box before each step. The chosen folder is kept in m_strGalleryFolder, and both
 * ConvertFiles and WriteHtmlFile build their paths from it. Each conversion stores its output
 * subfolder in the shared settings, and the next folder dialog starts from that stored value. Any
 * exception skips the remaining steps and is shown in a message box, and the form closes either
 * way.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using PhotoHelpers;
using PhotoDataAccess;
using PhotoMidTier;

namespace WebGallery
{
	/// <summary>
	/// Generates a web gallery from the selected rows (a folder row stands for the images under
	/// it) in a folder the user picks: web-size images and thumbnails converted with the web
	/// gallery's conversion settings, and an index page linking each thumbnail to its image, with
	/// the image's data beside it. The page is opened when done.
	/// </summary>
	public class GenerateWebGallery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbProgress;
		private System.Windows.Forms.CheckBox cbCreatingFolders;
		private System.Windows.Forms.CheckBox cbConvertingImages;
		private System.Windows.Forms.CheckBox cbConvertingThumbs;
		private System.Windows.Forms.CheckBox cbCreatingPages;
		private AxPOLYIMAGE2Lib.AxImageBox2 m_Preview;

		private System.Data.DataRowView[] m_dataRows;
		private ConfigSettings m_configSettings = ConfigSettings.Instance();
		private FolderDataView m_folderDataView = FolderDataView.Instance();

		/// <summary>
		/// Empty until the user picks a folder; the subfolder and page names below are relative to
		/// it.
		/// </summary>
		private string m_strGalleryFolder = "";
		private string m_strImagesFolder = "images";
		private string m_strThumbsFolder = "thumbs";
		private string m_strHtmlFilename = "index.htm";

		/// <summary>
		/// Label and column of each data item shown beside a thumbnail; empty values are left out.
		/// </summary>
		private string[] m_astrDataFields = { "Title", "title", "Author", "author", "Subject", "subject",
			"Keywords", "keywords", "Notes", "notes", "Description", "description",
			"Camera", "camera_model", "Date Taken", "date_taken", "Width", "width", "Height", "height" };

		public GenerateWebGallery(System.Data.DataRowView[] dataRows)
		{
			m_dataRows = dataRows;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.gbProgress = new System.Windows.Forms.GroupBox();
			this.gbProgress.Location = new System.Drawing.Point(12, 11);
			this.gbProgress.Size = new System.Drawing.Size(430, 150);
			this.gbProgress.Text = " > Progress <";
			this.cbCreatingFolders = AddStep("Creating Site Folders", 0);
			this.cbConvertingImages = AddStep("Converting Images", 1);
			this.cbConvertingThumbs = AddStep("Converting Thumbnails", 2);
			this.cbCreatingPages = AddStep("Creating the Pages", 3);
			this.m_Preview = new AxPOLYIMAGE2Lib.AxImageBox2();
			this.m_Preview.Location = new System.Drawing.Point(220, 20);
			this.m_Preview.Size = new System.Drawing.Size(198, 120);
			this.gbProgress.Controls.Add(this.m_Preview);

			this.ClientSize = new System.Drawing.Size(454, 173);
			this.Controls.Add(this.gbProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generate Web Gallery";
		}

		private CheckBox AddStep(string strText, int iStep)
		{
			CheckBox cbStep = new CheckBox();
			cbStep.AutoSize = true;
			// Disabled so the user cannot tick it; only ShowStep checks it. Step n sits at y = 28
			// + 25n, so step 3 is at 103.
			cbStep.Enabled = false;
			cbStep.Location = new System.Drawing.Point(6, 28 + iStep * 25);
			cbStep.Text = strText;
			gbProgress.Controls.Add(cbStep);
			return cbStep;
		}

		public void Generate()
		{
			// The dialog opens at the folder of the last gallery.
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.Description = "Choose the folder for the web gallery.";
			// The stored images location is the previous gallery's images subfolder, so its parent
			// is that gallery: D:\Site\images gives D:\Site.
			dlg.SelectedPath = FileUtils.GetParentFolder( m_configSettings.GetStrColumn( ConfigSettings.SETTINGS_ConvWebImg_LocFolder,
				ConfigSettings.DEF_ConvWebImg_LocFolder ) );
			// Cancelling closes the form before any file or setting is touched.
			if( dlg.ShowDialog( this ) != DialogResult.OK )
			{
				Close();
				return;
			}
			m_strGalleryFolder = dlg.SelectedPath;

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ShowStep( cbCreatingFolders );
				ArrayList alRows = GetImageRows();

				ShowStep( cbConvertingImages );
				string strImgFormat = ConvertFiles( alRows, ConfigSettings.SETTINGS_ConvWebImg_LocFolder, m_strImagesFolder, false );

				ShowStep( cbConvertingThumbs );
				string strThmFormat = ConvertFiles( alRows, ConfigSettings.SETTINGS_ConvWebThm_LocFolder, m_strThumbsFolder, true );

				ShowStep( cbCreatingPages );
				PhotoHelpers.GeneralHelpers.OpenInBrowser( WriteHtmlFile( alRows, strImgFormat, strThmFormat ) );
			}
			catch( Exception exp )
			{
				MessageBox.Show( this, "Web Gallery Generation FAILED\r\n\r\n" + exp.Message + "\r\n",
					"Web Gallery", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			Cursor.Current = Cursors.Default;
			Close();
		}

		private void ShowStep( CheckBox cbStep )
		{
			cbStep.Checked = true;
			// The steps run on the UI thread, so the form is repainted and pending messages
			// handled here; otherwise the tick would not show until the end.
			Update();
			Application.DoEvents();
		}

		/// <summary>
		/// The selected images, then the images under each selected folder.
		/// </summary>
		private ArrayList GetImageRows()
		{
			ArrayList alRows = new ArrayList();
			// The view's filter is saved once; each folder replaces it, and RestoreFilter puts it
			// back before the next selected row.
			m_folderDataView.StoreCurrFilter();
			foreach( System.Data.DataRowView dataRow in m_dataRows )
			{
				if( !System.Convert.ToBoolean( dataRow["is_a_folder"] ) )
				{
					alRows.Add( dataRow.Row );
					continue;
				}
				// After the filter is set from the folder's location, only the view's image rows
				// are taken and its folder rows are skipped.
				m_folderDataView.SetFolderFilter_Like( System.Convert.ToString( dataRow["img_loc"] ) );
				foreach( System.Data.DataRowView dr in m_folderDataView.m_folderDataView )
				{
					if( !System.Convert.ToBoolean( dr["is_a_folder"] ) )
						alRows.Add( dr.Row );
				}
				m_folderDataView.RestoreFilter();
			}
			return alRows;
		}

		/// <summary>
		/// The gallery's subfolder becomes the conversion's stored location, then the web settings
		/// are loaded and each image converted into it. Returns the output format.
		/// </summary>
		private string ConvertFiles( ArrayList alRows, string strLocFolderSetting, string strSubFolder, bool bThumbs )
		{
			string strFolder = Path.Combine( m_strGalleryFolder, strSubFolder );
			FileUtils.CreateFolder( strFolder );
			// Written before the settings are loaded so the conversion writes into the gallery's
			// subfolder; the value stays stored after the gallery is done.
			m_configSettings.SetColumnValue( strLocFolderSetting, strFolder );

			ConvConfig convObject = new ConvConfig();
			if( bThumbs )
				convObject.LoadSettings_WebGalleryThumbs();
			else
				convObject.LoadSettings_WebGalleryImages();
			PerformConversion converter = new PerformConversion( convObject, null, m_Preview );
			foreach( DataRow dataRow in alRows )
				converter.ConvFile( System.Convert.ToString( dataRow["img_loc"] ) );
			// WebFilename needs this format to name each converted file.
			return convObject.strOutputFormat;
		}

		/// <summary>
		/// The converted file's name, as PerformConversion names it, for a link.
		/// </summary>
		private string WebFilename( DataRow dataRow, string strSubFolder, string strFormat )
		{
			string strName = FileUtils.StripPath( System.Convert.ToString( dataRow["img_loc"] ) );
			// 'NO CHANGE' keeps the original extension; otherwise C:\Pics\Trip.tif with format jpg
			// becomes Trip.jpg under the subfolder.
			if( strFormat != "NO CHANGE" )
				strName = FileUtils.RemoveExtension( strName ) + "." + strFormat;
			// Forward slashes keep the link relative to the page, which sits in the gallery folder
			// beside both subfolders.
			return strSubFolder + "/" + GeneralHelpers.FormatWebSpaces( strName );
		}

		private string WriteHtmlFile( ArrayList alRows, string strImgFormat, string strThmFormat )
		{
			string strHTML = "<html><head><title>Web Gallery</title></head><body><table cellpadding='5'>";
			foreach( DataRow dataRow in alRows )
			{
				strHTML += "<tr><td><a href='" + WebFilename( dataRow, m_strImagesFolder, strImgFormat ) + "'><img src='"
					+ WebFilename( dataRow, m_strThumbsFolder, strThmFormat ) + "' border='0'></a></td><td>";
				strHTML += "<b>File Name: </b>" + FileUtils.StripPath( System.Convert.ToString( dataRow["img_loc"] ) ) + "<br>";
				// Even entries are labels and odd entries the column that is read; a null column
				// converts to "" and is left out like an empty one.
				for( int iX = 0; iX < m_astrDataFields.Length; iX += 2 )
				{
					string strData = System.Convert.ToString( dataRow[ m_astrDataFields[iX + 1] ] );
					if( strData != "" )
						strHTML += "<b>" + m_astrDataFields[iX] + ": </b>" + strData + "<br>";
				}
				strHTML += "</td></tr>";
			}
			strHTML += "</table></body></html>";

			string strHtmlFile = Path.Combine( m_strGalleryFolder, m_strHtmlFilename );
			// Overwrites any earlier page of that name in the folder.
			StreamWriter sw = new StreamWriter( strHtmlFile );
			sw.Write( strHTML );
			sw.Close();
			return strHtmlFile;
		}
	}
}

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoMidTier;
using Xunit;

namespace Tests
{
	/// <summary>
	/// E-mail gallery (client message and webmail PDF), watermarks and web gallery, driven from
	/// the main window's menus on images the tests write.
	/// </summary>
	public class GalleryTests
	{
		PhotoDB.MainForm m_form = FormDriver.Shared();
		ConfigSettings m_cfg = ConfigSettings.Instance();

		/// <summary>
		/// A new catalogued folder of two red 800x600 JPEGs, shown and selected in the thumbnails;
		/// with bSubFolder, its sub-folder "sub" of one more, c.jpg, is selected too.
		/// </summary>
		string SelectNewImages( bool bSubFolder = false )
		{
			string[] astrFiles = { "a one.jpg", "b.jpg", "sub/c.jpg" };
			string strRoot = TestDb.Catalogue( "gallery", 800, 600, Color.Red, astrFiles.Take( bSubFolder ? 3 : 2 ).ToArray() );
			// a search another test left set would hide them
			FolderDataView.Instance().ClearDataFilter();
			FolderDataView.Instance().SetFolderFilter( strRoot, false, false );
			FormDriver.Call( m_form, "ShowThumbnails" );
			foreach ( ListViewItem lvi in FormDriver.Get<ListView>( m_form, "m_lvThumbnails" ).Items )
				lvi.Selected = true;
			return strRoot;
		}

		/// <summary>
		/// Pixels of the red test image that the white watermark text turned light, in one area.
		/// </summary>
		static int Marked( Bitmap bmp, Rectangle rect )
		{
			int iCnt = 0;
			for ( int x = rect.Left; x < rect.Right; x += 2 )
				for ( int y = rect.Top; y < rect.Bottom; y += 2 )
					if ( bmp.GetPixel( x, y ).G > 100 )
						iCnt++;
			return iCnt;
		}

		void SetWatermarkText( BoxLocation pos )
		{
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_WM_INCL_TEXT, true );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_WM_TEXT, "Gallery Test" );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_WM_TEXT_POS, (int)pos );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_WM_INCL_IMG, false );
		}

		/// <summary>
		/// Send eMail with the current configuration. Attachments instead of pictures in the body,
		/// with the photos and a sub-folder selected: every image of both is attached, resized and
		/// watermarked. Originals included as JPEG: each original is attached, unmarked.
		/// </summary>
		[Theory]
		[InlineData( true, "a one.jpg,b.jpg,c.jpg", 640 )]
		[InlineData( false, "a one.jpg,b.jpg", 800 )]
		public void EmailWithCurrentConfig_LeavesMessageWithItsAttachments( bool bAttachmentsInstead, string strNames, int iWidth )
		{
			SelectNewImages( bAttachmentsInstead );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_EmailUsingWebmail, false );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_EmailAdvUseAdvOptions, true );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_EmailAdvAddAsAttachmentsInstead, bAttachmentsInstead );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_EmailAdvIncludeOriginal, !bAttachmentsInstead );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_EmailAdvIncludeOriginalAsJpg, !bAttachmentsInstead );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_EmailOriginalSize, false );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvEmail_StdSizeChosen, 4 );
			SetWatermarkText( BoxLocation.BottomRight );
			string strOutbox = Path.Combine( Application.StartupPath, "Outbox" );
			if ( Directory.Exists( strOutbox ) )
				Directory.Delete( strOutbox, true );

			FormDriver.WithDialogs( () => FormDriver.Call( m_form, "menuItemSendEmail", null, EventArgs.Empty ), f => f.Close() );

			string[] astrEml = Directory.GetFiles( strOutbox, "*.eml" );
			Assert.Single( astrEml );
			MatchCollection mc = Regex.Matches( File.ReadAllText( astrEml[0] ),
				"content-disposition: attachment; filename=\"?([^\"\r\n]*?)\"?\r\n\r\n([A-Za-z0-9+/=\r\n]+)", RegexOptions.IgnoreCase );
			Assert.Equal( strNames, string.Join( ",", mc.Cast<Match>().Select( m => m.Groups[1].Value ).OrderBy( s => s ) ) );
			int iHeight = iWidth * 3 / 4;
			foreach ( Match m in mc )
			{
				Bitmap bmp = new Bitmap( new MemoryStream( Convert.FromBase64String( m.Groups[2].Value ) ) );
				Assert.Equal( new Size( iWidth, iHeight ), bmp.Size );
				Assert.Equal( bAttachmentsInstead, Marked( bmp, new Rectangle( iWidth / 2, iHeight - 80, iWidth / 2, 80 ) ) > 20 );
				Assert.Equal( 0, Marked( bmp, new Rectangle( 0, 0, iWidth / 2, iHeight / 2 ) ) );
			}
		}

		/// <summary>
		/// Send eMail (Set Configuration): the dialog stores webmail and 200x150 and its watermark
		/// dialog the text at the top left; one PDF holds the two images and the sub-folder's,
		/// made from copies that carry that mark.
		/// </summary>
		[Fact]
		public void EmailWithConfig_Webmail_WritesPdfOfCopiesMarkedAsConfigured()
		{
			SelectNewImages( true );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_EmailUsingWebmail, false );
			SetWatermarkText( BoxLocation.BottomRight );
			string strPdfFile = "";
			int iPdfForms = 0;
			bool bWatermarksSet = false;

			FormDriver.WithDialogs( () => FormDriver.Call( m_form, "menuSendEmailWithConfig_Click", null, EventArgs.Empty ), f =>
			{
				Form wm = Application.OpenForms.Cast<Form>().FirstOrDefault( o => o is SharedForms.WatermarkConfig );
				if ( wm != null )
				{
					FormDriver.Get<Button>( wm, "btnTextTopLeft" ).PerformClick();
					FormDriver.Get<Button>( wm, "btnOK" ).PerformClick();
				}
				else if ( f is WebGallery.eMailConfig && !bWatermarksSet )
				{
					bWatermarksSet = true;
					FormDriver.Get<CheckBox>( f, "cbWebmail" ).Checked = true;
					FormDriver.Get<RadioButton>( f, "rb200x150" ).Checked = true;
					// clicked after this answer returns, so the watermark dialog gets answered too
					f.BeginInvoke( (Action)FormDriver.Get<Button>( f, "btnConfigWatermarks" ).PerformClick );
				}
				else if ( f is WebGallery.eMailConfig )
					FormDriver.Get<Button>( f, "btnOk" ).PerformClick();
				else
				{
					if ( f is WebGallery.WebmailCompleteForm )
					{
						iPdfForms++;
						strPdfFile = FormDriver.Get<TextBox>( f, "tbFilename" ).Text.Replace( '\\', '/' );
					}
					f.Close();
				}
			} );

			string strTemp = Path.GetDirectoryName( strPdfFile );
			string strPdf = File.ReadAllText( strPdfFile, System.Text.Encoding.GetEncoding( 28591 ) );
			Assert.StartsWith( "%PDF", strPdf );
			Assert.Equal( 1, iPdfForms );
			Assert.Equal( 3, Regex.Matches( strPdf, "/Subtype\\s*/Image" ).Count );
			Bitmap bmp = new Bitmap( Path.Combine( strTemp, "b.jpg" ) );
			Assert.Equal( new Size( 200, 150 ), bmp.Size );
			Assert.True( Marked( bmp, new Rectangle( 0, 0, 100, 40 ) ) > 20 );
			Assert.Equal( 0, Marked( bmp, new Rectangle( 100, 75, 100, 75 ) ) );
		}

		/// <summary>
		/// Watermark configuration: a new text position and the text box cleared, then the title
		/// bar's close box: the stored watermark stays as it was.
		/// </summary>
		[Fact]
		public void WatermarkConfig_ClosedByCloseBox_KeepsStoredWatermark()
		{
			SetWatermarkText( BoxLocation.BottomRight );

			FormDriver.WithDialogs( () => { using ( Form wm = new SharedForms.WatermarkConfig() ) wm.ShowDialog( m_form ); }, f =>
			{
				FormDriver.Get<Button>( f, "btnTextTopLeft" ).PerformClick();
				FormDriver.Get<CheckBox>( f, "cbText" ).Checked = false;
				f.Close();
			} );

			Assert.Equal( (int)BoxLocation.BottomRight, m_cfg.GetIntColumn( ConfigSettings.SETTINGS_WM_TEXT_POS, ConfigSettings.DEF_WM_TEXT_POS ) );
			Assert.True( m_cfg.GetBoolColumn( ConfigSettings.SETTINGS_WM_INCL_TEXT, ConfigSettings.DEF_WM_INCL_TEXT ) );
		}

		/// <summary>
		/// Generate Web Gallery on a selected folder: the folder picked in the dialog gets the
		/// index page, images and thumbnails of the folder's images at the web sizes configured.
		/// </summary>
		[Fact]
		public void WebGallery_WritesPageImagesAndThumbsAtConfiguredSizes()
		{
			string strRoot = SelectNewImages();
			string strOut = TestDb.NewFolder( "webgallery" );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvWebImg_LocFolder, Path.Combine( strOut, "old" ) );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvWebImg_SizeType, 2 );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvWebImg_CustomWidth, 320 );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvWebImg_CustomHeight, 240 );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvWebThm_SizeType, 2 );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvWebThm_CustomWidth, 80 );
			m_cfg.SetColumnValue( ConfigSettings.SETTINGS_ConvWebThm_CustomHeight, 60 );
			FolderDataView.Instance().ShowRootFoldersOnly();
			FormDriver.Call( m_form, "ShowThumbnails" );
			foreach ( ListViewItem lvi in FormDriver.Get<ListView>( m_form, "m_lvThumbnails" ).Items )
				lvi.Selected = lvi.ToolTipText == strRoot;

			FormDriver.WithDialogs( () => FormDriver.Call( m_form, "menuGenerateWebGallery_Click", null, EventArgs.Empty ), f =>
			{
				if ( f.AcceptButton != null )
					f.AcceptButton.PerformClick();
				else
					f.Close();
			} );

			string strHtml = File.ReadAllText( Path.Combine( strOut, "index.htm" ) );
			foreach ( string strName in new string[] { "a%20one.jpg", "b.jpg" } )
				Assert.Contains( "<a href='images/" + strName + "'><img src='thumbs/" + strName + "'", strHtml );
			Assert.Equal( new Size( 320, 240 ), new Bitmap( Path.Combine( strOut, "images", "a one.jpg" ) ).Size );
			Assert.Equal( new Size( 80, 60 ), new Bitmap( Path.Combine( strOut, "thumbs", "b.jpg" ) ).Size );
		}
	}
}

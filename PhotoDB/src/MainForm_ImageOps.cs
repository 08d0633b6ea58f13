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
	public partial class MainForm
	{
		/// <summary>
		/// The copy and move choices (contextMenu1) as a sub-menu at the top of the thumbnails'
		/// menu; made at its first popup.
		/// </summary>
		private MenuItem m_menuCopyMove = null;
		/// <summary>
		/// The quick view card's data, shown under m_polyimageCard; made at the first hover.
		/// </summary>
		private Label m_labelCard = null;

		/// <summary>
		/// The items fit the selection: those on one image need exactly one image, the others
		/// anything selected.
		/// </summary>
		private void menuImgAndFolder_Popup(object sender, EventArgs e)
		{
			if ( m_menuCopyMove == null )
			{
				m_menuCopyMove = new MenuItem( "C&opy / Move to Folder" );
				m_menuCopyMove.MergeMenu( contextMenu1 );
				menuImgAndFolder.MenuItems.Add( 0, m_menuCopyMove );
			}
			int iSelected = m_lvThumbnails.SelectedItems.Count;
			int iImages = GetSelectedImageRows( m_lvThumbnails ).Length;
			bool bOneImage = iSelected == 1 && iImages == 1;

			m_menuCopyMove.Enabled = iSelected > 0;
			menuEditData.Enabled = bOneImage;
			menuEditMultipleItems.Enabled = iImages > 0;
			menuCascade.Enabled = bOneImage;
			mnuGoToFolder.Enabled = bOneImage;
			menuGenerateWebGallery.Enabled = iSelected > 0;
			menuSendEmailWithConfig.Enabled = iSelected > 0;
			menuSendEmail.Enabled = iSelected > 0;
			menuSetWallpaper.Enabled = bOneImage;
			menuViewMetaData.Enabled = bOneImage;
			menuDelete.Enabled = iSelected > 0;
			menuToggleQuickViewCards.Checked = m_configSettings.GetBoolColumn( ConfigSettings.SETTINGS_ShowQuickViewCards, ConfigSettings.DEF_ShowQuickViewCards );
		}

		private void mnuCopy_Click(object sender, EventArgs e)
		{
			CopyMoveSelected( FileDataOperation.Copy, true );
		}

		private void mnuMove_Click(object sender, EventArgs e)
		{
			CopyMoveSelected( FileDataOperation.Move, true );
		}

		private void mnuCopyData_Click(object sender, EventArgs e)
		{
			CopyMoveSelected( FileDataOperation.Copy, false );
		}

		private void mnuMoveData_Click(object sender, EventArgs e)
		{
			CopyMoveSelected( FileDataOperation.Move, false );
		}

		/// <summary>
		/// The selected images and folders to a folder the user picks: with bFiles the files (and
		/// the folder structure) first, then the data; without, the data only, onto the files
		/// that exist there. A move of files clears the folders it emptied. A folder goes whole,
		/// whatever a search shows of it.
		/// </summary>
		private void CopyMoveSelected( FileDataOperation enumOperation, bool bFiles )
		{
			DataRowView[] rows = GetSelectedRows( m_lvThumbnails );
			if ( rows.Length == 0 )
				return;

			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.Description = ( enumOperation == FileDataOperation.Copy ? "Copy " : "Move " ) + ( bFiles ? "the files and their data" : "the data only" ) + " to:";
			dlg.SelectedPath = SettingsNonPersistent.CurrFolder;
			if ( dlg.ShowDialog( this ) != DialogResult.OK )
				return;

			Cursor.Current = Cursors.WaitCursor;
			string strDataFilter = m_folderDataView.GetCurrDataFilter();
			m_folderDataView.ClearDataFilter();
			FileMoveCopy fileMoveCopy = new FileMoveCopy();
			if ( bFiles )
				fileMoveCopy.CopySelectedFiles( rows, dlg.SelectedPath, false, enumOperation );
			// after a Cancel on an overwrite question the data stays where it is
			if ( !fileMoveCopy.CancelledByUser )
			{
				new DataMoveCopy().CopySelectedFilesData( rows, dlg.SelectedPath, false, enumOperation, true );
				if ( bFiles && enumOperation == FileDataOperation.Move )
					new DeleteFilesAndData().CleanupEmptyFolders( rows, false );
			}
			m_folderDataView.RestoreDataFilter( strDataFilter );
			RefreshCatalogue( SettingsNonPersistent.CurrFolder );
		}

		/// <summary>
		/// After a confirmation: the selected images' files and records (with their bucket
		/// links), the selected folders' whole contents, and the folders that leaves empty.
		/// </summary>
		private void menuDelete_Click(object sender, EventArgs e)
		{
			DataRowView[] rows = GetSelectedRows( m_lvThumbnails );
			if ( rows.Length == 0 )
				return;
			if ( MessageBox.Show( this, "Delete the " + rows.Length + " selected images and folders: their data and their files on disk?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != DialogResult.Yes )
				return;

			Cursor.Current = Cursors.WaitCursor;
			string strDataFilter = m_folderDataView.GetCurrDataFilter();
			m_folderDataView.ClearDataFilter();
			new FileMoveCopy().CopySelectedFiles( rows, "", false, FileDataOperation.Delete );
			new DataMoveCopy().CopySelectedFilesData( rows, "", false, FileDataOperation.Delete, true );
			new DeleteFilesAndData().CleanupEmptyFolders( rows, false );
			m_folderDataView.RestoreDataFilter( strDataFilter );
			RefreshCatalogue( SettingsNonPersistent.CurrFolder );
		}

		private void mnuGoToFolder_Click(object sender, EventArgs e)
		{
			GoToFolder( m_lvThumbnails );
		}

		private void menuGoToFolder_Buckets_Click(object sender, EventArgs e)
		{
			GoToFolder( lvBuckets );
		}

		/// <summary>
		/// The selected image's folder in the tree and the thumbnails, all of it (a search is
		/// cleared), with the image selected.
		/// </summary>
		private void GoToFolder( ListView lv )
		{
			DataRowView[] rows = GetSelectedImageRows( lv );
			if ( rows.Length == 0 )
				return;
			m_folderDataView.ClearDataFilter();
			OpenFolder( FileUtils.StripFilename( Convert.ToString( rows[0]["img_loc"] ) ) );
			foreach ( ListViewItem lvi in m_lvThumbnails.Items )
			{
				lvi.Selected = ( (ThumbInfo)lvi.Tag ).m_iId == Convert.ToInt32( rows[0]["img_id"] );
				if ( lvi.Selected )
					lvi.EnsureVisible();
			}
		}

		private void menuViewMetaData_Click(object sender, EventArgs e)
		{
			ShowExifData( m_lvThumbnails );
		}

		private void menuViewMetaData_Bucket_Click(object sender, EventArgs e)
		{
			ShowExifData( lvBuckets );
		}

		/// <summary>
		/// The Exif lines the image box reads from the selected image's file.
		/// </summary>
		private void ShowExifData( ListView lv )
		{
			DataRowView[] rows = GetSelectedImageRows( lv );
			if ( rows.Length == 0 )
				return;
			PhotoInfo pi = new PhotoInfo();
			pi.strFullPath = Convert.ToString( rows[0]["img_loc"] );
			string strInfo = new MetaDataReader().GetPolyImageMetaData( ref pi, m_polyImage );
			MessageBox.Show( this, strInfo == "" ? "The image holds no Exif data." : strInfo, "Exif Data - " + FileUtils.StripPath( pi.strFullPath ) );
		}

		private void menuEditData_Click(object sender, EventArgs e)
		{
			ShowDataView( m_lvThumbnails );
		}

		private void menuEditData_Bucket_Click(object sender, EventArgs e)
		{
			ShowDataView( lvBuckets );
		}

		private void btnShowImg_Click(object sender, EventArgs e)
		{
			ShowDataView( m_lvThumbnails );
		}

		/// <summary>
		/// Data View on the first selected image.
		/// </summary>
		private void ShowDataView( ListView lv )
		{
			DataRowView[] rows = GetSelectedImageRows( lv );
			if ( rows.Length == 0 )
				return;
			new ImageDataView( Convert.ToInt32( rows[0]["img_id"] ) ).ShowDialog( this );
		}

		private void menuEditMultipleItems_Click(object sender, EventArgs e)
		{
			EditMultiple( m_lvThumbnails );
		}

		private void menuEditMultipleItems_Bucket_Click(object sender, EventArgs e)
		{
			EditMultiple( lvBuckets );
		}

		private void btnEditData_Click(object sender, EventArgs e)
		{
			EditMultiple( m_lvThumbnails );
		}

		/// <summary>
		/// The text the user enters in Edit Multiple appended to the data of every selected image.
		/// </summary>
		private void EditMultiple( ListView lv )
		{
			DataRowView[] rows = GetSelectedImageRows( lv );
			if ( rows.Length == 0 )
				return;
			EditMultipleDlg dlg = new EditMultipleDlg( rows.Length );
			if ( dlg.ShowDialog( this ) != DialogResult.OK )
				return;

			ArrayList alImgIds = new ArrayList();
			foreach ( DataRowView row in rows )
				alImgIds.Add( Convert.ToInt32( row["img_id"] ) );
			Cursor.Current = Cursors.WaitCursor;
			new FolderStructure().AppendData( alImgIds, dlg.GetPhotoInfo() );
		}

		private void menuCascade_Click(object sender, EventArgs e)
		{
			ShowSimilarImages( m_lvThumbnails );
		}

		private void menuCascade_Bucket_Click(object sender, EventArgs e)
		{
			ShowSimilarImages( lvBuckets );
		}

		/// <summary>
		/// Similar Images: the thumbnails narrowed to the catalogue's images whose data matches
		/// any of the selected image's six text fields, as a data search on them.
		/// </summary>
		private void ShowSimilarImages( ListView lv )
		{
			DataRowView[] rows = GetSelectedImageRows( lv );
			if ( rows.Length == 0 )
				return;
			PhotoInfo pi = new PhotoInfo();
			pi.strTitle = Convert.ToString( rows[0]["title"] );
			pi.strAuthor = Convert.ToString( rows[0]["author"] );
			pi.strSubject = Convert.ToString( rows[0]["subject"] );
			pi.strKeywords = Convert.ToString( rows[0]["keywords"] );
			pi.strNotes = Convert.ToString( rows[0]["notes"] );
			pi.strDescription = Convert.ToString( rows[0]["description"] );

			bool bAndVsOr = SettingsNonPersistent.AndVsOrFilter;
			SettingsNonPersistent.AndVsOrFilter = false;
			m_folderDataView.SetFlattenedFilter( "" );
			m_folderDataView.SetDataFilter( pi, false );
			SettingsNonPersistent.AndVsOrFilter = bAndVsOr;
			ShowFilterState();
			ShowThumbnails();
			UpdateCounts();
		}

		private void menuSetWallpaper_Click(object sender, EventArgs e)
		{
			SetWallpaper( m_lvThumbnails );
		}

		private void menuSetWallpaper_Bucket_Click(object sender, EventArgs e)
		{
			SetWallpaper( lvBuckets );
		}

		private void SetWallpaper( ListView lv )
		{
			DataRowView[] rows = GetSelectedImageRows( lv );
			if ( rows.Length == 0 )
				return;
			new Wallpaper( Convert.ToString( rows[0]["img_loc"] ) ).ShowDialog( this );
		}

		private void menuToggleQuickViewCards_Click(object sender, EventArgs e)
		{
			ToggleQuickViewCards();
		}

		private void menuQuickViewCards_Buckets_Click(object sender, EventArgs e)
		{
			ToggleQuickViewCards();
		}

		private void cardsToolStripButton_Click(object sender, EventArgs e)
		{
			ToggleQuickViewCards();
		}

		/// <summary>
		/// Quick view cards on or off (SETTINGS_ShowQuickViewCards), shown by the menus' checks
		/// and the toolbar button.
		/// </summary>
		private void ToggleQuickViewCards()
		{
			bool bShow = !m_configSettings.GetBoolColumn( ConfigSettings.SETTINGS_ShowQuickViewCards, ConfigSettings.DEF_ShowQuickViewCards );
			m_configSettings.SetColumnValue( ConfigSettings.SETTINGS_ShowQuickViewCards, bShow );
			ShowQuickViewCardsState( bShow );
		}

		private void ShowQuickViewCardsState( bool bShow )
		{
			menuToggleQuickViewCards.Checked = bShow;
			menuQuickViewCards_Buckets.Checked = bShow;
			cardsToolStripButton.Checked = bShow;
			if ( !bShow )
				HideQuickViewCard();
		}

		private void m_lvThumbnails_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			ShowQuickViewCard( m_lvThumbnails, e.Item );
		}

		/// <summary>
		/// The quick view card beside the hovered thumbnail: the picture in m_polyimageCard and the
		/// image's data under it; for a folder (when SETTINGS_ShowQuickViewCardsForFolders is on)
		/// the folder icon, its path and its image count.
		/// </summary>
		private void ShowQuickViewCard( ListView lv, ListViewItem lvi )
		{
			ThumbInfo ti = (ThumbInfo)lvi.Tag;
			if ( !m_configSettings.GetBoolColumn( ConfigSettings.SETTINGS_ShowQuickViewCards, ConfigSettings.DEF_ShowQuickViewCards ) )
				return;
			if ( ti.m_enumType == enumThumbType.Folder && !m_configSettings.GetBoolColumn( ConfigSettings.SETTINGS_ShowQuickViewCardsForFolders, ConfigSettings.DEF_ShowQuickViewCardsForFolders ) )
				return;
			DataRow[] rows = m_folderDataView.m_fullDataSet.Tables["Images"].Select( "img_id = " + ti.m_iId );
			if ( rows.Length == 0 )
				return;

			if ( m_labelCard == null )
			{
				m_labelCard = new Label();
				m_labelCard.BackColor = SystemColors.Info;
				m_labelCard.BorderStyle = BorderStyle.FixedSingle;
				m_labelCard.Size = new Size( m_polyimageCard.Width, 130 );
				Controls.Add( m_labelCard );
			}
			DataRow row = rows[0];
			if ( ti.m_enumType == enumThumbType.Folder )
			{
				m_polyimageCard.LoadThumbnail( Convert.ToString( row["img_state"] ) == Globals.FOLDERS_STATE_ARCHIVED ? SettingsNonPersistent.IconPath_FolderOffline : SettingsNonPersistent.IconPath_FolderOnline, 0, 0 );
				m_labelCard.Text = ti.m_strImgLoc + "\r\n" + m_folderDataView.GetSubFolderCount( ti.m_strImgLoc ) + " images";
			}
			else
			{
				m_polyimageCard.LoadThumbnail( ti.m_strImgLoc, 0, 0 );
				m_labelCard.Text = FileUtils.StripPath( ti.m_strImgLoc )
					+ "\r\nTitle: " + row["title"]
					+ "\r\nAuthor: " + row["author"]
					+ "\r\nSubject: " + row["subject"]
					+ "\r\nKeywords: " + row["keywords"]
					+ "\r\nCamera: " + row["camera_model"] + "  " + row["width"] + " x " + row["height"]
					+ "\r\nTaken: " + row["date_taken"]
					+ "\r\nViewed: " + row["view_cnt"];
			}

			// right of the thumbnail, or left of it where the window ends
			Rectangle rcItem = RectangleToClient( lv.RectangleToScreen( lvi.Bounds ) );
			Point pt = new Point( rcItem.Right, rcItem.Top );
			if ( pt.X + m_polyimageCard.Width > ClientSize.Width )
				pt.X = Math.Max( 0, rcItem.Left - m_polyimageCard.Width );
			pt.Y = Math.Max( 0, Math.Min( pt.Y, ClientSize.Height - m_polyimageCard.Height - m_labelCard.Height ) );
			m_polyimageCard.Location = pt;
			m_labelCard.Location = new Point( pt.X, pt.Y + m_polyimageCard.Height );
			m_polyimageCard.Visible = true;
			m_labelCard.Visible = true;
			m_polyimageCard.BringToFront();
			m_labelCard.BringToFront();
		}

		private void HideQuickViewCard()
		{
			m_polyimageCard.Visible = false;
			if ( m_labelCard != null )
				m_labelCard.Visible = false;
		}

		private void m_lvThumbnails_MouseLeave(object sender, EventArgs e)
		{
			HideQuickViewCard();
		}

		/// <summary>
		/// A click puts the card away; the right button opens the thumbnails' menu.
		/// </summary>
		private void m_lvThumbnails_MouseUp(object sender, MouseEventArgs e)
		{
			HideQuickViewCard();
			if ( e.Button == MouseButtons.Right )
				menuImgAndFolder.Show( m_lvThumbnails, e.Location );
		}

		/// <summary>
		/// The ">" button opens the thumbnails' menu under it.
		/// </summary>
		private void btnEasyMenu_Main_MouseHover(object sender, EventArgs e)
		{
			menuImgAndFolder.Show( toolImageOps, new Point( btnEasyMenu_Main.Bounds.Left, btnEasyMenu_Main.Bounds.Bottom ) );
		}

		/// <summary>
		/// The selected rows that are images, not folders.
		/// </summary>
		private DataRowView[] GetSelectedImageRows( ListView lv )
		{
			ArrayList alRows = new ArrayList();
			foreach ( DataRowView row in GetSelectedRows( lv ) )
			{
				if ( !Convert.ToBoolean( row["is_a_folder"] ) )
					alRows.Add( row );
			}
			return (DataRowView[])alRows.ToArray( typeof( DataRowView ) );
		}
	}
}

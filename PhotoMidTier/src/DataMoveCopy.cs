/*
 * Mirrors a copy, move or delete of selected photo rows in the photo database by adding, moving,
 * deleting or updating image and folder records. CopySelectedFilesData first passes the selected
 * rows straight to CopyFilesData. It then hands each selected folder row to CopyFoldersData, which
 * filters the shared folder view to that folder and passes the matching rows to CopyFilesData.
 * CopyFilesData works out each destination path, asks through a dialog when a destination record
 * already exists, and writes the records. CopyImgData copies one image's data onto another record
 * id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PhotoHelpers;

namespace PhotoMidTier
{
	//--------------------------------------------
    //
	//--------------------------------------------
	public class DataMoveCopy
	{
        /// <summary>
        /// Shared instance whose filter CopyFoldersData changes, so callers must store the filter
        /// before the folder pass and restore it afterwards.
        /// </summary>
        FolderDataView      m_folderDataView = FolderDataView.Instance();
        PhotoDataAccess.DataAccess      m_dataAccess        = new PhotoDataAccess.DataAccess();

		//--------------------------------------------
		//
		//--------------------------------------------
        public DataMoveCopy()
		{
        }

		//--------------------------------------------
		//
		//--------------------------------------------
        public void CopySelectedFilesData(DataRowView[] dataRows, string strDestFolder, bool bFlatten, FileDataOperation enumFileDataOperation, bool bDeleteFromBuckets) 
		{
			// An empty source folder with flatten set to true places selected files directly in
			// strDestFolder. Folder rows do nothing in this pass, because CopyFilesData only
			// handles folders when a source folder is given.
			CopyFilesData(dataRows, "", strDestFolder, true, enumFileDataOperation, bDeleteFromBuckets);

			// The filter is stored because CopyFoldersData replaces it for each folder row;
			// RestoreFilter afterwards gives the caller back the filter it had.
			m_folderDataView.StoreCurrFilter();
            CopyFoldersData(dataRows, strDestFolder, bFlatten, enumFileDataOperation, bDeleteFromBuckets);
			m_folderDataView.RestoreFilter();
        }

		//--------------------------------------------
		//
		//--------------------------------------------
        void CopyFoldersData(DataRowView[] dataRows, string strDestFolder, bool bFlatten, FileDataOperation enumFileDataOperation, bool bDeleteFromBuckets) 
		{
			string strSrcFolder;
			
			// this loop is necessary to find src folders
			foreach (DataRowView rowView in dataRows)
			{
				// Only folder rows are expanded here; file rows were already handled by the first
				// pass.
				if (Convert.ToBoolean(rowView["is_a_folder"]))
				{
					strSrcFolder = Convert.ToString(rowView["img_loc"]);
	                m_folderDataView.SetFolderFilter_Like(strSrcFolder);
					// The array is sized from the view's count after the filter is applied, and
					// the loop below fills it with the rows that match.
					DataRowView[] dataRowFiles = new DataRowView[m_folderDataView.m_folderDataView.Count];
					int iCnt = 0;

					foreach (DataRowView rowFile in m_folderDataView.m_folderDataView)
					{
						dataRowFiles[iCnt++] = rowFile;
					}
					// The folder's own location is passed as the source folder, so unflattened
					// files keep their path relative to that folder's parent.
					CopyFilesData(dataRowFiles, strSrcFolder, strDestFolder, bFlatten, enumFileDataOperation, bDeleteFromBuckets);
					// The filter is reset before the next folder row sets its own filter.
					m_folderDataView.RestoreFilter();
				}
			}
		}

		//--------------------------------------------
		//
		//--------------------------------------------
		void CopyFilesData(DataRowView[] dataRowView, string strSrcFolder, string strDestFolder, bool bFlatten, FileDataOperation enumFileDataOperation, bool bDeleteFromBuckets) 
		{
			FileUtils							fileUtils			= new FileUtils();
			bool								bIsaFolder			= false;
			string								strSrcFile			= "";
			string								strSrcFileFolder	= "";
			string								strSrcFilename		= "";
			string								strDestPathname		= "";
			// The overwrite choice is kept across rows. Once YesToAll is chosen, no more
			// prompts appear; NoToAll or Cancel ends the whole call.
			enumOverrideChoice					enmRetVal			= enumOverrideChoice.NoToAll;
			PhotoHelpers.PhotoInfo				srcPhotoInfo		= new PhotoHelpers.PhotoInfo();    
			PhotoHelpers.PhotoInfo				destPhotoInfo		= new PhotoHelpers.PhotoInfo();    

			foreach (DataRowView rowView in dataRowView)
			{
				bIsaFolder 		= Convert.ToBoolean(rowView["is_a_folder"]);
				strSrcFile		= Convert.ToString(rowView["img_loc"]);

				if (!bIsaFolder)
				{
					try
					{
						if (enumFileDataOperation == FileDataOperation.Delete)
						{
							srcPhotoInfo.iImgId = Convert.ToInt32(rowView["img_id"]);
							m_dataAccess.DeleteImg(srcPhotoInfo.iImgId, bDeleteFromBuckets);
						}
						else
						{
							strSrcFileFolder 	= PhotoHelpers.FileUtils.StripFilename(strSrcFile);
							strSrcFilename 		= PhotoHelpers.FileUtils.StripPath(strSrcFile);

							if (!(enumFileDataOperation == FileDataOperation.Delete))
							{
								if (!bFlatten)
								{
									// If GetParentFolder returns C:\Pics for source folder
									// C:\Pics\Trip, then a file in C:\Pics\Trip\Day1 copied to
									// D:\Out goes to D:\Out\Trip\Day1. A folder record is added
									// for that path before the file's path is built.
									string strNew = strSrcFileFolder.Replace(PhotoHelpers.FileUtils.GetParentFolder(strSrcFolder), "");
									strNew = PhotoHelpers.FileUtils.RemoveBackslash(strDestFolder) + strNew;
									destPhotoInfo.strFullPath = strNew;
									m_dataAccess.AddFolder(destPhotoInfo, PhotoHelpers.Globals.FOLDERS_STATE_ONLINE);
									strDestPathname = PhotoHelpers.FileUtils.EnsureBackslash(strNew) + strSrcFilename;
								}
								else
									strDestPathname = PhotoHelpers.FileUtils.EnsureBackslash(strDestFolder) + strSrcFilename;
							}

							// Records are only written when a file exists at the destination path;
							// rows whose destination file is missing are skipped silently.
							if (PhotoHelpers.FileUtils.FileExists(strDestPathname)) 
							{	
								bool bRecExits = false;
								destPhotoInfo.strFullPath = strDestPathname;

								// The result decides between adding a new record and overwriting
								// the one already at the destination.
								bRecExits = m_dataAccess.ImgRecordExists(ref destPhotoInfo);
								if (bRecExits && (enmRetVal != enumOverrideChoice.YesToAll))
								{
									ObjectExists	frm	= new ObjectExists("Data Exists", "Data Record Exists for " +  strDestPathname);
									frm.ShowDialog();
									enmRetVal = frm.Choice;
								}
								
								// Runs when there is no record to clash with, or when the user
								// chose Yes or YesToAll; a plain No skips just this file.
								if (!bRecExits || (enmRetVal == enumOverrideChoice.YesToAll || enmRetVal == enumOverrideChoice.Yes))
								{						
									srcPhotoInfo.iImgId	= Convert.ToInt32(rowView["img_id"]);
									if (enumFileDataOperation == FileDataOperation.Move)
									{
										if (!bRecExits)
										{
											// With no record at the destination, the source record
											// is moved to the destination folder and keeps its
											// file name.
											m_dataAccess.MoveImg(srcPhotoInfo.iImgId, PhotoHelpers.FileUtils.StripFilename(strDestPathname), strSrcFilename);
										}
										else
										{
											// The id of the existing destination record is fetched
											// before the move, then that record is deleted once
											// the source record has taken its place.
											int iDestImgId = Convert.ToInt32(m_dataAccess.RetrieveImgId(strDestPathname));
											m_dataAccess.MoveImg(srcPhotoInfo.iImgId, PhotoHelpers.FileUtils.StripFilename(strDestPathname), strSrcFilename); 
											m_dataAccess.DeleteImg(iDestImgId, bDeleteFromBuckets);
										}
									}
										// add data
									else
									{				
										// For a copy, the source's data becomes the template for a
										// new record, or for the existing record's id, at the
										// destination path.
										m_dataAccess.RetrieveImageData(ref srcPhotoInfo);
										destPhotoInfo = srcPhotoInfo.ShallowCopy();
										destPhotoInfo.strFullPath = strDestPathname;
					
										if (!bRecExits)
										{
											destPhotoInfo.bIsAFolder	= false;
											m_dataAccess.AddImage(ref destPhotoInfo, PhotoHelpers.Globals.FOLDERS_STATE_ONLINE);
										}
										else
											destPhotoInfo.iImgId = Convert.ToInt32(m_dataAccess.RetrieveImgId(destPhotoInfo.strFullPath));

										// The source data is read again by the row's id before its
										// fields are copied onto the destination record.
										srcPhotoInfo.iImgId	= Convert.ToInt32(rowView["img_id"]);
										m_dataAccess.RetrieveImageData(ref srcPhotoInfo);
							
										CopyImgData(srcPhotoInfo, destPhotoInfo.iImgId);
									}
								}		
								else if (enmRetVal == enumOverrideChoice.NoToAll || enmRetVal == enumOverrideChoice.Cancel)
									return;
							}
						}
					}
					catch (Exception excep)
					{
						// A failure is reported for this row only, and the loop goes on with the
						// next row.
						MessageBox.Show(excep.Message);
					}
				}

				else
				{ // is a folder
					if (!(enumFileDataOperation == FileDataOperation.Delete))
					{
						// True only in the folder pass, so folder rows from the first pass add
						// nothing.
						if (strSrcFolder.Length > 0)
						{
							string strNew = strSrcFile.Replace(PhotoHelpers.FileUtils.GetParentFolder(strSrcFolder), "");
							strNew = PhotoHelpers.FileUtils.RemoveBackslash(strDestFolder) + strNew;
							destPhotoInfo.strFullPath = strNew;
							m_dataAccess.AddFolder(destPhotoInfo, PhotoHelpers.Globals.FOLDERS_STATE_ONLINE);

							// for folders we also need to enter a folder icon record
							destPhotoInfo.bIsAFolder = true;
							m_dataAccess.AddImage(ref destPhotoInfo, PhotoHelpers.Globals.FOLDERS_STATE_ONLINE);
						}
					}
				}
			}
		}

		//--------------------------------------------
		//
		//--------------------------------------------
		public void CopyImgData(PhotoHelpers.PhotoInfo srcPhotoInfo, int iTargetImgId)
		{
			// Only the copy's id is changed, so UpdateImageData writes every source field onto the
			// target record while the source object keeps its own id.
			PhotoHelpers.PhotoInfo destPhotoInfo	= srcPhotoInfo.ShallowCopy();
			destPhotoInfo.iImgId = iTargetImgId;

			// update all of the data for this image
			m_dataAccess.UpdateImageData(destPhotoInfo);
		}
	}
}

using System;
using System.Data;
using System.IO;
using PhotoDataAccess;
using PhotoHelpers;

namespace PhotoMidTier
{
    /// <summary>
    /// Summary description for DeleteFilesAndData.
    /// </summary>
    public class DeleteFilesAndData
    {
        private FolderDataView m_folderDataView = FolderDataView.Instance();
        DataAccess m_dataAccess = new DataAccess();

        public DeleteFilesAndData()
        {
        }
        /// <summary>
        /// remove empty folders
        /// </summary>
        /// <param name="dataRows"></param>
        /// <param name="bDataOnly"></param>
        /// <remarks>
        /// this doesn't perform a recursive delete.
        /// </remarks>
        public void CleanupEmptyFolders(
        DataRowView[] dataRows,
        bool bDataOnly)
        {
            foreach (DataRowView dataRow in dataRows)
            {
                if (Convert.ToBoolean(dataRow["is_a_folder"]))
                {
                    string folder = Convert.ToString(dataRow["img_loc"]);
                    m_folderDataView.FoldersOnly();
                    m_folderDataView.SortBy("img_loc desc");
                    m_folderDataView.SetFolderFilter_Like(folder);
                    DataRowView[] dataRowDelete = new DataRowView[m_folderDataView.m_folderDataView.Count];
                    int i = 0;
                    foreach (DataRowView dataRowDeleteLoop in m_folderDataView.m_folderDataView)
                    {
                        dataRowDelete[i++] = dataRowDeleteLoop;
                    }
                    // Disk first, then records. Records go only for folders no longer on disk, so
                    // folders left because they were not empty keep theirs.
                    this.DeleteFileFolders(dataRowDelete);
                    this.DeleteDataFolders(dataRowDelete);
                    // The view is shared, so its sort and filter are put back.
                    m_folderDataView.SortBy("");
                    m_folderDataView.RestoreFilter();
                }
            }
        }

        /// <summary>
        /// kill off any folders that only have a Thumbs.db
        /// </summary>
        /// <param name="dataRows"></param>
        private void DeleteFileFolders(
            DataRowView[] dataRows)
        {

            string strSource;
            foreach (DataRowView dataRow in dataRows)
            {
                try
                {
                    strSource = Convert.ToString(dataRow["img_loc"]);
                    DirectoryInfo directory = new DirectoryInfo(strSource);
                    directory.Refresh();
                    // A folder holding exactly one file and no subfolders loses that file only if
                    // it is thumbs.db, compared case-insensitively.
                    if (directory.GetFiles().GetLength(0) == 1 &&
                        directory.GetDirectories().GetLength(0) == 0)
                    {
                        // take care of Thumbs.db File
                        FileInfo[] fileInfo = directory.GetFiles();
                        foreach (FileInfo file in fileInfo)
                        {
                            if (file.Name.ToLower().CompareTo("thumbs.db") == 0)
                            {
                                File.Delete(file.FullName);
                            }
                        }
                    }
                    // Removed only when nothing remains. A failure on one folder is printed and
                    // the loop goes on.
                    if (directory.GetFiles().GetLength(0) + directory.GetDirectories().GetLength(0) == 0)
                    { directory.Delete(false); }
                }
                catch (Exception excep)
                {
                    Console.WriteLine(excep.Message);
                }
            }
        }
        /// <summary>
        /// One DeleteFolder call per row whose folder is gone from disk, passing that row's
        /// folder_id and img_id.
        /// </summary>
        private void DeleteDataFolders(
            DataRowView[] dataRows)
        {
            foreach (DataRowView dataRow in dataRows)
            {
                if (FileUtils.FolderExists(Convert.ToString(dataRow["img_loc"]))) continue;
                int folderId = Convert.ToInt32(dataRow["folder_id"]);
                int imgId = Convert.ToInt32(dataRow["img_id"]);
                m_dataAccess.DeleteFolder(folderId, imgId);
            }
        }
    }
}

/*
 * Scans a directory tree for image files not yet in the loaded Images table, collecting a
 * PhotoInfo for each one and for every subfolder. It also relays folder, root-folder and metadata
 * work to DataAccess. It shares the FolderDataView singleton: the scan checks its table for files
 * already known, IsImgOffline reads rows of its current view, and AppendData writes merged
 * metadata to both the database and that view's rows. BuildFromDB is what FolderDataView.Init uses
 * to load its data set, and the scan reads the view that Init creates, so Init must have run
 * first.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

using PhotoHelpers;
using PhotoDataAccess;


namespace PhotoMidTier
{
    public class FolderStructure
    {
        /// <summary>
        /// Filled by PopulateForFolder in depth-first order: the files of a folder, then each
        /// subfolder's entry followed by that subfolder's contents. Kept until the next
        /// BuildFromDisk call.
        /// </summary>
        private ArrayList alStructure;

        private ConfigSettings m_configSettings = ConfigSettings.Instance();
        private DataAccess m_dataAccess = new DataAccess();
        private FolderDataView m_folderDataView = FolderDataView.Instance();

        private int m_iNewFilesFound = 0;

        public FolderStructure()
        {
            alStructure = new ArrayList();
        }

        /// <summary>
        /// The count of new files found by this scan alone.
        /// </summary>
        public int BuildFromDisk(string sFolder)
        {
            alStructure.Clear();
            m_iNewFilesFound = 0;
            PopulateForFolder(sFolder);
            return m_iNewFilesFound;
        }

        public DataSet BuildFromDB()
        {
            return m_dataAccess.BuildCompleteDataSet(null);
        }

        public IEnumerator GetEnumerator()
        {
            return alStructure.GetEnumerator();
        }

        public ArrayList GetArrayList()
        {
            return alStructure;
        }

        /// <summary>
        /// Writes the folder path, then an 'X' for each new file, to the status text box as
        /// progress. Files come first, then each subfolder is added and scanned recursively. An
        /// UnauthorizedAccessException ends only the call that hit it, so an unreadable folder
        /// keeps the entry its parent added but contributes no contents, and the parent carries on.
        /// Other exceptions propagate.
        /// </summary>
        private void PopulateForFolder(string strDirectory)
        {
            try
            {
                Globals.g_tbOnlineDropStatus.AppendText("\r\n..." + strDirectory + "\r\n");
                PhotoInfo photoInfo;
                DirectoryInfo directoryInfo = new DirectoryInfo(strDirectory);
                DirectoryInfo[] directories = directoryInfo.GetDirectories();
                FileInfo[] files = directoryInfo.GetFiles();

                MetaDataReader metaDataHarvester = null;
                foreach (FileInfo fileInfo in files)
                {
                    if (Globals.SUPPORT_EXTENSIONS_IMG.IndexOf(fileInfo.Extension.ToLower()) > -1)
                    {
                        // A file counts as known only when exactly one row has its img_loc. The
                        // lookup uses the path as read from disk, before any network-root
                        // conversion below. Folders are not checked and are added on every scan.
                        int iCheck = m_folderDataView.m_folderDataView.Table.Select("img_loc = '" + SqlHelper.FieldCheck(FileUtils.EnsureBackslash(fileInfo.DirectoryName) + fileInfo.Name) + "'").Length;
                        if (iCheck == 1)
                            continue;

                        m_iNewFilesFound++;
 
                        photoInfo = new PhotoInfo();
                        photoInfo.strFullPath = FileUtils.EnsureBackslash(fileInfo.DirectoryName) + fileInfo.Name;
                        photoInfo.bIsAFolder = false;
                        Globals.g_tbOnlineDropStatus.AppendText("X");

                        metaDataHarvester = new MetaDataReader();
                        metaDataHarvester.GetPolyImageMetaData(ref photoInfo, Globals.g_polyImage);

                        // Get the correct filename if in client/server mode and the server is not a local machine
                        if (m_configSettings.GetIntColumn(ConfigSettings.SETTINGS_ClientServerMode, ConfigSettings.DEF_ClientServerMode) != (int) enumClientServerMode.Local)
                        {
                            // In any client/server mode other than local, the stored path is
                            // rewritten through DriveLetterToNetworkRoot with the configured
                            // server and share name.
                            photoInfo.strFullPath = FileUtils.DriveLetterToNetworkRoot(photoInfo.strFullPath, m_configSettings.GetStrColumn(ConfigSettings.SETTINGS_ServerAndShareName, ConfigSettings.DEF_ServerAndShareName));
                        }

                        alStructure.Add(photoInfo);
                    }
                }

                foreach (DirectoryInfo dir in directories)
                {
                    string strPath = dir.FullName;

                    photoInfo = new PhotoInfo();
                    photoInfo.strFullPath = dir.FullName;
                    photoInfo.bIsAFolder = true;

                    // Get the correct filename if in client/server mode and the server is not a local machine
                    if (m_configSettings.GetIntColumn(ConfigSettings.SETTINGS_ClientServerMode, ConfigSettings.DEF_ClientServerMode) != (int) enumClientServerMode.Local)
                    {
                        photoInfo.strFullPath = FileUtils.DriveLetterToNetworkRoot(photoInfo.strFullPath, m_configSettings.GetStrColumn(ConfigSettings.SETTINGS_ServerAndShareName, ConfigSettings.DEF_ServerAndShareName));
                    }

                    alStructure.Add(photoInfo);

                    PopulateForFolder(strPath);
                }
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
        }


        //
        //  Access data functions
        //

        public bool AddRootFolder(string strPath, string strState)
        {
            // Get the correct filename if in client/server mode and the server is not a local machine
            if (m_configSettings.GetIntColumn(ConfigSettings.SETTINGS_ClientServerMode, ConfigSettings.DEF_ClientServerMode) != (int) enumClientServerMode.Local)
            {
                strPath = FileUtils.DriveLetterToNetworkRoot(strPath, m_configSettings.GetStrColumn(ConfigSettings.SETTINGS_ServerAndShareName, ConfigSettings.DEF_ServerAndShareName));
            }
            return m_dataAccess.AddRootFolder(strPath, strState);
        }

        public ArrayList GetRootFolders(string strState)
        {
            return m_dataAccess.GetRootFolders(strState);
        }

        public string GetParentFolder(string strFolder)
        {
            return m_dataAccess.GetParentFolder(strFolder);
        }

        /// <summary>
        /// iIdx is a row index into FolderDataView's current filtered and sorted view; -1 sends the
        /// lookup to the database by image id instead. An image is offline when its img_state
        /// equals FOLDERS_STATE_ARCHIVED.
        /// </summary>
        public bool IsImgOffline(int iIdx, int iImgId)
        {
            // Existing index
            if (iIdx != -1)
            {
                string strState;
                FolderDataView folderData = FolderDataView.Instance();
                DataRowView drv = folderData.m_folderDataView[iIdx];
                strState = Convert.ToString(drv["img_state"]);
                return strState.Equals(Globals.FOLDERS_STATE_ARCHIVED);
            }
            // Didn't get the index, get it from the DB
            else
                return m_dataAccess.IsImgOffline(iImgId);
        }
        //
        //  ----------------------------
        //

        // Metadata (Appending)
        public bool AppendData(ArrayList alImgIds, PhotoInfo piNew)
        {
            PhotoInfo photoInfo = null;
            PhotoInfo newPhotoInfo = new PhotoInfo();
            bool bRetVal = true;
            FolderDataView folderDataView = FolderDataView.Instance();

            try
            {
                // For each image: read its stored values, merge piNew into them, write the result
                // to the database, then update the in-memory row. Any exception stops the loop and
                // returns false, and images already handled keep their changes. One PhotoInfo is
                // reused for every read.
                foreach (int iImgId in alImgIds)
                {
                    // Get the current values for this image id
                    newPhotoInfo.iImgId = iImgId;
                    m_dataAccess.RetrieveImageData(ref newPhotoInfo);

                    // get the combined photoInfo
                    photoInfo = CombinePhotoInfo(ref newPhotoInfo, ref piNew);

                    // Update this node
                    m_dataAccess.UpdateImageData(photoInfo);

                    // DataView
                    folderDataView.UpdateImageData(photoInfo);
                }
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Only the id and six text fields are carried over; every other field keeps its default
        /// from new PhotoInfo(). Title, author and subject are joined with ';', and description,
        /// keywords and notes with a line break. Example: title 'Beach' and new 'Sunset' give
        /// 'Beach;Sunset'.
        /// </summary>
        private PhotoInfo CombinePhotoInfo(ref PhotoInfo piBase, ref PhotoInfo piNew)
        {
            PhotoInfo retVal = new PhotoInfo();

            retVal.iImgId = piBase.iImgId;

            string strSeparator = ";";

            retVal.strTitle = CombineStrings(piBase.strTitle, strSeparator, piNew.strTitle);
            retVal.strAuthor = CombineStrings(piBase.strAuthor, strSeparator, piNew.strAuthor);
            retVal.strSubject = CombineStrings(piBase.strSubject, strSeparator, piNew.strSubject);

            strSeparator = "\r\n";

            retVal.strDescription = CombineStrings(piBase.strDescription, strSeparator, piNew.strDescription);
            retVal.strKeywords = CombineStrings(piBase.strKeywords, strSeparator, piNew.strKeywords);
            retVal.strNotes = CombineStrings(piBase.strNotes, strSeparator, piNew.strNotes);
            
            return retVal;
        }

        /// <summary>
        /// A null left counts as empty. right must not be null, because right.Equals is reached in
        /// every case and would throw. Returns both joined by sep only when both are non-empty;
        /// otherwise it returns whichever one is non-empty, or an empty string.
        /// </summary>
        private string CombineStrings(string left, string sep, string right)
        {
            string strRetVal = "";

            if (left == null)
                left = "";

            if (left.Equals("") && right.Equals(""))
                strRetVal = "";
            else if (!left.Equals("") && !right.Equals(""))
                strRetVal = left + sep + right;
            else if (left.Equals("") && !right.Equals(""))
                strRetVal = right;
            else
                strRetVal = left;

            return strRetVal;
        }
    }
}

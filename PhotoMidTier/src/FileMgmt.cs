// created on 10/26/2003 at 4:48 PM


/// <summary>
/// The intent of this class is to perform all tasks that are global in nature and not tied exclusively to either the client or the server side.
/// Hence, this class is to be used by both client and server and thus belongs on the common MidTier layer.
/// </summary>

namespace PhotoMidTier
{
    using System;
	using System.Windows.Forms;

    using PhotoDataAccess;
    using PhotoHelpers;

    public class FileMgmt
    {
        private ConfigSettings m_configSettings = ConfigSettings.Instance();

        public FileMgmt()
    {
    }

        /// <summary>
        /// Online folders are recorded where they are, with a fresh PhotoInfo.
        /// </summary>
        public void AddOnlineRootFolder (string strFolder)
        {
            AddRootFolder (strFolder, Globals.FOLDERS_STATE_ONLINE, new PhotoInfo());
        }

        // convert all files to their off-line equilivants, then add *only* the converted files to DB.
        public void AddOfflineRootFolder (string strFolder, PhotoInfo photoInfo, ListBox lbFileList, AxPOLYIMAGE2Lib.AxImageBox2 imgboxPreview)
        {
            // Get Our config settings
            ConvConfig convConfig = new ConvConfig(); 
            // Conversion must finish before the database pass, because that pass reads the
            // converted output from disk.
            convConfig.LoadSettings_Offline();

            // Convert all the files and save them at their new location
			PerformConversion convert = new PerformConversion (convConfig, lbFileList, imgboxPreview);
            convert.ConvFolder (strFolder);

            // Get the new Root folder and add only the converted files to DB.
            string strNewRootFolder = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvOffline_LocFolder, ConfigSettings.DEF_ConvOffline_LocFolder);

            if (lbFileList != null)
            {
                // Ensures a row exists for the status message to overwrite.
                if (lbFileList.Items.Count == 0)
                    lbFileList.Items.Add ("");
                lbFileList.Items[lbFileList.Items.Count - 1] = "Adding records to the Database...";
                lbFileList.SelectedIndex = lbFileList.Items.Count - 1;
            }

            AddRootFolder (strNewRootFolder, Globals.FOLDERS_STATE_ARCHIVED, photoInfo);
        }

        /// <summary>
        /// Order matters: the root record is added first, then the folder tree is read from disk
        /// and a record is added for each file and folder.
        /// </summary>
        private void AddRootFolder(string strFolder, string strOnOrOffline, PhotoInfo photoInfo)
        {
        BuildDatabase db = new BuildDatabase();
        FolderStructure folders = new FolderStructure();
		
        folders.AddRootFolder(strFolder, strOnOrOffline);


		
        DataAccess dbAccess = new DataAccess();
        
        photoInfo.bIsAFolder = true;
        photoInfo.strFullPath = strFolder;

        // Any non-zero mode counts as client/server; the stored path then uses the network root in
        // place of the drive letter.
        if (m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ClientServerMode, ConfigSettings.DEF_ClientServerMode) != (int) enumClientServerMode.Local)
        {
            photoInfo.strFullPath = FileUtils.DriveLetterToNetworkRoot (photoInfo.strFullPath, m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ServerAndShareName, ConfigSettings.DEF_ServerAndShareName));
        }

        dbAccess.AddImage(ref photoInfo, strOnOrOffline);

        // Only archived roots get their image data updated after insertion.
        if (strOnOrOffline == Globals.FOLDERS_STATE_ARCHIVED)
        {
          dbAccess.UpdateImageData(photoInfo); // ignoring the return 
        }
        
        Globals.g_tbOnlineDropStatus.AppendText("\r\nReading Folders and Files...\r\n");

        folders.BuildFromDisk(strFolder);
        
        Globals.g_tbOnlineDropStatus.AppendText("\r\nAdding Database Records for each file and folder...\r\n");

        db.AddFiles(folders.GetEnumerator(), strOnOrOffline);

        Globals.g_tbOnlineDropStatus.AppendText("...Done.\r\n");
    }
		
	}
}

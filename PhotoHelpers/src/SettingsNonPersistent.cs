/*
 * Holds session view state, such as flattening, view type, current folder, filter mode and the
 * selected list index, in static fields kept only in memory and reset on each start. Icon paths
 * are built from the install folder captured when the type first initializes, and UserId alone
 * reads and writes PhotoGlobals.Settings.
 */
using System;
using PhotoGlobals;

namespace PhotoHelpers
{
    public class SettingsNonPersistent
    {
        /// <summary>
        /// Read once in the static initializer, so a later change to Settings.InstallFolder does
        /// not reach these paths.
        /// </summary>
        static string m_strStartupFolder = PhotoGlobals.Settings.InstallFolder;
        /// <summary>
        /// Joined between the startup folder and a file name, e.g. with "C:\App"
        /// IconPath_MissingImage gives "C:\App\FolderIcons\ImageMissing.jpg".
        /// </summary>
        static string m_strFolderIconsLocation = "\\FolderIcons\\";

        static bool m_bFlattened = false;
        static int m_iViewType = (int)enumViewTypes.Thumbs;
        static string m_strCurrFolder = "";
        static bool m_bShowDescInView = true;
        static bool m_bAutoShowSelectedImg = true;
        static bool m_bAndVsOrFilter = true;
        static bool m_bAutoRefreshFolder = true;
        /// <summary>
        /// Starts at 0, the first list item.
        /// </summary>
        static int m_iCurrentlySelectedListViewIdx = 0;

        // Single View
        static int m_iSingleViewLockHeight = -1;
        static int m_iSingleViewLockWidth = 1;

        public SettingsNonPersistent()
        {
        }

        #region Misc Helpers
        static public bool Flattened { get { return m_bFlattened; } set { m_bFlattened = value; } }
        static public int ViewType { get { return m_iViewType; } set { m_iViewType = value; } }
        /// <summary>
        /// The thumbnail size is fixed at 95 wide by 75 high and has no setter.
        /// </summary>
        static public int ThumbnailHeight { get { return 75; } }
        static public int ThumbnailWidth { get { return 95; } }
        static public string CurrFolder { get { return m_strCurrFolder; } set { m_strCurrFolder = value; } }
        static public int CurrentlySelectedListViewIdx { get { return m_iCurrentlySelectedListViewIdx; } set { m_iCurrentlySelectedListViewIdx = value; } }


        static public bool ShowDescInView { get { return m_bShowDescInView; } set { m_bShowDescInView = value; } }
        static public bool AutoShowSelectedImg { get { return m_bAutoShowSelectedImg; } set { m_bAutoShowSelectedImg = value; } }
        static public bool AndVsOrFilter { get { return m_bAndVsOrFilter; } set { m_bAndVsOrFilter = value; } }
        static public bool AutoRefreshFolder { get { return m_bAutoRefreshFolder; } set { m_bAutoRefreshFolder = value; } }

        static public int SingleViewLockHeight { get { return m_iSingleViewLockHeight; } set { m_iSingleViewLockHeight = value; } }
        static public int SingleViewLockWidth { get { return m_iSingleViewLockWidth; } set { m_iSingleViewLockWidth = value; } }

        #endregion Misc Helpers

        #region Icons
        static public string StartupFolder { get { return m_strStartupFolder;	} }
        static public string IconPath_MissingImage		{ get { return m_strStartupFolder + m_strFolderIconsLocation + "ImageMissing.jpg";	 	} }
        static public string IconPath_NoThumbAvail		{ get { return m_strStartupFolder + m_strFolderIconsLocation + "NoThumbAvail.jpg";	 	} }

        /// <summary>
        /// Each folder icon comes as .png and, under the _preVista name, as .jpg, the same pairing
        /// GetBucketIconImage chooses between by OS major version.
        /// </summary>
        static public string IconPath_FolderOffline		{ get { return m_strStartupFolder + m_strFolderIconsLocation + "FolderOffline.png";	 	} }
        static public string IconPath_FolderOffline_preVista    { get { return m_strStartupFolder + m_strFolderIconsLocation + "FolderOffline.jpg"; } }
        static public string IconPath_FolderOnline		{ get { return m_strStartupFolder + m_strFolderIconsLocation + "FolderBlank.png";	 	} }
        static public string IconPath_FolderOnline_preVista    { get { return m_strStartupFolder + m_strFolderIconsLocation + "FolderBlank.jpg"; } }

        static public string IconPath_MultiSelection    { get { return m_strStartupFolder + m_strFolderIconsLocation + "MultiImgs.jpg"; } }

        /// <summary>
        /// Stored under the key "UserId", and "dbg_admin" is passed as its default.
        /// </summary>
        static public string UserId { get { return PhotoGlobals.Settings.GetStrValue("UserId", "dbg_admin"); } set { PhotoGlobals.Settings.SetValue("UserId", value); } }
        #endregion
    }
}

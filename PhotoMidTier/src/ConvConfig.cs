/*
 * Holds the parameters for one image-conversion run as public fields, each with a default, and
 * fills them from stored settings for one target: e-mail gallery, web gallery images, web gallery
 * thumbnails or offline copies. A caller creates the object, calls one LoadSettings_ method, then
 * hands it to PerformConversion, which reads the fields to pick the output path, size, format and
 * JPEG quality. Each loader passes a setting key and its matching DEF_ value as the fallback. A
 * field a loader does not read keeps its earlier value, so on a reused instance the order of loads
 * matters.
 */
namespace PhotoMidTier
{
	using System.Windows.Forms;
	using PhotoGlobals;
    using PhotoHelpers;
    using PhotoDataAccess;

	public class ConvConfig
	{
        /// <summary>
        /// Shared settings store from ConfigSettings.Instance(); every loader below reads through
        /// it.
        /// </summary>
        private ConfigSettings m_configSettings = ConfigSettings.Instance();

		public string strLocFolder = "";
		/// <summary>
		/// Where output goes, as read by DoConversion: 0 puts files in the folder strLocFolder, 1
		/// or 2 in a subfolder named by strLocFolder under the source file's folder, and 3 beside
		/// the input file.
		/// </summary>
		public int iLocType = 0;
		/// <summary>
		/// Used only when iLocType is 0: the source file's folder path is appended under
		/// strLocFolder.
		/// </summary>
		public bool bMirrorFolderStruct = false;
		/// <summary>
		/// Cast to ConvSizeType: NoChange keeps the image's size, Std uses iStdSizeChosen, and
		/// Custom uses iCustomWidth and iCustomHeight.
		/// </summary>
		public int iSizeType = (int) ConvSizeType.Std;
		/// <summary>
		/// Picks a fixed size when iSizeType is Std; for example Size200x150 gives width 200 and
		/// height 150.
		/// </summary>
		public int iStdSizeChosen = (int) ConvStdSizes.Size200x150;
		public int iCustomWidth = 800;
		public int iCustomHeight = 600;
		/// <summary>
		/// Extension given to the output file; "NO CHANGE" keeps the source extension, and "jpg"
		/// also applies iJpgQty.
		/// </summary>
		public string strOutputFormat = "jpg";
		/// <summary>
		/// Cast to short and set as the JPEG save quality just before saving.
		/// </summary>
		public int iJpgQty = 80;

		public ConvConfig()
		{
		}
		/// <summary>
		/// This loader and the two web loaders do not read iStdSizeChosen, so a Std size type uses
		/// whatever value the field already holds.
		/// </summary>
		public void LoadSettings_eMailGallery()
		{				
				strLocFolder = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvEmail_LocFolder, ConfigSettings.DEF_ConvEmail_LocFolder);
				iLocType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvEmail_LocType, ConfigSettings.DEF_ConvEmail_LocType);
				bMirrorFolderStruct = m_configSettings.GetBoolColumn (ConfigSettings.SETTINGS_ConvEmail_MirrorFolderStruct, ConfigSettings.DEF_ConvEmail_MirrorFolderStruct);
				iSizeType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvEmail_SizeType, ConfigSettings.DEF_ConvEmail_SizeType);
				iCustomWidth = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvEmail_CustomWidth, ConfigSettings.DEF_ConvEmail_CustomWidth);
				iCustomHeight = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvEmail_CustomHeight, ConfigSettings.DEF_ConvEmail_CustomHeight);
				strOutputFormat = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvEmail_OutputFormat, ConfigSettings.DEF_ConvEmail_OutputFormat);
				iJpgQty = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvEmail_JpgQty, ConfigSettings.DEF_ConvEmail_JpgQty);
		}
		public void LoadSettings_WebGalleryImages()
		{		
			strLocFolder = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvWebImg_LocFolder, ConfigSettings.DEF_ConvWebImg_LocFolder);
			iLocType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebImg_LocType, ConfigSettings.DEF_ConvWebImg_LocType);
			bMirrorFolderStruct = m_configSettings.GetBoolColumn (ConfigSettings.SETTINGS_ConvWebImg_MirrorFolderStruct, ConfigSettings.DEF_ConvWebImg_MirrorFolderStruct);
			iSizeType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebImg_SizeType, ConfigSettings.DEF_ConvWebImg_SizeType);
			iCustomWidth = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebImg_CustomWidth, ConfigSettings.DEF_ConvWebImg_CustomWidth);
			iCustomHeight = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebImg_CustomHeight, ConfigSettings.DEF_ConvWebImg_CustomHeight);
			strOutputFormat = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvWebImg_OutputFormat, ConfigSettings.DEF_ConvWebImg_OutputFormat);
			iJpgQty = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebImg_JpgQty, ConfigSettings.DEF_ConvWebImg_JpgQty);
		}
		public void LoadSettings_WebGalleryThumbs()
		{
			strLocFolder = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvWebThm_LocFolder, ConfigSettings.DEF_ConvWebThm_LocFolder);
			iLocType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebThm_LocType, ConfigSettings.DEF_ConvWebThm_LocType);
			bMirrorFolderStruct = m_configSettings.GetBoolColumn (ConfigSettings.SETTINGS_ConvWebThm_MirrorFolderStruct, ConfigSettings.DEF_ConvWebThm_MirrorFolderStruct);
			iSizeType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebThm_SizeType, ConfigSettings.DEF_ConvWebThm_SizeType);
			iCustomWidth = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebThm_CustomWidth, ConfigSettings.DEF_ConvWebThm_CustomWidth);
			iCustomHeight = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebThm_CustomHeight, ConfigSettings.DEF_ConvWebThm_CustomHeight);
			strOutputFormat = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvWebThm_OutputFormat, ConfigSettings.DEF_ConvWebThm_OutputFormat);
			iJpgQty = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvWebThm_JpgQty, ConfigSettings.DEF_ConvWebThm_JpgQty);
		}
        /// <summary>
        /// Unlike the other three loaders, reads iStdSizeChosen and leaves iCustomWidth and
        /// iCustomHeight as they were; FileMgmt calls this before converting a folder for offline
        /// use.
        /// </summary>
        public void LoadSettings_Offline()
        {
            strLocFolder = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvOffline_LocFolder, ConfigSettings.DEF_ConvOffline_LocFolder);
            iLocType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvOffline_LocType, ConfigSettings.DEF_ConvOffline_LocType);
            bMirrorFolderStruct = m_configSettings.GetBoolColumn (ConfigSettings.SETTINGS_ConvOffline_MirrorFolderStruct, ConfigSettings.DEF_ConvOffline_MirrorFolderStruct);
            iSizeType = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvOffline_SizeType, ConfigSettings.DEF_ConvOffline_SizeType);
            iStdSizeChosen = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvOffline_StdSizeChosen, ConfigSettings.DEF_ConvOffline_StdSizeChosen);
            strOutputFormat = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ConvOffline_OutputFormat, ConfigSettings.DEF_ConvOffline_OutputFormat);
            iJpgQty = m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ConvOffline_JpgQty, ConfigSettings.DEF_ConvOffline_JpgQty);
        }
    }
}

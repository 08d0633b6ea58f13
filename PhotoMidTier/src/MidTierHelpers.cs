// created on 3/18/2004 at 1:50 AM


namespace PhotoMidTier
{
	using System;

	using PhotoHelpers;
    using PhotoDataAccess;
    using PhotoGlobals;

	/// <summary>
	/// Common helper functions.
	/// </summary>
	public class MidTierHelpers
	{
		private static ConfigSettings m_configSettings = ConfigSettings.Instance();

		/// <summary>
		/// Returns the offline root with a trailing backslash; the stored setting wins, otherwise
		/// the install folder plus the default is used.
		/// </summary>
		public static string GetRootOfflineThumbsFolder()
		{
            string strArchFolder = FileUtils.EnsureBackslash (Settings.InstallFolder);

            // In client/server mode the local drive of the install folder is swapped for the configured network root.
            if (m_configSettings.GetIntColumn (ConfigSettings.SETTINGS_ClientServerMode, ConfigSettings.DEF_ClientServerMode) != (int) enumClientServerMode.Local)
            {
                // X:\PhotoTools\Offline => TServer\MyPics\Offline

                int iSlash = strArchFolder.IndexOf ('\\');
                // Everything before the first backslash is taken as the drive part, for example
                // "X:".
                string strLocalDriveLetter = strArchFolder.Substring (0, iSlash);

                // Replace changes every occurrence of the drive and backslash, not only the
                // leading one.
                strArchFolder = strArchFolder.Replace (strLocalDriveLetter + "\\", FileUtils.EnsureBackslash (m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_ServerAndShareName, ConfigSettings.DEF_ServerAndShareName)));
            }

			// Retreive the location where user wants the off-line folders to be created
            string strOfflineFolderRoot = m_configSettings.GetStrColumn (ConfigSettings.SETTINGS_OfflineRootFolder, strArchFolder + ConfigSettings.DEF_OfflineRootFolder);
            strOfflineFolderRoot = FileUtils.EnsureBackslash (strOfflineFolderRoot);
			
			return strOfflineFolderRoot;
		}
	}
}

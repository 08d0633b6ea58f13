/*
 * Exposes admin settings for the database connection, app initialization and UI user as static
 * properties; each getter reads PhotoGlobals.Settings by its key together with the matching DEF_
 * value, and each setter writes under the same key. The class holds no state of its own, so every
 * read goes back to the settings store.
 */
using System;

namespace PhotoHelpers
{
    public class SettingsAdminOnly
    {
        //Keys
        static string SETTINGS_AppInitialized	= "AppInitialized";
        static string SETTINGS_DBHostName		= "DBHostName";
        static string SETTINGS_DatabaseName		= "DatabaseName";
        static string SETTINGS_DBUserId			= "DBUserId";
        static string SETTINGS_DBPassword		= "DBPassword";
        /// <summary>
        /// Unlike the other keys and defaults, the UI user's key and default are public, so other
        /// code can read them directly.
        /// </summary>
        public static string SETTINGS_UIUserID = "UIUserId";

        //Defaults
        static bool DEF_AppInitialized		= false;
        static string DEF_DBHostName		= "localhost";
        static string DEF_DatabaseName		= "DBGallery";
        static string DEF_DBUserId			= "root";
        static string DEF_DBPassword		= "<db-password>";
        public static string DEF_UIUserID    = "DBG_Default_UI_User";

        /// <summary>
        /// Stored as an int: false writes 0 and true writes 1, and reading converts the int back,
        /// so any nonzero stored value reads as true.
        /// </summary>
        static public bool AppInitialized { get { return Convert.ToBoolean(PhotoGlobals.Settings.GetIntValue(SETTINGS_AppInitialized, Convert.ToInt32(DEF_AppInitialized))); } set { PhotoGlobals.Settings.SetValue(SETTINGS_AppInitialized, Convert.ToInt32(value)); } }
        static public string DBHostName { get { return PhotoGlobals.Settings.GetStrValue(SETTINGS_DBHostName, DEF_DBHostName); } set { PhotoGlobals.Settings.SetValue(SETTINGS_DBHostName, value); } }
        static public string DatabaseName { get { return PhotoGlobals.Settings.GetStrValue(SETTINGS_DatabaseName, DEF_DatabaseName); } set { PhotoGlobals.Settings.SetValue(SETTINGS_DatabaseName, value); } }
        static public string DBUserId { get { return PhotoGlobals.Settings.GetStrValue(SETTINGS_DBUserId, DEF_DBUserId); } set { PhotoGlobals.Settings.SetValue(SETTINGS_DBUserId, value); } }
        static public string DBPassword { get { return PhotoGlobals.Settings.GetStrValue(SETTINGS_DBPassword, DEF_DBPassword); } set { PhotoGlobals.Settings.SetValue(SETTINGS_DBPassword, value); } }

        static public string UIUserId { get { return PhotoGlobals.Settings.GetStrValue(SETTINGS_UIUserID, DEF_UIUserID); } set { PhotoGlobals.Settings.SetValue(SETTINGS_UIUserID, value); } }

        public SettingsAdminOnly()
        {}
    }
}

/*
 * Reads and writes one user's configuration values in a ConfigSettings database table, where each
 * setting is a generic column such as iVal5 or strVal1 on the row whose users_id matches the
 * current UI user id. Callers take a column name from a SETTINGS_ constant and a fallback from the
 * matching DEF_ constant, and pass both to the typed getters or to the SetColumnValue overloads.
 * When a column is NULL, the getters write the default back through the same private SetColumn the
 * setters use, so a later read returns the stored value. Each call gets its own connection from
 * DBUtils and closes it if it opened.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using PhotoGlobals;

namespace PhotoDataAccess
{
    /// <summary>
    /// Keeps no setting values in memory: all state lives in the database row, and the singleton
    /// only gives callers one shared object to call through.
    /// </summary>
    public class ConfigSettings
    {
        /// <summary>
        /// Stays null until the first call to Instance; the private constructor below stops other
        /// code from creating more instances.
        /// </summary>
        private static ConfigSettings m_instance = null;

        private ConfigSettings()
        {
        }

        /// <summary>
        /// Returns the shared instance, creating it on the first call.
        /// </summary>
        public static ConfigSettings Instance()
        {
            if (m_instance == null)
                m_instance = new ConfigSettings();
            return m_instance;
        }

        /// <summary>
        /// Sentinel meaning "no string value given". SetColumn compares strVal against it to choose
        /// between the string form and the integer form of the update, so a real setting value
        /// equal to this text is treated as absent.
        /// </summary>
        public static string m_strBlank = "^~^";
        /// <summary>
        /// Sentinel meaning "no integer value given", paired with m_strBlank so that each SetColumn
        /// call from the public overloads carries exactly one real value.
        /// </summary>
        public static int m_iBlank = -12345678;

        public void SetColumnValue(string strName, string strValue)
        {
            SetColumn(strName, strValue, m_iBlank);
        }
        /// <summary>
        /// Writes an integer setting: the string argument is the sentinel, so SetColumn puts iValue
        /// into the statement text as a literal number.
        /// </summary>
        public void SetColumnValue (string strName, int iValue)
        {
            SetColumn (strName, m_strBlank, iValue);
        }
        /// <summary>
        /// Stores a bool as an integer, with true becoming 1 and false 0, which matches
        /// GetBoolColumn reading any nonzero value back as true.
        /// </summary>
        public void SetColumnValue(string strName, bool bValue)
        {
            SetColumn(strName, m_strBlank,Convert.ToInt32(bValue));
        }

        private void SetColumn(string strColName, string strVal, int iVal)
        {
            PhotoHelpers.SqlHelper sh = new PhotoHelpers.SqlHelper();
            string 
                strSql = "";
            MySqlConnection conn;
            MySqlCommand cmd;
            // The row key is read from the global settings under the admin-only UI user id key,
            // with its default, and every read and write in this class is limited to that user's
            // row.
            string strUserId = PhotoGlobals.Settings.GetStrValue(PhotoHelpers.SettingsAdminOnly.SETTINGS_UIUserID, PhotoHelpers.SettingsAdminOnly.DEF_UIUserID);

            // The column name is joined into the text because SQL parameters can only carry
            // values, not column names; the value itself goes through @val.
            if (strVal != m_strBlank)
            {
                strSql = "Update ConfigSettings set " + strColName + " = @val" +
                    " where users_id = @uid";
            }
            else
            {
                // The integer is written straight into the text. This branch is reached only when
                // strVal is the sentinel.
                if (iVal != m_iBlank)
                {
                    strSql = "Update ConfigSettings set " + strColName + " = " + iVal + 
                        " where users_id = @uid";
                }
            }

            // Runs after the statement is chosen and before the connection is requested, so
            // CommandCheck sees the full text, including any inlined integer.
            strSql = sh.CommandCheck(strSql);

            conn = DBUtils.GetSqlConnection(false);

            // When not asked to terminate, GetSqlConnection can return a connection that failed to
            // open; in that case the write is skipped without a message.
            if (conn.State != ConnectionState.Open)
            {
                return;
            }
            try
            {
                cmd = new MySqlCommand(strSql, conn);
                // @val is bound only in the string form, because the integer form has no @val
                // placeholder; @uid appears in both forms.
                if (strVal != m_strBlank)
                    cmd.Parameters.AddWithValue("@val", strVal);
                cmd.Parameters.AddWithValue("@uid", strUserId);
                cmd.ExecuteNonQuery ();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Message:\n   {0}", ex.Message);
            }
            finally
            {
                // Closing in finally returns the pooled connection even when ExecuteNonQuery
                // throws.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the current user's value for the column as text. A NULL column is replaced by
        /// strDefault, which is also written back to the database; any exception while reading also
        /// returns strDefault, but writes nothing. If no row exists for the user, the loop never
        /// runs and the result is the empty string rather than strDefault.
        /// </summary>
        public string GetStrColumn(string strColName, string strDefault)
        {
            string strVal = "";
            MySqlConnection cmdConn = null;
            string strSqlCmd;
            MySqlCommand cmd;
            MySqlDataReader reader = null;

            //------------------------------------------------
            //  Open the connection
            //------------------------------------------------
            cmdConn = DBUtils.GetSqlConnection(false);

            //------------------------------------------------
            //  select from ConfigSettings
            //------------------------------------------------
            strSqlCmd = "select " + strColName + " from ConfigSettings where users_id = @uid";

            cmd = new MySqlCommand(strSqlCmd, cmdConn);
            cmd.Parameters.AddWithValue("@uid",
                PhotoGlobals.Settings.GetStrValue(PhotoHelpers.SettingsAdminOnly.SETTINGS_UIUserID, PhotoHelpers.SettingsAdminOnly.DEF_UIUserID));
            try
            {
                // ExecuteReader sits inside the try, so a connection that did not open, an unknown
                // column or a missing table all end in the catch and return strDefault.
                reader = cmd.ExecuteReader();
                // If several rows share the user id, each one overwrites strVal and the last row
                // read wins.
                while (reader.Read())
                {
                    if (reader.IsDBNull(0))
                    {
                        // SetColumn gets its own new connection from DBUtils, so this write does
                        // not use cmdConn, where the reader is still open. Example: a NULL strVal1
                        // read with default "img_loc" stores "img_loc" and returns it.
                        this.SetColumn(strColName, strDefault, m_iBlank);
                        strVal = strDefault;
                    }
                    else
                    {
                        // Convert.ToString also renders non-text columns, so an integer column
                        // read here comes back as its digits.
                        strVal = Convert.ToString(reader[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                // Any failure falls back to the caller's default.
                strVal = strDefault;
            }
            finally
            {
                // Each resource is checked before closing, because the exception may happen before
                // ExecuteReader returns a reader.
                if (reader != null) reader.Close();
                if (cmdConn.State == ConnectionState.Open) cmdConn.Close();
            }
            return strVal;
        }
        /// <summary>
        /// Integer counterpart of GetStrColumn with the same flow. A NULL column writes iDefault
        /// back through the integer form of SetColumn and returns it, any exception returns
        /// iDefault, and no matching row returns 0.
        /// </summary>
        public int GetIntColumn(string strColName, int iDefault)
        {
            int iVal = 0;
            MySqlConnection cmdConn = null;
            string strSqlCmd;
            MySqlCommand cmd;
            MySqlDataReader reader = null;

            //------------------------------------------------
            //  Open the connection
            //------------------------------------------------
            cmdConn = DBUtils.GetSqlConnection(false);

            //------------------------------------------------
            //  select from ConfigSettings
            //------------------------------------------------
            strSqlCmd = "select " + strColName + " from ConfigSettings where users_id = @uid";

            cmd = new MySqlCommand(strSqlCmd, cmdConn);
            cmd.Parameters.AddWithValue("@uid",
                PhotoGlobals.Settings.GetStrValue (PhotoHelpers.SettingsAdminOnly.SETTINGS_UIUserID, PhotoHelpers.SettingsAdminOnly.DEF_UIUserID));
            try
            {
                reader = cmd.ExecuteReader();
                // As in GetStrColumn, the last matching row wins.
                while (reader.Read())
                {
                    if (reader.IsDBNull(0))
                    {
                        // Passing the string sentinel selects SetColumn's integer branch. Example:
                        // GetIntColumn("iVal6", 10) on a NULL column runs "Update ConfigSettings
                        // set iVal6 = 10 where users_id = @uid" and returns 10.
                        this.SetColumn(strColName, m_strBlank, iDefault);
                        iVal = iDefault;
                    }
                    else
                    {
                        // Convert.ToInt32 throws on text that is not a number, which lands in the
                        // catch and returns iDefault.
                        iVal = Convert.ToInt32(reader[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                iVal = iDefault;
            }
            finally
            {
                if (reader != null) reader.Close();
                if (cmdConn.State == ConnectionState.Open) cmdConn.Close();
            }
            return iVal;
        }

        /// <summary>
        /// The default is an int rather than a bool because it goes through GetIntColumn and may be
        /// written into the column; any nonzero stored value, including 1 from
        /// SetColumnValue(bool), reads as true.
        /// </summary>
        public bool GetBoolColumn(string strColName, int iDefault)
        {
            return Convert.ToBoolean(GetIntColumn(strColName, iDefault));
        }

        //=================================================
        //  Client / Server Server Settings
        //=================================================
        public static string SETTINGS_ServerAndShareName = "bigstrVal1";
        /// <summary>
        /// Each SETTINGS_ constant names a generic column in ConfigSettings. Names starting with
        /// iVal are integer columns for GetIntColumn or GetBoolColumn, and names starting with
        /// strVal are text columns for GetStrColumn. The DEF_ constant of the same suffix is what
        /// the getter returns, and writes back, when the column is NULL.
        /// </summary>
        public static string SETTINGS_ClientServerMode = "iVal1";
        public static string SETTINGS_IsServer = "iVal2";
        public static string SETTINGS_ShowQuickViewCards = "iVal3";
        public static string SETTINGS_ShowQuickViewCardsForFolders = "iVal4";
        public static string SETTINGS_ThumbSizeMultiplier = "iVal5";
        public static string SETTINGS_RefreshThumbViewModulus = "iVal6";
        public static string SETTINGS_ImageWarningCount = "iVal7";
        public static string SETTINGS_ShowThumbsWhileReading = "iVal8";
        /// <summary>
        /// The sort settings are text columns, so read them with GetStrColumn and a string default.
        /// </summary>
        public static string SETTINGS_ThumbsSortByField = "strVal1";
        public static string SETTINGS_ThumbsSortOrder = "strVal2";

        /// <summary>
        /// These defaults pair with the SETTINGS_ names above by suffix and are passed as the
        /// default argument to the getters.
        /// </summary>
        public static string DEF_ServerAndShareName = @"\\servername\MyPhotos";
        public static int DEF_ClientServerMode = 0;  //No
        public static int DEF_IsServer = 0;  //No
        public static int DEF_ShowQuickViewCards = 1;
        public static int DEF_ShowQuickViewCardsForFolders = 0;
        public static int DEF_ThumbsSizeMultiplier = 1;
        public static int DEF_RefreshThumbViewModulus = 10;
        public static int DEF_ImageWarningCount = 500;
        public static int DEF_ShowThumbsWhileReading = 0;
        public static string DEF_ThumbsSortByField = "img_loc";
        public static string DEF_ThumbsSortOrder = "asc";
 
        //=================================================
        //  Email Settings
        //=================================================
        public static string SETTINGS_EmailOriginalSize = "iVal20";
        /// <summary>
        /// The e-mail inclusion settings are integer columns meant for GetBoolColumn; in the
        /// defaults below, 1 reads back as true and 0 as false.
        /// </summary>
        public static string SETTINGS_EmailIncDataTitle = "iVal22";
        public static string SETTINGS_EmailIncDataAuthor = "iVal23";
        public static string SETTINGS_EmailIncDataSubject = "iVal24";
        public static string SETTINGS_EmailIncDataKeywords = "iVal25";
        public static string SETTINGS_EmailIncDataNotes = "iVal26";
        public static string SETTINGS_EmailIncDataDesc = "iVal27";

        public static string SETTINGS_EmailIncExifCamera = "iVal28";
        public static string SETTINGS_EmailIncExifDateTaken = "iVal29";
        public static string SETTINGS_EmailIncExifSize = "iVal30";
        public static string SETTINGS_EmailIncExifExposure = "iVal31";
        public static string SETTINGS_EmailIncExifFNumber = "iVal32";
        public static string SETTINGS_EmailIncExifAperture = "iVal33";
        public static string SETTINGS_EmailIncExifISO = "iVal34";
        public static string SETTINGS_EmailIncExifFlash = "iVal35";

        public static string SETTINGS_EmailIncFilename = "iVal36";
        public static string SETTINGS_EmailIncFilesize = "iVal37";

        public static string SETTINGS_EmailAdvUseAdvOptions = "iVal38";
        public static string SETTINGS_EmailAdvAddAsAttachmentsInstead = "iVal39";
        public static string SETTINGS_EmailAdvExcludeData = "iVal40";
        public static string SETTINGS_EmailAdvIncludeOriginal = "iVal41";
        public static string SETTINGS_EmailAdvIncludeOriginalAsJpg = "iVal42";
        public static string SETTINGS_EmailUsingWebmail = "iVal43";

        public static int DEF_EmailImgSize = 2;  //400 x 300
        public static int DEF_EmailOriginalSize = 0;  //Ignore
        public static int DEF_EmailIncDataTitle =1;
        public static int DEF_EmailIncDataAuthor = 0;
        public static int DEF_EmailIncDataSubject = 0;
        public static int DEF_EmailIncDataKeywords = 0;
        public static int DEF_EmailIncDataNotes = 0;
        public static int DEF_EmailIncDataDesc = 1;

        public static int DEF_EmailIncExifCamera = 0;
        public static int DEF_EmailIncExifDateTaken = 0;
        public static int DEF_EmailIncExifSize = 0;
        public static int DEF_EmailIncExifExposure = 0;
        public static int DEF_EmailIncExifFNumber = 0;
        public static int DEF_EmailIncExifAperture = 0;
        public static int DEF_EmailIncExifISO = 0;
        public static int DEF_EmailIncExifFlash = 0;

        public static int DEF_EmailIncFilename = 0;
        public static int DEF_EmailIncFilesize = 0;

        public static int DEF_EmailAdvUseAdvOptions = 0;
        public static int DEF_EmailAdvAddAsAttachmentsInstead = 0;
        public static int DEF_EmailAdvExcludeData = 0;
        public static int DEF_EmailAdvIncludeOriginal = 0;
        public static int DEF_EmailAdvIncludeOriginalAsJpg = 0;
        public static int DEF_EmailUsingWebmail = 0;

        //=================================================
        //  Save As... dialog settings
        //=======================================
        public static string SETTINGS_ConvEmail_LocFolder = "strVal10";
        /// <summary>
        /// Four groups follow, each with the same nine fields and its own columns, so the settings
        /// of one group never overwrite another's.
        /// </summary>
        public static string SETTINGS_ConvEmail_LocType = "iVal50";
        public static string SETTINGS_ConvEmail_MirrorFolderStruct = "iVal51";
        public static string SETTINGS_ConvEmail_SizeType = "iVal52";
        public static string SETTINGS_ConvEmail_StdSizeChosen = "iVal53";
        public static string SETTINGS_ConvEmail_CustomHeight = "iVal54";
        public static string SETTINGS_ConvEmail_CustomWidth = "iVal55";
        public static string SETTINGS_ConvEmail_OutputFormat = "strVal11";
        public static string SETTINGS_ConvEmail_JpgQty = "iVal56";


        public static string SETTINGS_ConvWebImg_LocFolder = "strVal12";
        public static string SETTINGS_ConvWebImg_LocType = "iVal57";
        public static string SETTINGS_ConvWebImg_MirrorFolderStruct = "iVal58";
        public static string SETTINGS_ConvWebImg_SizeType = "iVal59";
        public static string SETTINGS_ConvWebImg_StdSizeChosen = "iVal60";
        public static string SETTINGS_ConvWebImg_CustomHeight = "iVal61";
        public static string SETTINGS_ConvWebImg_CustomWidth = "iVal62";
        public static string SETTINGS_ConvWebImg_OutputFormat = "strVal63";
        public static string SETTINGS_ConvWebImg_JpgQty = "iVal64";


        public static string SETTINGS_ConvWebThm_LocFolder = "strVal14";
        public static string SETTINGS_ConvWebThm_LocType = "iVal65";
        public static string SETTINGS_ConvWebThm_MirrorFolderStruct = "iVal66";
        public static string SETTINGS_ConvWebThm_SizeType = "iVal67";
        public static string SETTINGS_ConvWebThm_StdSizeChosen = "iVal68";
        public static string SETTINGS_ConvWebThm_CustomHeight = "iVal69";
        public static string SETTINGS_ConvWebThm_CustomWidth = "iVal70";
        public static string SETTINGS_ConvWebThm_OutputFormat = "strVal15";
        public static string SETTINGS_ConvWebThm_JpgQty = "iVal71";

        public static string SETTINGS_ConvOffline_LocFolder = "strVal16";
        public static string SETTINGS_ConvOffline_LocType = "iVal72";
        public static string SETTINGS_ConvOffline_MirrorFolderStruct = "iVal73";
        public static string SETTINGS_ConvOffline_SizeType = "iVal74";
        public static string SETTINGS_ConvOffline_StdSizeChosen = "iVal75";
        public static string SETTINGS_ConvOffline_CustomHeight = "iVal76";
        public static string SETTINGS_ConvOffline_CustomWidth = "iVal77";
        public static string SETTINGS_ConvOffline_OutputFormat = "strVal17";
        public static string SETTINGS_ConvOffline_JpgQty = "iVal78";

        public static string SETTINGS_OfflineRootFolder = "strVal18";

        /// <summary>
        /// An empty folder default means a NULL column is filled with an empty string instead of
        /// staying NULL.
        /// </summary>
        public static string DEF_ConvEmail_LocFolder = "";
        public static int DEF_ConvEmail_LocType = 0;
        public static int DEF_ConvEmail_MirrorFolderStruct = 0;
        public static int DEF_ConvEmail_SizeType = 2;
        public static int DEF_ConvEmail_StdSizeChosen = 5;
        public static int DEF_ConvEmail_CustomWidth = 400;
        public static int DEF_ConvEmail_CustomHeight = 300;
        public static string DEF_ConvEmail_OutputFormat = "jpg";
        public static int DEF_ConvEmail_JpgQty = 80;


        public static string DEF_ConvWebImg_LocFolder = "";
        public static int DEF_ConvWebImg_LocType = 0;
        public static int DEF_ConvWebImg_MirrorFolderStruct = 0;
        public static int DEF_ConvWebImg_SizeType = 2;

        public static int DEF_ConvWebImg_CustomWidth = 640;
        public static int DEF_ConvWebImg_CustomHeight = 480;
        public static string DEF_ConvWebImg_OutputFormat = "jpg";
        public static int DEF_ConvWebImg_JpgQty = 80;

        public static string DEF_ConvWebThm_LocFolder = "";
        public static int DEF_ConvWebThm_LocType = 0;
        public static int DEF_ConvWebThm_MirrorFolderStruct = 0;
        public static int DEF_ConvWebThm_SizeType = 2;
        public static int DEF_ConvWebThm_CustomWidth = 146;
        public static int DEF_ConvWebThm_CustomHeight = 110;
        public static string DEF_ConvWebThm_OutputFormat = "jpg";
        public static int DEF_ConvWebThm_JpgQty = 80;

        public static string DEF_ConvOffline_LocFolder = "";
        public static int DEF_ConvOffline_LocType = 0;
        public static int DEF_ConvOffline_MirrorFolderStruct = 1;
        public static int DEF_ConvOffline_SizeType = 1;
        public static int DEF_ConvOffline_StdSizeChosen = 3;
        public static int DEF_ConvOffline_CustomWidth = 800;
        public static int DEF_ConvOffline_CustomHeight = 600;
        public static string DEF_ConvOffline_OutputFormat = "jpg";
        public static int DEF_ConvOffline_JpgQty = 80;

        public static string DEF_OfflineRootFolder = "Offline";

        //30 Day Key registry
        public static string SETTINGS_REG_HIDDEN_KEY_1stTime = "strVal20";
        public static string SETTINGS_REG_HIDDEN_KEY_InstalledBeforeOn = "strVal21";
        public static string SETTINGS_REG_HIDDEN_KEY_WhenDemoInstalled = "strVal22";
        public static string SETTINGS_REG_HIDDEN_KEY_ThirtyDayKey = "strVal23";
        public static string SETTINGS_REG_USER_KEY_ThirtyDayKey = "strVal24";
        public static string SETTINGS_REG_USER_KEY_RegistrationKey = "strVal25";
        public static string SETTINGS_REG_DLG_LAST_SHOWN = "strVal26";

        public static string DEF_REG_30_KEY = "30 Day Key";



        //=================================================
        //  Buckets View Settings
        //=================================================
        public static string SETTINGS_BCFG_ShowAdvOptions = "iVal80";
        public static string SETTINGS_BCFG_ShowAgencyAreas = "iVal81";
        public static string SETTINGS_BCFG_ShowDBSaveSuccessMsg = "iVal82";
        public static string SETTINGS_BCFG_ShowLogicalViewNoImgs = "iVal90";
        public static string SETTINGS_BCFG_ShowBucketUIName = "strVal27";


        public static int DEF_BCFG_ShowAdvOptions = 0;
        public static int DEF_BCFG_ShowAgencyAreas = 1;
        public static int DEF_BCFG_ShowDBSaveSuccessMsg = 1;
        public static int DEF_BCFG_ShowLogicalViewNoImgs = 1;
        /// <summary>
        /// This is a text default, so it is read with GetStrColumn and stored as text when the
        /// column is NULL.
        /// </summary>
        public static string DEF_BCFG_ShowBucketUIName = "Handy Collection";

        //=================================================
        //  Main Form Settings
        //=================================================
        public static string SETTINGS_Buckets_ShowBucketView = "iVal83";
        public static string SETTINGS_Buckets_BucketViewHeight = "iVal84";
        public static string SETTINGS_FilenameInTitle_ListViewMain = "iVal85";
        public static string SETTINGS_FilenameInTitle_ListViewBuckets = "iVal86";
        /// <summary>
        /// Column numbers are not assigned in order within each group (iVal44 sits here, iVal90
        /// among the bucket settings). Search the whole class before giving a column to a new
        /// setting, because two settings sharing a column would overwrite each other.
        /// </summary>
        public static string SETTINGS_BucketSingleView_Opacity = "iVal44";
        public static string SETTINGS_LeftSide_SplitterDistance = "iVal87";
        public static string SETTINGS_SearchTabSelected = "iVal88";
        public static string SETTINGS_ViewTabSelected = "iVal89";

        public static int DEF_Buckets_ShowBucketView = 0;
        public static int DEF_Buckets_BucketViewHeight = 264;
        public static int DEF_FilenameInTitle_ListViewMain = 0;
        public static int DEF_FilenameInTitle_ListViewBuckets = 0;
        public static int DEF_BucketSingleView_Opacity = 20;  //20% Opacity For Bucket Single View
        public static int DEF_LeftSide_SplitterDistance = 410;
        public static int DEF_SearchTabSelected = 0;
        public static int DEF_ViewTabSelected = 0;


        //=================================================
        //  Watermark Settings
        //=================================================
        public static string SETTINGS_WM_INCL_TEXT = "iVal91";
        /// <summary>
        /// The watermark text and file name are text columns; the inclusion flags and positions are
        /// integer columns.
        /// </summary>
        public static string SETTINGS_WM_TEXT = "strVal28";
        public static string SETTINGS_WM_INCL_IMG = "iVal92";
        public static string SETTINGS_WM_FILENAME = "strVal29";
        public static string SETTINGS_WM_TEXT_POS = "iVal93";
        public static string SETTINGS_WM_IMG_POS = "iVal94";

        public static int DEF_WM_INCL_TEXT = 1;
        public static string DEF_WM_TEXT = "Copyright(c) 2007, SELMEDOR Systems, Inc.";
        public static int DEF_WM_INCL_IMG = 1;
        public static string DEF_WM_FILENAME = @"c:\program files\DBGallery\DBG_Logo.png";
        public static int DEF_WM_TEXT_POS = 21;
        public static int DEF_WM_IMG_POS = 2;

    }
}

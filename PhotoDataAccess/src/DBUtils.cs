/*
 * Holds the MySQL connection settings for the data-access layer and hands out connections built
 * from them. A static constructor builds two connection strings from the admin-only settings, one
 * with a database name and one without, and SetConnectionInfo can rebuild both later from
 * non-empty arguments. Each GetSqlConnection call creates a new connection and tries to open it;
 * on failure it can show an error box and abort the thread. TestConnection checks candidate values
 * without changing the stored ones, LastConnectMsg keeps the last connect error, and small reader
 * helpers turn database NULLs into plain defaults.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace PhotoDataAccess
{
    public class DBUtils
    {
        private static ConfigSettings m_configSettings = ConfigSettings.Instance();

        /// <summary>
        /// Static field initializers run before the static constructor body, so these values are
        /// already set when it builds the strings.
        /// </summary>
        private static string m_strDBHost = PhotoHelpers.SettingsAdminOnly.DBHostName;
        private static string m_strUID = PhotoHelpers.SettingsAdminOnly.DBUserId;
        private static string m_strPW = PhotoHelpers.SettingsAdminOnly.DBPassword;
        private static string m_strDBName = PhotoHelpers.SettingsAdminOnly.DatabaseName;

        /// <summary>
        /// The full string with Database, used by the one-argument GetSqlConnection;
        /// m_connectStr_NoDB is the same string without the Database part and serves the
        /// two-argument overload.
        /// </summary>
        private static string m_connectStr = "";
        private static string m_connectStr_NoDB = "";

        //For informational purposes only
        private static string m_strLastConnectMessage = "";

        //--------------------------------
        // Constructor
        //--------------------------------
        static DBUtils ()
        {
            // Example: host h, user u, password p and database d give "Host=h; UserName=u;
            // Password=p; allow zero datetime=no; Pooling=true; Min Pool Size=5; Max Pool
            // Size=90;Database=d;".
            m_connectStr_NoDB =
                "Host=" + m_strDBHost +
                "; UserName=" + m_strUID +
                "; Password=" + m_strPW + "; allow zero datetime=no; Pooling=true; Min Pool Size=5; Max Pool Size=90;";
            
            m_connectStr = m_connectStr_NoDB + "Database=" + m_strDBName + ";";

        }
        /// <summary>
        /// An empty argument keeps the current value, so SetConnectionInfo("", "", "", "photos")
        /// switches only the database. Both strings are rebuilt, so only connections made
        /// afterwards use the new values; this rebuild sets a minimum pool size of 20, where the
        /// static constructor uses 5.
        /// </summary>
        public static void SetConnectionInfo (string strDBHost, string strUID, string strPW, string strDBName)
        {
            if (strDBHost != "")
                m_strDBHost = strDBHost;

            if (strUID != "")
                m_strUID = strUID;

            if (strPW != "")
                m_strPW = strPW;

            if (strDBName != "")
                m_strDBName = strDBName;

            m_connectStr_NoDB =
                "Host=" + m_strDBHost +
                "; UserName=" + m_strUID +
                "; Password=" + m_strPW + "; allow zero datetime=no; Pooling=true; Min Pool Size=20; Max Pool Size=90;";

            m_connectStr = m_connectStr_NoDB + "Database=" + m_strDBName + ";";
        }


        /// <summary>
        /// Replaced by each new connection from the one-argument GetSqlConnection. Callers keep
        /// their own references, so this field only points at the most recent connection.
        /// </summary>
        private static MySqlConnection m_mySqlConn = null;

        /// <summary>
        /// Allows one retry for the first connect failure in the process. Once cleared it is never
        /// set back, so later failures go straight to error handling.
        /// </summary>
        private static bool m_bFirstAttempt = true;

        /// <summary>
        /// Creates and opens a new connection on every call. On the first failure it calls itself
        /// once; the inner call replaces m_mySqlConn, and the outer call returns that field, so the
        /// caller receives the retried connection. When bTerminateOnError is false, a failed
        /// connection comes back unopened, so callers such as ConfigSettings.SetColumn check State
        /// before using it.
        /// </summary>
        public static MySqlConnection GetSqlConnection(bool bTerminateOnError)
        {
            
            //--------------------------------------------------
            //  Create the Connection object
            //--------------------------------------------------
            m_mySqlConn = new MySqlConnection(m_connectStr);
            
            try
            {
                //--------------------------------------------------
                //  Open the connection
                //--------------------------------------------------
                m_mySqlConn.Open();
            }
            catch (Exception ex)
            {
                if (m_bFirstAttempt)
                {
                    m_bFirstAttempt = false;
                    GetSqlConnection(bTerminateOnError);
                }
                else
                {
                    // The error is recorded only after the retry has also failed.
                    m_strLastConnectMessage = ex.Message;

                    if (bTerminateOnError == true)
                    {
                        MessageBox.Show("Unable to connect to the MySql database.\r\n" +
                            "\r\n" +
                            "DBGallery will terminate when OK is pressed.\r\n" +
                            "\r\n" +
                            "Potential Causes:\r\n" +
                            "\t- MySql Service isn't running\r\n" +
                            "\t- MySql not installed\r\n" +
                            "\t- .Net Data Provider for MySql not installed\r\n" +
                            "\t- User Id or Pw isn't set correctly\r\n" +
                            "\r\n" +
                            "If it is suspected the User Id or Password is set incorrectly, or other advanced database settings like host or database " +
                            "name, Update the DBGallery.ini file in the DBGallery program folder with correct settings.  (The default program folder is " +
                            "c:\\Program Files\\DBGallery.)\r\n" +
                            "\r\n" +
                            "Connect Error Message :\r\n" +
                            "\t" + ex.Message,
                            "DBGallery: Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // Thread.Abort raises ThreadAbortException on the calling thread after the
                        // message box is dismissed.
                        System.Threading.Thread.CurrentThread.Abort();
                    }
                    
                }
            }

            //--------------------------------------------------
            //  return the connection object
            //--------------------------------------------------
            return m_mySqlConn;
        }

        /// <summary>
        /// Connects to the server with no database selected, using m_connectStr_NoDB. Unlike the
        /// other overload, it makes no retry and leaves m_mySqlConn unchanged; it records the error
        /// and can stop the thread in the same way.
        /// </summary>
        public static MySqlConnection GetSqlConnection(bool bNoDatabase, bool bTerminateOnError)
        {

            //--------------------------------------------------
            //  Create the Connection object
            //--------------------------------------------------
            MySqlConnection mySqlConn;

            mySqlConn = new MySqlConnection(m_connectStr_NoDB);

            try
            {
                //--------------------------------------------------
                //  Open the connection
                //--------------------------------------------------
                mySqlConn.Open();
            }
            catch (Exception ex)
            {
                m_strLastConnectMessage = ex.Message;

                if (bTerminateOnError == true)
                {
                    MessageBox.Show("Unable to connect to the MySql database.\r\n" +
                        "\r\n" +
                        "DBGallery will terminate when OK is pressed.\r\n" +
                        "\r\n" +
                        "Potential Causes:\r\n" +
                        "\t- MySql Service isn't running\r\n" +
                        "\t- MySql not installed\r\n" +
                        "\t- .Net Data Provider for MySql not installed\r\n" +
                        "\t- User Id or Pw isn't set correctly\r\n" +
                        "\r\n" +
                        "If it is suspected the User Id or Password is set incorrectly, or other advanced database settings like host or database " +
                        "name, Update the DBGallery.ini file in the DBGallery program folder with correct settings.  (The default program folder is " +
                        "c:\\Program Files\\DBGallery.)\r\n" +
                        "\r\n" +
                        "Connect Error Message :\r\n" +
                        "\t" + ex.Message,
                        "DBGallery: Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    System.Threading.Thread.CurrentThread.Abort();
                }

            }

            //--------------------------------------------------
            //  return the connection object
            //--------------------------------------------------
            return mySqlConn;
        }


        /// <summary>
        /// Tries a candidate set of values, with each empty argument falling back to the stored
        /// one, and leaves the stored settings unchanged. The test string has no pooling options
        /// and adds Database only when the resulting name is non-empty. Example:
        /// TestConnection("hostB", "", "", "") tries hostB with the stored user, password and
        /// database.
        /// </summary>
        public static bool TestConnection (string strDBHost, string strUID, string strPW, string strDBName)
        {
            bool bSuccess = true;
            string 
                strTmpHost = m_strDBHost, 
                strTmpUid = m_strUID, 
                strTmpPw = m_strPW, 
                strTmpDB = m_strDBName;

            if (strDBHost != "")
                strTmpHost = strDBHost;

            if (strUID != "")
                strTmpUid = strUID;

            if (strPW != "")
                strTmpPw = strPW;

            if (strDBName != "")
                strTmpDB = strDBName;

            string strConnect =
                "Host=" + strTmpHost +
                "; UserName=" + strTmpUid +
                "; Password=" + strTmpPw + "; allow zero datetime=no;";

            if (strTmpDB != "")
                strConnect += "Database=" + strTmpDB + ";";

            //--------------------------------------------------
            //  Create the Connection object
            //--------------------------------------------------
            MySqlConnection mySqlConn = new MySqlConnection(strConnect);

            try
            {
                //--------------------------------------------------
                //  Open the connection
                //--------------------------------------------------
                mySqlConn.Open();
                // The connection is closed right after opening; the result depends only on whether
                // Open threw.
                mySqlConn.Close();
            }
            catch (Exception ex)
            {
                // The reason stays available through LastConnectMsg for the caller to show.
                m_strLastConnectMessage = ex.Message;
                bSuccess = false;
            }

            return bSuccess;
        }

        public static string GetServerVersion ()
        {
            // Not opened for termination, so a failed connection here can make ServerVersion
            // throw.
            MySqlConnection conn = GetSqlConnection(false);
            string strVersion = conn.ServerVersion;
            conn.Close();

            return strVersion;
        }

        /// <summary>
        /// Maps a NULL column to an empty string; otherwise GetString reads the column at
        /// zero-based index iIdx of the current row.
        /// </summary>
        public static string GetMyReaderString (ref MySqlDataReader reader, int iIdx)
        {
            if (reader.IsDBNull(iIdx)) return "";
            else return reader.GetString(iIdx);

        }
        public static int GetMyReaderInt32(ref MySqlDataReader reader, int iIdx)
        {
            // NULL becomes 0, so the caller cannot tell a stored 0 from a missing value.
            if (reader.IsDBNull(iIdx)) return 0;
            else return reader.GetInt32(iIdx);
        }
        public static double GetMyReaderDouble(ref MySqlDataReader reader, int iIdx)
        {
            // NULL becomes 0.0, which, like the int helper, cannot be told apart from a stored
            // zero.
            if (reader.IsDBNull(iIdx)) return 0.0;
            else return reader.GetDouble(iIdx);
        }
        public static bool GetMyReaderBool(ref MySqlDataReader reader, int iIdx)
        {
            // NULL becomes false.
            if (reader.IsDBNull(iIdx)) return false;
            else return reader.GetBoolean(iIdx);
        }

        /// <summary>
        /// Text of the most recent connect failure from any method here; a later successful connect
        /// does not clear it.
        /// </summary>
        public static string LastConnectMsg
        {
            get
            {
                return m_strLastConnectMessage;
            }
        }

        /// <summary>
        /// The full string including the database name, as last built by the static constructor or
        /// SetConnectionInfo.
        /// </summary>
        public static string ConnectionString
        {
            get { return m_connectStr; }
        }
    }
}

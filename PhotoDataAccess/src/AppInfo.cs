/*
 * Holds application and machine facts in one shared instance that callers reach through
 * Instance(), which builds it on first call. Screen size and OS version are read once, in field
 * initializers and the constructor, and turned into display strings. The program version is a
 * fixed string. The database version is read from the AppInfo table by Init() whenever DBVersion
 * is read while m_bInitialized is false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PhotoHelpers;

namespace PhotoDataAccess
{
    public class AppInfo
    {
        #region Singleton stuff
        /// <summary>
        /// While this stays false, each read of DBVersion runs Init() and queries the database.
        /// </summary>
        private bool m_bInitialized = false;

    private string m_strDBVersion = "";

	private string m_strPgmVersion = "2.6 [November, 2007]";
   
    private string m_strScreenRes = "";
	/// <summary>
	/// Width and height come from the primary screen's bounds when the single instance is built, so
	/// a later change of display settings is not picked up.
	/// </summary>
	private int m_iScreenResWidth = Screen.PrimaryScreen.Bounds.Width;
	private int m_iScreenResHeight = Screen.PrimaryScreen.Bounds.Height;
    
	/// <summary>
	/// Major and minor come from Environment.OSVersion once, at construction.
	/// </summary>
	private int m_iOSMajor = Environment.OSVersion.Version.Major;
	private int m_iOSMinor = Environment.OSVersion.Version.Minor;
    private string m_strOSVer = "";

    #region Singleton stuff here
    // private constructor stops 'new' calls elsewhere
    private AppInfo()
    {
        // For a 1280 by 1024 screen this gives "1280 x 1024"; the next line likewise joins major 5
        // and minor 1 into "5.1".
        m_strScreenRes = m_iScreenResWidth + " x " + m_iScreenResHeight;

        m_strOSVer = m_iOSMajor.ToString() + "." + m_iOSMinor.ToString();
    }

    // return the single instance for this singleton 

    public static AppInfo Instance()
    {
        // lazy instantiation
        if (m_instance == null)
            m_instance = new AppInfo(); 
        // Later calls skip construction and return the same object, so every caller shares one set
        // of cached values.
        return m_instance; 
    }
    #endregion
				
	
	#region public properties here
    // ---------------------------------------------------
    public string DBVersion
    {
        get 
        {
            // If the query fails or finds no row, m_strDBVersion keeps its current value, which
            // starts as an empty string.
            if (!m_bInitialized) Init();

            return m_strDBVersion; 
        }
    }
    // ---------------------------------------------------
    public string PgmVersion
    {
        get { return m_strPgmVersion; }
    }
	// ---------------------------------------------------
    public string OSVer
    {
        get { return m_strOSVer; }
    }
	// ---------------------------------------------------

    public int OSMajor
    {
        get { return m_iOSMajor; }
    }

    // ---------------------------------------------------

    public int OSMinor
    {
        get { return m_iOSMinor; }
    }

    // ---------------------------------------------------
    public string ScreenRes
    {
        get { return m_strScreenRes; }
    }
	// ---------------------------------------------------
    public int ScreenResWidth
    {
        get { return m_iScreenResWidth; }
    }
	// ---------------------------------------------------
    public int ScreenResHeight
    {
        get { return m_iScreenResHeight; }
    }
    // ---------------------------------------------------
    public string VersionDesc
    {
        // Returns the same text as PgmVersion.
        get { return m_strPgmVersion; }
    }
	// ---------------------------------------------------
    
	#endregion public properties here 


    #region Private Functions
    private void Init()
    {
        MySqlConnection oSqlConn = null;

        string strSQL;
        MySqlCommand oCmd;

		MySqlDataReader oDataReader = null;
        
		// The connection comes from DBUtils.GetSqlConnection(false), and the finally block below
		// closes it.
		oSqlConn = DBUtils.GetSqlConnection(false);

        strSQL = "select db_version from AppInfo";
        oCmd = new MySqlCommand(strSQL, oSqlConn);

		try
        {           
            oDataReader = oCmd.ExecuteReader();
            while (oDataReader.Read())
            {
                // Each row read overwrites the field, so with several rows in AppInfo the last one
                // read wins.
                m_strDBVersion = Convert.ToString(oDataReader["db_version"]);
            }
        }
		catch(Exception e)
		{
			// Errors are caught and not rethrown; DBVersion then returns whatever m_strDBVersion
			// already held.
			string strMsg = e.Message;
		}
		finally
		{
			// The reader is closed before its connection, and the connection is closed only when
			// it reports Open.
			if (oDataReader != null) oDataReader.Close();
			if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
		}	// end try/catch
    }	// end Init()
    #endregion Private Functions


    #region static variables here
    /// <summary>
    /// The one shared instance, null until Instance() first runs.
    /// </summary>
    private static AppInfo m_instance = null;
    #endregion

   }
	#endregion Singleton stuff
	// end class
}

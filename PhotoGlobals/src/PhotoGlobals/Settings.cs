using System;
using System.Windows.Forms;

namespace PhotoGlobals
{
	public class Settings
	{

		private static string strSectionName = "DBGallery";

		public Settings()
		{
		}

		public static string InstallFolder
		{
			get
			{
				// Default is the startup path
				return Application.StartupPath;
			}
		}



		public const string SETTINGS_DEFAULT_OFFLINE_FOLDER = "Offline";

		public static void SetValue( string strName, int iValue )
		{
			string strValue = Convert.ToString( iValue, 10 );
			IniFile.IniWriteValue( strSectionName, strName, strValue );
		}

		public static void SetValue( string strName, string strValue )
		{
			IniFile.IniWriteValue( strSectionName, strName, strValue );
		}

		/// <summary>
		/// Returns the stored value, or iDefault when the key is absent or empty, and always writes
		/// the result back. A stored value that is not a decimal integer makes Convert.ToInt32
		/// throw.
		/// </summary>
		public static int GetIntValue( string strName, int iDefault )
		{
			int iValue = -1;

			string strRet;
			strRet = IniFile.IniReadValue( strSectionName, strName );
			if ( strRet == "" )
				iValue = iDefault;
			else
				iValue = Convert.ToInt32( strRet, 10 );

			// Set it back correctly, so we can find it next time (even if copying a new one in first)
			SetValue( strName, iValue );

			return iValue;
		}

		/// <summary>
		/// Same rule as GetIntValue: an empty stored string is replaced by strDefault and written
		/// back.
		/// </summary>
		public static string GetStrValue( string strName, string strDefault )
		{
			string strValue = "";

			string strRet;
			strRet = IniFile.IniReadValue( strSectionName, strName );
			if ( strRet == "" )
				strValue = strDefault;
			else
				strValue = strRet;


			// Set it back correctly, so we can find it next time (even if copying a new one in first)
			SetValue( strName, strValue );

			return strValue;
		}
	}
}

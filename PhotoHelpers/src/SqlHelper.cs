using System;

namespace PhotoHelpers
{
    /// <summary>
    /// Escaping for text put into SQL string literals.
    /// </summary>
    public class SqlHelper
    {
		public SqlHelper()
		{ }
        /// <summary>
        /// transforms a string. Additional single quotes to escape sql
        /// command error in need
        /// </summary>
        /// <param name="strField">string to transform</param>
        /// <returns>transformed string</returns>
        static public string FieldCheck(string strField)
        {
            if (strField != null && !strField.Equals(""))
            {
                string  strRetVal = strField;
                strRetVal = strRetVal.Replace("'", "''");
                return strRetVal;
            }
            else
            {
                return strField;
            }
        }

        /// <summary>
        /// escapes occurences of \
        ///	\ is used in disksFolders to differentiate mounted drives/network locations
        ///		i.e.  
        ///			for windows		C:\Photos
        ///			for network		\\Server\Dir\Photos
        ///			for linux		/media/disk/Photos		(could be a common place for mounted drives)
        ///			
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public string CommandCheck(string strSql)
        {
            if (strSql != null && !strSql.Equals(""))
            {
                //need to double all "\" so they are escaped
                string strRetVal = strSql;

                strRetVal = strRetVal.Replace(@"\", @"\\");
                return strRetVal;
            }
            else
            {
                return strSql;
            }
        }
    }
}

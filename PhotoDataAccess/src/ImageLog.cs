/*
 * Keeps one ImageLog row per image id, with five positional values: id, the timestamp
 * DateAddedToDBG writes, view_cnt, last_viewed and last_data_update. Writers first call
 * LogRecordExists and then either update one column or insert a row with the other columns null.
 * Each call opens its own connection through DBUtils.GetSqlConnection(true), passes its SQL
 * through SqlHelper.CommandCheck, and closes the connection in finally. Database errors are caught
 * and not rethrown, and the readers then return 0 or an empty string.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

using PhotoGlobals;
using PhotoHelpers;

namespace PhotoDataAccess
{
	public class ImageLog
	{
		public static void DateAddedToDBG(int iImgId)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			System.DateTime dtNow = System.DateTime.Now;

			// Parts are not zero-padded: month 4, day 7 at 9:05:03 gives "-4-7 9:5:3" after the
			// year.
			string strNowToSecond = 
					  dtNow.Year
				+ "-" + dtNow.Month
				+ "-" + dtNow.Day
				+ " " + dtNow.Hour
				+ ":" + dtNow.Minute
				+ ":" + dtNow.Second;

			// This inserts without checking LogRecordExists, starting the view count at 0 and
			// leaving the other columns null.
			string strSQL = "insert into ImageLog values(" 
				+ iImgId + ", '" + strNowToSecond + "', 0, null, null);";

			strSQL = oSqlHelper.CommandCheck(strSQL);

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);

			try
			{
				MySqlCommand oCmd = new MySqlCommand(strSQL, oSqlConn);
				oCmd.ExecuteNonQuery();
			}
			catch(Exception theException)
			{
				// Errors only reach the console.
				Console.WriteLine("Message:\n   {0}",theException.Message);
			}
			finally
			{
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch
		} // end DateAddedToDBG()


		/// <summary>
		/// The database adds the view to the stored count, so two calls running at once both
		/// count. A new row starts at 1.
		/// </summary>
		public static void IncrementViewLog(int iImgId)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			string strSQL;

			// is there a log record?
			bool bLogRecordExists = LogRecordExists(iImgId);

			// Only the insert branch uses this value.
			int iViewCnt = 1;		// a new row's count

			System.DateTime dtNow = System.DateTime.Now;

			string strNowToSecond = 
					  dtNow.Year
				+ "-" + dtNow.Month
				+ "-" + dtNow.Day
				+ " " + dtNow.Hour
				+ ":" + dtNow.Minute
				+ ":" + dtNow.Second;

			// now/update the log record
			if (bLogRecordExists) 
			{
				// ifnull turns a null view_cnt, such as the one DateUpdated's insert leaves, into
				// 0 before adding, so the count becomes 1 instead of staying null.
				strSQL = "update ImageLog set view_cnt = ifnull(view_cnt, 0) + 1"
									   + ", last_viewed = '" + strNowToSecond
									   + "' where img_id = " + iImgId + ";";
			}
			else 
			{
				strSQL = "insert into ImageLog "
										+ "values( " + iImgId + ", null, " 
													 + iViewCnt +", '"
													 + strNowToSecond + "', null);";
			} // end if 
			
			strSQL = oSqlHelper.CommandCheck(strSQL);

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);

			try
			{
				MySqlCommand oCmd = new MySqlCommand(strSQL, oSqlConn);
				oCmd.ExecuteNonQuery();
			}
			catch(Exception theException)
			{
				string strMsg = theException.Message;
				// Returning from the catch still runs finally, so the connection is closed on
				// failure too.
				return;
			}
			finally
			{
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			} // end try/catch
		} //end IncrementViewLog()


		public static int RetrieveViewCnt(int iImgId)
		{
			int iViewCnt = 0;

			SqlHelper oSqlHelper = new SqlHelper();

			MySqlDataReader oDataReader = null;

			string strSQL = "select view_cnt from ImageLog where img_id = " + iImgId + ";";

			strSQL = oSqlHelper.CommandCheck(strSQL);

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);
			MySqlCommand oCmd = new MySqlCommand(strSQL, oSqlConn);

			try
			{
				oDataReader = oCmd.ExecuteReader();

				while(oDataReader.Read())
				{
					// With no matching row the loop never runs and 0 is returned; a null view_cnt
					// makes Convert.ToInt32 throw on DBNull, which the catch also turns into 0.
					iViewCnt = Convert.ToInt32(oDataReader[0]);
				} // end while
			}
			catch(Exception theException)
			{
				string strMsg = theException.Message;
				return 0;
			}
			finally
			{
				if (oDataReader != null) oDataReader.Close();
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch

			return iViewCnt;
		} //end RetrieveViewCnt()


		public static void DateUpdated(int iImgId)
		{
			DataAccess oDataAccess = new DataAccess();

			// Folders get no data-update stamp.
			if (oDataAccess.IsAFolder(iImgId))
			{
				return;
			}

			SqlHelper oSqlHelper = new SqlHelper();

			string strSQL;

			// is there a log record?
			bool bLogRecordExists = LogRecordExists(iImgId);

			System.DateTime dtNow = System.DateTime.Now;

			string strNowToSecond = 
					  dtNow.Year
					+ "-" + dtNow.Month
					+ "-" + dtNow.Day
					+ " " + dtNow.Hour
					+ ":" + dtNow.Minute
					+ ":" + dtNow.Second;

			// now/update the log record
			if (bLogRecordExists)
			{
				// Only last_data_update changes, leaving view counts and the other timestamps
				// intact.
				strSQL = "update ImageLog set last_data_update = '" + strNowToSecond
											   + "' where img_id = " + iImgId + ";";
			}
			else 
			{
				strSQL = "insert into ImageLog "
						+ "values( " + iImgId + ", null, null, null, '" 
									 + strNowToSecond + "');";
			} // end if 
			
			strSQL = oSqlHelper.CommandCheck(strSQL);

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);

			try
			{
				MySqlCommand oCmd = new MySqlCommand(strSQL, oSqlConn);
				oCmd.ExecuteNonQuery();
			}
			catch(Exception theException)
			{
				Console.WriteLine("Message:\n   {0}",theException.Message);
			}
			finally
			{
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch
		} // end DateUpdated()


		public static String RetrieveLastDataUpdate(int iImgId)
		{
			string strDateOfUpdate = "";

			SqlHelper oSqlHelper = new SqlHelper();

			MySqlDataReader oDataReader = null;

			string strSQL = "select last_data_update from ImageLog where img_id = " + iImgId + ";";

			strSQL = oSqlHelper.CommandCheck(strSQL);

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);
			MySqlCommand oCmd = new MySqlCommand(strSQL, oSqlConn);

			try
			{
				oDataReader = oCmd.ExecuteReader();

				while(oDataReader.Read())
				{
					// A null column gives an empty string, since Convert.ToString of DBNull.Value
					// is empty.
					strDateOfUpdate = Convert.ToString(oDataReader[0]);
				} // end while
			}
			catch(Exception theException)
			{
				string strMsg = theException.Message;
				return "";
			}
			finally
			{
				if (oDataReader != null) oDataReader.Close();
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch

			return strDateOfUpdate;
		} //end RetrieveLastDataUpdate()


		private static bool LogRecordExists(int iImgId)
		{
			bool bRecordExists = false;

			SqlHelper oSqlHelper = new SqlHelper();

			MySqlDataReader oDataReader = null;

			string strSQL = "select count(*) from ImageLog where img_id = " + iImgId + ";";

			strSQL = oSqlHelper.CommandCheck(strSQL);

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);
			MySqlCommand oCmd = new MySqlCommand(strSQL, oSqlConn);

			try
			{
				oDataReader = oCmd.ExecuteReader();

				while(oDataReader.Read())
				{
					// Any nonzero count converts to true. If the query fails, false is returned,
					// which leads the writers to choose their insert branch.
					bRecordExists = Convert.ToBoolean(oDataReader[0]);
				} // end while
			}
			catch(Exception theException)
			{
				string strMsg = theException.Message;
				return false;
			}
			finally
			{
				if (oDataReader != null) oDataReader.Close();
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch

			return bRecordExists;
		} //end LogRecordExists
	} // end class ImageLog
}

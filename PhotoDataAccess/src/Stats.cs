/*
 * Counts images and view activity in a MySQL database. Each public query passes a fixed SELECT to
 * RetrieveAnInt, which checks it through SqlHelper, opens a connection from DBUtils, reads the
 * first column and closes the reader and connection. The command, connection and reader are
 * instance fields reused on every call, so one instance should not run overlapping calls.
 */
using System;
using System.Data;
using PhotoGlobals;
using PhotoHelpers;
using MySql.Data;
using MySql.Data.MySqlClient;


namespace PhotoDataAccess
{
	/// <summary>
	/// Image and view statistics.
	/// </summary>
	public class Stats
	{
		private string sqlStatement;

		private MySql.Data.MySqlClient.MySqlCommand mySqlCommand;

		MySql.Data.MySqlClient.MySqlConnection m_mySqlConn = null;
		SqlHelper sqlHelper = new SqlHelper();

		MySqlDataReader myReader = null;

		public Stats()
		{
		}

		~Stats()
		{
		}

		public Int32 TotalImgs()
		{
			return  RetrieveAnInt("select count(*) from Images where is_a_folder = 0;");
	
		}

		public Int32 DataEntered()
		{
			return RetrieveAnInt("select count(*) from ImageLog where last_data_update is NOT null;"); 
		}

		public Int32 BeenViewed()
		{
			return RetrieveAnInt("select count(*) from ImageLog where view_cnt > 0;"); 
		}
		public Int32 TotalOverallViews()
		{
			// Over no rows, sum returns NULL, and converting DBNull throws, so the catch returns
			// 0.
			return RetrieveAnInt("select sum(view_cnt) from ImageLog;"); 
		}



		/// <summary>
		/// True counts online images and false counts archived ones; folders are excluded either
		/// way.
		/// </summary>
		public Int32 OnAndOffline(bool bOnline)
		{
			String strImgState = PhotoHelpers.Globals.FOLDERS_STATE_ONLINE;

			if(!bOnline)
			{
				strImgState = PhotoHelpers.Globals.FOLDERS_STATE_ARCHIVED;
			}

			String strSelect = "Select count(*) from Images where img_state = '"
				+ strImgState 
				+ "' and is_a_folder = 0;";
				
			return  RetrieveAnInt(strSelect);

		}
		//-------------------
		
		private int RetrieveAnInt(string strSelect)
		{
			int iRval = 0;

		sqlStatement = strSelect;
			sqlStatement = sqlHelper.CommandCheck(sqlStatement);

			m_mySqlConn = DBUtils.GetSqlConnection(true);

			mySqlCommand = 
				new MySql.Data.MySqlClient.MySqlCommand(sqlStatement, m_mySqlConn);

			try
			{
				myReader = mySqlCommand.ExecuteReader();

				while(myReader.Read())
				{
					// count(*) yields one row, so this assigns once; a value above Int32.MaxValue
					// throws and becomes 0.
					iRval = Convert.ToInt32(myReader[0]);
				}
			}

			catch (Exception ex)
			{
				string strErr = ex.Message;
				if(myReader != null && !myReader.IsClosed) myReader.Close();
				if(m_mySqlConn != null && m_mySqlConn.State == ConnectionState.Open) m_mySqlConn.Close();
				// Errors during execution or reading are swallowed here, so a failure reads as a
				// count of 0.
				return 0;
			}

			myReader.Close();

			if(m_mySqlConn != null && m_mySqlConn.State == ConnectionState.Open) m_mySqlConn.Close();

			return iRval;
		}

	} // class
} // ns

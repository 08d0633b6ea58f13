/*
 * Builds two small DataSets, each with a single table named DataTable1 holding an int id column
 * and a string description column. An adapter fills such a table from one fixed SELECT. Each
 * adapter subclass selects exactly the two columns its DataSet declares, ordered by description,
 * so the fill matches columns by name.
 */
using System;
using System.ComponentModel;
using System.Data;
using MySql.Data.MySqlClient;
using PhotoDataAccess;

namespace PhotoDB
{
	/// <summary>
	/// A code and its description in the table "DataTable1", as the Agency tab's lists bind them.
	/// </summary>
	public class CodeDescDataSet : DataSet
	{
		public CodeDescDataSet( string strIdColumn, string strDescColumn )
		{
			// The DataTable1 property looks the table up by this exact name.
			DataTable table = Tables.Add( "DataTable1" );
			table.Columns.Add( strIdColumn, typeof( int ) );
			table.Columns.Add( strDescColumn, typeof( string ) );
		}

		public DataTable DataTable1 { get { return Tables["DataTable1"]; } }
	}

	public class AgencyCodeDesc : CodeDescDataSet
	{
		public AgencyCodeDesc() : base( "agency_id", "agency_name" ) { }
	}

	public class AgencyStatusCodeDesc : CodeDescDataSet
	{
		public AgencyStatusCodeDesc() : base( "status_id", "status_desc" ) { }
	}

	/// <summary>
	/// Fills a DataTable1 from one query.
	/// </summary>
	public class CodeDescTableAdapter : Component
	{
		private string m_strSelect;
		/// <summary>
		/// True by default; with false, Fill appends, and because the table has no primary key a
		/// second fill repeats every row.
		/// </summary>
		private bool m_bClearBeforeFill = true;

		public CodeDescTableAdapter( string strSelect )
		{
			m_strSelect = strSelect;
		}

		public bool ClearBeforeFill { get { return m_bClearBeforeFill; } set { m_bClearBeforeFill = value; } }

		public int Fill( DataTable dataTable )
		{
			if ( m_bClearBeforeFill )
				dataTable.Clear();
			MySqlConnection conn = DBUtils.GetSqlConnection( true );
			// Returns the number of rows the adapter added; the connection is closed straight
			// after the fill.
			int iRows = new MySqlDataAdapter( m_strSelect, conn ).Fill( dataTable );
			conn.Close();
			return iRows;
		}
	}
}

namespace PhotoDB.AgencyCodeDescTableAdapters
{
	public class DataTable1TableAdapter : PhotoDB.CodeDescTableAdapter
	{
		public DataTable1TableAdapter() : base( "SELECT agency_id, agency_name FROM agency ORDER BY agency_name" ) { }
	}
}

namespace PhotoDB.AgencyStatusCodeDescTableAdapters
{
	public class DataTable1TableAdapter : PhotoDB.CodeDescTableAdapter
	{
		public DataTable1TableAdapter() : base( "SELECT status_id, status_desc FROM agencystatusdesc ORDER BY status_desc" ) { }
	}
}

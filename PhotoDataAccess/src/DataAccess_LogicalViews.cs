/*
 * Supplies the distinct values, counts and maxima behind the browsing views. These cover metadata
 * and attribute column values, agencies and statuses that have images, the dates images were
 * taken, and view-count ranges. Each method builds one SQL statement and passes it to a shared
 * DataAccess. It gets back a list, a DataView, an integer, or a double for the amount maximum.
 * Caller column names are wrapped by QuoteIdentifier; numbers are appended as text.
 */
using System;
using System.Data;
using System.Collections;
using System.Globalization;

using PhotoHelpers;

namespace PhotoDataAccess
{
	public class DataAccess_LogicalViews
	{
		#region comment start
		private DataAccess m_dataAccess = new DataAccess();
		#endregion comment end

		#region DataSourceDistinctColumns()

		public ArrayList RetrieveSingleExifColumn(string strColName)
		{
			string strColumn = QuoteIdentifier(strColName);
			string strSQL = "select distinct(" + strColumn + ") "
						+ "from imagestdmetadata order by " + strColumn + " asc";

			// Returns each distinct value of the column once, in ascending order.
			return m_dataAccess.GenericRetrieveKeyList(strSQL);
		
		}	// end RetrieveSingleExifColumn()


		public ArrayList RetrieveSingleDataColumn(string strColName)
		{
			// which table?
			string strStdAttrs = "title, author, subject, desciption";
			string strTextAttrs = "keywords, notes";

			string strTable;
			// IndexOf is a substring test on the comma-separated list, so "title" or "author"
			// selects stdattrs, as would any fragment of that text; a name not found selects
			// textattrs, and a null name throws ArgumentNullException here.
			if (strStdAttrs.IndexOf(strColName) > -1)
			{
				strTable = "stdattrs";
			}
			else
			{
				strTable = "textattrs";
			}

			string strColumn = QuoteIdentifier(strColName);
			string strSQL = "select distinct(" + strColumn + ") "
						  + "from " + strTable + " order by " 
						  + strColumn + " asc";

			return m_dataAccess.GenericRetrieveKeyList(strSQL);
		
		}	// end RetrieveSingleDataColumn()

		private static string QuoteIdentifier(string strName)
		{
			// Wraps the name in backticks and doubles any backtick inside it, so a`b becomes
			// `a``b`; null is treated as an empty name.
			return "`" + (strName ?? "").Replace("`", "``") + "`";
		}	// end QuoteIdentifier()

		#endregion DataSourceDistinctColumns()


		#region Agency views

		public DataView RetrieveAgencyNamesWithData()
		{
			// The join keeps only agencies with at least one agencyimages row, and distinct
			// applies to the name and id pair, giving one row per pair.
			string strSQL = "select distinct(agency_name), agency.agency_id "
							+ "from agency, agencyimages "
							+ "where agency.agency_id = agencyimages.agency_id "
							+ "order by agency_name asc";

			return m_dataAccess.GenericDataViewRetrieval(strSQL, "Agency");
		} // end RetrieveAgencyNamesWithData()


		public DataView RetrieveAgencyStatusesWithData()
		{
			// Statuses come back in descending status_order, and only those used as curr_status on
			// some agencyimages row.
			string strSQL = "select distinct(status_desc), status_id "
							+ "from agencyimages, agencystatusdesc "
							+ "where agencyimages.curr_status = agencystatusdesc.status_id "
							+ "order by status_order desc";

			return m_dataAccess.GenericDataViewRetrieval(strSQL, "Agency");
		} // end RetrieveAgencyStatusesWithData()


		public int RetrieveAgencyImgCount(int iAgencyId)
		{
			// Counting distinct img_id counts an image once even when it has several rows for this
			// agency.
			string strSQL = "select count(distinct(img_id)) "
							+ "from agencyimages where agency_id = " + iAgencyId;

			return m_dataAccess.GenericRetrieveIntKey(strSQL);
		} // end RetrieveAgencyImgCount


		public int RetrieveAgencyStatusCount(int iStatusId)
		{
			string strSQL = "select count(distinct(img_id)) "
							+ "from agencyimages where curr_status = " + iStatusId;

			return m_dataAccess.GenericRetrieveIntKey(strSQL);
		} // end RetrieveAgencyStatusCount()


		public int RetrieveMaxAgencyQty()
		{
			string strSQL = "select max(ttl_qty) from agencyimages";
			return m_dataAccess.GenericRetrieveIntKey(strSQL);
		}	// end RetrieveMaxAgencyQty()

		public double RetrieveMaxAgencyAmt()
		{
			string strSQL = "select max(ttl_amt) from agencyimages";

			DataView oDataView = m_dataAccess.GenericDataViewRetrieval(strSQL, "OneColAndRow");
			if (oDataView.Count == 1 && oDataView[0][0] != DBNull.Value)
				return Convert.ToDouble(oDataView[0][0]);
			else
				return 0.0d;
		}	// end RetrieveMaxAgencyAmt()


		public int RetrieveAgencyQtyBetween(int iLowQty, int iHighQty)
		{
			string strSQL;

			// Rows are grouped per image and their quantities summed, keeping images whose total
			// falls in the half-open range from low up to but not including high. With totals 3, 5
			// and 10 and a range of 3 to 10, the count is 2.
			strSQL = "SELECT img_id FROM AgencyImages "
					+ "GROUP BY img_id HAVING sum(ttl_qty) >= " 
						+ iLowQty + " AND sum(ttl_qty) < " + iHighQty;

			return m_dataAccess.GenericDataViewRetrieval(strSQL, "AgencyImages").Count;
		}	// end RetrieveAgencyQtyBetween()

		public int RetrieveAgencyAmtBetween(double dLowAmt, double dHighAmt)
		{
			string strSQL;

			// The doubles are written with a point as the decimal sign, whatever the culture.
			strSQL = "SELECT img_id FROM AgencyImages "
					+ "GROUP BY img_id HAVING sum(ttl_amt) >= " 
					+ dLowAmt.ToString(CultureInfo.InvariantCulture) + " AND sum(ttl_amt) < " + dHighAmt.ToString(CultureInfo.InvariantCulture);

			return m_dataAccess.GenericDataViewRetrieval(strSQL, "AgencyImages").Count;
		}	// end RetrieveAgencyAmtBetween()

		#endregion Agency views

		public DataView RetrieveAllDistinctYYYYMMDD()
		{
			// it will be up to the GUI app to convert the date to MM/DD/YYYY
			// for display
			string strSQL = "select distinct(DATE_FORMAT(date_taken, '%Y%m%d')) AS theDate "
							+ "from imagestdmetadata order by date_taken DESC";

			return m_dataAccess.GenericDataViewRetrieval(strSQL, "AllDates");
		}	// end RetrieveAllDistinctYYYYMMDD()


		#region ImageLog information
		public int RetrieveMaxViewCntQty()
		{
			string strSQL = "select max(view_cnt) from imagelog";
			return m_dataAccess.GenericRetrieveIntKey(strSQL);
		}	// end RetrieveMaxViewCntQty()

		public int RetrieveViewCntQtyBetween(int iLowQty, int iHighQty)
		{
			string strSQL;

			// Unlike the agency ranges, both ends are inclusive here, and ImageLog rows are
			// counted directly rather than summed per image.
			strSQL = "SELECT count(*) FROM ImageLog "
					+ "WHERE view_cnt >= " 
					+ iLowQty + " AND view_cnt <= " + iHighQty;

			return m_dataAccess.GenericRetrieveIntKey(strSQL);
		}	// end RetrieveViewCntQtyBetween()
		#endregion ImageLog information


		public int RetrieveDateCount(string strBeginning)
		{
			// The prefix is matched against the eight-digit date text, so four digits count a
			// whole year, six digits one month and eight digits one day.
			string strSQL = "select count(*) from imagestdmetadata "
							+ "where DATE_FORMAT(date_taken, '%Y%m%d') "
							+ "like '" + SqlHelper.FieldCheck(strBeginning) + "%'";

			return m_dataAccess.GenericRetrieveIntKey(strSQL);

		}	// end RetrieveDateCount()
	}	// end class DataAccess_LogicalViews
}

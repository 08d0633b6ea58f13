/*
 * Loads the AgencyImages table into a DataSet and shows it through a DataView whose RowFilter
 * narrows it to chosen images. SetDataFilter stores search criteria, BuildDataFilterString turns
 * them into a SQL query run through DataAccess to collect matching img_id values, and these become
 * an "img_id in (...)" row filter, optionally intersected with the one already in place. SetFilter
 * then pushes m_strDataFilter onto the view. Init must succeed first, or filters are only stored
 * and SortBy finds no view.
 */
using System;
using System.Data;
using System.Globalization;
using PhotoDataAccess;
using PhotoHelpers;

namespace PhotoMidTier
{
	/// <summary>
	/// Summary description for AgencyImagesDataView.
	/// </summary>
	public class AgencyImagesDataView
	{
		private const string FDV_OR = " OR ";
		private const string FDV_AND= " AND";
		public DataView m_AgencyImagesDataView = null;
		public DataSet m_fullDataSet = null;
		AgencyImagesInfo m_filterAgencyImagesInfo = new AgencyImagesInfo();
		/// <summary>
		/// Row filter in force; with search-within-results it nests, so it holds the intersection
		/// of all searches since the last clear.
		/// </summary>
		string m_strDataFilter = "";
		DataAccess m_dataAccess = new DataAccess();

		public AgencyImagesDataView()
		{
		}
		public void Init()
		{
			// A failed load is swallowed and leaves both fields null, which is why SetFilter
			// checks the view first.
			try
			{
				m_fullDataSet = m_dataAccess.BuildAgencyImagesDataSet();
				m_AgencyImagesDataView = new DataView(m_fullDataSet.Tables["AgencyImages"]);
			}
			catch
			{}
		}
		/// <summary>
		/// Returns the current data filter
		/// </summary>
		public string GetCurrDataFilter()
		{
			return m_strDataFilter;
		}

		public void SortBy(string strSortBy)
		{
			this.m_AgencyImagesDataView.Sort = strSortBy;
		}
		public void ClearDataFilter()
		{
			m_strDataFilter="";
			SetFilter();
		}
		/// <summary>
		/// Each call queries the database afresh before the view changes.
		/// </summary>
		public void SetDataFilter(AgencyImagesInfo agencyImagesInfo, bool bSearchWithinCurrResults)
		{
			m_filterAgencyImagesInfo = agencyImagesInfo;
			BuildDataFilterString(bSearchWithinCurrResults);
			SetFilter();
		}
		public void AppendDataFilter(string strFolder)
		{
		}
		/// <summary>
		/// Within results, a new filter is ANDed onto the stored one: "img_id in (1,2)" plus
		/// "img_id in (2,3)" gives "(img_id in (1,2)) and (img_id in (2,3))", leaving image 2. An
		/// empty new filter keeps the stored one; without the flag the new one replaces it.
		/// </summary>
		private void SetSearchWithinCurrResults(bool bSearchWithinCurrResults, string strFilter)
		{
			if (bSearchWithinCurrResults)
			{
				if (strFilter == "")
				{
					// bmk - leave same.
					strFilter = m_strDataFilter;
				}
				else
				{
					if (m_strDataFilter == "")
					{
						m_strDataFilter = strFilter;
					}
					else 
						m_strDataFilter = "(" + m_strDataFilter + ") and (" + strFilter + ")";
				}
			}
			else
			{
				m_strDataFilter = strFilter;
			}
		}
		public void RefreshExistingFilters()
		{
			SetFilter();
		}
		private void BuildDataFilterString(bool bSearchWithinCurrResults)
		{
			string strMainQB = "";
			string strSQL = "";

			string strAgencyFltr = "";
			string strStatusFltr = "";

			
			AgencyImagesInfo agencyImagesInfo = m_filterAgencyImagesInfo;
			string strAndOr = "";
			if (SettingsNonPersistent.AndVsOrFilter) strAndOr = " and ";
			else strAndOr = " or ";

			// handle Agency
			int iCnt = 0;
			// The id list wins over the single iAgencyId, whose -1 means no agency condition; ids
			// 3 and 7 give "agency_id in (3,7)".
			int iListCnt = agencyImagesInfo.iaAgencyIds.Count;
			if (iListCnt > 0)
			{
				strAgencyFltr += "agency_id in (";
				foreach (int iVal in agencyImagesInfo.iaAgencyIds)
				{
					string valInList = Convert.ToString(iVal);
					strAgencyFltr += valInList;
					if (++iCnt < iListCnt) strAgencyFltr += ",";
				}
				strAgencyFltr += ")";
			}
			else if (agencyImagesInfo.iAgencyId != -1)
			{
				strAgencyFltr += "agency_id in (";
				strAgencyFltr += agencyImagesInfo.iAgencyId;
				strAgencyFltr += ")";
			}

			// handle Status 
			iListCnt = agencyImagesInfo.iaStatusIds.Count;
			// Status follows the same rule: iaStatusIds first, else iCurrStatus unless it is -1.
			if (iListCnt > 0)
			{
				if (strStatusFltr != "") strStatusFltr += strAndOr;
				strStatusFltr += "curr_status in (";
				iCnt = 0;
				foreach (int iVal in agencyImagesInfo.iaStatusIds)
				{
					string valInList = Convert.ToString(iVal);
					strStatusFltr += valInList;
					if (++iCnt < iListCnt) strStatusFltr += ",";
				}
				strStatusFltr += ")";
			}
			else if (agencyImagesInfo.iCurrStatus != -1)
			{
				strStatusFltr += "curr_status in (";
				strStatusFltr += agencyImagesInfo.iCurrStatus;
				strStatusFltr += ")";
			}

			// ttl_amt and ttl_qty
			bool bSumRangeAmt = (agencyImagesInfo.dTtlAmt + agencyImagesInfo.dTtlAmtHigh) > 0;
			// A range counts as set when low plus high exceeds zero: amounts 0 to 50 filter sums
			// between those bounds, while 0 and 0 add no condition.
			bool bSumRangeQty = (agencyImagesInfo.iTtlQty + agencyImagesInfo.iTtlQtyHigh) > 0;
			bool bIsAgencyFltr = strAgencyFltr.Length > 0;
			bool bIsStatusFltr = strStatusFltr.Length > 0;
			string strAggregateWhere = "";
			string strHaving = "";
			// Agency and status conditions are always joined with AND in the SQL.
			if (bIsAgencyFltr || bIsStatusFltr)
			{
				strAggregateWhere = " WHERE ";
				if ((bIsAgencyFltr && bIsStatusFltr))
					strAggregateWhere += strAgencyFltr + " AND " + strStatusFltr;
				else if (bIsAgencyFltr)
					strAggregateWhere += strAgencyFltr;
				else if (bIsStatusFltr)
					strAggregateWhere += strStatusFltr;
			}
			if (bSumRangeAmt && bSumRangeQty)
			{
				// The invariant culture makes the SQL get a dot as decimal separator under any
				// user locale.
				strHaving += " GROUP BY img_id HAVING (sum(ttl_amt) >= " + agencyImagesInfo.dTtlAmt.ToString(CultureInfo.InvariantCulture) + " AND " +
					"sum(ttl_amt) <= " + agencyImagesInfo.dTtlAmtHigh.ToString(CultureInfo.InvariantCulture) +
					") AND (sum(ttl_qty) >= " + agencyImagesInfo.iTtlQty + " AND " +
					"sum(ttl_qty) <= " + agencyImagesInfo.iTtlQtyHigh +
					")";
			}
			else if (bSumRangeAmt)
			{
				strHaving += " GROUP BY img_id HAVING sum(ttl_amt) >= " + agencyImagesInfo.dTtlAmt.ToString(CultureInfo.InvariantCulture) + " AND " +
					"sum(ttl_amt) <= " + agencyImagesInfo.dTtlAmtHigh.ToString(CultureInfo.InvariantCulture);
			}
			else if (bSumRangeQty)
			{
				strHaving += " GROUP BY img_id HAVING sum(ttl_qty) >= " + agencyImagesInfo.iTtlQty + " AND " +
					"sum(ttl_qty) <= " + agencyImagesInfo.iTtlQtyHigh;				
			}

			// Without a range, rows are selected directly; with one, rows are grouped per image so
			// HAVING tests each image's totals over all its rows.
			if (!bSumRangeAmt && !bSumRangeQty)
			{
				strMainQB = "SELECT img_id FROM agencyimages " + strAggregateWhere;
			}
			else
			{
				strMainQB = "SELECT img_id, sum(ttl_qty) AS summed_qty, sum(ttl_amt) AS summed_amt from AgencyImages";
				if (bIsAgencyFltr || bIsStatusFltr) strMainQB += strAggregateWhere;
				strMainQB += strHaving;
			}
			DataView dvResults = m_dataAccess.GetAgencyGroupedBy(strMainQB, "AgencyImages");
			iListCnt = dvResults.Count;
			if (iListCnt > 0)
			{
				strSQL = "img_id in (";
				iCnt = 0;
				foreach (DataRowView dataRow in dvResults)
				{
					string strListVal = Convert.ToString(dataRow["img_id"]);
					strSQL += strListVal;
					if (++iCnt < iListCnt) strSQL += ",";
				}
				strSQL += ")";
			}
			else
			{
				// No match yields a filter that selects no row, unless some row has img_id -999;
				// an empty string here would show every row instead.
				strSQL = "img_id = -999";				
			}
			SetSearchWithinCurrResults(bSearchWithinCurrResults, strSQL);
		}
		private void SetNumRange(ref string strFilter, string strAndOr, string strColName, double lowVal, double highVal)
		{
			if (lowVal != -1 && highVal != -1)
			{
				if (strFilter != "") strFilter = strFilter + strAndOr;
				strFilter = strFilter + (strColName + " >= " + lowVal) + " and " + (strColName + " <= " + highVal);
			}
			else if (lowVal > -1 && highVal == -1)
			{
				if (strFilter != "") strFilter = strFilter + strAndOr;
				strFilter = strFilter + strColName + " = " + lowVal;
			}
			else if (lowVal == -1 && highVal > -1)
			{
				if (strFilter != "") strFilter = strFilter + strAndOr;
				strFilter = strFilter + strColName + " = " + highVal;
			}
		}
		/// <summary>
		/// An empty m_strDataFilter clears the RowFilter, so all rows show again.
		/// </summary>
		private void SetFilter()
		{
			if (this.m_AgencyImagesDataView != null)
			{
				this.m_AgencyImagesDataView.RowFilter = m_strDataFilter;
			}
		}
	}
}

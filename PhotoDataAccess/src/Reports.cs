using System;
using System.Data;

namespace PhotoDataAccess
{
	/// <summary>
	/// The Reports menu's queries over the catalogue, each one table for the report window.
	/// Folder records are never counted; an empty or missing value is grouped as "(none)".
	/// </summary>
	public class Reports
	{
		private DataAccess m_dataAccess = new DataAccess();

		private const string m_strImagesJoin = " from images "
			+ "left join stdattrs on stdattrs.img_id = images.img_id "
			+ "left join imagestdmetadata on imagestdmetadata.img_id = images.img_id "
			+ "where images.is_a_folder = 0 ";

		private const string m_strAgencyJoin = " from agencyimages "
			+ "join images on images.img_id = agencyimages.img_id "
			+ "left join agency on agency.agency_id = agencyimages.agency_id "
			+ "left join agencystatusdesc on agencystatusdesc.status_id = agencyimages.curr_status ";

		public Reports()
		{
		}

		/// <summary>
		/// Every agency row of every photo.
		/// </summary>
		public DataTable AgencyImages()
		{
			return Retrieve("select images.img_loc as Photo, " + None("agency.agency_name") + " as Agency, "
				+ None("agencystatusdesc.status_desc") + " as Status, agencyimages.curr_status_dt as StatusDate, "
				+ "agencyimages.ttl_qty as Sold, agencyimages.ttl_amt as Earnings"
				+ m_strAgencyJoin + "order by Photo, Agency");
		}

		/// <summary>
		/// Each agency's photos, sales and earnings, agencies without photos included.
		/// </summary>
		public DataTable AgencyEarningsSnapshot()
		{
			return Retrieve("select agency.agency_name as Agency, count(agencyimages.img_id) as Photos, "
				+ "ifnull(sum(agencyimages.ttl_qty), 0) as Sold, ifnull(sum(agencyimages.ttl_amt), 0) as Earnings "
				+ "from agency left join agencyimages on agencyimages.agency_id = agency.agency_id "
				+ "group by agency.agency_id, agency.agency_name order by Earnings desc, Agency");
		}

		/// <summary>
		/// For each agency, the photos in each status and their share of the agency's photos.
		/// </summary>
		public DataTable AcceptanceStats()
		{
			return Retrieve("select " + None("agency.agency_name") + " as Agency, " + None("agencystatusdesc.status_desc") + " as Status, "
				+ "count(*) as Photos, round(100 * count(*) / (select count(*) from agencyimages a2 "
				+ "where a2.agency_id = agencyimages.agency_id), 1) as Percent"
				+ m_strAgencyJoin + "group by agencyimages.agency_id, agencyimages.curr_status order by Agency, Status");
		}

		/// <summary>
		/// One row per value of strExpr with its count of photos.
		/// </summary>
		public DataTable CountBy(string strExpr, string strName, string strOrder)
		{
			return Retrieve("select " + None(strExpr) + " as " + strName + ", count(*) as Photos"
				+ m_strImagesJoin + "group by 1 order by " + strOrder);
		}

		/// <summary>
		/// Agency rows summed per strOuter value, each followed by its rows per strInner value
		/// (the detail) and its total; the last row is the grand total.
		/// </summary>
		public DataTable Breakdown(string strOuter, string strOuterName, string strInner, string strInnerName)
		{
			return Retrieve("select ifnull(g1, '(all)') as " + strOuterName + ", ifnull(g2, '(total)') as " + strInnerName + ", "
				+ "count(*) as Entries, sum(ttl_qty) as Sold, sum(ttl_amt) as Earnings from ("
				+ "select " + None(strOuter) + " as g1, " + None(strInner) + " as g2, agencyimages.ttl_qty, agencyimages.ttl_amt"
				+ m_strAgencyJoin + ") t group by g1, g2 with rollup");
		}

		private static string None(string strExpr)
		{
			return "ifnull(nullif(" + strExpr + ", ''), '(none)')";
		}

		private DataTable Retrieve(string strSQL)
		{
			return m_dataAccess.GenericDataViewRetrieval(strSQL, "Report").Table;
		}
	}
}

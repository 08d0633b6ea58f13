/*
 * Reads and writes photo buckets, the bucket groups they belong to, and the bucketimages rows that
 * link images to buckets. Each method builds SQL text and hands it to one shared DataAccess
 * instance. Text values pass through SqlHelper.FieldCheck before being placed inside quotes, while
 * integer ids are appended directly. A bucket points at its group through bucket_grp_id, and an
 * image joins a bucket through a bucketimages row holding img_id and bucket_id.
 */
using System;
using System.Collections;
using System.Data;

using PhotoHelpers;

namespace PhotoDataAccess
{
	public class DataAccess_Buckets
	{
		/// <summary>
		/// Every method in this class sends its SQL through this one DataAccess object.
		/// </summary>
		private DataAccess m_dataAccess = new DataAccess();

		#region UpdateBucket
		public void UpdateBucket(int iBucketId, 
								string strName, 
								string strNotes,
								string strIconLocation)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			// All three text columns are overwritten at once, so callers must pass the current
			// value of any field they do not mean to change.
			string strSQL = "UPDATE buckets SET name = '" + SqlHelper.FieldCheck(strName)
											 + "', notes = '" + SqlHelper.FieldCheck(strNotes)
											 + "', icon_location = '" 
													+ SqlHelper.FieldCheck(strIconLocation)
											 + "' where bucket_id = " + iBucketId;

			m_dataAccess.GenericUpdate(strSQL);
		} // UpdateBucket
		#endregion


		#region BucketImages()
		public ArrayList GetBucketImgs(int iBucketId)
		{
			string strSQL = "select img_id from bucketimages where bucket_id = "
						+ iBucketId;

			return m_dataAccess.GenericRetrieveKeyList(strSQL);
		}	// end GetBucketImgs()

		public void AddImgToBucket(int iBucketId, int iImgId)
		{
			// With no column list, this depends on bucketimages holding img_id first and bucket_id
			// second.
			string strSQL = "INSERT INTO bucketimages VALUES(" 
							+ iImgId + "," + iBucketId + ")";
			m_dataAccess.GenericUpdate(strSQL);
		} // end AddImgToBucket()

		public ArrayList GetImageBucketNames(int iImgId)
		{
			// Distinct keeps each bucket name once, even if the image is linked to that bucket
			// through more than one row.
			string strSQL = "select distinct buckets.name from buckets, bucketimages "
						+ "where img_id = " + iImgId 
						+ " and buckets.bucket_id = bucketimages.bucket_id";

			return m_dataAccess.GenericRetrieveKeyList(strSQL);
		}	// end GetImageBucketNames()


		public ArrayList GetBucketImageLocations(int iBucketId)
		{
			string strSQL = "select img_loc from images, bucketimages "
						+ "where images.img_id = bucketimages.img_id "
						+ "and bucketimages.bucket_id = " + iBucketId;

			return m_dataAccess.GenericRetrieveKeyList(strSQL);
		}	// end GetBucketImageLocations()

		public void DeleteBucketImages(ref ArrayList alImgIds, int iBucketId)
		{
			// A null or empty list returns at once, because an empty IN () list is not valid SQL.
			if(alImgIds == null || alImgIds.Count == 0) return;

			string strSQL = "DELETE FROM bucketimages where bucket_id = " + iBucketId
						  + " AND img_id in (";

			// build the part of the stmt containing the img id's
			int iId;
			foreach(object theObject2Remove in alImgIds)
			{
				// Each element must be a boxed int; any other type throws InvalidCastException
				// here.
				iId = (int) theObject2Remove;
				strSQL += iId + ",";
			}	// end foreach()

			// For ids 4 and 9 the text ends "img_id in (4,9," and this turns it into "img_id in
			// (4,9)".
			strSQL = strSQL.Substring(0, strSQL.Length - 1) + ")";	// chop last comma

			m_dataAccess.GenericUpdate(strSQL);

		}	// DeleteBucketImages()

		public void DeleteImageFromAllBuckets(int iImg)
		{
			string strSQL = "DELETE FROM bucketimages where img_id = " + iImg;	

			m_dataAccess.GenericUpdate(strSQL);
		}	// DeleteImageFromAllBuckets()

		#endregion


		public int AddBucket(int iGrpId, string strName, 
								string strNotes, string strIconLocation)
		{
			// for the insert, blank out the explicit numbers and quotes to stop security attacks
			string strSQL = "INSERT INTO buckets (bucket_grp_id, name, notes, icon_location ) "
							+ "VALUES (" + iGrpId + ",'" 
										+ SqlHelper.FieldCheck(strName) + "','"
										+ SqlHelper.FieldCheck(strNotes) + "','"
										+ SqlHelper.FieldCheck(strIconLocation) + "')";

			string strNewId = m_dataAccess.GenericAddRowWithNewKey(strSQL);

			// GenericAddRowWithNewKey hands back the new key as text; Convert.ToInt32 throws
			// FormatException if that text is not a number.
			return Convert.ToInt32(strNewId);
		}	// AddBucket()


		public bool DeleteBucket(int iBucketId)
		{
			// 2 steps - remove the bucket from BucketImages, then remove bucket from Buckets
			string[] arstrSQL = new string[4];
			// The four statements go as one batch to GenericUpdate_WithTrans, and the links are
			// deleted before the bucket row inside the same transaction.
			arstrSQL[0] = "start transaction";
			arstrSQL[1] = "DELETE FROM bucketimages WHERE bucket_id = " + iBucketId;
			arstrSQL[2] = "DELETE FROM buckets WHERE bucket_id = " + iBucketId;
			arstrSQL[3] = "commit";

			return m_dataAccess.GenericUpdate_WithTrans(arstrSQL);
		}	// end DeleteBucket()


		public void MoveBucket(int iBucketId, int iNewBucketGrp)
		{
			// Only the group changes; the bucket's id and its bucketimages links stay as they are.
			string strSQL = "UPDATE buckets SET bucket_grp_id = " + iNewBucketGrp
							+ " WHERE bucket_id = " + iBucketId;
							
			m_dataAccess.GenericUpdate(strSQL);
		}	// end MoveBucket

		public DataView GetBucketData(int iBucketId)
		{
			string strSQL = "select bucket_id, name, notes, icon_location from buckets "
					+ "where bucket_id = " + iBucketId;

			return m_dataAccess.GenericDataViewRetrieval(strSQL, "buckets");

		}	// end GetBucketData()

		public int GetBucketsGrpId(int iBucketId)
		{
			string strSQL = "select bucket_grp_id from buckets where bucket_id = " 
							+ iBucketId;

			// Returns whatever GenericRetrieveIntKey yields for the bucket's single bucket_grp_id
			// value.
			return m_dataAccess.GenericRetrieveIntKey(strSQL);
		}	// end GetBucketsGrpId()
	
		
		public DataView GetAllGrps()
		{
			// Unlike GetGroupData, this also selects bucket_func_id.
			string strSQL = "select bucket_grp_id, name, notes, icon_location, bucket_func_id "
							+ "from bucket_groups";
			return m_dataAccess.GenericDataViewRetrieval(strSQL, "bucket_groups");

		}	// end GetAllGrps()
	

		public DataView GetGroupBuckets(int iGrpId)
		{
			string strSQL = "select bucket_id, name, notes, icon_location from buckets "
							+ "where bucket_grp_id = " + iGrpId.ToString();

			return m_dataAccess.GenericDataViewRetrieval(strSQL, "buckets");
		}	// end GetGroupBuckets()


		public DataView GetGroupData(int iGrpId)
		{
			string strSQL = "select bucket_grp_id, name, notes, icon_location from bucket_groups "
							+ "where bucket_grp_id = " + iGrpId;

			// The DataView is built under the table name "groups", not "bucket_groups".
			return m_dataAccess.GenericDataViewRetrieval(strSQL, "groups");

		}	// end GetGroupData()


		public int AddGroup(string strName, 
								string strNotes, string strIconLocation)
		{
			// for the insert, blank out the explicit numbers and quotes to stop security attacks
			string strSQL = "INSERT INTO bucket_groups (name, notes, icon_location ) "
							+ "VALUES ('" + SqlHelper.FieldCheck(strName) + "','"
										+ SqlHelper.FieldCheck(strNotes) + "','"
										+ SqlHelper.FieldCheck(strIconLocation) + "')";

			string strNewId = m_dataAccess.GenericAddRowWithNewKey(strSQL);
	
			return Convert.ToInt32(strNewId);
	
		}	// end AddGroup()
	

		public void UpdateGroup(int iGrpId, 
								string strName, 
								string strNotes,
								string strIconLocation)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			string strSQL = "UPDATE bucket_groups SET name = '" + SqlHelper.FieldCheck(strName)
											 + "', notes = '" + SqlHelper.FieldCheck(strNotes)
											 + "', icon_location = '" 
													+ SqlHelper.FieldCheck(strIconLocation)
											 + "' where bucket_grp_id = " + iGrpId;

			m_dataAccess.GenericUpdate(strSQL);
		} // UpdateGroup

		
		public bool DeleteGroup(int iGrpId)
		{
			// Only the group row is deleted here; buckets carrying this bucket_grp_id and their
			// image links are not touched.
			string strSQL = "DELETE FROM bucket_groups WHERE bucket_grp_id = " + iGrpId;
			return m_dataAccess.GenericUpdate(strSQL);
		}	// end DeleteGroup()

	}	// end DataAccess_Buckets
}

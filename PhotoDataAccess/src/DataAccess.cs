using System;
using System.Collections;
using System.Data;
using System.Globalization;
using MySql.Data.MySqlClient;

using PhotoHelpers;

namespace PhotoDataAccess
{
	/// <summary>
	/// The catalogue's reads and writes. An image (or a folder's own record) is a row of images,
	/// with its text data in stdattrs (title, author, subject) and textattrs (description,
	/// keywords, notes), its camera data in imagestdmetadata and its history in ImageLog. Folders
	/// are rows of folders, each pointing at its parent; a root folder has none.
	/// </summary>
	public class DataAccess
	{
		/// <summary>
		/// One row per image and folder record, with its folder, text data, camera data, view
		/// count and thumbnails: the columns FolderDataView filters and sorts on.
		/// </summary>
		private const string m_strImagesSelect =
			"select images.img_id, images.img_loc, images.is_a_folder, images.img_state, images.folder_id, "
			+ "folders.parent_folder_id, folders.folder_fullpath, "
			+ "stdattrs.title, stdattrs.author, stdattrs.subject, "
			+ "textattrs.description, textattrs.keywords, textattrs.notes, "
			+ "imagestdmetadata.exif_version, imagestdmetadata.equip_make, imagestdmetadata.camera_model, "
			+ "imagestdmetadata.width, imagestdmetadata.height, imagestdmetadata.date_taken, "
			+ "imagestdmetadata.strExposure, imagestdmetadata.dExposure, "
			+ "imagestdmetadata.strAperture, imagestdmetadata.dAperture, "
			+ "imagestdmetadata.f_number, imagestdmetadata.iso, imagestdmetadata.flash_fired, "
			+ "imagelog.view_cnt, imagelog.last_viewed, "
			+ "images.small_thumb, images.large_thumb "
			+ "from images "
			+ "left join folders on folders.folder_id = images.folder_id "
			+ "left join stdattrs on stdattrs.img_id = images.img_id "
			+ "left join textattrs on textattrs.img_id = images.img_id "
			+ "left join imagestdmetadata on imagestdmetadata.img_id = images.img_id "
			+ "left join imagelog on imagelog.img_id = images.img_id";

		/// <summary>
		/// The Exif text form of a date taken, as the image box reports it.
		/// </summary>
		private const string m_strExifDateFormat = "yyyy:MM:dd HH:mm:ss";

		public DataAccess()
		{
		}


		#region Generic
		/// <summary>
		/// Runs a select and returns its rows as a view of a table named strTableName. Backslashes
		/// in the text are doubled first, as the callers' SQL carries paths in quotes.
		/// </summary>
		public DataView GenericDataViewRetrieval(string strSQL, string strTableName)
		{
			SqlHelper oSqlHelper = new SqlHelper();
			DataSet oDataSet = new DataSet();
			DataTable oTable = oDataSet.Tables.Add(strTableName);

			FillTable(oDataSet, strTableName, oSqlHelper.CommandCheck(strSQL));

			return oTable.DefaultView;
		}	// end GenericDataViewRetrieval()


		/// <summary>
		/// Runs one insert, update or delete. False when it fails.
		/// </summary>
		public bool GenericUpdate(string strSQL)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			return Execute(oSqlHelper.CommandCheck(strSQL)) != null;
		}	// end GenericUpdate()


		/// <summary>
		/// Runs the statements in order on one connection; the caller's array opens and commits
		/// the transaction itself. On a failure the rest are skipped, the transaction is rolled
		/// back and false is returned.
		/// </summary>
		public bool GenericUpdate_WithTrans(string[] arstrSQL)
		{
			bool bSuccess = true;
			SqlHelper oSqlHelper = new SqlHelper();

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);
			MySqlCommand oCmd = new MySqlCommand("", oSqlConn);

			try
			{
				foreach (string strSQL in arstrSQL)
				{
					oCmd.CommandText = oSqlHelper.CommandCheck(strSQL);
					oCmd.ExecuteNonQuery();
				}
			}
			catch(Exception theException)
			{
				Console.WriteLine("Message:\n   {0}",theException.Message);
				bSuccess = false;

				try
				{
					oCmd.CommandText = "rollback";
					oCmd.ExecuteNonQuery();
				}
				catch {}
			}
			finally
			{
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch

			return bSuccess;
		}	// end GenericUpdate_WithTrans()


		/// <summary>
		/// The first column of the last row as an int; 0 when there is no row, the value is NULL
		/// or the select fails.
		/// </summary>
		public int GenericRetrieveIntKey(string strSQL)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			return (int)ReadValue(oSqlHelper.CommandCheck(strSQL), 0);
		}	// end GenericRetrieveIntKey()


		/// <summary>
		/// The first column of every row, as the values the reader gives (an int column gives
		/// ints, a text column strings). Empty when there are none or the select fails.
		/// </summary>
		public ArrayList GenericRetrieveKeyList(string strSQL)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			return ReadColumn(oSqlHelper.CommandCheck(strSQL));
		}	// end GenericRetrieveKeyList()


		/// <summary>
		/// Runs an insert into a table with an auto key and returns the new key as text; "" when
		/// the insert fails.
		/// </summary>
		public string GenericAddRowWithNewKey(string strSQL)
		{
			SqlHelper oSqlHelper = new SqlHelper();

			MySqlCommand oCmd = Execute(oSqlHelper.CommandCheck(strSQL));
			if (oCmd == null) return "";

			return oCmd.LastInsertedId.ToString();
		}	// end GenericAddRowWithNewKey()
		#endregion Generic


		#region Folders
		/// <summary>
		/// Records a folder with no parent. False when the path is already a folder, and nothing
		/// is added.
		/// </summary>
		public bool AddRootFolder(string strPath, string strState)
		{
			if (RetrieveFolderId(strPath) != -1) return false;

			return InsertFolder(strPath, -1, strState);
		}	// end AddRootFolder()


		/// <summary>
		/// Records the folder at oPhotoInfo.strFullPath under its parent folder; with no parent in
		/// the catalogue it is recorded as a root. A folder already recorded is left as it is.
		/// </summary>
		public void AddFolder(PhotoInfo oPhotoInfo, string strOnOrOffline)
		{
			if (RetrieveFolderId(oPhotoInfo.strFullPath) != -1) return;

			int iParentId = RetrieveFolderId(FileUtils.GetParentFolder(oPhotoInfo.strFullPath));

			InsertFolder(oPhotoInfo.strFullPath, iParentId, strOnOrOffline);
		}	// end AddFolder()


		/// <summary>
		/// The paths of the root folders in strState ("online" or "offline"), in path order.
		/// </summary>
		public ArrayList GetRootFolders(string strState)
		{
			string strSQL = "select folder_fullpath from folders "
						+ "where parent_folder_id is null and folder_state = @state "
						+ "order by folder_fullpath";

			return ReadColumn(strSQL, "@state", strState);
		}	// end GetRootFolders()


		/// <summary>
		/// The path of the recorded parent of the folder strFolder; "" for a root folder or a
		/// folder not in the catalogue.
		/// </summary>
		public string GetParentFolder(string strFolder)
		{
			string strSQL = "select parent.folder_fullpath from folders, folders parent "
						+ "where folders.folder_fullpath = @path "
						+ "and parent.folder_id = folders.parent_folder_id";

			return (string)ReadValue(strSQL, "", "@path", strFolder);
		}	// end GetParentFolder()


		/// <summary>
		/// The folder_id of the folder recorded at strFolder; -1 when there is none.
		/// </summary>
		public int RetrieveFolderId(string strFolder)
		{
			string strSQL = "select folder_id from folders where folder_fullpath = @path";

			return (int)ReadValue(strSQL, -1, "@path", strFolder);
		}	// end RetrieveFolderId()


		/// <summary>
		/// Removes the folder record iFolderId and the record iImgId that stands for it in the
		/// images, with its data. Images inside the folder are left alone.
		/// </summary>
		public void DeleteFolder(int iFolderId, int iImgId)
		{
			DeleteImg(iImgId, true);

			Execute("delete from folders where folder_id = @folder_id", "@folder_id", iFolderId);
		}	// end DeleteFolder()


		/// <summary>
		/// iParentId -1 records the folder as a root (no parent).
		/// </summary>
		private bool InsertFolder(string strPath, int iParentId, string strState)
		{
			object oParentId = iParentId;
			if (iParentId == -1) oParentId = DBNull.Value;

			string strSQL = "insert into folders (parent_folder_id, folder_fullpath, folder_state) "
						+ "values (@parent_id, @path, @state)";

			return Execute(strSQL, "@parent_id", oParentId, "@path", strPath, "@state", strState) != null;
		}	// end InsertFolder()
		#endregion Folders


		#region Images
		/// <summary>
		/// Records oPhotoInfo as an image (or, with bIsAFolder, as its folder's own record) in the
		/// folder that holds it, with its text data, its camera data and its thumbnails, and sets
		/// its iImgId, iFolderId and strImgState. Thumbnails it does not carry are made from the
		/// file. A folder that already has its record gets that record's id and nothing is added.
		/// </summary>
		public void AddImage(ref PhotoInfo oPhotoInfo, string strOnOrOffline)
		{
			if (oPhotoInfo.bIsAFolder)
			{
				int iExistingId = RetrieveImgId(oPhotoInfo.strFullPath);
				if (iExistingId != -1)
				{
					oPhotoInfo.iImgId = iExistingId;
					return;
				}
				// a folder's record belongs to the folder itself
				oPhotoInfo.iFolderId = RetrieveFolderId(oPhotoInfo.strFullPath);
			}
			else
			{
				oPhotoInfo.iFolderId = RetrieveFolderId(FileUtils.StripFilename(oPhotoInfo.strFullPath));

				if (oPhotoInfo.abytesSmallThumb == null || oPhotoInfo.abytesLargeThumb == null)
					MakeThumbs(ref oPhotoInfo);
			}
			oPhotoInfo.strImgState = strOnOrOffline;

			string strSQL = "insert into images (img_loc, is_a_folder, img_state, folder_id, small_thumb, large_thumb) "
						+ "values (@img_loc, @is_a_folder, @img_state, @folder_id, @small_thumb, @large_thumb)";

			MySqlCommand oCmd = Execute(strSQL, "@img_loc", oPhotoInfo.strFullPath,
				"@is_a_folder", Convert.ToInt32(oPhotoInfo.bIsAFolder), "@img_state", strOnOrOffline,
				"@folder_id", oPhotoInfo.iFolderId, "@small_thumb", oPhotoInfo.abytesSmallThumb,
				"@large_thumb", oPhotoInfo.abytesLargeThumb);
			if (oCmd == null) return;

			oPhotoInfo.iImgId = Convert.ToInt32(oCmd.LastInsertedId);

			WriteTextData(oPhotoInfo);

			if (!oPhotoInfo.bIsAFolder)
				WriteMetaData(oPhotoInfo);

			if (!oPhotoInfo.bIsAFolder)
				ImageLog.DateAddedToDBG(oPhotoInfo.iImgId);
		}	// end AddImage()


		/// <summary>
		/// Fills oPhotoInfo from the record oPhotoInfo.iImgId: path, state, folder, text data,
		/// camera data, thumbnails and view history. Every field is set: missing text reads "",
		/// missing numbers -1, missing thumbnails null.
		/// </summary>
		public void RetrieveImageData(ref PhotoInfo oPhotoInfo)
		{
			DataSet oDataSet = new DataSet();
			DataTable oTable = oDataSet.Tables.Add("Images");

			FillTable(oDataSet, "Images", m_strImagesSelect + " where images.img_id = @img_id",
				"@img_id", oPhotoInfo.iImgId);

			if (oTable.Rows.Count == 0) return;

			DataRow oRow = oTable.Rows[0];

			oPhotoInfo.strFullPath = RowString(oRow, "img_loc");
			oPhotoInfo.bIsAFolder = Convert.ToBoolean(oRow["is_a_folder"]);
			oPhotoInfo.strImgState = RowString(oRow, "img_state");
			oPhotoInfo.iFolderId = RowInt(oRow, "folder_id");

			oPhotoInfo.strTitle = RowString(oRow, "title");
			oPhotoInfo.strAuthor = RowString(oRow, "author");
			oPhotoInfo.strSubject = RowString(oRow, "subject");
			oPhotoInfo.strDescription = RowString(oRow, "description");
			oPhotoInfo.strKeywords = RowString(oRow, "keywords");
			oPhotoInfo.strNotes = RowString(oRow, "notes");

			oPhotoInfo.InitMetaValues();
			oPhotoInfo.exif_version = RowString(oRow, "exif_version");
			oPhotoInfo.equip_make = RowString(oRow, "equip_make");
			oPhotoInfo.camera_model = RowString(oRow, "camera_model");
			oPhotoInfo.width = RowInt(oRow, "width");
			oPhotoInfo.height = RowInt(oRow, "height");
			oPhotoInfo.strExposureTime = RowString(oRow, "strExposure");
			oPhotoInfo.dExposureTime = RowDouble(oRow, "dExposure");
			oPhotoInfo.strAperture = RowString(oRow, "strAperture");
			oPhotoInfo.dAperture = RowDouble(oRow, "dAperture");
			oPhotoInfo.f_number = RowDouble(oRow, "f_number");
			oPhotoInfo.iso = RowInt(oRow, "iso");
			if (oRow["flash_fired"] != DBNull.Value)
				oPhotoInfo.flash_fired = Convert.ToBoolean(oRow["flash_fired"]);
			if (oRow["date_taken"] != DBNull.Value)
			{
				oPhotoInfo.dtDateTaken = Convert.ToDateTime(oRow["date_taken"]);
				oPhotoInfo.strDateTaken = oPhotoInfo.dtDateTaken.ToString(m_strExifDateFormat, CultureInfo.InvariantCulture);
			}
			else
				oPhotoInfo.dtDateTaken = new DateTime();

			if (oRow["view_cnt"] == DBNull.Value)
				oPhotoInfo.iViewCnt = 0;
			else
				oPhotoInfo.iViewCnt = Convert.ToInt32(oRow["view_cnt"]);
			oPhotoInfo.strLastViewed = RowString(oRow, "last_viewed");

			oPhotoInfo.abytesSmallThumb = oRow["small_thumb"] as byte[];
			oPhotoInfo.abytesLargeThumb = oRow["large_thumb"] as byte[];
		}	// end RetrieveImageData()


		/// <summary>
		/// Writes the six text fields of oPhotoInfo to the record oPhotoInfo.iImgId and stamps
		/// the record's last data update. Camera data and thumbnails are not touched.
		/// </summary>
		public bool UpdateImageData(PhotoInfo oPhotoInfo)
		{
			bool bSuccess = WriteTextData(oPhotoInfo);

			if (bSuccess) ImageLog.DateUpdated(oPhotoInfo.iImgId);

			return bSuccess;
		}	// end UpdateImageData()


		/// <summary>
		/// The img_id of the record at strImgLoc; -1 when there is none.
		/// </summary>
		public int RetrieveImgId(string strImgLoc)
		{
			string strSQL = "select img_id from images where img_loc = @img_loc";

			return (int)ReadValue(strSQL, -1, "@img_loc", strImgLoc);
		}	// end RetrieveImgId()


		/// <summary>
		/// True when a record exists at oPhotoInfo.strFullPath.
		/// </summary>
		public bool ImgRecordExists(ref PhotoInfo oPhotoInfo)
		{
			return RetrieveImgId(oPhotoInfo.strFullPath) != -1;
		}	// end ImgRecordExists()


		public bool IsAFolder(int iImgId)
		{
			return ReadImgColumn(iImgId, "is_a_folder") == "1";
		}	// end IsAFolder()


		public bool IsImgOffline(int iImgId)
		{
			return ReadImgColumn(iImgId, "img_state") == Globals.FOLDERS_STATE_ARCHIVED;
		}	// end IsImgOffline()


		/// <summary>
		/// Points the record iImgId at strFilename in the folder strDestFolder, and at that
		/// folder's record.
		/// </summary>
		public void MoveImg(int iImgId, string strDestFolder, string strFilename)
		{
			int iFolderId = RetrieveFolderId(strDestFolder);

			string strSQL = "update images set img_loc = @img_loc, folder_id = @folder_id "
						+ "where img_id = @img_id";

			Execute(strSQL, "@img_loc", FileUtils.EnsureBackslash(strDestFolder) + strFilename,
				"@folder_id", iFolderId, "@img_id", iImgId);
		}	// end MoveImg()


		/// <summary>
		/// Removes the record iImgId with its text data, camera data, log and agency rows; its
		/// bucket links go too when bDeleteFromBuckets is set.
		/// </summary>
		public void DeleteImg(int iImgId, bool bDeleteFromBuckets)
		{
			ArrayList alTables = new ArrayList(new string[] {
				"images", "stdattrs", "textattrs", "imagestdmetadata", "imagelog", "agencyimages" });
			if (bDeleteFromBuckets) alTables.Add("bucketimages");

			// one statement per table, run in order; the server stops at the first that fails
			string strSQL = "";
			foreach (string strTable in alTables)
				strSQL += "delete from " + strTable + " where img_id = @img_id; ";

			Execute(strSQL, "@img_id", iImgId);
		}	// end DeleteImg()
		#endregion Images


		#region DataSets
		/// <summary>
		/// Fills table "Images" of oDataSet (a new DataSet when null) with every image and folder
		/// record and returns the DataSet.
		/// </summary>
		public DataSet BuildCompleteDataSet(DataSet oDataSet)
		{
			if (oDataSet == null) oDataSet = new DataSet();

			FillTable(oDataSet, "Images", m_strImagesSelect);

			return oDataSet;
		}	// end BuildCompleteDataSet()


		/// <summary>
		/// Table "AgencyImages": every agency row of every image with its agency name and status
		/// text, grouped by img_id.
		/// </summary>
		public DataSet BuildAgencyImagesDataSet()
		{
			DataSet oDataSet = new DataSet();

			string strSQL = "select agencyimages.img_id, agencyimages.agency_id, agency.agency_name, "
						+ "agencyimages.curr_status, agencystatusdesc.status_desc, agencyimages.curr_status_dt, "
						+ "agencyimages.ttl_qty, agencyimages.ttl_amt "
						+ "from agencyimages "
						+ "left join agency on agency.agency_id = agencyimages.agency_id "
						+ "left join agencystatusdesc on agencystatusdesc.status_id = agencyimages.curr_status "
						+ "order by agencyimages.img_id";

			FillTable(oDataSet, "AgencyImages", strSQL);

			return oDataSet;
		}	// end BuildAgencyImagesDataSet()


		/// <summary>
		/// Runs the grouped agency query AgencyImagesDataView builds and returns its rows.
		/// </summary>
		public DataView GetAgencyGroupedBy(string strSQL, string strTableName)
		{
			return GenericDataViewRetrieval(strSQL, strTableName);
		}	// end GetAgencyGroupedBy()
		#endregion DataSets


		#region Private helpers
		/// <summary>
		/// Writes title, author and subject to stdattrs and description, keywords and notes to
		/// textattrs for oPhotoInfo.iImgId, adding the rows when missing.
		/// </summary>
		private bool WriteTextData(PhotoInfo oPhotoInfo)
		{
			string strSQL = "insert into stdattrs (img_id, title, author, subject) "
						+ "values (@img_id, @title, @author, @subject) "
						+ "on duplicate key update title = @title, author = @author, subject = @subject; "
						+ "insert into textattrs (img_id, description, keywords, notes) "
						+ "values (@img_id, @description, @keywords, @notes) "
						+ "on duplicate key update description = @description, keywords = @keywords, notes = @notes";

			return Execute(strSQL, "@img_id", oPhotoInfo.iImgId, "@title", oPhotoInfo.strTitle,
				"@author", oPhotoInfo.strAuthor, "@subject", oPhotoInfo.strSubject,
				"@description", oPhotoInfo.strDescription, "@keywords", oPhotoInfo.strKeywords,
				"@notes", oPhotoInfo.strNotes) != null;
		}	// end WriteTextData()


		/// <summary>
		/// Adds the imagestdmetadata row of oPhotoInfo.iImgId. The -1 values PhotoInfo uses for
		/// "not read" are stored as NULL, as is a date taken that is not Exif text.
		/// </summary>
		private void WriteMetaData(PhotoInfo oPhotoInfo)
		{
			object oDateTaken = DBNull.Value;
			DateTime dtDateTaken;
			if (DateTime.TryParseExact(oPhotoInfo.strDateTaken, m_strExifDateFormat,
					CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDateTaken))
				oDateTaken = dtDateTaken;

			string strSQL = "insert into imagestdmetadata (img_id, exif_version, equip_make, camera_model, "
						+ "width, height, date_taken, strExposure, dExposure, strAperture, dAperture, "
						+ "f_number, iso, flash_fired) "
						+ "values (@img_id, @exif_version, @equip_make, @camera_model, "
						+ "@width, @height, @date_taken, @strExposure, @dExposure, @strAperture, @dAperture, "
						+ "@f_number, @iso, @flash_fired)";

			Execute(strSQL, "@img_id", oPhotoInfo.iImgId, "@exif_version", oPhotoInfo.exif_version,
				"@equip_make", oPhotoInfo.equip_make, "@camera_model", oPhotoInfo.camera_model,
				"@width", UnsetToNull(oPhotoInfo.width), "@height", UnsetToNull(oPhotoInfo.height),
				"@date_taken", oDateTaken,
				"@strExposure", oPhotoInfo.strExposureTime, "@dExposure", UnsetToNull(oPhotoInfo.dExposureTime),
				"@strAperture", oPhotoInfo.strAperture, "@dAperture", UnsetToNull(oPhotoInfo.dAperture),
				"@f_number", UnsetToNull(oPhotoInfo.f_number), "@iso", UnsetToNull(oPhotoInfo.iso),
				"@flash_fired", Convert.ToInt32(oPhotoInfo.flash_fired));
		}	// end WriteMetaData()


		/// <summary>
		/// Makes the small thumbnail (the thumbnail size, 95 x 75) and the large one (three times
		/// that) from the image file, each fitted in its box with the image's proportions. A file
		/// System.Drawing can't read leaves them null.
		/// </summary>
		private void MakeThumbs(ref PhotoInfo oPhotoInfo)
		{
			try
			{
				// GDI+ gets the path as it is; MONO_IOMAP does not reach it
				System.Drawing.Image oImg = System.Drawing.Image.FromFile(
					oPhotoInfo.strFullPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));

				oPhotoInfo.abytesSmallThumb = ThumbBytes(oImg,
					SettingsNonPersistent.ThumbnailWidth, SettingsNonPersistent.ThumbnailHeight);
				oPhotoInfo.abytesLargeThumb = ThumbBytes(oImg,
					SettingsNonPersistent.ThumbnailWidth * 3, SettingsNonPersistent.ThumbnailHeight * 3);

				oImg.Dispose();
			}
			catch(Exception theException)
			{
				Console.WriteLine("Message:\n   {0}",theException.Message);
			}
		}	// end MakeThumbs()


		private byte[] ThumbBytes(System.Drawing.Image oImg, int iBoxWidth, int iBoxHeight)
		{
			double dScale = Math.Min((double)iBoxWidth / oImg.Width, (double)iBoxHeight / oImg.Height);
			int iWidth = Math.Max(1, (int)Math.Round(oImg.Width * dScale));
			int iHeight = Math.Max(1, (int)Math.Round(oImg.Height * dScale));

			System.Drawing.Bitmap oThumb = new System.Drawing.Bitmap(oImg, iWidth, iHeight);
			byte[] abytesThumb = GeneralHelpers.imageToByteArray(oThumb);
			oThumb.Dispose();

			return abytesThumb;
		}	// end ThumbBytes()


		/// <summary>
		/// One column of the images row iImgId as text; "" when there is no row.
		/// </summary>
		private string ReadImgColumn(int iImgId, string strColName)
		{
			string strSQL = "select " + strColName + " from images where img_id = @img_id";

			return (string)ReadValue(strSQL, "", "@img_id", iImgId);
		}	// end ReadImgColumn()


		/// <summary>
		/// A command on oSqlConn for strSQL, with aoParams as its parameters in name, value pairs.
		/// </summary>
		private static MySqlCommand NewCommand(string strSQL, MySqlConnection oSqlConn, object[] aoParams)
		{
			MySqlCommand oCmd = new MySqlCommand(strSQL, oSqlConn);
			for (int i = 0; i < aoParams.Length; i += 2)
				oCmd.Parameters.AddWithValue((string)aoParams[i], aoParams[i + 1]);

			return oCmd;
		}	// end NewCommand()


		/// <summary>
		/// Runs an insert, update or delete with aoParams (name, value pairs) and returns the
		/// command that ran, for its LastInsertedId; null when it fails.
		/// </summary>
		private MySqlCommand Execute(string strSQL, params object[] aoParams)
		{
			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);

			try
			{
				MySqlCommand oCmd = NewCommand(strSQL, oSqlConn, aoParams);
				oCmd.ExecuteNonQuery();
				return oCmd;
			}
			catch(Exception theException)
			{
				Console.WriteLine("Message:\n   {0}",theException.Message);
				return null;
			}
			finally
			{
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch
		}	// end Execute()


		/// <summary>
		/// The first column of every row of a select with aoParams (name, value pairs), as the
		/// values the reader gives; the rows read before a failure.
		/// </summary>
		private ArrayList ReadColumn(string strSQL, params object[] aoParams)
		{
			ArrayList alVals = new ArrayList();
			MySqlDataReader oDataReader = null;

			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);
			MySqlCommand oCmd = NewCommand(strSQL, oSqlConn, aoParams);

			try
			{
				oDataReader = oCmd.ExecuteReader();

				while(oDataReader.Read())
				{
					alVals.Add(oDataReader[0]);
				} // end while
			}
			catch(Exception theException)
			{
				Console.WriteLine("Message:\n   {0}",theException.Message);
			}
			finally
			{
				if (oDataReader != null) oDataReader.Close();
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch

			return alVals;
		}	// end ReadColumn()


		/// <summary>
		/// The first column of the last row of a select with aoParams (name, value pairs) where it
		/// is not NULL, converted to the type of oDefault; oDefault when there is no such row or
		/// the select or the conversion fails.
		/// </summary>
		private object ReadValue(string strSQL, object oDefault, params object[] aoParams)
		{
			object oVal = oDefault;

			try
			{
				foreach (object oRowVal in ReadColumn(strSQL, aoParams))
				{
					if (oRowVal != DBNull.Value)
						oVal = Convert.ChangeType(oRowVal, oDefault.GetType());
				}
			}
			catch(Exception theException)
			{
				Console.WriteLine("Message:\n   {0}",theException.Message);
				oVal = oDefault;
			}

			return oVal;
		}	// end ReadValue()


		/// <summary>
		/// Fills the table strTableName of oDataSet (added when missing) with the rows of a select
		/// with aoParams (name, value pairs).
		/// </summary>
		private void FillTable(DataSet oDataSet, string strTableName, string strSQL, params object[] aoParams)
		{
			MySqlConnection oSqlConn = DBUtils.GetSqlConnection(true);

			try
			{
				MySqlDataAdapter oAdapter = new MySqlDataAdapter(NewCommand(strSQL, oSqlConn, aoParams));
				oAdapter.Fill(oDataSet, strTableName);
			}
			catch(Exception theException)
			{
				Console.WriteLine("Message:\n   {0}",theException.Message);
			}
			finally
			{
				if (oSqlConn.State == ConnectionState.Open) oSqlConn.Close();
			}	// end try/catch
		}	// end FillTable()


		private static object UnsetToNull(double dVal)
		{
			if (dVal == -1) return DBNull.Value;
			return dVal;
		}

		private static string RowString(DataRow oRow, string strColName)
		{
			return Convert.ToString(oRow[strColName]);
		}

		private static int RowInt(DataRow oRow, string strColName)
		{
			if (oRow[strColName] == DBNull.Value) return -1;
			return Convert.ToInt32(oRow[strColName]);
		}

		private static double RowDouble(DataRow oRow, string strColName)
		{
			if (oRow[strColName] == DBNull.Value) return -1;
			return Convert.ToDouble(oRow[strColName]);
		}
		#endregion Private helpers
	}	// end class DataAccess
}

/*
 * Keeps one shared DataView over the Images table of the full data set and controls what it shows
 * with two row-filter strings: a folder filter and a data filter. Most setters rewrite one of the
 * strings and then call SetFilter. SetFilter combines them so that folder rows pass on the folder
 * filter alone, while image rows must pass both, and it reapplies the current sort. Init must run
 * first to load the data set through FolderStructure; until it does the view is null and SetFilter
 * changes only the strings. Search input from a PhotoInfo is validated, split on AND, OR and NOT,
 * and turned into like clauses by BuildDataFilterString and BuildDataQuery.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using PhotoHelpers;
using PhotoDataAccess;

namespace PhotoMidTier
{
    public class FolderDataView
    {
        /// <summary>
        /// Joins the clauses added by AppendFolderFilter. RemoveFolderFilter relies on its exact
        /// length of four characters to cut a clause out together with its separator.
        /// </summary>
        private const string FDV_OR = " OR ";
        /// <summary>
        /// Inserted after the field name of a search field that has no operator, so 'Title cat'
        /// becomes 'Title AND cat' and matches the 'field operator value' shape that BuildDataQuery
        /// reads back.
        /// </summary>
        private const string FDV_AND = " AND";

        /// <summary>
        /// Null until Init succeeds. Public, and read directly by FolderStructure, both to look up
        /// rows in its table and to index its rows.
        /// </summary>
        public DataView m_folderDataView = null;
        /// <summary>
        /// The whole loaded data set. UpdateImageData edits rows in its Images table, and since the
        /// view is built over that same table the edits show in the view.
        /// </summary>
        public DataSet m_fullDataSet = null;

        // And types
        private string[] m_straOps = new string[3] { "AND", "OR", "NOT"};
        /// <summary>
        /// Last search input passed to SetDataFilter or SetViewsFilter; BuildDataFilterString reads
        /// its fields.
        /// </summary>
        private PhotoInfo m_filterPhotoInfo = new PhotoInfo();

        // Filter strings
        private string m_strFolderFilter = "";
        /// <summary>
        /// Both filter strings are DataView RowFilter expressions; an empty string means no
        /// restriction from that side.
        /// </summary>
        private string m_strDataFilter = "";

        // Support 1 filter load
        private string m_strStoredFolderFilter = "";
        /// <summary>
        /// A single saved slot: each StoreCurrFilter call overwrites the previous pair, and
        /// RestoreFilter brings back the last one.
        /// </summary>
        private string m_strStoredDataFilter = "";
        
        // via dataAccess
        private DataAccess m_dataAccess = new DataAccess();

        // AgencyImages
        public AgencyImagesDataView m_aii = new AgencyImagesDataView();

        // Sorting
        private string m_strSort = "img_loc";

        /// <summary>
        /// Shared instance created on first use. FolderStructure takes it in a field initializer,
        /// so the FolderStructure built inside Init finds this object already in place.
        /// </summary>
        private static FolderDataView m_instance = null;

        public static FolderDataView Instance()
        {
            if (m_instance == null)
                m_instance = new FolderDataView();

            return m_instance;
        }

        private FolderDataView()
        {
        }

		/// <summary>
		/// Loads the full data set, builds the view over its Images table and initialises the
		/// agency images view. Any exception is caught and dropped, so after a failed load the view
		/// may still be null and later filter calls only update the strings.
		/// </summary>
		public void Init()
		{
			try
			{
				FolderStructure globalStructure= new FolderStructure();
				m_fullDataSet = globalStructure.BuildFromDB();
				m_folderDataView = new DataView(m_fullDataSet.Tables["Images"]);
				// The sort is set here only when rows exist; SetFilter sets it again on every
				// filter change anyway.
				if (m_folderDataView.Count > 0)
					m_folderDataView.Sort = m_strSort;
        
				m_aii.Init();
			}
			catch {}
		}

        public void StoreCurrFilter()
        {
            m_strStoredFolderFilter = m_strFolderFilter;
            m_strStoredDataFilter = m_strDataFilter;
        }
        public string GetCurrFolderFilter()
        {
            return m_strFolderFilter;
        }
        public string GetCurrDataFilter()
        {
            return m_strDataFilter;
        }
        /// <summary>
        /// Pairs with StoreCurrFilter and reapplies both saved strings in one SetFilter call.
        /// </summary>
        public void RestoreFilter()
        {
            m_strFolderFilter = m_strStoredFolderFilter;
            m_strDataFilter = m_strStoredDataFilter;
            RefreshExistingFilters();
        }
        /// <summary>
        /// These Restore methods take the strings as given, with no escaping or bracketing, and
        /// reapply them at once.
        /// </summary>
        public void RestoreDataFilter(string strDataFilter)
        {
            m_strDataFilter = strDataFilter;
            RefreshExistingFilters();
        }
        public void RestoreFolderFilter(string strFolderFilter)
        {
            m_strFolderFilter = strFolderFilter;
            RefreshExistingFilters();
        }
        public void RestoreFolderAndDataFilter(string strFolderFilter, string strDataFilter)
        {
            m_strFolderFilter = strFolderFilter;
            m_strDataFilter = strDataFilter;
            RefreshExistingFilters();
        }

        /// <summary>
        /// The sort expression is kept so that SetFilter can reapply it after each filter change.
        /// </summary>
        public void SortBy(string strSortBy)
        {
            m_strSort = strSortBy;
            m_folderDataView.Sort = m_strSort;
        }

        //----------------------------------------------
        //              Specific Queries
        //----------------------------------------------
        public int GetImageCount()
        {
            int iCnt = 0;
            string strStoredFolderFilter = m_strFolderFilter;

            // Example: folder filter "a = 1" becomes "is_a_folder = 0 AND (a = 1)" for the count
            // only.
            if (m_strFolderFilter == "")
                m_strFolderFilter += "is_a_folder = 0";
            else
                m_strFolderFilter = "is_a_folder = 0" + " AND (" + m_strFolderFilter + ")";
            // Applying the narrowed filter through SetFilter also brings in the data filter. With
            // data filter D the expression becomes '((is_a_folder = 0 AND (F)) and is_a_folder =
            // 1) or ((D) and (is_a_folder = 0 AND (F)))'. Its first half cannot match, so only
            // images passing both filters are counted.
            SetFilter();
            iCnt = m_folderDataView.Count;
            // The saved folder filter is put back and applied again, so the visible rows are the
            // same as before the count.
            m_strFolderFilter = strStoredFolderFilter;
            SetFilter();

            return iCnt;
        }
        /// <summary>
        /// Counts image rows (is_a_folder = 0) whose img_loc starts with strFolder after
        /// EnsureBackslash and FieldCheck, or every image row when strFolder is empty. The data
        /// filter still applies through SetFilter, and the folder filter is restored afterwards as
        /// in GetImageCount.
        /// </summary>
        public int GetSubFolderCount(string strFolder)
        {
            int iCnt = 0;
            string strStoredFolderFilter = m_strFolderFilter;

            if (strFolder == "")
            {
                m_strFolderFilter = "is_a_folder = 0";
            }
            else
            {
                m_strFolderFilter = "img_loc like '" + SqlHelper.FieldCheck(FileUtils.EnsureBackslash(strFolder)) + "%'";
                m_strFolderFilter += " and is_a_folder = 0";
            }

            SetFilter();
            iCnt = m_folderDataView.Count;
            m_strFolderFilter = strStoredFolderFilter;
            SetFilter();

            return iCnt;
        }
        
        //----------------------------------------------
        //          Folder Filter Methods
        //----------------------------------------------

        public void ClearFolderFilter()
        {
            m_strFolderFilter = "";
            SetFilter();
        }

        /// <summary>
        /// Builds a folder filter for the folder id that DataAccess returns for strFolder. Without
        /// bInclSelfAndAllSubs it matches folder rows whose parent is that id, plus rows in that
        /// folder whose img_loc equals strFolder when bInclSelfAndDirectSubs is set, or differs
        /// from it when it is not. With bInclSelfAndAllSubs it matches only folder rows whose
        /// folder_fullpath starts with strFolder, and bInclSelfAndDirectSubs has no effect.
        /// </summary>
        public void SetFolderFilter(string strFolder, bool bInclSelfAndDirectSubs, bool bInclSelfAndAllSubs)
        {
            string strIsDirectSubFolder = "";
            if (bInclSelfAndDirectSubs)
                strIsDirectSubFolder = "=";
            else
                strIsDirectSubFolder = "<>";

            int iFolderId = m_dataAccess.RetrieveFolderId(strFolder);
            if (!bInclSelfAndAllSubs)
            {
                m_strFolderFilter = "(parent_folder_id = " + iFolderId + " AND is_a_folder = 1) OR (folder_id = " + iFolderId + " AND img_loc " + strIsDirectSubFolder + " '" + SqlHelper.FieldCheck(strFolder) + "')";
            }
            else
            {
                m_strFolderFilter = "(folder_fullpath like '" + SqlHelper.FieldCheck(strFolder) + "%' AND is_a_folder = 1)";
            }

            SetFilter();
        }

        /// <summary>
        /// Matches every row, folder or image, whose folder_fullpath starts with strFolder.
        /// </summary>
        public void SetFolderFilter_Like(string strFolder)
        {
            m_strFolderFilter = "folder_fullpath like '" + SqlHelper.FieldCheck(strFolder) + "%'";
            SetFilter();
        }
        /// <summary>
        /// Adds one OR'd equality clause per folder. Example: appending 'A' then 'B' gives "
        /// folder_fullpath = 'A' OR  folder_fullpath = 'B'"; the double space comes from FDV_OR
        /// followed by the clause's own leading space.
        /// </summary>
        public void AppendFolderFilter(string strFolder)
        {
            string strOrString = "";
            if (m_strFolderFilter.Length > 0)
                strOrString = FDV_OR;
            m_strFolderFilter += strOrString + FolderClause(strFolder);
            SetFilter();
        }
        /// <summary>
        /// The clause AppendFolderFilter adds for strFolder, and RemoveFolderFilter looks for.
        /// </summary>
        private string FolderClause(string strFolder)
        {
            return " folder_fullpath = '" + SqlHelper.FieldCheck(strFolder) + "'";
        }
        /// <summary>
        /// Shows only folder rows that have no parent folder.
        /// </summary>
        public void ShowRootFoldersOnly()
        {
            m_strFolderFilter = "parent_folder_id IS NULL AND is_a_folder = 1";
            SetFilter();
        }
        /// <summary>
        /// Works on the text: it finds the clause AppendFolderFilter added for strFolder and
        /// removes it with the FDV_OR before it, or, when it comes first, with the FDV_OR after it.
        /// </summary>
        public void RemoveFolderFilter(string strFolder)
        {
            string strClause = FolderClause(strFolder);
            // IndexOf finds the first occurrence only. The clause ends with the closing quote, so
            // the clause for 'A' does not match inside the one for 'AB'.
            int iPos = m_strFolderFilter.IndexOf(strClause);
            if (iPos == -1)
                return;
            if (iPos != 0)
            {
                // Example: in " folder_fullpath = 'A' OR  folder_fullpath = 'B'", removing 'B'
                // starts four characters before its clause, taking ' OR ' with it and leaving the
                // 'A' clause as it was.
                m_strFolderFilter = m_strFolderFilter.Remove(iPos - FDV_OR.Length, FDV_OR.Length + strClause.Length);
            }
            else
                m_strFolderFilter = m_strFolderFilter.Remove(iPos, Math.Min(m_strFolderFilter.Length, strClause.Length + FDV_OR.Length));
            SetFilter();
        }
        /// <summary>
        /// Shows every image row whose img_loc starts with the folder path, with no folder rows; an
        /// empty strFolder shows every image row. The ClearFolderFilter call first applies an empty
        /// folder filter, and the string is then set and applied again below.
        /// </summary>
        public void SetFlattenedFilter(string strFolder)
        {
            if (strFolder == "")
            {
                ClearFolderFilter();
                m_strFolderFilter = "is_a_folder = 0";
            }
            else
            {
                m_strFolderFilter = "img_loc like '" + SqlHelper.FieldCheck(FileUtils.EnsureBackslash(strFolder)) + "%'";
                m_strFolderFilter += " and is_a_folder = 0";
            }
            SetFilter();
        }

        //----------------------------------------------
        //          Data Filter Methods
        //----------------------------------------------

        public void ClearDataFilter()
        {
            m_strDataFilter = "";
            SetFilter();
        }
        /// <summary>
        /// Keeps the input, builds the data filter from it and applies it. When the input fails
        /// ValidityCheck the data filter is left as it was, and SetFilter reapplies the old one.
        /// </summary>
        public void SetDataFilter(PhotoInfo photoInfo, bool bSearchWithinCurrResults)
        {
            m_filterPhotoInfo = photoInfo;
            ParseEntryFields();
            BuildDataFilterString(bSearchWithinCurrResults);
            SetFilter();
        }
        /// <summary>
        /// Example: ids 3, 8 and 15 give 'img_id in (3,8,15)'. Each element must be a boxed int for
        /// the foreach cast. An empty list yields a filter on the single fixed id -999 rather than
        /// an empty in list.
        /// </summary>
        public void SetDataFilter(ArrayList alPhotoIds)
        {
            int iMaxEls = alPhotoIds.Count;
            if (iMaxEls < 1)
            {
                m_strDataFilter = "img_id = -999";
                SetFilter();
            }
            else
            {
                m_strDataFilter = "img_id in (";
                int iCount = 0;
                string strVal;
                foreach (int i in alPhotoIds)
                {
                    strVal = Convert.ToString(i);
                    m_strDataFilter += strVal;
                    if (++iCount < iMaxEls)
                        m_strDataFilter += ",";
                }
                m_strDataFilter += ")";

                SetFilter();
            }
        }
        public void SetDataFilter_Raw(string strWhereClause)
        {
            // The caller's expression is bracketed so that joining it into SetFilter's combined
            // expression keeps its own AND and OR grouping.
            m_strDataFilter = "(" + strWhereClause + ")";
            SetFilter();
        }

        public void AppendDataFilter(string strFolder)
        {
        }

        /// <summary>
        /// Decides how a newly built filter meets the stored data filter. Searching within results
        /// ANDs them, so 'a' and 'b' give '(a) and (b)', and an empty new filter leaves the stored
        /// one unchanged. Otherwise the new filter replaces the stored one, and an empty one clears
        /// it.
        /// </summary>
        private void SetSearchWithinCurrResults(bool bSearchWithinCurrResults, string strFilter)
        {
            if (bSearchWithinCurrResults)
            {
                if (strFilter == "")
                {
                    strFilter = m_strDataFilter;
                }
                else
                {
                    if (m_strDataFilter == "")
                    {
                        m_strDataFilter = strFilter;
                    }
                    else
                    {
                        // append the new findings to the old
                        m_strDataFilter = "(" + m_strDataFilter + ") and (" + strFilter + ")";
                    }
                }
            }
            else
            {
                m_strDataFilter = strFilter;
            }
        }

        public void SetViewsFilter(PhotoInfo photoInfo, bool bSearchWithinCurrResults, string strGreaterOrLessThan)
        {
            m_filterPhotoInfo = photoInfo;

            // Example: '>' and a view count of 5 give 'view_cnt > 5'. strGreaterOrLessThan goes
            // into the expression as given.
            string strFilter = "view_cnt " + strGreaterOrLessThan + " " + photoInfo.iViewCnt;

            SetSearchWithinCurrResults(bSearchWithinCurrResults, strFilter);

            SetFilter();
        }
        
        //Agency Images        
        public void SetAgencyImagesFilter(AgencyImagesInfo infoAgencyImages, bool bSearchWithinCurrResults)
        {
            // Filters the agency images view first, then turns its visible rows into an img_id
            // list that replaces this view's data filter. This happens even when
            // bSearchWithinCurrResults is set, because that flag only reaches the agency images
            // filter.
            m_aii.SetDataFilter(infoAgencyImages, bSearchWithinCurrResults);

            int iMaxEls = m_aii.m_AgencyImagesDataView.Count;
            if (iMaxEls < 1)
            {
                m_strDataFilter = "img_id = -999";
                SetFilter();
            }
            else
            {
                m_strDataFilter = "img_id in (";
                string strCurrId = "";
                int iCount = 0;
                string strImgId;
                foreach (DataRowView currRow in m_aii.m_AgencyImagesDataView)
                {
                    strImgId = Convert.ToString(currRow["img_id"]);
                    // Only a repeat of the previous row's id is skipped, so duplicates must be
                    // adjacent: ids 4, 4, 7, 4 give 'img_id in (4,7,4)'.
                    if (strImgId != strCurrId)
                    {
                        // The comma goes before every id but the first, so skipped repeats leave
                        // none after the last.
                        if (iCount++ > 0)
                            m_strDataFilter += ",";
                        m_strDataFilter += strImgId;
                        strCurrId = strImgId;
                    }
                }
                m_strDataFilter += ")";

                SetFilter();
            }
        }
        
        public void RefreshExistingFilters()
        {
            SetFilter();
        }

        // this queries for only folders in the folderData window
        public void FoldersOnly()
        {
            // Restricts the data filter, not the folder filter, to folder rows. Example: data
            // filter 'x = 1' becomes '(x = 1) AND is_a_folder = 1'. Through SetFilter with a
            // folder filter F, the image half then also needs is_a_folder = 1, so only folder rows
            // under F remain.
            string strFolderQuery = "is_a_folder = 1";
            string strAndClause = "";

            // if we already have the query then return
            if (m_strDataFilter.Contains(strFolderQuery))
                return;

            // if there is already a data filter, bracket it and join the query with AND
            if (m_strDataFilter.Length != 0)
            {
                strAndClause = " AND ";
                m_strDataFilter = "(" + m_strDataFilter + ")";
            }

            // append the folders only query
            m_strDataFilter = m_strDataFilter + strAndClause + strFolderQuery;
            SetFilter();
        }

        //----------------------------------------------
        //     DataGridBox Specific
        //----------------------------------------------

        private bool ParseEntryFields()
        {
            return true;
        }                

        /// <summary>
        /// Builds the search filter from m_filterPhotoInfo on one of two paths. A non-empty global
        /// filter is searched across six text columns: as plain like clauses when it has no
        /// operator, or through BuildDataQuery when it contains AND, OR or NOT. Otherwise each
        /// filled text field, the EXIF text fields, the numeric ranges and the flash flag are
        /// joined with ' and ' or ' or ', following SettingsNonPersistent.AndVsOrFilter. The result
        /// goes to SetSearchWithinCurrResults; a failed ValidityCheck returns before that.
        /// </summary>
        private void BuildDataFilterString(bool bSearchWithinCurrResults)
        {
            string queryFilter="";
            PhotoInfo pi = m_filterPhotoInfo;

            ArrayList alFields = new ArrayList();
            string strGlobalFilter;

            // Check for AND/OR/NOT for each field and then don't
            // let them start or end.
            strGlobalFilter = SqlHelper.FieldCheck(pi.strGlobalFilter);
            if (strGlobalFilter != "" && strGlobalFilter != null)
            {
                // Contains is a case-sensitive substring test, so a word such as 'ORANGE' also
                // takes the operator path.
                if (strGlobalFilter.Contains("AND") ||
                    strGlobalFilter.Contains("OR") ||
                    strGlobalFilter.Contains("NOT"))
                {
                    // ValidityCheck looks at every text field of pi, not only the global one.
                    if (!ValidityCheck(ref pi))
                            return;

                    // BuildDataQuery escapes each part itself
                    strGlobalFilter = pi.strGlobalFilter;
                    alFields.Add("Title " + strGlobalFilter);
                    alFields.Add("Author " + strGlobalFilter);
                    alFields.Add("Subject " + strGlobalFilter);
                    alFields.Add("Keywords " + strGlobalFilter);
                    alFields.Add("Notes " + strGlobalFilter);
                    alFields.Add("Description " + strGlobalFilter);

                    // Forced to false while querying so the six field groups are joined with ' or
                    // ', matching the global text in any column; the saved setting is restored
                    // afterwards.
                    bool bAndVsOr  = SettingsNonPersistent.AndVsOrFilter;
                    SettingsNonPersistent.AndVsOrFilter = false;

                    if (alFields.Count > 0)
                        queryFilter += BuildDataQuery(alFields);

                    SettingsNonPersistent.AndVsOrFilter = bAndVsOr;
                }
                else
                {
                    // Example: 'cat' gives "title like '%cat%' or author like '%cat%'" and so on
                    // for all six columns.
                    queryFilter = queryFilter + "title like '%" + strGlobalFilter + "%'";
                    queryFilter = queryFilter + " or author like '%" + strGlobalFilter + "%'";
                    queryFilter = queryFilter + " or subject like '%" + strGlobalFilter + "%'";
                    queryFilter = queryFilter + " or keywords like '%" + strGlobalFilter + "%'";
                    queryFilter = queryFilter + " or notes like '%" + strGlobalFilter + "%'";
                    queryFilter = queryFilter + " or description like '%" + strGlobalFilter + "%'";
                }
            }
            else
            {
                if (!ValidityCheck(ref pi))
                        return;

                if (pi.strTitle != "" && pi.strTitle != null)
                    alFields.Add("Title " + pi.strTitle);
                if (pi.strAuthor != "" && pi.strAuthor != null)
                    alFields.Add("Author " + pi.strAuthor);
                if (pi.strSubject != "" && pi.strSubject != null)
                    alFields.Add("Subject " + pi.strSubject);
                if (pi.strKeywords != "" && pi.strKeywords != null)
                    alFields.Add("Keywords " + pi.strKeywords);
                if (pi.strNotes != "" && pi.strNotes != null)
                    alFields.Add("Notes " + pi.strNotes);
                if (pi.strDescription != "" && pi.strDescription != null)
                    alFields.Add("Description " + pi.strDescription);

                if (alFields.Count > 0)
                    queryFilter += BuildDataQuery(alFields);

                string strAndOrVsOr;
                if (SettingsNonPersistent.AndVsOrFilter)
                    strAndOrVsOr = " and ";
                else
                    strAndOrVsOr = " or ";

                if (pi.exif_version != "" && pi.exif_version != null)
                {
                    if (queryFilter != "")
                        queryFilter += strAndOrVsOr;
                    queryFilter = queryFilter + "exif_version like '%" + SqlHelper.FieldCheck(pi.exif_version) + "%'";
                }
                if (pi.camera_model != "" && pi.camera_model != null)
                {
                    if (queryFilter != "")
                        queryFilter += strAndOrVsOr;
                    queryFilter = queryFilter + "camera_model like '%" + SqlHelper.FieldCheck(pi.camera_model) + "%'";
                }

                // -1 marks an unset bound; SetNumRange decides how one or two bounds are written.
                if (pi.width != -1 || pi.width_high != -1)
                    SetNumRange(ref queryFilter, strAndOrVsOr, "width", pi.width, pi.width_high);

                if (pi.height != -1 || pi.height_high != -1)
                    SetNumRange(ref queryFilter, strAndOrVsOr, "height", pi.height, pi.height_high);

                if (pi.dExposureTime != -1 || pi.dExposureTimeHigh != -1)
                    SetNumRange(ref queryFilter, strAndOrVsOr, "dExposure", pi.dExposureTime, pi.dExposureTimeHigh);

                if (pi.f_number != -1 || pi.f_number_high != -1)
                    SetNumRange(ref queryFilter, strAndOrVsOr, "f_number", pi.f_number, pi.f_number_high);

                if (pi.dAperture != -1 || pi.dApertureHigh != -1)
                    SetNumRange(ref queryFilter, strAndOrVsOr, "dAperture", pi.dAperture, pi.dApertureHigh);

                if (pi.iso != -1 || pi.isoHigh != -1)
                    SetNumRange(ref queryFilter, strAndOrVsOr, "iso", pi.iso, pi.isoHigh);

                // flash_fired_set says whether the flag was chosen at all; only then is
                // flash_fired written as 0 or 1.
                if (pi.flash_fired_set)
                {
                    if (queryFilter != "")
                        queryFilter += strAndOrVsOr;

                    string strFlash = "0";
                    if (pi.flash_fired == true)
                        strFlash = "1";

                    queryFilter = queryFilter + "flash_fired = " + strFlash;
                }
            }
                
            SetSearchWithinCurrResults(bSearchWithinCurrResults, queryFilter);
        }

        /// <summary>
        /// Runs two checks over the seven text fields and, on the first that fails, shows a modal
        /// QueryFailureDlg and returns false. The first check looks for operators at a field's
        /// start or end, the second for any bracket. Null fields count as passing.
        /// </summary>
        private bool ValidityCheck(ref PhotoInfo pi)
        {
            //Check For Incorrect Begin and End
            int iCheck = 0;
            iCheck += FieldStartsAndEndsCorrectly(pi.strTitle);
            iCheck += FieldStartsAndEndsCorrectly(pi.strAuthor);
            iCheck += FieldStartsAndEndsCorrectly(pi.strSubject);
            iCheck += FieldStartsAndEndsCorrectly(pi.strKeywords);
            iCheck += FieldStartsAndEndsCorrectly(pi.strNotes);
            iCheck += FieldStartsAndEndsCorrectly(pi.strDescription);
            iCheck += FieldStartsAndEndsCorrectly(pi.strGlobalFilter);

            string strMsg;

            if (iCheck > 0)
            {
                strMsg = "It is invalid to use AND, OR at the beginning or AND, OR, NOT at the end of search fields.";

                QueryFailureDlg queryFailureDlg = new QueryFailureDlg(strMsg);
                queryFailureDlg.ShowDialog();
                return false;
            }

            //Check for 'Parentheses' characters
            iCheck = 0;
            iCheck += FieldBracketsCheck(pi.strTitle);
            iCheck += FieldBracketsCheck(pi.strAuthor);
            iCheck += FieldBracketsCheck(pi.strSubject);
            iCheck += FieldBracketsCheck(pi.strKeywords);
            iCheck += FieldBracketsCheck(pi.strNotes);
            iCheck += FieldBracketsCheck(pi.strDescription);
            iCheck += FieldBracketsCheck(pi.strGlobalFilter);

            if (iCheck > 0)
            {
                strMsg = "It is invalid to use brackets within search fields.  While a search such as 'Keywords: Paris AND (Painting OR Fresco)' is logically correct it isn't supported in the current version of DBGallery.";

                QueryFailureDlg queryFailureDlg = new QueryFailureDlg(strMsg);
                queryFailureDlg.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns how many of the five start or end checks match; any value above zero fails.
        /// "NOT" is checked at the end only, so a field may start with it.
        /// </summary>
        private int FieldStartsAndEndsCorrectly(string strFieldData)
        {
            int iRetVal = 0;

            if (strFieldData != null)
            {
                // Trimming first means ' AND cat' still fails. The tests are case-sensitive
                // prefixes and suffixes, so 'ORANGE' fails by starting with 'OR', while 'and cat'
                // passes.
                strFieldData = strFieldData.Trim();
                iRetVal += Convert.ToInt32(strFieldData.StartsWith("AND"));
                iRetVal += Convert.ToInt32(strFieldData.StartsWith("OR"));
                iRetVal += Convert.ToInt32(strFieldData.EndsWith("AND"));
                iRetVal += Convert.ToInt32(strFieldData.EndsWith("OR"));
                iRetVal += Convert.ToInt32(strFieldData.EndsWith("NOT"));
            }

            return iRetVal;
        }

        /// <summary>
        /// Returns 0, 1 or 2, one point each for an opening and a closing bracket; null gives 0.
        /// </summary>
        private int FieldBracketsCheck(string strFieldData)
        {
            int iRetVal = 0;

            if (strFieldData != null)
            {
                iRetVal += Convert.ToInt32(strFieldData.Contains("("));
                iRetVal += Convert.ToInt32(strFieldData.Contains(")"));
            }

            return iRetVal;
        }

        /// <summary>
        /// Turns entries of the form 'Field text' into one bracketed like expression. An entry
        /// containing an operator is split into parts that each carry their own operator, and a
        /// leading operator-free part is given AND; other entries just get AND inserted. Each part
        /// then becomes 'Field like '%text%''. Parts of one field are joined by their own
        /// operators, and groups for different fields by ' and ' or ' or '. Example: 'Keywords
        /// Paris AND Painting NOT Fresco' gives "(Keywords like '%Paris%' AND Keywords like
        /// '%Painting%' AND NOT Keywords like '%Fresco%')".
        /// </summary>
        private string BuildDataQuery(ArrayList alFields)
        {
            ArrayList alTopLevel = new ArrayList();
            ArrayList alLowLevel = new ArrayList();

            int i = 0;
            int iFirstSpace;
            // Inspect each title element
            for (; i < alFields.Count; i++)
            {
                // clear for reuse
                alLowLevel.Clear();

                string strTitle;
                strTitle = alFields[i].ToString();

                //
                // if this title has a combination then cut it up
                //
                if (strTitle.Contains("AND") ||
                    strTitle.Contains("OR") ||
                    strTitle.Contains("NOT"))
                {
                    // Folding 'AND NOT', 'OR NOT' and 'BUT NOT' into 'NOT' leaves single-word
                    // operators, so every part later reads as 'operator text'. NOT is turned back
                    // into AND NOT when the expression is built.
                    strTitle = DoBasicAONReplacements(strTitle);
                    iFirstSpace = strTitle.IndexOf(' ');

                    // cut off the first word 'Title', 'Author', 'Subject'
                    string strPrefix;
                    // The prefix keeps its trailing space so it can be put back in front of each
                    // part unchanged.
                    strPrefix = strTitle.Substring(0, iFirstSpace + 1);
                    strTitle = strTitle.Remove(0, iFirstSpace + 1);

                    // get the first task
                    iFirstSpace = strTitle.IndexOf(' ');
                    if (iFirstSpace != -1)
                    {
                        string strIsFirstWordAndOrNot;
                        strIsFirstWordAndOrNot = strTitle.Substring(0, iFirstSpace);
                        if (!strIsFirstWordAndOrNot.Contains("AND") &&
                            !strIsFirstWordAndOrNot.Contains("OR") &&
                            !strIsFirstWordAndOrNot.Contains("NOT"))
                        {
                            // cut off the first field
                            int iFirstOpIdx = FindNextAON(strTitle, 0, m_straOps);
                            // Text typed before the first operator has no operator of its own; in
                            // the example 'Paris ' is cut off here and later given AND.
                            alLowLevel.Add(strTitle.Substring(0, iFirstOpIdx));  // this is our first field
                            strTitle = strTitle.Remove(0, iFirstOpIdx);
                        }
                    }

                    //
                    // Find the segments
                    //
                    int j = 0;
                    // Parts are pulled out at the earliest operator each time, so they keep the
                    // order they were typed in; the first pass takes them all.
                    for (; j < m_straOps.Length; j++)
                    {
                        // Each pass cuts from the earliest operator up to the next one found after
                        // it, or to the end: 'AND Painting NOT Fresco' yields 'AND Painting ' and
                        // then 'NOT Fresco'.
                        for (int iCurrPos = 0; (iCurrPos = FindNextAON(strTitle, 0, m_straOps)) != 99999; )
                        {
                            int newPos = 0;
                            newPos = FindNextAON(strTitle, iCurrPos + 1, m_straOps);
                            string strSubTitle = "";
                            // if newPos is "not found"
                            if (newPos != 99999 && newPos != 0)
                            {
                                strSubTitle = strTitle.Substring(iCurrPos, newPos - iCurrPos);
                                strTitle = strTitle.Remove(iCurrPos, newPos - iCurrPos);
                            }
                            else
                            {
                                strSubTitle = strTitle.Substring(iCurrPos, strTitle.Length - iCurrPos);
                                strTitle = strTitle.Remove(iCurrPos, strTitle.Length - iCurrPos);
                            }
                            alLowLevel.Add(strSubTitle);
                        }
                    }

                    //
                    // Add the AND at the beginning
                    //
                    for (j = 0; j < alLowLevel.Count; j++)
                    {
                        string strSubTitle;
                        strSubTitle = alLowLevel[j].ToString();
                        // Only parts without any operator are prefixed, so AND becomes the
                        // operator for text that had none.
                        if (!strSubTitle.Contains("AND") &&
                            !strSubTitle.Contains("OR") &&
                            !strSubTitle.Contains("NOT"))
                            alLowLevel[j] = strSubTitle.Insert(0, "AND ");
                    }

                    //
                    // Put the prefix back on
                    //
                    for (j = 0; j < alLowLevel.Count; j++)
                    {
                        alLowLevel[j] = strPrefix + alLowLevel[j];
                    }

                    alTopLevel.AddRange(alLowLevel);
                }
                else
                {
                    // IndexOf(' ') finds the space after the field name, so the operator lands
                    // between the name and the text.
                    strTitle = strTitle.Insert(strTitle.IndexOf(' '), FDV_AND);
                    alTopLevel.Add(strTitle);
                }
            }
            
            string strFullTitle = "";
            string strAlData = "";
            string strCurrFilterType = "";
            string strOldFilterType = "";
            string strOp = "";
            string strData = "";
            string strAndOrVsOr;
            int iSecondSpace;
            if (SettingsNonPersistent.AndVsOrFilter)
                strAndOrVsOr = " and ";
            else
                strAndOrVsOr = " or ";
            for (i = 0; i < alTopLevel.Count; i++)
            {
                strAlData = alTopLevel[i].ToString();

                // Each entry is read as field name, then operator, then the rest as data; the data
                // keeps any spaces inside it.
                iFirstSpace = strAlData.IndexOf(' ');
                iSecondSpace = strAlData.IndexOf(' ', iFirstSpace + 1);
                strCurrFilterType = strAlData.Substring(0, iFirstSpace);
                if (i == 0)
                    strOldFilterType = strCurrFilterType;

                strOp = strAlData.Substring(iFirstSpace, iSecondSpace - iFirstSpace);
                strOp = strOp.Trim();
                if (strOp == "NOT")
                    strOp = "AND NOT";
                // The first part of a group has no operator before it, so a NOT typed first
                // opens the group instead.
                string strFirstNot = strOp == "AND NOT" ? "NOT " : "";

                strData = strAlData.Substring(iSecondSpace, strAlData.Length - iSecondSpace);
                strData = strData.Trim();

                // different filter from the last one
                if (strCurrFilterType != strOldFilterType)
                {
                    // A new field name closes the previous group and opens another, joined by the
                    // AndVsOr word. With ' or ' as that word, an entry 'Title AND cat' after the
                    // Keywords parts adds ") or (Title like '%cat%'".
                    strOldFilterType = strCurrFilterType;
                    strFullTitle += ")" + strAndOrVsOr + "(" + strFirstNot + strCurrFilterType + " like '%" + SqlHelper.FieldCheck(strData) + "%'";
                }
                else
                {
                    // The very first part opens the first bracket. Later parts of the same field
                    // carry their operator, as in ' AND NOT Keywords like '%Fresco%''.
                    if (i == 0)
                        strFullTitle += "(" + strFirstNot + strCurrFilterType + " like '%" + SqlHelper.FieldCheck(strData) + "%'";
                    else
                        strFullTitle += " " + strOp + " " + strCurrFilterType + " like '%" + SqlHelper.FieldCheck(strData) + "%'";
                }
            }
            // Closes the last open group. Each entry's data was escaped with FieldCheck before the
            // whole expression goes through CommandCheck.
            strFullTitle += ")";
			SqlHelper sqlHelper = new SqlHelper();
			strFullTitle = sqlHelper.CommandCheck(strFullTitle);

            return strFullTitle;
        }
        private string DoBasicAONReplacements(string str)
        {
            str = str.Replace("AND NOT", "NOT");
            str = str.Replace("OR NOT", "NOT");
            str = str.Replace("BUT NOT", "NOT");

            return str;
        }
        /// <summary>
        /// Returns the index of the earliest AND, OR or NOT at or after iStartAt, with 99999
        /// standing for none found. Matches are substrings, so the OR inside 'NORTH' counts as an
        /// operator. When nothing is found every index is 99999, and the last branch returns that.
        /// </summary>
        private int FindNextAON(string str, int iStartAt, string[] straOps)
        {
            int iAndCheck = str.IndexOf("AND", iStartAt);
            int iOrCheck = str.IndexOf("OR", iStartAt);
            int iNotCheck = str.IndexOf("NOT", iStartAt);

            if (iAndCheck == -1) iAndCheck = 99999;
            if (iOrCheck == -1) iOrCheck = 99999;
            if (iNotCheck == -1) iNotCheck = 99999;

            int iNewPos = 0;
            if (iAndCheck < iOrCheck && iAndCheck < iNotCheck)
                iNewPos = iAndCheck;
            else if (iOrCheck < iAndCheck && iOrCheck < iNotCheck)
                iNewPos = iOrCheck;
            else
                iNewPos = iNotCheck;

            return iNewPos;
        }

        //
        //  Misc
        //
        public static void SetNumRange(ref string strFilter, string strAndOr, string strColName, double lowVal, double highVal)
        {
            // if between two values then use that for the range
            if (lowVal != -1 && highVal != -1)
            {
                // Both bounds set: width 100 and 200 give 'width >= 100 and width <= 200'. A
                // single bound is matched exactly: a low of 640 gives 'width = 640', and a high
                // bound alone works the same way. A low below -1 with no high adds nothing. Each
                // clause is preceded by strAndOr unless the filter is still empty.
                if (strFilter != "")
                    strFilter += strAndOr;
                strFilter += strColName + " >= " + lowVal + " and " + strColName + " <= " + highVal;
            }
            // only supply low val
            else if (lowVal > -1 && highVal == -1)
            {
                if (strFilter != "")
                    strFilter += strAndOr;
                strFilter += strColName + " = " + lowVal;
            }
            // only supply a high val
            else if (lowVal == -1 && highVal > -1)
            {
                if (strFilter != "")
                    strFilter += strAndOr;
                strFilter += strColName + " = " + highVal;
            }
        }

        //
        //  Generic queries
        //
        private void SetFilter()
        {
            string strFilter;

            // Example: folder filter F and data filter D give '((F) and is_a_folder = 1) or ((D)
            // and (F))'. Folder rows under F stay visible whatever D is, while image rows must
            // match both. With either string empty, the other is used alone.
            if (m_strFolderFilter == "")
            {
                strFilter = m_strDataFilter;
            }
            else if (m_strDataFilter == "")
            {
                strFilter = m_strFolderFilter;
            }
            else
            {
                strFilter = "((" + m_strFolderFilter + ") and is_a_folder = 1) or ((" + m_strDataFilter + ") and (" + m_strFolderFilter + "))";
            }

            if (m_folderDataView != null)
            {
                try
                {
                    // A bad expression throws here. The exception is written to the console and
                    // not passed on, and the sort is reapplied only when the filter was accepted.
                    m_folderDataView.RowFilter = strFilter;
                    m_folderDataView.Sort = m_strSort;
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Exception setting filter or sort: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Copies the six text fields of pi into the in-memory row with the same img_id. When no
        /// row matches, indexing the empty result throws, the exception is caught and false is
        /// returned. The database is not touched here.
        /// </summary>
        public bool UpdateImageData(PhotoInfo pi)
        {
            bool bRetVal = true;
            try
            {
                DataRow[] l_dr = m_fullDataSet.Tables["Images"].Select("img_id = " + pi.iImgId);

                l_dr[0]["title"] = pi.strTitle;
                l_dr[0]["description"] = pi.strDescription;
                l_dr[0]["author"] = pi.strAuthor;
                l_dr[0]["subject"] = pi.strSubject;
                l_dr[0]["keywords"] = pi.strKeywords;
                l_dr[0]["notes"] = pi.strNotes;
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                bRetVal = false;
            }
            return bRetVal;
        }
    }
}

/*
 * Copies, moves or deletes the files and folders listed in DataRowView rows, read through
 * is_a_folder and img_loc, and also copies image files between directory trees. CopySelectedFiles
 * first handles the file rows straight into the destination, then CopyFolders expands each folder
 * row through the shared FolderDataView filter into its listed entries and hands them to
 * CopyFiles, which rebuilds the folder structure under the destination. Name clashes are settled
 * through the ObjectExists dialog, and a Cancel there sets m_bCancelledByUser, which stops later
 * folders. RecursiveMoveCopy and RecursiveCopyToFlatFolder work on the disk alone, without rows or
 * prompts.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;

namespace PhotoMidTier
{
    /// <summary>
    /// Summary description for FileMoveCopy.
    /// </summary>
    public class FileMoveCopy
    {
        /// <summary>
        /// The instance is shared, so any filter set here is seen elsewhere; each change is undone
        /// with RestoreFilter.
        /// </summary>
        private FolderDataView m_folderDataView = FolderDataView.Instance();
        /// <summary>
        /// This class only ever sets it, so after one Cancel every later CopyFolders call on this
        /// object skips all folders.
        /// </summary>
        bool m_bCancelledByUser = false;
        public FileMoveCopy()
        {
        }
        public bool CancelledByUser
        {
            get { return m_bCancelledByUser; }
        }
        /// <summary>
        /// Loose files are handled first with no source folder, so they land directly in
        /// strDestFolder. Folders follow unless the user cancelled, and the folder filter is saved
        /// around that step because CopyFolders changes it.
        /// </summary>
        public void CopySelectedFiles(
            DataRowView[] dataRows, 
            string strDestFolder, 
            bool bFlatten, 
            FileDataOperation enumFileDataOperation)
        {
            // With an empty source folder, folder rows in this pass create nothing, since
            // CopyFiles builds folders only when a source folder is given.
            CopyFiles(dataRows, "", strDestFolder, bFlatten, enumFileDataOperation);
            // preserve folder filter
            m_folderDataView.StoreCurrFilter();
            CopyFolders(dataRows, strDestFolder, bFlatten, enumFileDataOperation);
            m_folderDataView.RestoreFilter();
        }
        private void CopyFolders(
            DataRowView[] dataRows, 
            string strDestFolder, 
            bool bFlatten,
            FileDataOperation enumFileDataOperation)
        {
            // Each folder row gets its own filter, snapshot and restore; the cancel check is made
            // per row, so a Cancel inside one folder skips the rest.
            foreach (DataRowView dataRow in dataRows)
            {
                if (Convert.ToBoolean(dataRow["is_a_folder"]) && !m_bCancelledByUser)
                {
                    string folder = Convert.ToString(dataRow["img_loc"]);
                    m_folderDataView.SetFolderFilter_Like(folder);
                    DataRowView[] dataRowMove = new DataRowView[m_folderDataView.m_folderDataView.Count];
                    int i = 0;
                    foreach (DataRowView dataRowMoveLoop in m_folderDataView.m_folderDataView)
                    {
                        dataRowMove[i++] = dataRowMoveLoop;
                    }
                    // Passing the folder as source makes CopyFiles rebuild paths relative to that
                    // folder's parent, so the folder itself reappears under the destination when
                    // not flattening.
                    this.CopyFiles(dataRowMove, folder, strDestFolder, bFlatten, enumFileDataOperation);
                    m_folderDataView.RestoreFilter();
                }
            }
        }

        /// <summary>
        /// Handles one batch of rows: file rows are deleted, moved or copied one by one, folder
        /// rows only create target folders. An error on a file is shown and logged, and the loop
        /// goes on with the next row.
        /// </summary>
        private void CopyFiles(
            DataRowView[] dataRowView, 
            string strSrcFolder,            
            string strDestFolder,
            bool bFlatten,
        	FileDataOperation enumFileDataOperation)
        {
            FileUtils fileUtils = new FileUtils();
            bool bFolder = false;
            string strSource = "";
            string strSourcePath = "";
            string strSourceName = "";
            string strTarget = "";
            // The overwrite choice runs across all rows of this call. NoToAll still prompts on
            // the first clash; flattening starts at YesToAll, so clashes overwrite without asking.
            enumOverrideChoice enumChoice = enumOverrideChoice.NoToAll;
            if (bFlatten) enumChoice = enumOverrideChoice.YesToAll;
            foreach (DataRowView dataRow in dataRowView)
            {
                bFolder = Convert.ToBoolean(dataRow["is_a_folder"]);
                strSource = Convert.ToString(dataRow["img_loc"]);
                if (!(bFolder))
                {
                    try
                    {
                        // Rows whose file is no longer on disk are skipped without notice, for
                        // every operation.
                        if (!FileUtils.FileExists(strSource)) continue;
                        // bug fix 8.28.06 -> handle deleted files. 
                        if (enumFileDataOperation == FileDataOperation.Delete)
                        {
                            try
                            {
                                File.Delete(strSource);
                            }
                            catch (Exception exSub)
                            {
                                // could be a not-found exception. We'll see.
                                Console.Write(exSub.Message);
                            }
                        }
                        else
                        {
                            strSourcePath = FileUtils.StripFilename(strSource);
                            strSourceName = FileUtils.StripPath(strSource);

                            if (!bFlatten && strSrcFolder != "")
                            {
                                // create mirrored folder structure. 
                                string targetPath = strSourcePath.Replace(FileUtils.GetParentFolder(strSrcFolder), "");
                                targetPath = FileUtils.EnsureBackslash(strDestFolder) + targetPath;
                                if (!FileUtils.FolderExists(targetPath))
                                {
                                    FileUtils.CreateFolder(targetPath);
                                }
                                strTarget = FileUtils.EnsureBackslash(targetPath) + strSourceName;
                            }
                            else
                            {
                                // no mirrored folder structure - every file goes in same folder, regardless of original source.
                                strTarget = FileUtils.EnsureBackslash(strDestFolder) + strSourceName;
                            }
                            // Under YesToAll the check is skipped, so bFileExists stays false and
                            // the target is overwritten.
                            bool bFileExists = false;
                            if (enumChoice != enumOverrideChoice.YesToAll)
                            {
                                bFileExists = FileUtils.FileExists(strTarget);
                            }
                            // The dialog blocks until a button is pressed, and its answer carries
                            // over to the rest of this call's rows.
                            if (bFileExists)
                            {
                                ObjectExists copyOverride = new ObjectExists("File Exists", "File Exists : " + strTarget);
                                copyOverride.ShowDialog();
                                enumChoice = copyOverride.Choice;
                            }
                            // Yes covers only this clash, so the next clash prompts again;
                            // YesToAll stops all further checks.
                            if (bFileExists == false ||
                                enumChoice == enumOverrideChoice.YesToAll ||
                                enumChoice == enumOverrideChoice.Yes)
                            {
                                if (enumFileDataOperation == FileDataOperation.Move)
                                {
                                    // Deleting first lets the move succeed once the user has
                                    // agreed to overwrite.
                                    if (FileUtils.FileExists(strTarget)) 
                                        File.Delete(strTarget);
                                    File.Move(strSource, strTarget);
                                }
                                else
                                {
                                    File.Copy(strSource, strTarget, true);
                                }
                                // strip read-only attributes
                                File.SetAttributes(strTarget, FileAttributes.Archive | FileAttributes.Normal);
                            }
                            else if (enumChoice == enumOverrideChoice.NoToAll ||
                                enumChoice == enumOverrideChoice.Cancel)
                            {
                                // No skips only this file, while NoToAll and Cancel end the whole
                                // call and leave the remaining rows untouched; only Cancel also
                                // stops later folders.
                                if (enumChoice == enumOverrideChoice.Cancel) m_bCancelledByUser = true;
                                return;
                            }
                        }
                    }
                    catch (Exception excep)
                    {
                        Console.WriteLine(excep.Message);
                        // The message box blocks once per failing file, so many failures mean many
                        // dialogs.
                        MessageBox.Show(excep.Message);
                    }
                }
                else
                {
                    // create any folders, if not a delete.
                    if (enumFileDataOperation != PhotoHelpers.FileDataOperation.Delete)
                    {
                        // Folder rows map to the destination the same way as files, using the
                        // folder's own path; this recreates empty folders too.
                        if (strSrcFolder.Length > 0)
                        {
                            string targetPath = strSource.Replace(FileUtils.GetParentFolder(strSrcFolder), "");
                            targetPath = FileUtils.EnsureBackslash(strDestFolder) + targetPath;
                            if (!FileUtils.FolderExists(targetPath))
                            {
                                FileUtils.CreateFolder(targetPath);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Image files directly in the source are moved or copied into the destination, overwriting
        /// same-named files. Each subfolder is recreated one level below the destination, and all
        /// images anywhere inside it are copied flat into that single folder.
        /// </summary>
        public void RecursiveMoveCopy(
            string strSrcDirectory, 
            string strDestDirectory,
            FileDataOperation enumFileDataOperation)
        {
            // A missing source does nothing. Only UnauthorizedAccessException is caught; it ends
            // the work at that point silently, while other errors reach the caller.
            try
            {
                if (!FileUtils.FolderExists(strSrcDirectory)) return;
                System.IO.DirectoryInfo dir = new DirectoryInfo(strSrcDirectory);

                DirectoryInfo[] directories = dir.GetDirectories();
                FileInfo[] files = dir.GetFiles();
                string strFilename = "";

                foreach (FileInfo file in files)
                {
                    // Only files whose lowercased extension is found in SUPPORT_EXTENSIONS_IMG are
                    // handled; others stay behind.
                    if (PhotoHelpers.Globals.SUPPORT_EXTENSIONS_IMG.IndexOf(file.Extension.ToLower()) > -1)
                    {
                        if (FileUtils.FileExists(file.FullName))
                        {
                            strFilename = FileUtils.StripPath(file.FullName);
                            if (enumFileDataOperation == FileDataOperation.Move)
                            {
                                // File.Move throws when the target exists, so it goes first, as Copy overwrites.
                                File.Delete(FileUtils.EnsureBackslash(strDestDirectory) + strFilename);
                                File.Move(file.FullName, FileUtils.EnsureBackslash(strDestDirectory) + strFilename);
                            }
                            else
                                File.Copy(file.FullName, FileUtils.EnsureBackslash(strDestDirectory) + strFilename, true);
                        }
                    }
                }

                foreach (DirectoryInfo di in directories)
                {
                    string strTargetPath = FileUtils.StripPath(di.FullName);
                    strTargetPath = FileUtils.EnsureBackslash(strDestDirectory) + strTargetPath;
                    if (!FileUtils.FolderExists(strTargetPath))
                    {
                        FileUtils.CreateFolder(strTargetPath);
                    }
                    // Everything below the subfolder is copied into strTargetPath with nested
                    // levels merged.
                    RecursiveCopyToFlatFolder(di.FullName, strTargetPath);
                    if (enumFileDataOperation == FileDataOperation.Move)
                    {
                        DirectoryInfo dirSrc = new DirectoryInfo(di.FullName);
                        dirSrc.Delete();
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // just capture errors...
            }
        }
        /// <summary>
        /// Copies every supported image from the whole tree under strSrcDirectory into
        /// strDestDirectory with no subfolders. A folder's files are copied before its subfolders
        /// are visited, so for A\x.jpg and A\B\x.jpg the copy from B overwrites the first and wins.
        /// </summary>
        public void RecursiveCopyToFlatFolder(string strSrcDirectory, string strDestDirectory)
        {
            try
            {
                if (!FileUtils.FolderExists(strSrcDirectory)) return;
                System.IO.DirectoryInfo dir = new DirectoryInfo(strSrcDirectory);
                DirectoryInfo[] directories = dir.GetDirectories();
                FileInfo[] files = dir.GetFiles();
                string strFilename = "";
                foreach (FileInfo file in files)
                {
                    if (PhotoHelpers.Globals.SUPPORT_EXTENSIONS_IMG.IndexOf(file.Extension.ToLower()) > -1)
                    {
                        if (FileUtils.FileExists(file.FullName))
                        {
                            strFilename = FileUtils.StripPath(file.FullName);
                            // strDestDirectory must already exist; File.Copy throws otherwise, and
                            // that error is not caught here.
                            File.Copy(file.FullName, FileUtils.EnsureBackslash(strDestDirectory) + strFilename, true);
                        }
                    }
                }
                // Recursion passes the same destination down, which is what flattens the tree.
                foreach (DirectoryInfo di in directories)
                {
                    RecursiveCopyToFlatFolder(di.FullName, strDestDirectory);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // just capture errors...
            }
        }
    }
}

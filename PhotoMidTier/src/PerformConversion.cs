namespace PhotoMidTier
{
	 using System;
     using System.IO;
			using System.Diagnostics;
     using System.Windows.Forms;

  using PhotoGlobals;
    using PhotoDataAccess;
    using PhotoHelpers;

		/// <summary>
		/// Walks folders, converts each supported image through the preview control and reports
		/// progress in the list box; the list box and preview may be null for headless use, but
		/// DoConversion reads image dimensions from the preview.
		/// </summary>
		public class PerformConversion
		{ 
    public ConvConfig m_convConfig = null;
    /// <summary>
    /// Space-separated list; ConvFile matches " ext " so that one extension cannot match inside
    /// another.
    /// </summary>
    public static string strSupportedExtenstions = Globals.SUPPORT_EXTENSIONS_IMG;
    protected CSFileFormats m_FileFormats = CSFileFormats.GetInstance();
    private ListBox m_lbFileList = null;
    private AxPOLYIMAGE2Lib.AxImageBox2 m_imgboxPreview = null;

    /// <summary>
    /// Result text of the latest DoConversion call, overwritten on each file.
    /// </summary>
    public string strMsg;

    public PerformConversion(ConvConfig convConfig, ListBox lbFileList, AxPOLYIMAGE2Lib.AxImageBox2 imgboxPreview)
    {
      m_convConfig = convConfig;
      m_lbFileList = lbFileList;
      m_imgboxPreview = imgboxPreview;
  }
    public void Beta()
    {
      while (true)
      {
      }
    }
    
    
    /// <summary>
    /// Converts image files in the selected folder and all subfolders according to the parameters chosen on the Folder Properties dialog box.
    /// </summary>
    /// <param name="strFolder"></param>
    public void ConvFolder(string strFolder)
    {
      // Process the list of files found in the directory.
      try
      {
        DirectoryInfo dirInfo = new DirectoryInfo(strFolder);
        DirectoryInfo[] subDirs = dirInfo.GetDirectories();
        // Both lists are read before any conversion, so folders created during this pass under the
        // source are not part of this level's loop.
        FileInfo[] files = dirInfo.GetFiles();

        //first, convert files
        foreach(FileInfo fileInfo in files)
        {
          ConvFile(fileInfo.FullName);
        }

        //then, recurse into subfolders
        foreach (DirectoryInfo subDir in subDirs)
        {
          string strNewFolder = subDir.FullName;
          // Recursion follows the tree depth-first; an inaccessible folder is skipped along with
          // everything beneath it.
          ConvFolder(strNewFolder);
        }
      }
      catch (System.UnauthorizedAccessException)
      {
        // skip the folder if we can't access it
      }

    }

    /// <summary>
    /// Convert image files according to the parameters chosen on the Folder Properties dialog box.
    /// </summary>
    /// <param name="strFN">The fully qualified name of the file to convert.</param>
    public void ConvFile(string strFN)
    {
      // Lower-casing the extension makes the check case-insensitive; files that fail it are
      // skipped silently.
      if (strSupportedExtenstions.IndexOf (" " + FileUtils.GetExtension (strFN).ToLower() + " ") != -1)
      {
        if (m_lbFileList != null)
        {
          // Adds a placeholder row ending in "..." that is replaced by the result once conversion
          // finishes.
          m_lbFileList.Items.Add(strFN + "...");
          m_lbFileList.SelectedIndex = m_lbFileList.Items.Count - 1;
          m_lbFileList.Update();
          // Pumps messages so the list repaints during a long synchronous run.
          Application.DoEvents();
        }

        string strRes = DoConversion (strFN);

        if (m_lbFileList != null)
        {
          // Overwrites the last row, which assumes nothing else added rows during the conversion.
          m_lbFileList.Items[m_lbFileList.Items.Count - 1] = strFN + strRes;
          m_lbFileList.SelectedIndex = m_lbFileList.Items.Count - 1;
        }
      }
    }

    public string DoConversion(string strFN)
    {
      // Cleared first so a result from the previous file cannot leak into this one.
      strMsg = "";
      // The steps below take paths apart at backslashes; a path the system gave with '/' is put
      // in that form first.
      strFN = strFN.Replace('/', '\\');
      try 
      {
        //--------------------------
        // LOAD IMAGE
        //--------------------------
        
        if (m_imgboxPreview != null)
        {
          // Loads the chosen page of multi-page images; later sizing and saving work on what the
          // control holds.
          short sPageNum = FileUtils.GetImgPageNum (strFN);
          m_imgboxPreview.Load(strFN, sPageNum);
          m_imgboxPreview.Update();
          Application.DoEvents();
        }

        //--------------------------
        // WORK OUT OUTPUT FILENAME
        //--------------------------
        string strFolder = "";
        string strFullFolderName = "";

        // Get new output filename (path + filename)
        if (m_convConfig.iLocType == 0)  // 0 == Different Folder - all in same place
        {
          // Take Root Folder, stick whole folder structure onto the end IF checkbox.
          strFolder = m_convConfig.strLocFolder;

          if (m_convConfig.bMirrorFolderStruct == true)
          {
            // Mirror original folder structure.
            strFolder = FileUtils.AppendFolderNames(strFolder, FileUtils.StripFilename(strFN));

            if (FileUtils.FolderExists(strFolder) == false)
            {
              FileUtils.CreateFolder(strFolder);
            }
          }

          // Strip off the front part of the src filename.
          strFN = strFN.Substring(strFN.LastIndexOf('\\') + 1);

          // Prepend the new root folder.
          strFN = strFolder + "\\" + strFN;
        }
        else if (m_convConfig.iLocType == 1) // 1 == SubFolder Of Where Original Images Are
        {
          // ...gotta have Drop Src Root before this configuration is supported.
          strMsg = "Gotta have drop src root before this configuration is supported.";
          
          string strSourceFolder = strFN.Substring(0, strFN.LastIndexOf('\\'));
          strFN = strFN.Substring(strFN.LastIndexOf('\\') + 1);	//lose the path now, we 'prepend' folder paths from now on

          strFolder = m_convConfig.strLocFolder;	//get path for subfolder

          if (strFolder.StartsWith ("\\"))
            strFullFolderName = strSourceFolder + strFolder;
          else 
            strFullFolderName = strSourceFolder + "\\" + strFolder;

          // The same name again, with any separators at the setting's front dropped.
          strFullFolderName = FileUtils.AppendFolderNames(strSourceFolder, strFolder);
          if (FileUtils.FolderExists(strFullFolderName) == false)
          {
            FileUtils.CreateFolder(strFullFolderName);
          }

          // Prepend the new folder name to our resulting filename

	        strFN = strFullFolderName + "\\" + strFN;
	      }
	      else if (m_convConfig.iLocType == 2) // 2 == Sub Folder Of Root Folder
	      {
          string strSourceFolder = strFN.Substring(0, strFN.LastIndexOf('\\'));

          // remove the path from filename
          strFN = strFN.Substring(strFN.LastIndexOf('\\') + 1);

          // get our new subfolder
          strFolder = m_convConfig.strLocFolder;

          // Prepend the source folder to get the full folder name.
          // handle the case of a leading backslash.
            
          if (strFolder.StartsWith ("\\"))
            strFullFolderName = strSourceFolder + strFolder;
          else 
            strFullFolderName = strSourceFolder + "\\" + strFolder;

          if (FileUtils.FolderExists(strFullFolderName) == false)
          {
            FileUtils.CreateFolder(strFullFolderName);
          }

          // Prepend the new folder name to our resulting filename

	        strFN = strFullFolderName + "\\" + strFN;
	      }
	      else if (m_convConfig.iLocType == 3) // 3 == Same As Input File
	      {
	        // Do nothing!
	      }
	    

        //--------------------------
        // CONVERT
	      //--------------------------

	      // trim off the image type and replace it with the new file type
	      string strFormat = m_convConfig.strOutputFormat;
        // The output extension replaces everything after the last dot, for example photo.tif with
        // "jpg" becomes photo.jpg.
        if (strFormat != "NO CHANGE")
        {
          strFN = strFN.Substring(0, strFN.LastIndexOf ('.'));
          strFN = strFN + "." + strFormat;
	      }


        // Starts from the loaded size so "no change" sizing leaves both values equal and skips the
        // resize.
        int iHeight = m_imgboxPreview.ImageHeight;
        int iWidth = m_imgboxPreview.ImageWidth;

        bool bNeedToResize = false;

        // Work out the new/selected height+widith
        bNeedToResize = GetHeightWidth (ref iHeight, ref iWidth);

        // resize if needed
        if (bNeedToResize)
        {
          // Dimensions are cast to short, so values above 32767 do not survive the cast.
          m_imgboxPreview.OpResize ((short)iWidth, (short)iHeight, true, true, POLYIMAGE2Lib.DownSampleType.eDownSampleCopy); // we don't care about the return
        }

        if (strFormat == "jpg")
        {
          m_imgboxPreview.JPEG_SaveQuality = (short)m_convConfig.iJpgQty;
        }

        // Save the output file
        if (m_imgboxPreview.Save (strFN, m_FileFormats.GetPolyImageFormatType (strFormat), false) == false)
        {
          strMsg = " - Conversion failed.";
		      strMsg = strMsg + " -> " + m_imgboxPreview.LastErrorMessage;
        }
        else
        {
          strMsg = " - OK";
        }
      } 
      catch (Exception ex)
      {
        // Any failure becomes a result string instead of stopping the folder walk.
        strMsg = "Exception: " + ex.Message;
      }
      return strMsg;
    }

    /// <summary>
    /// Sets the target size from the size type and returns true only when it differs from the
    /// loaded image; for example, standard choice 3 on a 1024x768 image gives 800x600 and true.
    /// </summary>
    private bool GetHeightWidth(ref int iHeight, ref int iWidth)
    {
	    switch ((ConvSizeType) m_convConfig.iSizeType)
	    {
	      case ConvSizeType.NoChange:    //no change
	      {
          break;
        }
			  case ConvSizeType.Std:   //standard size
	      {
          // An unlisted choice leaves the loaded size in place, so no resize follows.
          switch ((ConvStdSizes) m_convConfig.iStdSizeChosen)
          {
		        case ConvStdSizes.Size2048x1536:
		        {
			        // 5x7
			        iWidth = 2048;
			        iHeight = 1536;
              break;
		        }
		        case ConvStdSizes.Size1280x1024:
		        {
			        // 8x10
	            iWidth = 1280;
			        iHeight = 1024;
			        break;
		        }
	          case ConvStdSizes.Size1024x768:
		        {
			        // 11x14
			        iWidth = 1024;
			        iHeight = 768;
			        break;
		        }
	          case ConvStdSizes.Size800x600:
		        {
			        // 16x20
			        iWidth = 800;
			        iHeight = 600;
			        break;
		        }
	          case ConvStdSizes.Size640x480:
	          {
				      // 20x24
				      iWidth = 640;
				      iHeight = 480;
				      break;
	          }
	          case ConvStdSizes.Size400x300:
		        {
			        // 22x34
			        iWidth = 400;
			        iHeight = 300;
			        break;
		        }
	          case ConvStdSizes.Size200x150:
		        {
			        // Gallery thumbnail
			        iWidth = 200;
			        iHeight = 150;
			        break;
		        }
          }
	        break;
	      }
	      case ConvSizeType.Custom:    //custom size
	      {
	        iHeight = m_convConfig.iCustomHeight;
          iWidth = m_convConfig.iCustomWidth;
          break;
	      }
	    }
	    if ((iHeight == m_imgboxPreview.ImageHeight) && 
          (iWidth == m_imgboxPreview.ImageWidth))
        return false;
	    else 
        return true;
    }




    #region "Ensure Config Folder Location Exists Before Use"
    
    private void EnsureFolderExists (string strConfigFolder)
    {
    }
    #endregion
    
	}
}

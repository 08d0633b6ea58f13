using System;

namespace PhotoHelpers
{
    #region PhotoInfo
    /// <summary>
    /// One catalogue entry, either a photo or a folder (bIsAFolder). The -1 values from
    /// InitMetaValues mean "not read yet", and the high fields hold the larger of compound values.
    /// </summary>
    public class PhotoInfo
    {
        public string strFullPath;			// fundamental to a photo object
        public bool bIsAFolder;
        public string strImgState;
        public int iImgId;
        public int iFolderId;
        public string strTitle;
        public string strDescription;
        public string strAuthor;			// legacy - meta tagged by other programs
        public string strSubject;			// legacy - meta tagged by other programs
        public string strKeywords;
        public string strNotes;
        public int width;					// low res by default
        public int height;					// low res by default
        public byte[] abytesSmallThumb = null;
        public byte[] abytesLargeThumb = null;

        public string equip_make;
        public string camera_model;				// similar to legacy "Kind"
        public double dExposureTime;
        public string strExposureTime;
        public int iso;
        public string exif_version;
        public string strAperture;
        public double dAperture;
        public double f_number;
        public string strDateTaken;
        public DateTime dtDateTaken;
        public bool flash_fired;				// legacy - unclear how camera determines this
        public int width_high;					// hi res server                    
        public int height_high;					// hi res server      
        public double dApertureHigh;
        public double dExposureTimeHigh;
        public int isoHigh;

        public double f_number_high;
        public bool flash_fired_set;	

        // Everything below is DB only - data history's for printing and viewing
        public int iViewCnt;
        public string strLastViewed;
        public string strGlobalFilter;

        /// <summary>
        /// Resets the metadata to sentinels: -1 for numbers, empty for strings, false for flags.
        /// The path, ids, text fields, thumbnails and dtDateTaken are left unchanged.
        /// </summary>
        public void InitMetaValues()
        {
            width = -1;					
            height = -1;
            equip_make = "";
            camera_model = "";
            dExposureTime = -1;
            strExposureTime = "";
            iso = -1;
            exif_version = "";				
            strAperture = "";
            dAperture = -1;
            f_number = -1;
            strDateTaken = "";
            flash_fired = false;				
            width_high = -1;                  
            height_high = -1;     
            dApertureHigh = -1;
            dExposureTimeHigh = -1;
            isoHigh = -1;
            f_number_high = -1;
            flash_fired_set = false;
        }

        public PhotoInfo()
        {
            InitMetaValues();
        }
        /// <summary>
        /// The thumbnail byte arrays are shared with the copy, so editing bytes in one changes
        /// both.
        /// </summary>
        public PhotoInfo ShallowCopy()
        {
            return (PhotoInfo)this.MemberwiseClone();
        }
    }
    #endregion PhotoInfo
}

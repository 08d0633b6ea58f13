/*
 * Reads camera metadata for one photo by loading it as a thumbnail into an ImageBox2 control,
 * taking the control's ImageCamera_Info text and parsing tagged values from it into a PhotoInfo.
 * GetPolyImageMetaData drives the load and catches every exception, MatchPolyImageMetaData
 * converts each field, and GetMetaDataValue finds one tag's value, keeping its positions in two
 * shared index fields.
 */
using System;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoGlobals;

namespace PhotoMidTier
{
	public class MetaDataReader
	{
		public MetaDataReader() { }
		public string GetPolyImageMetaData(ref PhotoInfo photoInfo, AxPOLYIMAGE2Lib.AxImageBox2 polyImage)
		{
			// polyImage can only get meta data from a displayable pic :-(
			string strInfo = "";
			try
			{
				polyImage.LoadThumbnail(photoInfo.strFullPath, 200, 150);
				polyImage.Refresh();
				// Pumps pending window messages so the control has finished loading and drawing
				// before its camera info is read.
				Application.DoEvents();
				strInfo = polyImage.ImageCamera_Info;
				// A conversion error while parsing lands in the catch below, so fields set before
				// it keep their new values and later ones are left unchanged.
				MatchPolyImageMetaData(ref photoInfo,strInfo);
			}
			catch(Exception ex)
			{
				string msg = ex.Message;
			}
			return strInfo;
		}

		int m_iTmpIdxBeg = -1;
		int m_iTmpIdxEnd = -1;
		private void MatchPolyImageMetaData(ref PhotoInfo photoInfo, string strInfo)
		{
			m_iTmpIdxBeg  = 0;
			m_iTmpIdxEnd = 0;
			if(strInfo == null) return;
			photoInfo.exif_version = GetMetaDataValue(ref strInfo,Exif.exifVersion_Tag);
			photoInfo.strDateTaken = GetMetaDataValue(ref strInfo,Exif.date_taken_Tag);
			photoInfo.equip_make = GetMetaDataValue(ref strInfo,Exif.make_Tag);
			photoInfo.camera_model = GetMetaDataValue(ref strInfo,Exif.model_Tag);
			string strW = GetMetaDataValue(ref strInfo,Exif.width_Tag);
			if(strW != "") photoInfo.width = Convert.ToInt32(strW);
			string strH = GetMetaDataValue(ref strInfo,Exif.height_Tag);
			if(strH != "") photoInfo.height = Convert.ToInt32(strH);
			string strIso = GetMetaDataValue(ref strInfo,Exif.iso_Tag);
			if(strIso != "") photoInfo.iso = Convert.ToInt32(strIso);
			string strFnum = GetMetaDataValue(ref strInfo,Exif.f_number_Tag);
			if(strFnum != "") photoInfo.f_number = Convert.ToDouble(strFnum);
			photoInfo.strExposureTime = GetMetaDataValue(ref strInfo,Exif.exposure_Tag);
			double dDen = 0;
			// A fraction like "1/250" is numerator over denominator: 1/250 = 0.004 s.
			if(photoInfo.strExposureTime.IndexOf("/") != -1)
			{
				dDen = Convert.ToDouble(photoInfo.strExposureTime.Substring(photoInfo.strExposureTime.IndexOf("/") + 1));
				// The division is on doubles, so a denominator of 0 gives infinity rather than an
				// exception.
				photoInfo.dExposureTime = Convert.ToDouble(photoInfo.strExposureTime.Substring(0, photoInfo.strExposureTime.IndexOf("/")))/dDen;
			}
			else
			{
				if(photoInfo.strExposureTime != "")
					photoInfo.dExposureTime = Convert.ToDouble(photoInfo.strExposureTime);
			}
			string strFF_Fired = GetMetaDataValue(ref strInfo, Exif.flash_fired_Tag);
			// Only these four spellings count as fired; a missing tag gives "" and so false.
			if(strFF_Fired == "Y" || strFF_Fired == "Yes" || strFF_Fired == "YES" || strFF_Fired == "1")
				photoInfo.flash_fired = true;
			else
				photoInfo.flash_fired = false;
			photoInfo.strAperture = GetMetaDataValue(ref strInfo,Exif.aperture_Tag);
			if(photoInfo.strAperture != "" && (photoInfo.strAperture[0] == 'f' || photoInfo.strAperture[0] == 'F'))
			{
				try // sometimes dAperture comes back in Apex
				{
					if(photoInfo.strAperture != "")
						photoInfo.dAperture = Convert.ToDouble(photoInfo.strAperture.Substring(2,photoInfo.strAperture.Length-2));
				}
				catch{}
			}
		}

		private string GetMetaDataValue(ref string strInfo, string strName)
		{
			// IndexOf gives -1 for an absent tag, making the start equal the tag length; otherwise
			// the start skips the tag plus one separator, so a 4-character tag found at 10 starts
			// at 15.
			m_iTmpIdxBeg = strInfo.IndexOf(strName,0) + strName.Length + 1;
			if(m_iTmpIdxBeg == strName.Length) return ""; // not found
			m_iTmpIdxEnd = strInfo.IndexOf('\r',m_iTmpIdxBeg);
			// The value runs to the next carriage return; if none follows, the negative length
			// makes Substring throw.
			return strInfo.Substring(m_iTmpIdxBeg,m_iTmpIdxEnd-m_iTmpIdxBeg);
		}

    } // class
} // namespace

/*
 * Carries an image id with a few EXIF values, plus static label strings such as "Make:" and "Pixel
 * Rows:" that name EXIF fields as text. The id is fixed at construction, since the parameterless
 * constructor is private; the value fields start as null strings and zero sizes.
 */
using System;

namespace PhotoHelpers
{
	public class Exif
	{
		public int iImgId;

		public string exif_version;
		/// <summary>
		/// Unlike PhotoInfo, whose InitMetaValues sets its sizes to -1, width and height here start
		/// at 0.
		/// </summary>
		public int width;
		public int height;
		public string equip_make;
		public string camera_model;

		/// <summary>
		/// The tag labels are static, so every instance shares them, and each label includes its
		/// trailing colon.
		/// </summary>
		public static string exifVersion_Tag = "EXIF Version:";
		public static string date_taken_Tag = "Date Time:";
		public static string make_Tag = "Make:";
		public static string model_Tag = "Model:";
		public static string desc_Tag = "Image Description:";
		public static string colorSpace_Tag = "Color Space:";
		public static string width_Tag = "Pixel Columns:";
		public static string height_Tag = "Pixel Rows:";
		public static string exposure_Tag = "Exposure Time:";
		public static string exposureBias_Tag = "Exposure Bias (APEX):";
		public static string aperture_Tag = "Max Aperture:";
		public static string meteringMode_Tag = "Metering Mode:";
		public static string lightSource_Tag = "Light Source:";
		public static string flash_fired_Tag = "Flash Fired:";
		public static string flashMode_Tag = "Flash Mode:";
		public static string focalLength_Tag = "Focal Length (mm):";
		
		public static string f_number_Tag = "F Number:";
		public static string exposureProgram_Tag = "Exposure Program:";
		public static string iso_Tag = "ISO Speed:";
		public static string fileSource_Tag = "File Source:";
		public static string sceneType_Tag = "Scene Type:";

		public static string orientation_Tag = "Orientation:";
		public static string xRes_Tag = "X Resolution:";
		public static string yRes_Tag = "Y Resolution:";
		public static string resUnits_Tag = "Resolution Units:";
		public static string software_Tag = "Software:";

		public static string exposureMode_Tag = "Exposure Mode:";
		public static string whiteBalance_Tag = "White Balance:";
		public static string sceneCaptureType_Tag = "Scene Capture Type:";
		public static string gainControl_Tag = "Gain Control:";
		public static string contrast_Tag = "Contrast:";
		public static string saturation_Tag = "Saturation:";
		public static string sharpness_Tag = "Sharpness:";

		private Exif()
		{}

		public Exif(int iImgId)
		{
            this.iImgId = iImgId;
		}

		public void PopulateMetaData()
		{

		}
	}
}

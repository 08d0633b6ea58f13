using AxPOLYIMAGE2Lib;
using System.Windows.Forms;


namespace PhotoHelpers
{
	public enum enumViewTypes
	{
		Thumbs = 0,
		Grid,			// A table of images
		Startup
	};

	public enum WhatToMoveOrCopy
	{
		FileOnly = 0,
		DataOnly,
		Both,
	};

	public enum FileDataOperation
	{
		Copy = 0,
		Move,
		Delete
	};

	public enum enumClientServerMode
	{
		Local = 0,	// Everything happens locally
		SimpleCS,		// Some things happen on server, but very predictable requests - such as browse for images by page, etc
		AdvancedCS,	// Lots of things happening on server that need to be managed by a long running background job, typically one command at a time
	};

	public enum ConvSizeType
	{
		NoChange = 0,
		Std,
		Custom
	};

	public enum ConvStdSizes
	{
		Size2048x1536 = 0,
		Size1280x1024,
		Size1024x768,
		Size800x600,
		Size640x480,
		Size400x300,
		Size200x150
	};

	public enum ConvLocType
	{
		Normal = 0,
		OffCurr,	// Store in the current Offline folder
		OffCurrAppendSubFolders, // Store in Offline, and maintain the same sub folders as the source folder
		CurrFolder	// in the current folder (without sub folders)
	}

	public enum enumThumbType
	{
		Image = 0,
		Folder,
		Bucket_Group, // We are looking at a whole bunch of folders (bucket) as a single monolithic list of images (i.e. sorted)
		Bucket	// We are looking at a grouping of images (i.e. sorted)
	}

	public enum enumOverrideChoice
	{
		Yes = 0,
		YesToAll,
		No,
		NoToAll,
		Cancel
	};

	// Holds the data describing a single thumbnail
	public class ThumbInfo
	{
		/// <summary>
		/// -1 means no id has been assigned yet.
		/// </summary>
		public int m_iId = -1;
		public enumThumbType m_enumType = enumThumbType.Image;
		public string m_strImgLoc = "";

		public ThumbInfo()
		{

		}

		public ThumbInfo( int iId, enumThumbType enumType, string strImgLoc )
		{
			m_iId = iId;
			m_enumType = enumType;
			m_strImgLoc = strImgLoc;
		}
	}

	// Used to add an image overlay to an image
	public enum BoxLocation
	{
		TopLeft = 0,
		TopCenter,
		TopRight,
		/// <summary>
		/// Values are grouped by row in steps of ten, so row is value / 10 and column is value % 10
		/// (BottomCenter = 21 gives row 2, column 1).
		/// </summary>
		CenterLeft = 10,
		Center,
		CenterRight,
		BottomLeft = 20,
		BottomCenter,
		BottomRight,
	};

	public class Globals
	{
		public static int fCnt = 0;

		// Used to determine if a photo is online or offline (or all)
		public static string FOLDERS_STATE_ONLINE = "online";
		public static string FOLDERS_STATE_ARCHIVED = "offline";
		public static string FOLDERS_STATE_ALL = "all";


		// Available extensions (case sensitive)
		public static string SUPPORT_EXTENSIONS_IMG = ".gif .awd .brt .brk .cal .cals .crw .cr2 .dcr .dng .fpx .fxr .fxs .fxd .ico .iff .cam .jpg .jpeg .jpe .lv .mbm .nef .pbm .pgm .pnm .ppm .psp .dcx .pcd .png .pdd .psd .tga .bmp .dib .wmf .emf .sfw .pmp .rgb .bw .rgba .ras .thm .orf .tif .tiff .pic .pict .pct .wbmp .wbm .xbm .xpm .xwd ";
		/// <summary>
		/// A subset of the readable list above; formats missing here, such as .gif and .crw, can be
		/// read but not written back.
		/// </summary>
		public static string SUPPORT_EXTENSIONS_IMG_WRITABLE = ".brt .brk .cal .cals .dcr .iff .cam .jpg .jpeg .jpe .lv .mbm .nef .pbm .pgm .pnm .ppm .psp .dcx .png .pdd .psd .tga .bmp .dib .wmf .emf .pmp .rgb .bw .rgba .ras .tif .tiff .pic .pict .pct .wbmp .wbm .xbm .xpm .xwd ";
		/// <summary>
		/// Same format as the image lists: lower case, space separated, trailing space.
		/// </summary>
		public static string SUPPORT_EXTENSIONS_WEB = ".htm .html ";

		public static string HG_KODAK_PHOTO_CD_EXTENSION = ".pcd";

		public static AxImageBox2 g_polyImage = null;
		public static TextBox g_tbOnlineDropStatus = null;

		/// <summary>
		/// The leading space keeps this entry apart from real item text.
		/// </summary>
		public static string CB_SELECT_DEFAULT = " - Select -";

		/// <summary>
		/// Step in pixels by which the thumbnail size grows or shrinks.
		/// </summary>
		public static int g_iThumbSizeIncrement = 150;
		public static bool g_bDownloadDotComBuild = false;
		public static bool g_b5StarDotComBuild = false;

		/// <summary>
		/// Zero based, so month number n is Months[n - 1].
		/// </summary>
		public static string[] Months = new string[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };




	}
}

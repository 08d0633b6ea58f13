/*
 * Keeps one lazily created instance that holds a fixed table of file extensions, hands entries out
 * by index and maps an extension string to a POLYIMAGE2Lib image format.
 */
using PhotoGlobals;

namespace PhotoMidTier
{
	public class CSFileFormats
	{
		private static CSFileFormats instance;

		/// <summary>
		/// Index 0 holds "NO CHANGE" rather than an extension, and GetWritableCnt counts it, so the
		/// count is 4.
		/// </summary>
		private string[] straFileExts = { "NO CHANGE","jpg","bmp","xxx" };
		private CSFileFormats(){}

		public static CSFileFormats GetInstance()
		{
			if (instance == null) 
			{
				instance = new CSFileFormats();
			}
			return instance;
		}

		public string GetExt(int iIdx)
		{
			// Only the upper bound is checked, so a negative index throws
			// IndexOutOfRangeException.
			if(iIdx >= straFileExts.GetLength(0)) return ""; // sanity check
			return straFileExts[iIdx];

		}

		/// <summary>
		/// The match is case-sensitive, and every value other than "bmp", including "BMP", maps to
		/// JPG.
		/// </summary>
		public POLYIMAGE2Lib.FormatType GetPolyImageFormatType(string strExt)
		{
			if(strExt == "jpg")
			{
				return POLYIMAGE2Lib.FormatType.imageJPG;
			}
			else if(strExt == "bmp")
			{
				return POLYIMAGE2Lib.FormatType.imageBMP;
			}
			else
			{
				return POLYIMAGE2Lib.FormatType.imageJPG;
			}
		}

		public int GetWritableCnt()
		{
			return straFileExts.GetLength(0);
		}

		public string GetReadOnlyExt(int iIdx)
		{
			return "";
		}
		public string GetWritableExt(int iIdx)
		{
			return "";
			}

		public string GetReadOnlyFormatDesc(string strExt)
		{

			return "Ask not for whom the bell tolls.";
		}
	}
}

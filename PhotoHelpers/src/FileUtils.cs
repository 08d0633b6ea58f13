using System;
using System.IO;

namespace PhotoHelpers
{
	/// <summary>
	/// Path and file helpers. Paths are taken apart at either separator, '\' or '/', so Windows
	/// paths and those the system hands back work alike; joins add the system's separator.
	/// </summary>
	public class FileUtils
	{
		private static char[] m_chSeparators = new char[] { '\\', '/' };

		public static string EnsureBackslash( string strPath )
		{
			if ( strPath.Length > 0 && strPath.LastIndexOfAny( m_chSeparators ) == strPath.Length - 1 )
				return strPath;
			return strPath + Path.DirectorySeparatorChar;
		}

		public static string RemoveBackslash( string strPath )
		{
			if ( strPath.Length > 1 && strPath.LastIndexOfAny( m_chSeparators ) == strPath.Length - 1 )
				return strPath.Substring( 0, strPath.Length - 1 );
			return strPath;
		}

		/// <summary>
		/// The file name alone: everything after the last separator.
		/// </summary>
		public static string StripPath( string strFullName )
		{
			return strFullName.Substring( strFullName.LastIndexOfAny( m_chSeparators ) + 1 );
		}

		/// <summary>
		/// The folder alone, without the file name and the separator before it.
		/// </summary>
		public static string StripFilename( string strFullName )
		{
			int iSlash = strFullName.LastIndexOfAny( m_chSeparators );
			if ( iSlash == -1 )
				return "";
			return strFullName.Substring( 0, iSlash );
		}

		/// <summary>
		/// The folder that holds strFolder, without a trailing separator.
		/// </summary>
		public static string GetParentFolder( string strFolder )
		{
			return StripFilename( RemoveBackslash( strFolder ) );
		}

		/// <summary>
		/// The extension with its dot, such as ".jpg"; "" when there is none.
		/// </summary>
		public static string GetExtension( string strFilename )
		{
			return Path.GetExtension( StripPath( strFilename ) );
		}

		public static string RemoveExtension( string strFilename )
		{
			return strFilename.Substring( 0, strFilename.Length - GetExtension( strFilename ).Length );
		}

		/// <summary>
		/// Puts the whole folder path strSubFolders, less its drive, under strRootFolder:
		/// D:\Out and C:\Pics\Trip give D:\Out\Pics\Trip.
		/// </summary>
		public static string AppendFolderNames( string strRootFolder, string strSubFolders )
		{
			if ( strSubFolders.Length > 1 && strSubFolders[1] == ':' )
				strSubFolders = strSubFolders.Substring( 2 );
			return EnsureBackslash( strRootFolder ) + strSubFolders.TrimStart( m_chSeparators );
		}

		public static bool FileExists( string strFilename )
		{
			return File.Exists( strFilename );
		}

		public static bool FolderExists( string strFolder )
		{
			return Directory.Exists( strFolder );
		}

		public static void CreateFolder( string strFolder )
		{
			Directory.CreateDirectory( strFolder );
		}

		public static void DeleteFolder( string strFolder, bool bRecursive )
		{
			Directory.Delete( strFolder, bRecursive );
		}

		/// <summary>
		/// The size in bytes.
		/// </summary>
		public static long FileSize( string strFilename )
		{
			return new FileInfo( strFilename ).Length;
		}

		/// <summary>
		/// Swaps a local drive for the network root: X:\Pics\a.jpg with \\server\share gives
		/// \\server\share\Pics\a.jpg. A path without a drive letter stays as it is.
		/// </summary>
		public static string DriveLetterToNetworkRoot( string strPath, string strNetworkRoot )
		{
			if ( strPath.Length < 2 || strPath[1] != ':' )
				return strPath;
			return AppendFolderNames( strNetworkRoot, strPath );
		}

		/// <summary>
		/// The page of a multi-page image to read; images are read from their first page.
		/// </summary>
		public static short GetImgPageNum( string strFilename )
		{
			return 0;
		}
	}
}

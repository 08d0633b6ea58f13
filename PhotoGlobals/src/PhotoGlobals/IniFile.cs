/*
 * Reads and writes single key=value settings in one INI file per section under the install folder,
 * rereading the whole file on every call. A write rewrites the file, replacing the key's line
 * where it stands or inserting it directly below the section header, and adds the header at the
 * end when it is missing.
 */
using System;
using System.IO;
using System.Collections;

namespace PhotoGlobals
{
	/// <summary>
	/// A plain INI file in the install folder, named after its section: "[section]" headers and
	/// "key=value" lines. A missing file, section or key reads as "".
	/// </summary>
	public class IniFile
	{
		private static string FilePath( string strSection )
		{
			return Path.Combine( Settings.InstallFolder, strSection + ".ini" );
		}

		public static string IniReadValue( string strSection, string strKey )
		{
			string strPath = FilePath( strSection );
			if ( !File.Exists( strPath ) )
				return "";

			bool bInSection = false;
			foreach ( string strLine in File.ReadAllLines( strPath ) )
			{
				string strTrimmed = strLine.Trim();
				// A header line switches matching on or off, so keys count only between
				// "[strSection]" (case ignored) and the next header; a line starting with '=' is
				// never a key line.
				if ( strTrimmed.StartsWith( "[" ) )
					bInSection = String.Compare( strTrimmed, "[" + strSection + "]", true ) == 0;
				else if ( bInSection && strTrimmed.IndexOf( '=' ) > 0 &&
					String.Compare( strTrimmed.Substring( 0, strTrimmed.IndexOf( '=' ) ).Trim(), strKey, true ) == 0 )
					return strTrimmed.Substring( strTrimmed.IndexOf( '=' ) + 1 ).Trim();
			}
			return "";
		}

		public static void IniWriteValue( string strSection, string strKey, string strValue )
		{
			string strPath = FilePath( strSection );
			ArrayList alLines = new ArrayList();
			if ( File.Exists( strPath ) )
				alLines.AddRange( File.ReadAllLines( strPath ) );

			int iSection = -1;
			for ( int i = 0; i < alLines.Count; i++ )
			{
				string strTrimmed = ((string)alLines[i]).Trim();
				if ( strTrimmed.StartsWith( "[" ) )
				{
					// Stops at the header that follows the section, so a new key still goes
					// directly under its own header.
					if ( iSection != -1 )
						break;
					if ( String.Compare( strTrimmed, "[" + strSection + "]", true ) == 0 )
						iSection = i;
				}
				else if ( iSection != -1 && strTrimmed.IndexOf( '=' ) > 0 &&
					String.Compare( strTrimmed.Substring( 0, strTrimmed.IndexOf( '=' ) ).Trim(), strKey, true ) == 0 )
				{
					// The key is written as passed, replacing the file's spelling, and the value
					// is written untrimmed.
					alLines[i] = strKey + "=" + strValue;
					File.WriteAllLines( strPath, (string[])alLines.ToArray( typeof( string ) ) );
					return;
				}
			}

			if ( iSection == -1 )
			{
				alLines.Add( "[" + strSection + "]" );
				iSection = alLines.Count - 1;
			}
			alLines.Insert( iSection + 1, strKey + "=" + strValue );
			File.WriteAllLines( strPath, (string[])alLines.ToArray( typeof( string ) ) );
		}
	}
}

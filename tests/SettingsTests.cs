using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using PhotoGlobals;
using PhotoHelpers;
using PhotoMidTier;
using Xunit;

namespace Tests
{
	public class SettingsTests
	{
		public const string EXIF_MODEL = "TestCam";
		public const string EXIF_DATE = "2007:03:07 09:05:03";

		/// <summary>
		/// An absent key reads as its default and the default is written back to the file; a
		/// stored value is kept over the default; the database keys beside them stay as they were.
		/// </summary>
		[Fact]
		public void Settings_DefaultWrittenBack_ExistingKept()
		{
			string strIni = Path.Combine( Settings.InstallFolder, typeof( Settings ).GetField( "strSectionName", BindingFlags.NonPublic | BindingFlags.Static ).GetValue( null ) + ".ini" );
			if ( File.Exists( strIni ) )
				File.WriteAllLines( strIni, File.ReadAllLines( strIni ).Where( s => !s.StartsWith( "ZzTest" ) ).ToArray() );
			Func<string> dbKeys = () => SettingsAdminOnly.DBHostName + "|" + SettingsAdminOnly.DBUserId + "|" + SettingsAdminOnly.DBPassword + "|" + SettingsAdminOnly.DatabaseName;
			string strDbKeys = dbKeys();

			Assert.Equal( 7, Settings.GetIntValue( "ZzTestInt", 7 ) );
			Assert.Equal( 7, Settings.GetIntValue( "ZzTestInt", 99 ) );
			Assert.Equal( "a b", Settings.GetStrValue( "ZzTestStr", "a b" ) );
			Assert.Contains( "ZzTestStr=a b", File.ReadAllLines( strIni ) );

			Settings.SetValue( "ZzTestInt", 42 );
			Settings.SetValue( "ZzTestStr", @"C:\x=y" );
			Assert.Equal( 42, Settings.GetIntValue( "ZzTestInt", 7 ) );
			Assert.Equal( @"C:\x=y", Settings.GetStrValue( "ZzTestStr", "a b" ) );
			Assert.Equal( strDbKeys, dbKeys() );
		}

		/// <summary>
		/// A JPEG with an APP1 Exif segment (little-endian TIFF): IFD0 at 8 holds Model and the
		/// Exif IFD pointer, the Exif IFD at 38 holds DateTimeOriginal, the texts follow at 56.
		/// </summary>
		public static string WriteExifJpeg( string strFolder, string strName, int iWidth, int iHeight )
		{
			string strPath = TestDb.WriteJpeg( strFolder, strName, iWidth, iHeight, Color.SteelBlue );
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter( ms );
			Action<int, int, int, int> entry = ( iTag, iType, iCount, iValue ) => { bw.Write( (ushort)iTag ); bw.Write( (ushort)iType ); bw.Write( iCount ); bw.Write( iValue ); };
			bw.Write( 0x002A4949 );
			bw.Write( 8 );
			bw.Write( (ushort)2 ); entry( 0x0110, 2, EXIF_MODEL.Length + 1, 56 ); entry( 0x8769, 4, 1, 38 ); bw.Write( 0 );
			bw.Write( (ushort)1 ); entry( 0x9003, 2, EXIF_DATE.Length + 1, 56 + EXIF_MODEL.Length + 1 ); bw.Write( 0 );
			bw.Write( Encoding.ASCII.GetBytes( EXIF_MODEL + "\0" + EXIF_DATE + "\0" ) );
			byte[] byaTiff = ms.ToArray();
			byte[] byaJpeg = File.ReadAllBytes( strPath );
			using ( FileStream fs = File.Create( strPath ) )
			{
				fs.Write( byaJpeg, 0, 2 );
				fs.Write( new byte[] { 0xFF, 0xE1, (byte)( ( byaTiff.Length + 8 ) >> 8 ), (byte)( byaTiff.Length + 8 ), 0x45, 0x78, 0x69, 0x66, 0, 0 }, 0, 10 );
				fs.Write( byaTiff, 0, byaTiff.Length );
				fs.Write( byaJpeg, 2, byaJpeg.Length - 2 );
			}
			return strPath;
		}
	}
}

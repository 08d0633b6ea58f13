// Stand-in for the ActiveX image box AxPOLYIMAGE2Lib.AxImageBox2 and its POLYIMAGE2Lib enums.
// A Control that loads, shows (scaled to fit), resizes and saves images and reports their
// camera (EXIF) data, all with System.Drawing; only the members the project's files call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace POLYIMAGE2Lib
{
	public enum FormatType
	{
		imageBMP,
		imageJPG
	}

	public enum DownSampleType
	{
		eDownSampleCopy
	}
}

namespace AxPOLYIMAGE2Lib
{
	public class AxImageBox2 : Control, ISupportInitialize
	{
		private Bitmap m_bmpImage = null;
		/// <summary>
		/// The EXIF (APP1) segment of the last JPEG loaded, written back into JPEGs saved from it.
		/// </summary>
		private byte[] m_byaExif = null;
		private string m_strCameraInfo = "";
		private string m_strLastError = "";
		private short m_sJpegQuality = 75;
		private AxHost.State m_ocxState = null;

		public AxImageBox2()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public AxHost.State OcxState
		{
			get { return m_ocxState; }
			set { m_ocxState = value; }
		}

		public void BeginInit() {}
		public void EndInit() {}

		public int ImageWidth
		{
			get { return m_bmpImage == null ? 0 : m_bmpImage.Width; }
		}

		public int ImageHeight
		{
			get { return m_bmpImage == null ? 0 : m_bmpImage.Height; }
		}

		public short JPEG_SaveQuality
		{
			get { return m_sJpegQuality; }
			set { m_sJpegQuality = value; }
		}

		public string LastErrorMessage
		{
			get { return m_strLastError; }
		}

		/// <summary>
		/// The camera data of the last image loaded, one "Label value\r\n" line per value found.
		/// </summary>
		public string ImageCamera_Info
		{
			get { return m_strCameraInfo; }
		}

		/// <summary>
		/// Loads page sPage (0 is the first) of the file into a copy, so the file stays free to be
		/// overwritten by Save.
		/// </summary>
		public bool Load(string strFile, short sPage)
		{
			m_strLastError = "";
			m_strCameraInfo = "";
			m_byaExif = null;
			try
			{
				if (Path.DirectorySeparatorChar == '/')
					strFile = strFile.Replace('\\', '/');
				m_byaExif = FindExifSegment(File.ReadAllBytes(strFile));
				// libgdiplus hands a JPEG's EXIF numbers over in the file's byte order, "MM" being
				// big-endian
				bool bBigEndian = m_byaExif != null && m_byaExif[10] == 'M';
				// from the file, not a stream: libgdiplus reads EXIF only from files
				using (Image img = Image.FromFile(strFile))
				{
					if (sPage > 0)
						img.SelectActiveFrame(FrameDimension.Page, sPage);
					m_strCameraInfo = ReadCameraInfo(img, bBigEndian);
					SetImage(new Bitmap(img));
				}
				return true;
			}
			catch (Exception ex)
			{
				m_strLastError = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Loads the file shrunk to fit iWidth x iHeight (0, 0: the control's size); the camera
		/// data keeps the full image's size.
		/// </summary>
		public bool LoadThumbnail(string strFile, int iWidth, int iHeight)
		{
			if (!Load(strFile, 0))
				return false;
			if (iWidth == 0 || iHeight == 0)
			{
				iWidth = ClientSize.Width;
				iHeight = ClientSize.Height;
			}
			Size size = FitSize(m_bmpImage.Size, iWidth, iHeight);
			if (size.Width < m_bmpImage.Width)
				SetImage(ScaleImage(m_bmpImage, size));
			return true;
		}

		/// <summary>
		/// Resizes the image to sWidth x sHeight, or to fit inside it keeping its proportions when
		/// bKeepAspect is set. The second flag and the down-sample type are not used.
		/// </summary>
		public bool OpResize(short sWidth, short sHeight, bool bKeepAspect, bool bFlag, POLYIMAGE2Lib.DownSampleType downSample)
		{
			m_strLastError = "";
			if (m_bmpImage == null)
			{
				m_strLastError = "No image loaded.";
				return false;
			}
			Size size = new Size(sWidth, sHeight);
			if (bKeepAspect)
				size = FitSize(m_bmpImage.Size, sWidth, sHeight);
			SetImage(ScaleImage(m_bmpImage, size));
			return true;
		}

		/// <summary>
		/// Saves the image; a JPEG gets JPEG_SaveQuality and the EXIF segment of the JPEG it was
		/// loaded from. The last flag is not used.
		/// </summary>
		public bool Save(string strFile, POLYIMAGE2Lib.FormatType format, bool bFlag)
		{
			m_strLastError = "";
			try
			{
				if (Path.DirectorySeparatorChar == '/')
					strFile = strFile.Replace('\\', '/');
				MemoryStream ms = new MemoryStream();
				if (format == POLYIMAGE2Lib.FormatType.imageJPG)
				{
					ImageCodecInfo codec = null;
					foreach (ImageCodecInfo ci in ImageCodecInfo.GetImageEncoders())
						if (ci.FormatID == ImageFormat.Jpeg.Guid)
							codec = ci;
					EncoderParameters encParams = new EncoderParameters(1);
					encParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)m_sJpegQuality);
					m_bmpImage.Save(ms, codec, encParams);
				}
				else
				{
					m_bmpImage.Save(ms, ImageFormat.Bmp);
				}
				byte[] byaOut = ms.ToArray();
				using (FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.Write))
				{
					if (format == POLYIMAGE2Lib.FormatType.imageJPG && m_byaExif != null)
					{
						// SOI, then the EXIF segment, then the rest of the new JPEG
						fs.Write(byaOut, 0, 2);
						fs.Write(m_byaExif, 0, m_byaExif.Length);
						fs.Write(byaOut, 2, byaOut.Length - 2);
					}
					else
					{
						fs.Write(byaOut, 0, byaOut.Length);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				m_strLastError = ex.Message;
				return false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (m_bmpImage == null)
				return;
			Size size = FitSize(m_bmpImage.Size, ClientSize.Width, ClientSize.Height);
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			e.Graphics.DrawImage(m_bmpImage, (ClientSize.Width - size.Width) / 2, (ClientSize.Height - size.Height) / 2, size.Width, size.Height);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_bmpImage != null)
				m_bmpImage.Dispose();
			base.Dispose(disposing);
		}

		private void SetImage(Bitmap bmp)
		{
			if (m_bmpImage != null && m_bmpImage != bmp)
				m_bmpImage.Dispose();
			m_bmpImage = bmp;
			Invalidate();
		}

		/// <summary>
		/// The largest size with the proportions of sizeImg that fits in iWidth x iHeight.
		/// </summary>
		private static Size FitSize(Size sizeImg, int iWidth, int iHeight)
		{
			double dScale = Math.Min((double)iWidth / sizeImg.Width, (double)iHeight / sizeImg.Height);
			return new Size(Math.Max(1, (int)Math.Round(sizeImg.Width * dScale)), Math.Max(1, (int)Math.Round(sizeImg.Height * dScale)));
		}

		private static Bitmap ScaleImage(Bitmap bmpSrc, Size size)
		{
			Bitmap bmp = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.DrawImage(bmpSrc, 0, 0, size.Width, size.Height);
			}
			return bmp;
		}

		/// <summary>
		/// The APP1 "Exif" segment (marker included) of a JPEG file, or null.
		/// </summary>
		private static byte[] FindExifSegment(byte[] byaFile)
		{
			if (byaFile.Length < 4 || byaFile[0] != 0xFF || byaFile[1] != 0xD8)
				return null;
			int iPos = 2;
			while (iPos + 4 <= byaFile.Length && byaFile[iPos] == 0xFF && byaFile[iPos + 1] != 0xDA)
			{
				int iLen = (byaFile[iPos + 2] << 8) + byaFile[iPos + 3];
				if (byaFile[iPos + 1] == 0xE1 && iLen >= 8 && Encoding.ASCII.GetString(byaFile, iPos + 4, 4) == "Exif")
				{
					byte[] bya = new byte[iLen + 2];
					Array.Copy(byaFile, iPos, bya, 0, iLen + 2);
					return bya;
				}
				iPos += iLen + 2;
			}
			return null;
		}

		/// <summary>
		/// Builds the lines MetaDataReader parses, with the labels of PhotoHelpers.Exif.
		/// </summary>
		private static string ReadCameraInfo(Image img, bool bBig)
		{
			StringBuilder sb = new StringBuilder();
			AddLine(sb, "EXIF Version:", GetText(img, 0x9000));
			AddLine(sb, "Date Time:", GetText(img, 0x9003));
			AddLine(sb, "Make:", GetText(img, 0x010F));
			AddLine(sb, "Model:", GetText(img, 0x0110));
			AddLine(sb, "Pixel Columns:", img.Width.ToString());
			AddLine(sb, "Pixel Rows:", img.Height.ToString());

			double dExposure = GetRational(img, 0x829A, bBig);
			if (dExposure > 0 && dExposure < 1)
				AddLine(sb, "Exposure Time:", "1/" + Math.Round(1 / dExposure, 1).ToString());
			else if (dExposure > 0)
				AddLine(sb, "Exposure Time:", Math.Round(dExposure, 1).ToString());

			double dFNumber = GetRational(img, 0x829D, bBig);
			if (dFNumber > 0)
				AddLine(sb, "F Number:", Math.Round(dFNumber, 1).ToString());

			// ApertureValue, else MaxApertureValue, both in APEX: f-number = 2^(APEX/2)
			double dApex = GetRational(img, 0x9202, bBig);
			if (dApex < 0)
				dApex = GetRational(img, 0x9205, bBig);
			if (dApex >= 0)
				AddLine(sb, "Max Aperture:", "f/" + Math.Round(Math.Pow(2, dApex / 2), 1).ToString());

			int iIso = GetNumber(img, 0x8827, bBig);
			if (iIso >= 0)
				AddLine(sb, "ISO Speed:", iIso.ToString());

			int iFlash = GetNumber(img, 0x9209, bBig);
			if (iFlash >= 0)
				AddLine(sb, "Flash Fired:", (iFlash & 1) == 1 ? "Yes" : "No");
			return sb.ToString();
		}

		private static void AddLine(StringBuilder sb, string strLabel, string strValue)
		{
			if (strValue != "")
				sb.Append(strLabel + " " + strValue + "\r\n");
		}

		private static PropertyItem GetProperty(Image img, int iId)
		{
			if (Array.IndexOf(img.PropertyIdList, iId) == -1)
				return null;
			return img.GetPropertyItem(iId);
		}

		/// <summary>
		/// ASCII (or undefined, like the EXIF version "0220") text, without its trailing zeros.
		/// </summary>
		private static string GetText(Image img, int iId)
		{
			PropertyItem prop = GetProperty(img, iId);
			if (prop == null || prop.Value == null)
				return "";
			return Encoding.ASCII.GetString(prop.Value).TrimEnd('\0', ' ');
		}

		/// <summary>
		/// The first value of a SHORT or LONG tag, or -1.
		/// </summary>
		private static int GetNumber(Image img, int iId, bool bBig)
		{
			PropertyItem prop = GetProperty(img, iId);
			if (prop == null)
				return -1;
			if (prop.Type == 3 && prop.Len >= 2)
				return (int)ReadUInt(prop.Value, 0, 2, bBig);
			if (prop.Type == 4 && prop.Len >= 4)
				return (int)ReadUInt(prop.Value, 0, 4, bBig);
			return -1;
		}

		/// <summary>
		/// The first value of a RATIONAL or SRATIONAL tag, or -1.
		/// </summary>
		private static double GetRational(Image img, int iId, bool bBig)
		{
			PropertyItem prop = GetProperty(img, iId);
			if (prop == null || prop.Len < 8 || (prop.Type != 5 && prop.Type != 10))
				return -1;
			double dNum = ReadUInt(prop.Value, 0, 4, bBig);
			double dDen = ReadUInt(prop.Value, 4, 4, bBig);
			if (prop.Type == 10)
			{
				dNum = (int)ReadUInt(prop.Value, 0, 4, bBig);
				dDen = (int)ReadUInt(prop.Value, 4, 4, bBig);
			}
			if (dDen == 0)
				return -1;
			return dNum / dDen;
		}

		private static uint ReadUInt(byte[] bya, int iPos, int iLen, bool bBig)
		{
			uint uValue = 0;
			for (int i = 0; i < iLen; i++)
				uValue |= (uint)bya[iPos + i] << (8 * (bBig ? iLen - 1 - i : i));
			return uValue;
		}
	}
}

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoHelpers;

namespace PhotoMidTier
{
	//--------------------------------------------
	//
	//--------------------------------------------
	public class Watermarks
	{
		private static PhotoDataAccess.ConfigSettings m_configSettings = PhotoDataAccess.ConfigSettings.Instance();

		/// <summary>
		/// Every file in the folder is loaded as an image and watermarked in place; a file that
		/// isn't an image throws and stops the loop.
		/// </summary>
		public static void WatermarkAFolder(string strFolder)
		{
			System.IO.DirectoryInfo		dirInfo = new System.IO.DirectoryInfo(strFolder);
			System.IO.FileInfo[] fileInfoAr		= dirInfo.GetFiles();
			System.Drawing.Image		image;

			// add watermarks if none already exists
			foreach (System.IO.FileInfo fileInfo in fileInfoAr)
			{
				image = System.Drawing.Image.FromFile(fileInfo.FullName);
				AddWatermark(image, fileInfo.FullName).Dispose();
				image.Dispose();
			}
		}
		
		//--------------------------------------------
		//
		//--------------------------------------------
        public static System.Drawing.Image AddWatermark(byte[] baImage)
        {
			// With no output name the result is returned, not saved.
			return AddWatermark(PhotoHelpers.GeneralHelpers.ByteArrayToImage(baImage), "");
		}

		//--------------------------------------------
		//
		//--------------------------------------------
		public static System.Drawing.Image AddWatermark(System.Drawing.Image image, string strOutputFilename)
		{
			bool			bUserWantsText		= m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_WM_INCL_TEXT, PhotoDataAccess.ConfigSettings.DEF_WM_INCL_TEXT);
			string			strWatermarkText	= m_configSettings.GetStrColumn(PhotoDataAccess.ConfigSettings.SETTINGS_WM_TEXT, PhotoDataAccess.ConfigSettings.DEF_WM_TEXT);
			BoxLocation	enumWmTextPos		= (BoxLocation) m_configSettings.GetIntColumn(PhotoDataAccess.ConfigSettings.SETTINGS_WM_TEXT_POS, PhotoDataAccess.ConfigSettings.DEF_WM_TEXT_POS);
			
			bool			bUserWantsImg		= m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_WM_INCL_IMG, PhotoDataAccess.ConfigSettings.DEF_WM_INCL_IMG);
			string			strWmFilename		= m_configSettings.GetStrColumn(PhotoDataAccess.ConfigSettings.SETTINGS_WM_FILENAME, PhotoDataAccess.ConfigSettings.DEF_WM_FILENAME);
			BoxLocation	enumWmImgPos		= (BoxLocation) m_configSettings.GetIntColumn(PhotoDataAccess.ConfigSettings.SETTINGS_WM_IMG_POS, PhotoDataAccess.ConfigSettings.DEF_WM_IMG_POS);

			// load base image
			System.Drawing.Image	imageBase	= image;
			int						iImgWidth	= imageBase.Width;
			int						iImgHeight	= imageBase.Height;
			
			// put the new image in a draggable bitmap
			Bitmap	bitmapNewImage	= new Bitmap(iImgWidth, 	iImgHeight, PixelFormat.Format24bppRgb);
			// The base image's DPI is kept so that font sizes and the redraw stay at the same
			// physical scale. A JPEG without a density reads as 0 DPI under libgdiplus, which
			// SetResolution refuses; the new bitmap's own 96 DPI is kept then.
			if (imageBase.HorizontalResolution > 0)
				bitmapNewImage.SetResolution(imageBase.HorizontalResolution, imageBase.VerticalResolution);
			Graphics graphicsNewImage		= Graphics.FromImage(bitmapNewImage);

			if (!bUserWantsText)
				strWatermarkText = "";

			// copy base image
			graphicsNewImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			graphicsNewImage.DrawImage(imageBase, new Rectangle(0, 0, iImgWidth, iImgHeight), 0, 0, 
				                       iImgWidth, iImgHeight, GraphicsUnit.Pixel);

			// pick the largest font size whose text fits within the image width
			int[]		aiFontSize	= new int[7] { 16, 14, 12, 10, 8, 6, 4 };
			Font	fontText		= null;
			SizeF		sizeText		= new SizeF();
			for (int iLoop = 0; iLoop < 7; iLoop++)
			{
				if (fontText != null) fontText.Dispose();
				fontText = new Font("arial", aiFontSize[iLoop], System.Drawing.FontStyle.Bold);
				sizeText = graphicsNewImage.MeasureString(strWatermarkText, fontText);
				if ((UInt16) sizeText.Width <  (UInt16) iImgWidth)
					break;
			}

			int iMargin = (int) (iImgHeight * .05);
			float fYPosText = CalcYPos(enumWmTextPos, iImgHeight, (int) sizeText.Height);
			float fXPosText = CalcXPos(enumWmTextPos, iImgWidth, (int) sizeText.Width);

			// create drop shadow
			StringFormat formatText = new StringFormat();
			formatText.Alignment = StringAlignment.Near;
			// Alpha 153 out of 255 is about 60% opacity. The dark copy is drawn 1px lower and to
			// the right so it shows as a shadow behind the white text.
			SolidBrush brushShadow = new SolidBrush(Color.FromArgb(153, 0, 0, 0));
			graphicsNewImage.DrawString(strWatermarkText,fontText,brushShadow,new PointF(fXPosText + 1, fYPosText + 1),formatText);

			// create an apha brush so it shows through in spots
			SolidBrush brushText = new SolidBrush(Color.FromArgb(153, 255, 255, 255));
			graphicsNewImage.DrawString(strWatermarkText, fontText, brushText, new PointF(fXPosText, fYPosText), formatText);

			/// WATERMARK IMAGE ---------------------
			// load image used for watermark
			System.Drawing.Image	imageWm	= null;
			if (!PhotoHelpers.FileUtils.FileExists(strWmFilename))
				strWmFilename = PhotoGlobals.Settings.InstallFolder + "\\Misc Imgs\\WatermarkFileNotFound.jpg";

			// The file, or the fallback image when no file was found, is loaded once here.
			imageWm	= System.Drawing.Image.FromFile(strWmFilename.Replace('\\', '/'));
			int		iWmWidth	= imageWm.Width;
			int		iWmHeight	= imageWm.Height;

			// create new bitmap and graphics
			Bitmap		bitmapFinalImage	= new Bitmap(bitmapNewImage);
			if (imageBase.HorizontalResolution > 0)
				bitmapFinalImage.SetResolution(imageBase.HorizontalResolution, imageBase.VerticalResolution);
			Graphics	graphicsFinalImage	= Graphics.FromImage(bitmapFinalImage);
			
			// remap green 255, 0, 255 				(255,0, 255) DOES NOT WORK TOO BRIGHT, BUT (0, 255, 0) DOES
			// only removes highlights of greenish color, should do a better job pulling out
			ImageAttributes imageAttributes = new ImageAttributes();
			ColorMap colorMap		= new ColorMap();
			// Pure opaque green in the watermark is turned fully transparent, so it works as a key
			// colour.
			colorMap.OldColor		= Color.FromArgb(255, 0, 255, 0);
			colorMap.NewColor		= Color.FromArgb(0, 0, 0, 0);
			ColorMap[] remapTable	= {colorMap};
			imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);

			// make the watermark image partly transparent
			float[][] colorMatrixElements = {   
				new float[] {1,  0,  0,  0, 0},
				new float[] {0,  1,  0,  0, 0},
				new float[] {0,  0,  1,  0, 0},
				new float[] {0,  0,  0,  0.3f, 0},  
				new float[] {0,  0,  0,  0,  1}};

			ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);
			imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default,	ColorAdjustType.Bitmap);

			int iYPos = CalcYPos(enumWmImgPos, iImgHeight, iWmHeight);
			int iXPos = CalcXPos(enumWmImgPos, iImgWidth,  iWmWidth);

			// The image is still drawn, but far off-canvas, so nothing shows when the image
			// watermark is turned off.
			if (!bUserWantsImg)
				iXPos = iYPos = -1000;

			// Draw the original image at position with size by copying the pixels
			graphicsFinalImage.DrawImage(imageWm, new Rectangle(iXPos, iYPos, iWmWidth, iWmHeight), 
				                         0, 0, iWmWidth, iWmHeight, GraphicsUnit.Pixel, imageAttributes);
			imageBase = bitmapFinalImage;

			// if user wants a watermark or the img or text writte to a file
			if ((bUserWantsImg || bUserWantsText) && (strOutputFilename != ""))
				{
				if (PhotoHelpers.FileUtils.FileExists(strOutputFilename))
				{
					// Image.FromFile keeps the file locked, so the source image has to be disposed
					// before the same path can be deleted and saved over.
					image.Dispose();
					System.IO.File.Delete(strOutputFilename);				
				}
				imageBase.Save(strOutputFilename, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
	
			graphicsNewImage.Dispose();
			graphicsFinalImage.Dispose();
			if (imageWm != null) imageWm.Dispose();
			bitmapNewImage.Dispose();
			fontText.Dispose();
			brushShadow.Dispose();
			brushText.Dispose();
			formatText.Dispose();
			imageAttributes.Dispose();

			return(imageBase);
		}

		//--------------------------------------------
		//
		//--------------------------------------------
		static private int CalcXPos(BoxLocation enumWmPos, int phWidth, int wmWidth) 
		{
			// Left and right edges sit 10px in; centred positions can go negative when the
			// watermark is wider than the photo.
			int		iXPosImg;

			switch (enumWmPos)
			{
				case BoxLocation.TopLeft:
				case BoxLocation.CenterLeft:
				case BoxLocation.BottomLeft:
					iXPosImg = 10;
					break;
				case BoxLocation.TopCenter:
				case BoxLocation.Center:
				case BoxLocation.BottomCenter:
					iXPosImg = phWidth/2 - wmWidth/2;
					break;
				default:	// right
					iXPosImg = (phWidth - wmWidth - 10);
					break;
			}
			return(iXPosImg);
		}
		
		//--------------------------------------------
		//
		//--------------------------------------------
		static private int CalcYPos(BoxLocation enumImgWmPos, int phHeight, int wmHeight) 
		{
			int		iYPosImg;

			// The position values are grouped by tens: below 10 is top, 10 to 19 is middle, and
			// anything else is bottom.
			if (enumImgWmPos < BoxLocation.CenterLeft)		// top
				iYPosImg = 10;              
			else if (enumImgWmPos < BoxLocation.BottomLeft)	// middle
				iYPosImg = phHeight/2 - wmHeight/2;
			else					// bottom
				iYPosImg = (phHeight - 10 - wmHeight);

			return(iYPosImg);
		}
	}
}

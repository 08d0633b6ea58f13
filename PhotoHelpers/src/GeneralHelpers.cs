/*
 * Static helpers for the photo UI: converting between image bytes and images, drawing a bevel
 * overlay with GDI+ gradients, setting up tooltips and help, turning a date string into SQL form,
 * opening a browser, escaping text for URLs, HTML and JavaScript, choosing default bucket icons
 * and counting image thumbnails in a list view. The methods share no state; the byte-array
 * BevelImage decodes, calls the Bitmap overload and re-encodes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using System.Drawing.Imaging;


namespace PhotoHelpers
{
    public class GeneralHelpers
    {
		public GeneralHelpers()
		{ }
		/// <summary>
		/// Scans each character once; an empty string gives 0, and a null string throws as soon as
		/// foreach starts.
		/// </summary>
		public static int GetCharCount(string str, char charToMatch)
		{
			int iCnt = 0;
			foreach (char c in str)
			{
				if (c == charToMatch)
					iCnt++;
			}
			return iCnt;
		}

        /// <summary>
        /// Decodes the bytes, draws the bevel, and replaces the array with JPEG bytes, so PNG input
        /// loses its format and transparency. msOut is not disposed here.
        /// </summary>
        static public void BevelImage(ref byte[] baImage)
        {
            using (System.IO.MemoryStream oStream = new System.IO.MemoryStream())
            {
                oStream.Write(baImage, 0, baImage.Length);

                // The bitmap is used and disposed inside the using block, because a Bitmap built
                // from a stream needs that stream open.
                System.Drawing.Bitmap oBitmap = new System.Drawing.Bitmap(oStream);

                BevelImage(ref oBitmap);

                System.IO.MemoryStream msOut = new System.IO.MemoryStream();
                oBitmap.Save(msOut, System.Drawing.Imaging.ImageFormat.Jpeg);
                baImage = msOut.ToArray();
                oBitmap.Dispose();
            }
        }

        /// <summary>
        /// Draws over the image in place. Dark gradients sit along the bottom and right edges,
        /// over the 10 px bevel and the 62 px above and left of it. Light gradients sit at the
        /// top-left, from alpha 180 fading to 0. Example: a 95x75 image gets bottom shading at y=3, sized 95x72.
        /// </summary>
        static public void BevelImage(ref Bitmap bitmapNew)
        {
            int nWidth = bitmapNew.Width;
            int nHeight = bitmapNew.Height;
            int bevel = 10;

            int nTransTop = 0;
            int nTransBottom = 180;

            int nDarkTopStart = 80;
            int nBrightTopStart = 255;

            // The bevel brushes run from FullBevelBottomStart to FullBevelTopStart, so the
            // highlight is strongest at the top or left edge and fades inward; the shading brushes
            // run the other way, darkest at the bottom or right edge.
            Color FullBevelTopStart = Color.FromArgb(nTransTop, nBrightTopStart, nBrightTopStart, nBrightTopStart);
            Color FullBevelBottomStart = Color.FromArgb(nTransBottom, nBrightTopStart, nBrightTopStart, nBrightTopStart);

            Color ShadingTopStart = Color.FromArgb(nTransTop, nDarkTopStart, nDarkTopStart, nDarkTopStart);
            Color ShadingBottomStart = Color.FromArgb(nTransBottom, nDarkTopStart, nDarkTopStart, nDarkTopStart);

            Graphics g = Graphics.FromImage(bitmapNew);

            Size bottom = new Size(nWidth, bevel);
            Size right = new Size(bevel, nHeight);

            // Both sizes grow to 72 px deep, e.g. bottom becomes nWidth x 72; on an image under 72
            // px tall the rectangle starts above y=0 and the part outside is clipped.
            bottom += new Size(0, 62);	// Add shading above the bevel
            right += new Size(62, 0);

            // Bottom shading
            Rectangle rect = new Rectangle(new Point(0, nHeight - bottom.Height), bottom);
            System.Drawing.Drawing2D.LinearGradientBrush lbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, ShadingTopStart, ShadingBottomStart, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            // The brush spans the whole rectangle, but the fill drops one pixel at top and bottom:
            // for a 95x75 image the gradient covers y=3..74 while only y=4..73 is painted.
            rect.Inflate(0, -1);
            g.FillRectangle(lbrush, rect);
            lbrush.Dispose();

            // Right shading
            rect = new Rectangle(new Point(nWidth - right.Width, 0), right);
            lbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, ShadingTopStart, ShadingBottomStart, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            // Same trim sideways: at 95 px wide the gradient rectangle is x=23..94 and x=24..93 is
            // painted.
            rect.Inflate(-1, 0);
            g.FillRectangle(lbrush, rect);
            lbrush.Dispose();

            bottom -= new Size(0, 62);	// subtract back to original starting point for bevel top
            right -= new Size(62, 0);

            // Bottom bevel
            rect = new Rectangle(new Point(0, 0), bottom);
            // Anchored at (0,0), this nWidth x 10 rectangle lays the gradient along the top edge;
            // the next one, 10 x nHeight, lies along the left edge.
            lbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, FullBevelBottomStart, FullBevelTopStart, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(lbrush, rect);
            lbrush.Dispose();

            // Right bevel
            rect = new Rectangle(new Point(0, 0), right);
            lbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, FullBevelBottomStart, FullBevelTopStart, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            g.FillRectangle(lbrush, rect);

            lbrush.Dispose();
            g.Dispose();
        }


        static public void SetTooltipDefaults(ToolTip toolTip, string strTitle)
        {
            // Delays are in milliseconds: a tip stays up 10 s and appears 200 ms after hover. An
            // empty title leaves the current title as it is, while null is not equal to "" and so
            // is assigned.
            toolTip.AutoPopDelay = 10000;
            toolTip.InitialDelay = 200;
            toolTip.ReshowDelay = 200;
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            if (strTitle != "")
                toolTip.ToolTipTitle = strTitle;
            toolTip.ShowAlways = true;
        }

        // converts date from control to mysql format
        // INPUT:  09/25/2008   (clr's format)
        // OUTPUT: 2008:09:25 00:00:00    (mySql's format)
        static public string DateCtrlToMySQLDate(string strCtrlDate)
        {
            const string strSeparator = "/";
            // Example "09/25/2008": the last slash is at 5 and the first at 2, so the year is
            // Substring(6, 4) "2008", the month Substring(0, 2) "09" and the day Substring(3, 2)
            // "25". The year needs at least four characters after the last slash, or Substring
            // throws; an impossible date throws in the DateTime constructor.
            int iLastSepPos = strCtrlDate.LastIndexOf(strSeparator);
            int iFirstSepPos = strCtrlDate.IndexOf(strSeparator);
            int iYear = Convert.ToInt32(strCtrlDate.Substring(iLastSepPos + 1, 4));
            int iMonth = Convert.ToInt32(strCtrlDate.Substring(0, iFirstSepPos));
            int iDay = Convert.ToInt32(strCtrlDate.Substring(iFirstSepPos + 1, (iLastSepPos - (iFirstSepPos + 1))));
			DateTime dt = new DateTime(iYear, iMonth, iDay);

			return dt.ToString("yyyy:MM:dd HH:mm:ss");
        }

        static public void CallHelp(string strBookmark)
        {
				// The help file is UserGuide.htm in the application's startup folder, and
				// Help.ShowHelp gets no parent control.
				string strPath = FileUtils.EnsureBackslash(Application.StartupPath) + "UserGuide.htm";
				if (strBookmark != null)
				{
					Help.ShowHelp(null, strPath);
				}
				else
				{
					Help.ShowHelp(null, strPath);
				}
        }

        /// <summary>
        /// Opens a web address or a page file in the browser. Mono's shell start hands neither on,
        /// so there xdg-open does.
        /// </summary>
        static public void OpenInBrowser(string strTarget)
        {
            try
            {
                // Only a Win32Exception leads to the fallback; the target is wrapped in double
                // quotes so a path with spaces reaches xdg-open as one argument, and any failure
                // there propagates.
                System.Diagnostics.Process.Start(strTarget);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                System.Diagnostics.Process.Start("xdg-open", "\"" + strTarget + "\"");
            }
        }

        static public string FormatWebSpaces(string str)
        {
            // Null and empty are returned unchanged; otherwise every space becomes %20, e.g. "my
            // pic.jpg" becomes "my%20pic.jpg".
            if (str != null && !str.Equals(""))
            {
                string strRetVal = str;
                strRetVal = str.Replace(" ", "%20");
                return strRetVal;
            }
            else
            {
                return str;
            }
        }
        static public string FormatWebSingleQuote(string str)
        {
            if (str != null && !str.Equals(""))
            {
                string strRetVal = str;
                // Each single quote becomes the HTML entity &#39;, e.g. "it's" becomes "it&#39;s";
                // nothing else changes.
                strRetVal = str.Replace("'", "&#39;");
                return strRetVal;
            }
            else
            {
                return str;
            }
        }
        static public string FormatWebSingleQuoteForJavaScript(string str)
        {
            if (str != null && !str.Equals(""))
            {
                string strRetVal = str;
                // A backslash goes before each single quote, e.g. "it's" becomes "it\'s", so the
                // text can sit inside a single-quoted JavaScript string.
                strRetVal = str.Replace("'", @"\'");
                return strRetVal;
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Returns the given icon if the file exists. Otherwise it picks a default in the install folder:
        /// Group for Bucket_Group, Bucket for others, .png when the OS major version is 6 or
        /// above, else .jpg.
        /// </summary>
        static public string GetBucketIconImage(string strIconLocation, enumThumbType enumNodeType, int iOSMajor)
        {
            string strRetVal = "";

            if (strIconLocation != "" && FileUtils.FileExists(strIconLocation))
            {
                strRetVal = strIconLocation;
            }
            else
            {
                string strType;
                string strExt;

                if (enumNodeType == enumThumbType.Bucket_Group)
                    strType = "BucketIcons\\Group_Default";
                else
                    strType = "BucketIcons\\Bucket_Default";

                if (iOSMajor >= 6)
                    strExt = ".png";
                else
                    strExt = ".jpg";

                // Every backslash becomes a forward slash, including any in StartupFolder: with
                // "C:\App", a group on OS major 6 gives "C:/App/BucketIcons/Group_Default.png".
                strRetVal = (SettingsNonPersistent.StartupFolder + "\\" + strType + strExt).Replace('\\', '/');
            }
            return strRetVal;
        }

        static public System.Drawing.Image ByteArrayToImage(byte[] Data)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                stream.Write(Data, 0, Data.Length);

                System.Drawing.Bitmap b = new System.Drawing.Bitmap(stream);
                // Drawing the decoded bitmap into a fresh one of the same size frees the result
                // from the stream, which closes on return; giving DrawImage the width and height
                // keeps the pixel size whatever the source resolution.
                System.Drawing.Bitmap retVal = new System.Drawing.Bitmap(b.Width, b.Height);

                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(retVal);
                g.DrawImage(b, 0, 0, b.Width, b.Height);
                g.Dispose();
                b.Dispose();

                stream.Close();

                return retVal;
            }
        }

        static public System.Drawing.Image byteArrayToImage(ref PhotoInfo pi, bool bSmallThumb)
        {
            MemoryStream oMS;
            // The chosen thumbnail array must not be null, or the MemoryStream constructor throws.
            // The stream is left open because an Image from FromStream needs its stream for as
            // long as it is used.
            if (bSmallThumb)
                oMS = new MemoryStream(pi.abytesSmallThumb);
            else
                oMS = new MemoryStream(pi.abytesLargeThumb);

            System.Drawing.Image oImg = Image.FromStream(oMS);
            return oImg;
        }

        static public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // Always encodes as JPEG, whatever the source format, so transparency is lost.
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }

        static public int GetListViewImageThumbCount(ref ListView lv)
        {
            int iCnt = 0;
            ThumbInfo ti = new ThumbInfo();

            // Every item's Tag must hold a ThumbInfo: another type throws on the cast and a null
            // Tag throws on m_enumType. Only items of type Image are counted.
            foreach (ListViewItem lvi in lv.Items)
            { 
                ti = (ThumbInfo)lvi.Tag;

                if (ti.m_enumType == enumThumbType.Image)
                    iCnt++;
            }
            return iCnt;
        }

    }

}

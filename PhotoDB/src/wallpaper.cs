/*
 * Previews one picture and sets it as the desktop wallpaper. The Set button maps the checked radio
 * button to a Style and calls the static Set method. Set reads the picture through WebClient,
 * saves it as a BMP in the temp folder, and writes the style pair under the current user's desktop
 * registry key. It then calls SystemParametersInfo to apply the file. Because Set is static, it
 * can also be called without opening the dialog.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Microsoft.Win32;

namespace PhotoDB
{
    /// <summary>
    /// Dialog that previews one picture and applies it as the desktop wallpaper in the style picked
    /// with the radio buttons.
    /// </summary>
    class Wallpaper : Form
    {
        /// <summary>
        /// Tiled is 0, Centered 1 and Stretched 2. These numbers are never written to the registry;
        /// Set maps each style to its own value pair.
        /// </summary>
        public enum Style:int
        {
            Tiled,
            Centered,
            Stretched
        };

        /// <summary>
        /// The two flags below are ORed into 0x03 in the call.
        /// </summary>
        const int SPI_SETDESKWALLPAPER = 20;
        const int SPIF_UPDATEINIFILE = 0x01;
        const int SPIF_SENDWININICHANGE = 0x02;
        /// <summary>
        /// CharSet.Auto marshals the path string to the Unicode or ANSI form of the function,
        /// whichever the platform uses.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Auto)]
        static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        string m_strFullPath;
        private AxPOLYIMAGE2Lib.AxImageBox2 m_polyImage;
        private RadioButton rbStretch;
        private RadioButton rbCenter;
        private RadioButton rbTile;
        private GroupBox groupBox1;
        private Label label2;
        private Button btnOk;
        private Button btnCancel;
        private GroupBox groupBox2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The path is only stored here. It is first used when Load builds the preview.
        /// </summary>
        public Wallpaper(string strFullPath)
        {
            InitializeComponent();
            m_strFullPath = strFullPath;
        }

        private void Wallpaper_Load(object sender, EventArgs e)
        {
            // Shrinks the preview to 100x75, overriding the designer's 200x150, before the
            // thumbnail loads.
            m_polyImage.SetBounds(m_polyImage.Left, m_polyImage.Top, 100, 75);
            m_polyImage.LoadThumbnail(m_strFullPath, 0, 0);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Shows the busy cursor while Set downloads, converts and applies the picture.
            Cursor.Current = Cursors.WaitCursor;
            // Tiled is the fallback if no radio button is checked. The designer checks Stretch at
            // start.
            Wallpaper.Style style = Wallpaper.Style.Tiled;
            if (rbStretch.Checked) style = Wallpaper.Style.Stretched;
            else if (rbCenter.Checked) style = Wallpaper.Style.Centered;
            else if (rbTile.Checked) style = Wallpaper.Style.Tiled;

            // A rooted local path becomes a file: URI. A relative path makes the Uri constructor
            // throw.
            Wallpaper.Set(new Uri(m_strFullPath), style);
            Close();
        }

        /// <summary>
        /// This constructor skips InitializeComponent, so every control field stays null.
        /// </summary>
        private Wallpaper()
        {
        }

        public static void Set(Uri uri, Style style)
        {
            // Wrapping the path in a Uri lets WebClient read a local file or a web address the
            // same way.
            WebClient wc = new WebClient();
            Stream s = wc.OpenRead(uri.ToString());

            // Image.FromStream needs its stream open for as long as the image is used. That is why
            // the image is saved and disposed before the stream is closed.
            System.Drawing.Image img = System.Drawing.Image.FromStream(s);
            string tempPath = Path.Combine(Path.GetTempPath(), "wallpaper.bmp");
            // The picture is re-saved as BMP under one fixed temp name, so each call overwrites
            // the file from the previous call. The desktop keeps pointing at this path after the
            // dialog closes.
            img.Save(tempPath, System.Drawing.Imaging.ImageFormat.Bmp);
            img.Dispose();
            s.Close();
            wc.Dispose();

            // The style values have to be written before SystemParametersInfo below, because the
            // system reads WallpaperStyle and TileWallpaper when it applies the wallpaper.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop", true);
            // Windows reads these pairs as follows: WallpaperStyle 2 with no tiling stretches, 0
            // with no tiling centres, and TileWallpaper 1 tiles.
            if (style == Style.Stretched)
            {
                key.SetValue(@"WallpaperStyle", 2.ToString());
                key.SetValue(@"TileWallpaper", 0.ToString());
            }
            if (style == Style.Centered)
            {
                key.SetValue(@"WallpaperStyle", 0.ToString());
                key.SetValue(@"TileWallpaper", 0.ToString());
            }
            if (style == Style.Tiled)
            {
                key.SetValue(@"WallpaperStyle", 1.ToString());
                key.SetValue(@"TileWallpaper", 1.ToString());
            }
            // The key is closed once exactly one style pair has been written.
            key.Close();

            // SPIF_UPDATEINIFILE keeps the change after logoff, and SPIF_SENDWININICHANGE tells
            // open windows to repaint with it.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, tempPath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer setup. The preview's ActiveX state comes from the form's resources, and the
        /// controls are anchored top and right.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wallpaper));
            this.m_polyImage = new AxPOLYIMAGE2Lib.AxImageBox2();
            this.rbStretch = new System.Windows.Forms.RadioButton();
            this.rbCenter = new System.Windows.Forms.RadioButton();
            this.rbTile = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_polyImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_polyImage
            // 
            this.m_polyImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_polyImage.Location = new System.Drawing.Point(129, 61);
            this.m_polyImage.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.m_polyImage.Name = "m_polyImage";
            this.m_polyImage.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_polyImage.OcxState")));
            this.m_polyImage.Size = new System.Drawing.Size(200, 150);
            this.m_polyImage.TabIndex = 43;
            // 
            // rbStretch
            // 
            this.rbStretch.AutoSize = true;
            this.rbStretch.Checked = true;
            this.rbStretch.Location = new System.Drawing.Point(11, 10);
            this.rbStretch.Name = "rbStretch";
            this.rbStretch.Size = new System.Drawing.Size(55, 17);
            this.rbStretch.TabIndex = 44;
            this.rbStretch.TabStop = true;
            this.rbStretch.Text = "Stretch";
            // 
            // rbCenter
            // 
            this.rbCenter.AutoSize = true;
            this.rbCenter.Location = new System.Drawing.Point(11, 33);
            this.rbCenter.Name = "rbCenter";
            this.rbCenter.Size = new System.Drawing.Size(52, 17);
            this.rbCenter.TabIndex = 45;
            this.rbCenter.Text = "Center";
            // 
            // rbTile
            // 
            this.rbTile.AutoSize = true;
            this.rbTile.Location = new System.Drawing.Point(11, 56);
            this.rbTile.Name = "rbTile";
            this.rbTile.Size = new System.Drawing.Size(38, 17);
            this.rbTile.TabIndex = 46;
            this.rbTile.Text = "Tile";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rbTile);
            this.groupBox1.Controls.Add(this.rbCenter);
            this.groupBox1.Controls.Add(this.rbStretch);
            this.groupBox1.Location = new System.Drawing.Point(7, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(110, 75);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Comic Sans MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 31);
            this.label2.TabIndex = 48;
            this.label2.Text = "Wallpaper";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(24, 162);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 49;
            this.btnOk.Text = "&Set";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(139, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(4, 143);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 7);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            // 
            // Wallpaper
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(239, 193);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_polyImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Wallpaper";
            this.ShowInTaskbar = false;
            this.Text = "Set Desktop Wallpaper";
            this.Load += new System.EventHandler(this.Wallpaper_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_polyImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

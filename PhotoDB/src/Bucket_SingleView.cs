/*
 * Shows one bucket as a small floating tool window and lets the user open that bucket in the main
 * form or drop photos onto it. On Load, the background and menu label are set first, then
 * LoadFormData reads the bucket's name, icon and stored idle opacity from the data layer. Opacity
 * lives in m_iCurrOpacity as a percent. The mouse and drag handlers switch the window between full
 * opacity and that percent, and each menu choice updates the percent, re-checks the menu and saves
 * it. Opening, dragging and dropping all go through WndColl.MainForm, which does the real work for
 * this bucket id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PhotoDataAccess;

namespace PhotoDB
{
    /// <summary>
    /// Small floating window for one bucket. It opens the bucket on double-click, takes dropped
    /// photos, and fades to the stored opacity when the mouse is away.
    /// </summary>
    public class Bucket_SingleView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the bucket icon and carries the same context menu as the button, so a right-click
        /// on the picture opens it.
        /// </summary>
        private PictureBox pictureBox1;
        private Button btnEasyMenu;
        private ContextMenuStrip contextMenu_Open;
        private ToolStripMenuItem menuOpenBucket;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuHideWindow;
        private ToolTip toolTip1;

        /// <summary>
        /// Stays -1 only until the constructor stores the real id. Every later call to the data
        /// layer or main form uses this value.
        /// </summary>
        private int m_iBucketId = -1;
        private PhotoDataAccess.AppInfo m_appInfo = PhotoDataAccess.AppInfo.Instance();
        /// <summary>
        /// Source and destination of the idle opacity percent. It is read in LoadFormData and
        /// written in CheckOpacityMenuItem.
        /// </summary>
        private PhotoDataAccess.ConfigSettings m_configSettings = PhotoDataAccess.ConfigSettings.Instance();
        private ToolStripMenuItem opacityWhenNotBeingUsedToolStripMenuItem;
        private ToolStripMenuItem menuOpacity10;
        private ToolStripMenuItem menuOpacity20;
        private ToolStripMenuItem menuOpacity40;
        private ToolStripMenuItem menuOpacity60;
        private ToolStripMenuItem menuOpacity80;
        private ToolStripMenuItem menuOpacity90;
        private ToolStripMenuItem menuOpacity100;
        /// <summary>
        /// Opacity is kept as a whole percent from 10 to 100. It holds the config default until
        /// LoadFormData reads the stored value.
        /// </summary>
        private int m_iCurrOpacity = ConfigSettings.DEF_BucketSingleView_Opacity;
        /// <summary>
        /// Owns the context menu and tooltip, so both are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Bucket_SingleView(int iBucketId)
        {
            // No check is made here. An id with no row is absorbed later by the try block in
            // LoadFormData.
            m_iBucketId = iBucketId;
            InitializeComponent();
        }
        #region Controls Events

        private void Bucket_SingleView_Load(object sender, EventArgs e)
        {
            // This runs outside LoadFormData's try block. If the image file can't be read, the
            // exception leaves this handler before LoadFormData runs, so the title, icon and
            // opacity are never loaded.
            this.BackgroundImage = Image.FromFile((PhotoGlobals.Settings.InstallFolder + "\\buttons\\QuickView_Background-noborder.jpg").Replace('\\', '/'));
            // Replaces the designer's "&Open Bucket" with the main form's bucket label. The
            // leading & keeps O as the access key.
            menuOpenBucket.Text = "&Open " + WndColl.MainForm.m_strBucketUIName;
            LoadFormData();
        }
        // Load the data
        private void LoadFormData()
        {
            // Any failure here, such as no row for the id or a missing icon file, leaves the title
            // and icon empty and the opacity at its default. The window still opens.
            try
            {
                // Bucket name
                PhotoDataAccess.DataAccess_Buckets db = new PhotoDataAccess.DataAccess_Buckets();
                DataView ds = db.GetBucketData(m_iBucketId);

                // Only the first row of the view is used. The title bar shows the bucket name.
                this.Text = ds[0]["name"].ToString();
                string strIconLocation = ds[0]["icon_location"].ToString();

                // The helper turns the stored icon location, the bucket thumb type and the OS
                // major version into a file path. The loaded image stays with the picture box
                // until Dispose frees it.
                pictureBox1.Image = Image.FromFile(PhotoHelpers.GeneralHelpers.GetBucketIconImage(strIconLocation, PhotoHelpers.enumThumbType.Bucket, m_appInfo.OSMajor));

                // If the setting is absent, the config default is used. That is the same value the
                // field started with.
                m_iCurrOpacity = m_configSettings.GetIntColumn(ConfigSettings.SETTINGS_BucketSingleView_Opacity, ConfigSettings.DEF_BucketSingleView_Opacity);
                // Converts the percent to the 0.0 to 1.0 range Form.Opacity uses. For example, 40
                // becomes 0.4.
                this.Opacity = m_iCurrOpacity / 100.0;

                CheckOpacityMenuItem();
            }
            catch { }
        }

        /// <summary>
        /// Every item is unchecked first, so at most one is checked. A stored value outside the
        /// menu list, such as 50, leaves no item checked but is still saved. The value is saved on
        /// every call, including the one made at load, and the setting is shared by all bucket
        /// windows.
        /// </summary>
        private void CheckOpacityMenuItem()
        {
            menuOpacity10.Checked = false;
            menuOpacity20.Checked = false;
            menuOpacity40.Checked = false;
            menuOpacity60.Checked = false;
            menuOpacity80.Checked = false;
            menuOpacity90.Checked = false;
            menuOpacity100.Checked = false;
            switch (m_iCurrOpacity)
            {
                case 10:
                    menuOpacity10.Checked = true;
                    break;
                case 20:
                    menuOpacity20.Checked = true;
                    break;
                case 40:
                    menuOpacity40.Checked = true;
                    break;
                case 60:
                    menuOpacity60.Checked = true;
                    break;
                case 80:
                    menuOpacity80.Checked = true;
                    break;
                case 90:
                    menuOpacity90.Checked = true;
                    break;
                case 100:
                    menuOpacity100.Checked = true;
                    break;
            }

            // Save it.
            m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_BucketSingleView_Opacity, m_iCurrOpacity);
        }

        /// <summary>
        /// Full opacity is set whatever the stored percent is, so an active window is always fully
        /// visible.
        /// </summary>
        private void Bucket_SingleView_MouseEnter(object sender, EventArgs e)
        {
            this.Opacity = 1.00;  // Full opacity
        }

        private void Bucket_SingleView_MouseLeave(object sender, EventArgs e)
        {
            // Dividing by 100.0 keeps the result fractional, so 20 gives 0.2. Integer division by
            // 100 would give 0 for every value below 100.
            this.Opacity = m_iCurrOpacity / 100.0;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // Moving onto the picture box fires the form's MouseLeave, which would fade the
            // window. This handler brings it back to full opacity.
            Bucket_SingleView_MouseEnter(null, null);
        }

        /// <summary>
        /// Left empty so that moving from the picture back onto the form keeps full opacity until
        /// the form's own MouseLeave fires.
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left-click on the "&gt;" button opens the same menu that a right-click gives.
        /// </summary>
        private void btnEasyMenu_Click(object sender, EventArgs e)
        {
            this.contextMenu_Open.Select();

            this.contextMenu_Open.Visible = true;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking the form and the Open menu item both come here.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // The main form opens the bucket. This window stays open.
            WndColl.MainForm.DisplayBucket(m_iBucketId);
        }

        /// <summary>
        /// Handles double-clicks on the form area around the picture box, such as the border strip.
        /// </summary>
        private void Bucket_SingleView_DoubleClick(object sender, EventArgs e)
        {
            pictureBox1_DoubleClick(sender, e);
        }

        private void menuOpenBucket_Click(object sender, EventArgs e)
        {
            // same as if we clicked on bucket window
            pictureBox1_DoubleClick(sender, e);
        }

        private void menuHideWindow_Click(object sender, EventArgs e)
        {
            // Closes the form rather than hiding it, so Dispose below runs and frees both images.
            this.Close();
        }

        /// <summary>
        /// Each opacity handler does the same three things: store the percent, re-check the menu
        /// and save it, then apply the faded level. The handlers for 20 through 100 differ only in
        /// the number.
        /// </summary>
        private void menuOpacity10_Click(object sender, EventArgs e)
        {
            m_iCurrOpacity = 10;
            CheckOpacityMenuItem();
            // Applies the new faded level at once so the user sees the choice.
            Bucket_SingleView_MouseLeave(null, null);
        }

        private void menuOpacity20_Click(object sender, EventArgs e)
        {
            m_iCurrOpacity = 20;
            CheckOpacityMenuItem();
            Bucket_SingleView_MouseLeave(null, null);
        }

        private void menuOpacity40_Click(object sender, EventArgs e)
        {
            m_iCurrOpacity = 40;
            CheckOpacityMenuItem();
            Bucket_SingleView_MouseLeave(null, null);
        }

        private void menuOpacity60_Click(object sender, EventArgs e)
        {
            m_iCurrOpacity = 60;
            CheckOpacityMenuItem();
            Bucket_SingleView_MouseLeave(null, null);
        }

        private void menuOpacity80_Click(object sender, EventArgs e)
        {
            m_iCurrOpacity = 80;
            CheckOpacityMenuItem();
            Bucket_SingleView_MouseLeave(null, null);
        }

        private void menuOpacity90_Click(object sender, EventArgs e)
        {
            m_iCurrOpacity = 90;
            CheckOpacityMenuItem();
            Bucket_SingleView_MouseLeave(null, null);
        }

        private void menuOpacity100_Click(object sender, EventArgs e)
        {
            m_iCurrOpacity = 100;
            CheckOpacityMenuItem();
            Bucket_SingleView_MouseLeave(null, null);
        }

        #endregion


        private void Bucket_SingleView_DragDrop(object sender, DragEventArgs e)
        {
            // Hands this window's bucket id to the main form before the drop is handled there.
            WndColl.MainForm.m_strExternalBucketId = m_iBucketId.ToString();
            // DropImagesToBucket receives this form as sender together with the original drag
            // data.
            WndColl.MainForm.DropImagesToBucket(sender, e);
            // Redraws now only when this bucket is the one shown and its panel is open. If the
            // panel is collapsed, it is marked for a refresh later instead.
            if (WndColl.MainForm.splitThumbs.Panel2Collapsed == false && WndColl.MainForm.m_iDisplayedBucketId == m_iBucketId)
                WndColl.MainForm.DisplayBucket(m_iBucketId);
            else if (WndColl.MainForm.splitThumbs.Panel2Collapsed == true && WndColl.MainForm.m_iDisplayedBucketId == m_iBucketId)
                WndColl.MainForm.BucketView_NeedsRefreshing = true;
        }

        /// <summary>
        /// Uses the main form's tree DragEnter, so the effect set on entry follows the same rules
        /// as a drop on the bucket tree.
        /// </summary>
        private void Bucket_SingleView_DragEnter(object sender, DragEventArgs e)
        {
            WndColl.MainForm.tvBucketTree_DragEnter(sender, e);
        }

        private void Bucket_SingleView_DragOver(object sender, DragEventArgs e)
        {
            // Only file drops that start from the main thumbnails get an effect here. Any other
            // drag keeps whatever DragEnter set.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && WndColl.MainForm.m_enumDNDSourceSpecific == MainForm.DNDSourceSpecific.MainThumbs_Image)
                e.Effect = DragDropEffects.All;

            // Stays fully opaque while dragging over it. The next MouseLeave fades it again.
            Opacity = 1;        // Make window clear
        }

        /// <summary>
        /// Ends the form's life and frees what it holds; the designer container is disposed before
        /// the images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // PictureBox and Form don't dispose the images given them, which hold their files.
            if (disposing && pictureBox1.Image != null)
                pictureBox1.Image.Dispose();
            if (disposing && BackgroundImage != null)
                BackgroundImage.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup that wires every handler above. The form starts at Opacity 0.4 until
        /// LoadFormData applies the stored percent. AllowDrop is true so that the drag handlers
        /// fire.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenu_Open = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuOpenBucket = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHideWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.opacityWhenNotBeingUsedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpacity10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpacity20 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpacity40 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpacity60 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpacity80 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpacity90 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpacity100 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEasyMenu = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenu_Open.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.ContextMenuStrip = this.contextMenu_Open;
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(141, 126);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // contextMenu_Open
            // 
            this.contextMenu_Open.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpenBucket,
            this.menuHideWindow,
            this.toolStripSeparator1,
            this.opacityWhenNotBeingUsedToolStripMenuItem});
            this.contextMenu_Open.Name = "contextMenuStrip1";
            this.contextMenu_Open.Size = new System.Drawing.Size(235, 98);
            // 
            // menuOpenBucket
            // 
            this.menuOpenBucket.Name = "menuOpenBucket";
            this.menuOpenBucket.Size = new System.Drawing.Size(234, 22);
            this.menuOpenBucket.Text = "&Open Bucket";
            this.menuOpenBucket.Click += new System.EventHandler(this.menuOpenBucket_Click);
            // 
            // menuHideWindow
            // 
            this.menuHideWindow.Name = "menuHideWindow";
            this.menuHideWindow.Size = new System.Drawing.Size(234, 22);
            this.menuHideWindow.Text = "Hide this &Window";
            this.menuHideWindow.Click += new System.EventHandler(this.menuHideWindow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(231, 6);
            // 
            // opacityWhenNotBeingUsedToolStripMenuItem
            // 
            this.opacityWhenNotBeingUsedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpacity10,
            this.menuOpacity20,
            this.menuOpacity40,
            this.menuOpacity60,
            this.menuOpacity80,
            this.menuOpacity90,
            this.menuOpacity100});
            this.opacityWhenNotBeingUsedToolStripMenuItem.Name = "opacityWhenNotBeingUsedToolStripMenuItem";
            this.opacityWhenNotBeingUsedToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.opacityWhenNotBeingUsedToolStripMenuItem.Text = "O&pacity When Not Being Used";
            this.opacityWhenNotBeingUsedToolStripMenuItem.ToolTipText = "When this windows doesn't have focus it will disolve into to the chosen opacity level.  This setting is used for all bucket windows like this one.";
            // 
            // menuOpacity10
            // 
            this.menuOpacity10.Name = "menuOpacity10";
            this.menuOpacity10.Size = new System.Drawing.Size(152, 22);
            this.menuOpacity10.Text = "&10%";
            this.menuOpacity10.Click += new System.EventHandler(this.menuOpacity10_Click);
            // 
            // menuOpacity20
            // 
            this.menuOpacity20.Name = "menuOpacity20";
            this.menuOpacity20.Size = new System.Drawing.Size(152, 22);
            this.menuOpacity20.Text = "&20%";
            this.menuOpacity20.Click += new System.EventHandler(this.menuOpacity20_Click);
            // 
            // menuOpacity40
            // 
            this.menuOpacity40.Name = "menuOpacity40";
            this.menuOpacity40.Size = new System.Drawing.Size(152, 22);
            this.menuOpacity40.Text = "&40%";
            this.menuOpacity40.Click += new System.EventHandler(this.menuOpacity40_Click);
            // 
            // menuOpacity60
            // 
            this.menuOpacity60.Name = "menuOpacity60";
            this.menuOpacity60.Size = new System.Drawing.Size(152, 22);
            this.menuOpacity60.Text = "&60%";
            this.menuOpacity60.Click += new System.EventHandler(this.menuOpacity60_Click);
            // 
            // menuOpacity80
            // 
            this.menuOpacity80.Name = "menuOpacity80";
            this.menuOpacity80.Size = new System.Drawing.Size(152, 22);
            this.menuOpacity80.Text = "&80%";
            this.menuOpacity80.Click += new System.EventHandler(this.menuOpacity80_Click);
            // 
            // menuOpacity90
            // 
            this.menuOpacity90.Name = "menuOpacity90";
            this.menuOpacity90.Size = new System.Drawing.Size(152, 22);
            this.menuOpacity90.Text = "&90%";
            this.menuOpacity90.Click += new System.EventHandler(this.menuOpacity90_Click);
            // 
            // menuOpacity100
            // 
            this.menuOpacity100.Name = "menuOpacity100";
            this.menuOpacity100.Size = new System.Drawing.Size(152, 22);
            this.menuOpacity100.Text = "&100%";
            this.menuOpacity100.Click += new System.EventHandler(this.menuOpacity100_Click);
            // 
            // btnEasyMenu
            // 
            this.btnEasyMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnEasyMenu.ContextMenuStrip = this.contextMenu_Open;
            this.btnEasyMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEasyMenu.Location = new System.Drawing.Point(130, 1);
            this.btnEasyMenu.Name = "btnEasyMenu";
            this.btnEasyMenu.Size = new System.Drawing.Size(22, 23);
            this.btnEasyMenu.TabIndex = 10;
            this.btnEasyMenu.Text = ">";
            this.btnEasyMenu.UseVisualStyleBackColor = false;
            this.btnEasyMenu.Click += new System.EventHandler(this.btnEasyMenu_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // Bucket_SingleView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(153, 140);
            this.Controls.Add(this.btnEasyMenu);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Bucket_SingleView";
            this.Opacity = 0.4;
            this.ShowInTaskbar = false;
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Bucket_SingleView_DragDrop);
            this.MouseEnter += new System.EventHandler(this.Bucket_SingleView_MouseEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Bucket_SingleView_DragOver);
            this.DoubleClick += new System.EventHandler(this.Bucket_SingleView_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.Bucket_SingleView_MouseLeave);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Bucket_SingleView_DragEnter);
            this.Load += new System.EventHandler(this.Bucket_SingleView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenu_Open.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Presents the e-mail export options and moves them between the controls and the shared
 * ConfigSettings object. The constructor records whether to offer the save checkbox. Load then
 * calls LoadSettings, which reads every setting with its DEF_ fallback into the controls. Ok calls
 * StoreSettings, which writes the same keys back unless the user opted out. The webmail and
 * advanced-option checkboxes persist themselves and route through ToggleEnableOfAdvOptions, which
 * decides which advanced controls are enabled; the watermark button opens a separate dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SharedForms;

namespace WebGallery
{
	/// <summary>
	/// Dialog that loads the e-mail export choices from the shared ConfigSettings instance when
	/// shown, and writes them back on Ok. The webmail and advanced-option checkboxes also write
	/// their own settings the moment they change.
	/// </summary>
	public class eMailConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox cbExcludeData;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Holds six items in a fixed order; LoadSettings and StoreSettings address them by index 0
		/// to 5.
		/// </summary>
		private System.Windows.Forms.CheckedListBox cblKeyedData;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Limited to 1 through 10 by InitializeComponent; the settings code scales it by ten
		/// against the stored value.
		/// </summary>
		private System.Windows.Forms.NumericUpDown photoQuality;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox cbIncludeOriginalAsJpg;
		private System.Windows.Forms.GroupBox gbImageSizes;
		/// <summary>
		/// The six size buttons and rbOriginalSize share gbImageSizes, so checking one unchecks the
		/// rest.
		/// </summary>
		private System.Windows.Forms.RadioButton rb1024x768;
		private System.Windows.Forms.RadioButton rb400x300;
		private System.Windows.Forms.RadioButton rb200x150;
		private System.Windows.Forms.RadioButton rb640x480;
		private System.Windows.Forms.RadioButton rb2048x1536;
		private System.Windows.Forms.RadioButton rb800x600;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Hidden by InitializeComponent and shown on Load only when the constructor flag is true;
		/// btnOk_Click consults both its visibility and its check state.
		/// </summary>
		private System.Windows.Forms.CheckBox cbRemember;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckedListBox cblMisc;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Shares groupBox2 with rbAddAsAttachmentsInstead, so the two are mutually exclusive once
		/// either is checked.
		/// </summary>
		private System.Windows.Forms.RadioButton rbIncludeOriginal;
		private System.Windows.Forms.RadioButton rbAddAsAttachmentsInstead;
		/// <summary>
		/// Its change handler persists the advanced setting at once, while its Enabled state is
		/// driven by the webmail path.
		/// </summary>
		private System.Windows.Forms.CheckBox cbUseAdvOptions;
		private System.Windows.Forms.RadioButton rbOriginalSize;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox cblExifData;
		/// <summary>
		/// Its change handler persists the webmail setting at once and re-evaluates which advanced
		/// controls are enabled.
		/// </summary>
		private System.Windows.Forms.CheckBox cbWebmail;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button btnConfigWatermarks;
		/// <summary>
		/// components holds only toolTip1, the one component created with the container in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Base disposal takes care of the form and its child controls.
			base.Dispose( disposing );
		}
		/// <summary>
		/// Builds and positions every control and wires the Load, Ok, webmail, advanced-option and
		/// watermark handlers. Ok and Cancel carry DialogResult values, so either one closes the
		/// modal dialog after its Click handler runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eMailConfig));
			this.cbExcludeData = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cblExifData = new System.Windows.Forms.CheckedListBox();
			this.button1 = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cblMisc = new System.Windows.Forms.CheckedListBox();
			this.cblKeyedData = new System.Windows.Forms.CheckedListBox();
			this.cbWebmail = new System.Windows.Forms.CheckBox();
			this.cbRemember = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.photoQuality = new System.Windows.Forms.NumericUpDown();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.gbImageSizes = new System.Windows.Forms.GroupBox();
			this.rb1024x768 = new System.Windows.Forms.RadioButton();
			this.rb400x300 = new System.Windows.Forms.RadioButton();
			this.rb200x150 = new System.Windows.Forms.RadioButton();
			this.rb640x480 = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.rbOriginalSize = new System.Windows.Forms.RadioButton();
			this.rb2048x1536 = new System.Windows.Forms.RadioButton();
			this.rb800x600 = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.cbIncludeOriginalAsJpg = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.rbIncludeOriginal = new System.Windows.Forms.RadioButton();
			this.rbAddAsAttachmentsInstead = new System.Windows.Forms.RadioButton();
			this.cbUseAdvOptions = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnConfigWatermarks = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.photoQuality)).BeginInit();
			this.gbImageSizes.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbExcludeData
			// 
			this.cbExcludeData.AutoSize = true;
			this.cbExcludeData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbExcludeData.Location = new System.Drawing.Point(36, 126);
			this.cbExcludeData.Name = "cbExcludeData";
			this.cbExcludeData.Size = new System.Drawing.Size(385, 17);
			this.cbExcludeData.TabIndex = 1;
			this.cbExcludeData.Text = "Exclude data from the body (i.e. a blank email body with photo attachments).";
			this.cbExcludeData.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(449, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(214, 128);
			this.pictureBox1.TabIndex = 50;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBox2);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cblExifData);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.btnOk);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.cblMisc);
			this.groupBox1.Controls.Add(this.cblKeyedData);
			this.groupBox1.Controls.Add(this.cbWebmail);
			this.groupBox1.Location = new System.Drawing.Point(8, 159);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(668, 173);
			this.groupBox1.TabIndex = 53;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " > Data to Include < ";
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.SystemColors.Control;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Location = new System.Drawing.Point(481, 127);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(180, 35);
			this.textBox2.TabIndex = 101;
			this.textBox2.Text = "A PDF file with photos and data will be created which can be attached.";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(322, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Exif Data";
			// 
			// cblExifData
			// 
			this.cblExifData.CheckOnClick = true;
			this.cblExifData.FormattingEnabled = true;
			this.cblExifData.Items.AddRange(new object[] {
            "Camera Model",
            "Date Taken",
            "Image Width and Height",
            "Exposure",
            "F Number",
            "Aperture",
            "ISO",
            "Flash Fired"});
			this.cblExifData.Location = new System.Drawing.Point(326, 38);
			this.cblExifData.Name = "cblExifData";
			this.cblExifData.Size = new System.Drawing.Size(143, 124);
			this.cblExifData.TabIndex = 4;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(539, 75);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.Text = "&Cancel";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(539, 38);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 30);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Keyed Data";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(165, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "File Info";
			// 
			// cblMisc
			// 
			this.cblMisc.CheckOnClick = true;
			this.cblMisc.FormattingEnabled = true;
			this.cblMisc.Items.AddRange(new object[] {
            "File Name (of original)",
            "File Size (of original)"});
			this.cblMisc.Location = new System.Drawing.Point(168, 38);
			this.cblMisc.Name = "cblMisc";
			this.cblMisc.Size = new System.Drawing.Size(143, 124);
			this.cblMisc.TabIndex = 1;
			// 
			// cblKeyedData
			// 
			this.cblKeyedData.CheckOnClick = true;
			this.cblKeyedData.FormattingEnabled = true;
			this.cblKeyedData.Items.AddRange(new object[] {
            "Title",
            "Author",
            "Subject",
            "Keywords",
            "Notes",
            "Description"});
			this.cblKeyedData.Location = new System.Drawing.Point(10, 38);
			this.cblKeyedData.Name = "cblKeyedData";
			this.cblKeyedData.Size = new System.Drawing.Size(143, 124);
			this.cblKeyedData.TabIndex = 0;
			// 
			// cbWebmail
			// 
			this.cbWebmail.AutoSize = true;
			this.cbWebmail.Location = new System.Drawing.Point(480, 107);
			this.cbWebmail.Name = "cbWebmail";
			this.cbWebmail.Size = new System.Drawing.Size(129, 17);
			this.cbWebmail.TabIndex = 2;
			this.cbWebmail.Text = "Using Webmail Client:";
			this.toolTip1.SetToolTip(this.cbWebmail, "Check this box if you are using a Webmail client to send emails.  A file will be " +
        "generated with all data and photos.  This file will be used as an attachment in y" +
        "our email.");
			this.cbWebmail.UseVisualStyleBackColor = true;
			this.cbWebmail.CheckedChanged += new System.EventHandler(this.cbWebmail_CheckedChanged);
			// 
			// cbRemember
			// 
			this.cbRemember.AutoSize = true;
			this.cbRemember.Location = new System.Drawing.Point(523, 336);
			this.cbRemember.Name = "cbRemember";
			this.cbRemember.Size = new System.Drawing.Size(121, 17);
			this.cbRemember.TabIndex = 2;
			this.cbRemember.Text = "Save as the default.";
			this.toolTip1.SetToolTip(this.cbRemember, "This will be a one-time setting if not checked.");
			this.cbRemember.UseVisualStyleBackColor = true;
			this.cbRemember.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(523, 13);
			this.label3.TabIndex = 52;
			this.label3.Text = "By default emails are generated with the photo in the body of the email with the " +
    "chosen data above the photo.";
			// 
			// photoQuality
			// 
			this.photoQuality.Location = new System.Drawing.Point(293, 38);
			this.photoQuality.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.photoQuality.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.photoQuality.Name = "photoQuality";
			this.photoQuality.Size = new System.Drawing.Size(103, 20);
			this.photoQuality.TabIndex = 54;
			this.photoQuality.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.photoQuality, "An higher number means a larger email size but better quality photos.");
			this.photoQuality.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// gbImageSizes
			// 
			this.gbImageSizes.Controls.Add(this.rb1024x768);
			this.gbImageSizes.Controls.Add(this.rb400x300);
			this.gbImageSizes.Controls.Add(this.rb200x150);
			this.gbImageSizes.Controls.Add(this.rb640x480);
			this.gbImageSizes.Controls.Add(this.label8);
			this.gbImageSizes.Controls.Add(this.rbOriginalSize);
			this.gbImageSizes.Controls.Add(this.rb2048x1536);
			this.gbImageSizes.Controls.Add(this.rb800x600);
			this.gbImageSizes.Location = new System.Drawing.Point(8, 6);
			this.gbImageSizes.Name = "gbImageSizes";
			this.gbImageSizes.Size = new System.Drawing.Size(243, 141);
			this.gbImageSizes.TabIndex = 55;
			this.gbImageSizes.TabStop = false;
			this.gbImageSizes.Text = " > Photo Size < ";
			this.toolTip1.SetToolTip(this.gbImageSizes, "The size of the image for the email body.");
			// 
			// rb1024x768
			// 
			this.rb1024x768.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb1024x768.Location = new System.Drawing.Point(138, 45);
			this.rb1024x768.Name = "rb1024x768";
			this.rb1024x768.Size = new System.Drawing.Size(90, 18);
			this.rb1024x768.TabIndex = 60;
			this.rb1024x768.Text = "1024 x 768";
			// 
			// rb400x300
			// 
			this.rb400x300.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb400x300.Location = new System.Drawing.Point(21, 46);
			this.rb400x300.Name = "rb400x300";
			this.rb400x300.Size = new System.Drawing.Size(111, 17);
			this.rb400x300.TabIndex = 62;
			this.rb400x300.Text = "400 x 300";
			// 
			// rb200x150
			// 
			this.rb200x150.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb200x150.Location = new System.Drawing.Point(21, 23);
			this.rb200x150.Name = "rb200x150";
			this.rb200x150.Size = new System.Drawing.Size(111, 17);
			this.rb200x150.TabIndex = 63;
			this.rb200x150.Text = "200 x 150";
			// 
			// rb640x480
			// 
			this.rb640x480.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb640x480.Location = new System.Drawing.Point(21, 69);
			this.rb640x480.Name = "rb640x480";
			this.rb640x480.Size = new System.Drawing.Size(111, 17);
			this.rb640x480.TabIndex = 64;
			this.rb640x480.Text = "640 x 480";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(39, 119);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(174, 13);
			this.label8.TabIndex = 52;
			this.label8.Text = "[Note: Size aspect ratio is retained.]";
			// 
			// rbOriginalSize
			// 
			this.rbOriginalSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbOriginalSize.Location = new System.Drawing.Point(138, 92);
			this.rbOriginalSize.Name = "rbOriginalSize";
			this.rbOriginalSize.Size = new System.Drawing.Size(90, 18);
			this.rbOriginalSize.TabIndex = 59;
			this.rbOriginalSize.Text = "Original Size";
			// 
			// rb2048x1536
			// 
			this.rb2048x1536.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb2048x1536.Location = new System.Drawing.Point(138, 69);
			this.rb2048x1536.Name = "rb2048x1536";
			this.rb2048x1536.Size = new System.Drawing.Size(90, 18);
			this.rb2048x1536.TabIndex = 59;
			this.rb2048x1536.Text = "2048 x 1536";
			// 
			// rb800x600
			// 
			this.rb800x600.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb800x600.Location = new System.Drawing.Point(138, 22);
			this.rb800x600.Name = "rb800x600";
			this.rb800x600.Size = new System.Drawing.Size(90, 18);
			this.rb800x600.TabIndex = 61;
			this.rb800x600.Text = "800 x 600";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(290, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(106, 13);
			this.label5.TabIndex = 52;
			this.label5.Text = "Photo (JPEG) Quality";
			this.toolTip1.SetToolTip(this.label5, "An higher number means a larger email size but better quality photos.");
			// 
			// cbIncludeOriginalAsJpg
			// 
			this.cbIncludeOriginalAsJpg.AutoSize = true;
			this.cbIncludeOriginalAsJpg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbIncludeOriginalAsJpg.Location = new System.Drawing.Point(324, 83);
			this.cbIncludeOriginalAsJpg.Name = "cbIncludeOriginalAsJpg";
			this.cbIncludeOriginalAsJpg.Size = new System.Drawing.Size(379, 17);
			this.cbIncludeOriginalAsJpg.TabIndex = 2;
			this.cbIncludeOriginalAsJpg.Text = "HIDDEN: Convert original to a full size jpg if the original is in another format" +
    ".";
			this.cbIncludeOriginalAsJpg.UseVisualStyleBackColor = true;
			this.cbIncludeOriginalAsJpg.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(606, 13);
			this.label1.TabIndex = 52;
			this.label1.Text = "The following options facilitate changes to this style and are mean for professio" +
    "nals who require a mixture of attachment options.";
			// 
			// rbIncludeOriginal
			// 
			this.rbIncludeOriginal.AutoSize = true;
			this.rbIncludeOriginal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbIncludeOriginal.Location = new System.Drawing.Point(36, 83);
			this.rbIncludeOriginal.Name = "rbIncludeOriginal";
			this.rbIncludeOriginal.Size = new System.Drawing.Size(229, 17);
			this.rbIncludeOriginal.TabIndex = 56;
			this.rbIncludeOriginal.TabStop = true;
			this.rbIncludeOriginal.Text = "Also include original images as attachments";
			this.rbIncludeOriginal.UseVisualStyleBackColor = true;
			// 
			// rbAddAsAttachmentsInstead
			// 
			this.rbAddAsAttachmentsInstead.AutoSize = true;
			this.rbAddAsAttachmentsInstead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAddAsAttachmentsInstead.Location = new System.Drawing.Point(36, 104);
			this.rbAddAsAttachmentsInstead.Name = "rbAddAsAttachmentsInstead";
			this.rbAddAsAttachmentsInstead.Size = new System.Drawing.Size(583, 17);
			this.rbAddAsAttachmentsInstead.TabIndex = 57;
			this.rbAddAsAttachmentsInstead.TabStop = true;
			this.rbAddAsAttachmentsInstead.Text = "Instead of images in the body, include them as attachments.  (Images are converted" +
    " to jpg at the size specified above.)";
			this.rbAddAsAttachmentsInstead.UseVisualStyleBackColor = true;
			// 
			// cbUseAdvOptions
			// 
			this.cbUseAdvOptions.AutoSize = true;
			this.cbUseAdvOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbUseAdvOptions.Location = new System.Drawing.Point(14, 64);
			this.cbUseAdvOptions.Name = "cbUseAdvOptions";
			this.cbUseAdvOptions.Size = new System.Drawing.Size(136, 17);
			this.cbUseAdvOptions.TabIndex = 58;
			this.cbUseAdvOptions.Text = "Use Advanced Options";
			this.cbUseAdvOptions.UseVisualStyleBackColor = true;
			this.cbUseAdvOptions.CheckedChanged += new System.EventHandler(this.cbUseAdvOptions_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbUseAdvOptions);
			this.groupBox2.Controls.Add(this.rbAddAsAttachmentsInstead);
			this.groupBox2.Controls.Add(this.rbIncludeOriginal);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.cbIncludeOriginalAsJpg);
			this.groupBox2.Controls.Add(this.cbExcludeData);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(8, 349);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(668, 155);
			this.groupBox2.TabIndex = 59;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " > Advanced: Photo Attachment Options <";
			// 
			// btnConfigWatermarks
			// 
			this.btnConfigWatermarks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfigWatermarks.Location = new System.Drawing.Point(284, 77);
			this.btnConfigWatermarks.Margin = new System.Windows.Forms.Padding(2);
			this.btnConfigWatermarks.Name = "btnConfigWatermarks";
			this.btnConfigWatermarks.Size = new System.Drawing.Size(124, 24);
			this.btnConfigWatermarks.TabIndex = 60;
			this.btnConfigWatermarks.Text = "Configure &Watermarks";
			this.toolTip1.SetToolTip(this.btnConfigWatermarks, "Set text and graphic watermarks exported images.");
			this.btnConfigWatermarks.Click += new System.EventHandler(this.btnConfigWatermarks_Click);
			// 
			// eMailConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(687, 515);
			this.Controls.Add(this.btnConfigWatermarks);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.gbImageSizes);
			this.Controls.Add(this.photoQuality);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.cbRemember);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "eMailConfig";
			this.ShowInTaskbar = false;
			this.Text = "DBGallary: eMailGallery Configuration";
			this.Load += new System.EventHandler(this.eMailConfig_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.photoQuality)).EndInit();
			this.gbImageSizes.ResumeLayout(false);
			this.gbImageSizes.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Stays null until InitializeComponent creates it, which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Read only on Load to decide whether the save checkbox is shown.
		/// </summary>
		private bool m_bOfferSaveCheckbox = false;
		/// <summary>
		/// Initialised before the constructor body runs, so the instance is available to every
		/// handler, including those raised during Load.
		/// </summary>
		private PhotoDataAccess.ConfigSettings m_configSettings = PhotoDataAccess.ConfigSettings.Instance();

		public eMailConfig(bool bOfferSaveCheckbox)
		{
			//
			// Required for Windows Form Designer support
			//
			m_bOfferSaveCheckbox = bOfferSaveCheckbox;
			// The handlers wired here only matter once the form loads, so storing the flag first
			// has no effect on them.
			InitializeComponent();
		}

		private void eMailConfig_Load(object sender, System.EventArgs e)
		{
			// Visibility is set here rather than in the constructor because InitializeComponent
			// hides the box.
			cbRemember.Visible = m_bOfferSaveCheckbox;
			// Defaults to checked, so Ok saves unless the user clears it. While the box is hidden,
			// Ok always saves.
			cbRemember.Checked = true;
			// Runs after the handlers are wired, so its Checked assignments can trigger the
			// webmail and advanced-option handlers.
			LoadSettings();
		}

		/// <summary>
		/// Every control is set from a GetIntColumn or GetBoolColumn call that falls back to the
		/// matching DEF_ value when nothing is stored.
		/// </summary>
		private void LoadSettings()
		{
			// Read up front but used only when original size is off.
			int nStdSizeChosen = m_configSettings.GetIntColumn(PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_StdSizeChosen, PhotoDataAccess.ConfigSettings.DEF_ConvEmail_StdSizeChosen);
			// Original size takes precedence over any stored size code.
			if(m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailOriginalSize, PhotoDataAccess.ConfigSettings.DEF_EmailOriginalSize))
				rbOriginalSize.Checked = true;
			else
			{
				// Codes 6, 5, 4, 3, 2 and 0 map to the sizes from smallest to largest, and 1 has
				// no button. Any other stored code falls back to 400 x 300.
				if(nStdSizeChosen == (int)PhotoHelpers.ConvStdSizes.Size200x150)
					rb200x150.Checked = true;
				else if(nStdSizeChosen == (int)PhotoHelpers.ConvStdSizes.Size400x300)
					rb400x300.Checked = true;
				else if(nStdSizeChosen == (int)PhotoHelpers.ConvStdSizes.Size640x480)
					rb640x480.Checked = true;
				else if(nStdSizeChosen == (int)PhotoHelpers.ConvStdSizes.Size800x600)
					rb800x600.Checked = true;
				else if(nStdSizeChosen == (int)PhotoHelpers.ConvStdSizes.Size1024x768)
					rb1024x768.Checked = true;
				else if(nStdSizeChosen == (int)PhotoHelpers.ConvStdSizes.Size2048x1536)
					rb2048x1536.Checked = true;
				else
					rb400x300.Checked = true;
			}

			// The stored quality is on a 1–100 scale, and integer division brings it to the 1–10
			// spinner range before conversion, so a stored 75 shows as 7. A stored value that
			// divides to below 1 or above 10 makes the Value setter throw
			// ArgumentOutOfRangeException.
			photoQuality.Value = System.Convert.ToDecimal(m_configSettings.GetIntColumn(PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_JpgQty, PhotoDataAccess.ConfigSettings.DEF_ConvEmail_JpgQty) / 10);
			
			// Indexes follow the Items order given in InitializeComponent. Reordering those items
			// would swap which setting each box controls.
			cblKeyedData.SetItemChecked(0, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataTitle, PhotoDataAccess.ConfigSettings.DEF_EmailIncDataTitle));
			// Index 1 is Author, 2 Subject, 3 Keywords, 4 Notes and 5 Description.
			cblKeyedData.SetItemChecked(1, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataAuthor, PhotoDataAccess.ConfigSettings.DEF_EmailIncDataAuthor));
			cblKeyedData.SetItemChecked(2, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataSubject, PhotoDataAccess.ConfigSettings.DEF_EmailIncDataSubject));
			cblKeyedData.SetItemChecked(3, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataKeywords, PhotoDataAccess.ConfigSettings.DEF_EmailIncDataKeywords));
			cblKeyedData.SetItemChecked(4, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataNotes, PhotoDataAccess.ConfigSettings.DEF_EmailIncDataNotes));
			cblKeyedData.SetItemChecked(5, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataDesc, PhotoDataAccess.ConfigSettings.DEF_EmailIncDataDesc));
			
			// File Info items: index 0 is the file name and index 1 the file size.
			cblMisc.SetItemChecked(0, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncFilename, PhotoDataAccess.ConfigSettings.DEF_EmailIncFilename));
			cblMisc.SetItemChecked(1, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncFilesize, PhotoDataAccess.ConfigSettings.DEF_EmailIncFilesize));

			// Indexes 0–7 follow the Exif item list: camera, date, size, exposure, F number,
			// aperture, ISO and flash.
			cblExifData.SetItemChecked(0, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifCamera, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifCamera));
			cblExifData.SetItemChecked(1, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifDateTaken, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifDateTaken));
			cblExifData.SetItemChecked(2, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifSize, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifSize));
			cblExifData.SetItemChecked(3, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifExposure, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifExposure));
			cblExifData.SetItemChecked(4, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifFNumber, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifFNumber));
			cblExifData.SetItemChecked(5, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifAperture, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifAperture));
			cblExifData.SetItemChecked(6, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifISO, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifISO));
			cblExifData.SetItemChecked(7, m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifFlash, PhotoDataAccess.ConfigSettings.DEF_EmailIncExifFlash));

			// The designer leaves both radios unchecked. If both stored values are true, setting
			// rbIncludeOriginal two lines later unchecks this one. If both are false, neither is
			// checked.
			rbAddAsAttachmentsInstead.Checked = m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvAddAsAttachmentsInstead, PhotoDataAccess.ConfigSettings.DEF_EmailAdvAddAsAttachmentsInstead);
			// An independent checkbox, unaffected by the radio pair.
			cbExcludeData.Checked = m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvExcludeData, PhotoDataAccess.ConfigSettings.DEF_EmailAdvExcludeData);
			rbIncludeOriginal.Checked = m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginal, PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginal);
			cbIncludeOriginalAsJpg.Checked = m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginalAsJpg, PhotoDataAccess.ConfigSettings.DEF_EmailAdvIncludeOriginalAsJpg);

			// Assigning Checked raises cbWebmail_CheckedChanged only if the value differs from the
			// designer default. That handler writes the setting back and runs the toggle before
			// cbUseAdvOptions has been loaded.
			cbWebmail.Checked = m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailUsingWebmail, PhotoDataAccess.ConfigSettings.DEF_EmailUsingWebmail);
			// If this changes the box, cbUseAdvOptions_CheckedChanged runs and writes the same
			// value straight back to the settings.
			cbUseAdvOptions.Checked = m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions, PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions);
			// Order matters here. This call first applies the stored advanced-option state to the
			// four advanced controls. The next call then lets webmail override it.
			ToggleEnableOfAdvOptions(m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions, PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions), false);
			// With webmail on, the advanced checkbox and all four options are disabled. With
			// webmail off, the options are enabled only if the stored advanced setting is true.
			ToggleEnableOfAdvOptions(!cbWebmail.Checked, true);
		}

		/// <summary>
		/// Both the Ok and Cancel buttons close the form; only this path can call StoreSettings.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Nothing is stored when the save checkbox is shown and cleared. The webmail and
			// advanced-option settings were already written by their change handlers, so those
			// persist either way.
			if(cbRemember.Visible && !cbRemember.Checked)
				return;
			StoreSettings();
		}

		/// <summary>
		/// Writes every control back under the same keys LoadSettings reads, so the two methods
		/// must be changed together.
		/// </summary>
		private void StoreSettings()
		{
			// The size code is written only when original size is off, so the previously stored
			// code is kept for the next load.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailOriginalSize, rbOriginalSize.Checked);
			// Example: with 800 x 600 chosen, the flag is written false and then the 800 x 600
			// code is written.
			if(!rbOriginalSize.Checked)
			{
				// Codes must match the mapping in LoadSettings. When no size button is checked, -1
				// is what gets stored.
				int nSizeChosen = -1;
				// The first checked button in this order decides the code. Because the group
				// allows only one checked button, at most one branch matches.
				if(rb200x150.Checked)
					nSizeChosen = (int)PhotoHelpers.ConvStdSizes.Size200x150;
				else if(rb400x300.Checked)
					nSizeChosen = (int)PhotoHelpers.ConvStdSizes.Size400x300;
				else if(rb640x480.Checked)
					nSizeChosen = (int)PhotoHelpers.ConvStdSizes.Size640x480;
				else if(rb800x600.Checked)
					nSizeChosen = (int)PhotoHelpers.ConvStdSizes.Size800x600;
				else if(rb1024x768.Checked)
					nSizeChosen = (int)PhotoHelpers.ConvStdSizes.Size1024x768;
				else if(rb2048x1536.Checked)
					nSizeChosen = (int)PhotoHelpers.ConvStdSizes.Size2048x1536;	// Don't leave it as -1.
				m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_StdSizeChosen, nSizeChosen);
			}

			// Multiplies the spinner back to the stored scale, so 7 is saved as 70. A stored 75
			// loaded and saved unchanged therefore becomes 70.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_ConvEmail_JpgQty, System.Convert.ToInt32(photoQuality.Value * 10));
			
			// Indexes mirror LoadSettings: 0 Title through 5 Description.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataTitle, cblKeyedData.GetItemChecked(0));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataAuthor, cblKeyedData.GetItemChecked(1));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataSubject, cblKeyedData.GetItemChecked(2));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataKeywords, cblKeyedData.GetItemChecked(3));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataNotes, cblKeyedData.GetItemChecked(4));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncDataDesc, cblKeyedData.GetItemChecked(5));
			
			// Index 0 is the file name and index 1 the file size.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncFilename, cblMisc.GetItemChecked(0));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncFilesize, cblMisc.GetItemChecked(1));

			// Same Exif index order as in LoadSettings.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifCamera, cblExifData.GetItemChecked(0));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifDateTaken, cblExifData.GetItemChecked(1));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifSize, cblExifData.GetItemChecked(2));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifExposure, cblExifData.GetItemChecked(3));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifFNumber, cblExifData.GetItemChecked(4));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifAperture, cblExifData.GetItemChecked(5));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifISO, cblExifData.GetItemChecked(6));
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailIncExifFlash, cblExifData.GetItemChecked(7));

			// The two radio buttons share groupBox2, so at most one of these two values is true.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvAddAsAttachmentsInstead, rbAddAsAttachmentsInstead.Checked);
			// Written regardless of whether the advanced options are enabled.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvExcludeData, cbExcludeData.Checked);
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginal, rbIncludeOriginal.Checked);
			// cbIncludeOriginalAsJpg is always hidden, but its stored value is still loaded and
			// saved.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvIncludeOriginalAsJpg, cbIncludeOriginalAsJpg.Checked);
			// The webmail handler may already have written this value; the write is repeated here
			// with the current state.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailUsingWebmail, cbWebmail.Checked);
		}

		/// <summary>
		/// Runs both on user clicks and when LoadSettings or ToggleEnableOfAdvOptions set Checked
		/// programmatically.
		/// </summary>
		private void cbUseAdvOptions_CheckedChanged(object sender, System.EventArgs e)
		{
			// Passing false leaves cbUseAdvOptions' own Enabled state alone and changes only the
			// four option controls.
			ToggleEnableOfAdvOptions(cbUseAdvOptions.Checked, false);
			// Saves immediately, independent of Ok or Cancel. This is the only place the
			// advanced-option setting is written.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions, cbUseAdvOptions.Checked);
		}

		// Toggle options based on the param bOn.  Then, if we're going to reset option
		// (bOn could be set true in some instances) then toggle it back to the right setting.
		// Therefore, we need to have cbUseAdvOptions checked whenever webmail is used.
		// (At the same time, we don't want to affect the configuration setting for it.)
		private void ToggleEnableOfAdvOptions(bool bOn, bool bToggleUseAdvancedCBAlso)
		{
			// Only the webmail path passes true. The advanced checkbox itself is enabled or
			// disabled here, never from its own handler.
			if(bToggleUseAdvancedCBAlso)
			{
				// Trace with webmail on: bOn is false, so the checkbox is disabled. If the stored
				// advanced setting is true, Checked is set, and its handler may briefly enable the
				// options. The lines below then disable them again. With webmail off and the
				// stored setting true, the checkbox and the options end up enabled.
				cbUseAdvOptions.Enabled = bOn;
				// Reads the stored setting rather than the checkbox. Setting Checked here can
				// raise cbUseAdvOptions_CheckedChanged, which toggles the options with the
				// checkbox's value and saves it.
				if(m_configSettings.GetBoolColumn(PhotoDataAccess.ConfigSettings.SETTINGS_EmailAdvUseAdvOptions, PhotoDataAccess.ConfigSettings.DEF_EmailAdvUseAdvOptions))
					cbUseAdvOptions.Checked = true;
				else
					bOn = false;
			}
			// These four lines apply the final bOn, which may have been forced to false above, to
			// every advanced option.
			rbAddAsAttachmentsInstead.Enabled = bOn;
			cbExcludeData.Enabled = bOn;
			rbIncludeOriginal.Enabled = bOn;
			cbIncludeOriginalAsJpg.Enabled = bOn;
		}

		/// <summary>
		/// Also raised by LoadSettings when the loaded value differs from the designer default.
		/// </summary>
		private void cbWebmail_CheckedChanged(object sender, System.EventArgs e)
		{
			// Saves immediately, independent of Ok or Cancel.
			m_configSettings.SetColumnValue(PhotoDataAccess.ConfigSettings.SETTINGS_EmailUsingWebmail, cbWebmail.Checked);
			// Inverted because webmail use disables the advanced options.
			ToggleEnableOfAdvOptions(!cbWebmail.Checked, true);
		}

		private void btnConfigWatermarks_Click(object sender, System.EventArgs e)
		{
			// Opened modally over this dialog. Its result does not affect what this dialog stores.
			WatermarkConfig wmc = new WatermarkConfig();
			// Blocks until the watermark dialog closes, with this form as its owner.
			wmc.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so it is released here.
			wmc.Dispose();
		}
	}
}

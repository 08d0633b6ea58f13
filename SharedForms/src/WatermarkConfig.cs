/*
 * Edits the watermark settings in the shared ConfigSettings instance and shows a live preview of
 * them on a sample image. Load copies the stored values into the controls, keeps a snapshot of
 * what they show and draws the first preview. After that, each checkbox, position or file change
 * saves the whole form through SaveToConfig and redraws, both inside ApplyToSample. OK leaves
 * those saved values in place, while Cancel or any other close writes the snapshot back through
 * RestoreToConfig. The text position lives only in the back colours of nine buttons and the image
 * position in nine radio buttons, and every read and write of either goes through the matching
 * Set/Get pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PhotoGlobals;
using PhotoDataAccess;
using PhotoMidTier;
using PhotoHelpers;

namespace SharedForms
{
	/// <summary>
	/// Summary description for WatermarkConfig.
	/// </summary>
	public class WatermarkConfig : System.Windows.Forms.Form
	{
		#region > Data Members <

		private System.Windows.Forms.CheckBox cbText;
		private System.Windows.Forms.CheckBox cbImage;
		private System.Windows.Forms.TextBox tbTextWatermark;
		private System.Windows.Forms.TextBox tbImageLocation;
		private System.Windows.Forms.Button btnBrowseForImg;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		/// <summary>
		/// The nine text position buttons sit in groupBox1 as a three by three grid, with columns
		/// at x 10, 74 and 137 and rows at y 18, about 40 and 65, matching the nine BoxLocation
		/// cases.
		/// </summary>
		private System.Windows.Forms.Button btnTextTopLeft;
		private System.Windows.Forms.Button btnTextBottomLeft;
		private System.Windows.Forms.Button btnTextCenter;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnTextCenterLeft;
		private System.Windows.Forms.Button btnTextTopRight;
		private System.Windows.Forms.Button btnTextTopCenter;
        private System.Windows.Forms.Button btnTextBottomRight;
        private System.Windows.Forms.Button btnTextBottomCenter;
        private System.Windows.Forms.Button btnTextCenterRight;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// The nine image position radio buttons share groupBox3, so WinForms keeps at most one of
		/// them checked.
		/// </summary>
		private System.Windows.Forms.RadioButton rbImgBottomRight;
		private System.Windows.Forms.RadioButton rbImgCenterRight;
		private System.Windows.Forms.RadioButton rbImgTopRight;
		private System.Windows.Forms.RadioButton rbImgBottomCenter;
        private System.Windows.Forms.RadioButton rbImgCenter;
		private System.Windows.Forms.RadioButton rbImgTopCenter;
		private System.Windows.Forms.RadioButton rbImgBottomLeft;
		private System.Windows.Forms.RadioButton rbImgCenterLeft;
		private System.Windows.Forms.RadioButton rbImgTopLeft;
		private System.Windows.Forms.FontDialog fontdlgTextWatermark;
        /// <summary>
        /// Writes made here go straight to this settings object, which is why Cancel has to write
        /// the old values back.
        /// </summary>
        ConfigSettings m_configSettings = ConfigSettings.Instance();
		
		/// <summary>
		/// This unwatermarked sample is the source for every preview render. It is never shown, and
		/// is disposed with the dialog.
		/// </summary>
		private System.Drawing.Image m_imagePreview = 
            System.Drawing.Image.FromFile((Settings.InstallFolder + "\\Misc Imgs\\WatermarkSample.jpg").Replace('\\', '/'));

		/// <summary>
		/// Snapshot of the settings as loaded. RestoreToConfig writes these back.
		/// </summary>
		bool m_bTextIncluded	= false;
		bool m_bImgIncluded		= false;
		String m_strText		= "";
		String m_strImgFilename	= "";
		int m_iTextPos			= 0;
		int m_iImgPos			= 0;

		/// <summary>
		/// Stays true until Load has finished filling the controls.
		/// </summary>
		bool m_bInitializing	= true;

        private System.Windows.Forms.Button btnRefreshSample;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds toolTip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// Only builds the controls and wires their handlers. No Checked value is set here, so no
		/// change handler fires before Load.
		/// </summary>
		public WatermarkConfig()
		{
			InitializeComponent();
		}

        #region > Event Handlers <

        /// <summary>
        /// Runs once when the form is first shown. It must finish with m_bInitializing set to
        /// false, or later changes would redraw without saving.
        /// </summary>
        private void WatermarkConfig_Load(object sender, System.EventArgs e)
        {
            // This image is disposed by the first ApplyToSample call, which replaces it.
            pictureBoxPreview.Image = System.Drawing.Image.FromFile((Settings.InstallFolder + 
                "\\Misc Imgs\\WatermarkSample.jpg").Replace('\\', '/'));
            
            // text watermark
            cbText.Checked = m_bTextIncluded = m_configSettings.GetBoolColumn(
                ConfigSettings.SETTINGS_WM_INCL_TEXT, 
                ConfigSettings.DEF_WM_INCL_TEXT);
            // Setting text boxes fires nothing, since neither text box has a change handler.
            tbTextWatermark.Text = m_strText = m_configSettings.GetStrColumn(
                ConfigSettings.SETTINGS_WM_TEXT, 
                ConfigSettings.DEF_WM_TEXT);
            
            // image watermark
            cbImage.Checked = m_bImgIncluded = m_configSettings.GetBoolColumn(
                ConfigSettings.SETTINGS_WM_INCL_IMG, 
                ConfigSettings.DEF_WM_INCL_IMG);
            // The browse dialog later opens in this path's folder.
            tbImageLocation.Text = m_strImgFilename = m_configSettings.GetStrColumn(
                ConfigSettings.SETTINGS_WM_FILENAME, 
                ConfigSettings.DEF_WM_FILENAME);
            
            // These must run before the snapshot below, because the Get methods read whatever the
            // controls show.
            SetTextPos();
            // Checking a radio button here fires its CheckedChanged handler. Because
            // m_bInitializing is still true, that call to ApplyToSample only redraws the preview.
            SetImgPos();

            // Positions are read back from the controls rather than kept as stored. A stored value
            // outside the nine cases lands on bottom right, so Cancel restores the value the
            // dialog actually showed.
            m_iTextPos = GetTextPos();
            m_iImgPos = GetImgPos();

            // The first preview is drawn from the stored settings without saving, because
            // m_bInitializing is still true.
            ApplyToSample();

            // From here on, every change handler saves before it redraws.
            m_bInitializing = false;
        }

        /// <summary>
        /// The shared step behind every checkbox, position, browse and refresh action. It disposes
        /// the old preview, saves all six settings once loading is done, renders a fresh preview
        /// and repaints it straight away.
        /// </summary>
        private void ApplyToSample()
        {
            // The previous preview is disposed before it is replaced. The first call disposes the
            // image loaded in Load.
            if (pictureBoxPreview.Image != null)
                pictureBoxPreview.Image.Dispose();

            // Skipped while Load runs. Setting the checkboxes and radio buttons there fires their
            // change handlers, which would otherwise save half-loaded controls over the stored
            // settings before SetTextPos and SetImgPos have read them.
            if (!m_bInitializing)
            {
                SaveToConfig();
            }
            // The call is given no watermark settings of its own, so the settings are saved above
            // before the preview is drawn. The source is always the untouched m_imagePreview, so
            // watermarks never stack up on the preview.
            pictureBoxPreview.Image = Watermarks.AddWatermark(m_imagePreview, "");
            // Refresh paints at once instead of waiting for the next paint message.
            pictureBoxPreview.Refresh();
            // Lets the repaint happen now, even while a click handler is still running.
            Application.DoEvents();
        }

		// text positioning selectors
		#region	> Text Position Selectors <
		private void SetTextPos()
		{
			// Resets all nine buttons first so that only the button chosen below carries the
			// highlight.
			ClearTextPos();

			// The selected text position is kept only as a ControlText back colour. GetTextPos and
			// SaveToConfig depend on exactly one button having it. The default case covers
			// BottomRight and any unknown value.
			switch( (BoxLocation) m_configSettings.GetIntColumn(
                ConfigSettings.SETTINGS_WM_TEXT_POS, 
                ConfigSettings.DEF_WM_TEXT_POS) )
			{
				case BoxLocation.TopLeft:
					btnTextTopLeft.BackColor		= System.Drawing.SystemColors.ControlText;
					break;
				case BoxLocation.TopCenter:
					btnTextTopCenter.BackColor		= System.Drawing.SystemColors.ControlText;
					break;
				case BoxLocation.TopRight:
					btnTextTopRight.BackColor		= System.Drawing.SystemColors.ControlText;
					break;
				case BoxLocation.CenterLeft:
					btnTextCenterLeft.BackColor		= System.Drawing.SystemColors.ControlText;
					break;
				case BoxLocation.Center:
					btnTextCenter.BackColor			= System.Drawing.SystemColors.ControlText;
					break;
				case BoxLocation.CenterRight:
					btnTextCenterRight.BackColor	= System.Drawing.SystemColors.ControlText;
					break;
				case BoxLocation.BottomLeft:
					btnTextBottomLeft.BackColor		= System.Drawing.SystemColors.ControlText;
					break;
				case BoxLocation.BottomCenter:
					btnTextBottomCenter.BackColor	= System.Drawing.SystemColors.ControlText;
					break;
				// Example: a stored value of 42 matches no case, so BottomRight is highlighted and
				// GetTextPos later returns BottomRight.
				default:
					btnTextBottomRight.BackColor	= System.Drawing.SystemColors.ControlText;
					break;
			}
		}

		/// <summary>
		/// After this call no button counts as selected, and GetTextPos would return BottomRight
		/// until one is highlighted again.
		/// </summary>
		private void ClearTextPos()
		{
			btnTextTopLeft.BackColor		= 
				btnTextTopCenter.BackColor	= 
				btnTextTopRight.BackColor	= 
				btnTextCenterLeft.BackColor	= 
				btnTextCenter.BackColor		= 
				btnTextCenterRight.BackColor= 
				btnTextBottomLeft.BackColor = 
				btnTextBottomCenter.BackColor=
				btnTextBottomRight.BackColor= System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Reads the text position back from the button colours, checking from top left to bottom
		/// center. Example: after SelectTextPosBtn(btnTextCenter), only btnTextCenter has
		/// ControlText, so the result is (int)BoxLocation.Center.
		/// </summary>
		private int GetTextPos()
		{
			BoxLocation iRetVal;

			// The first highlighted button wins. If none is highlighted, the result is
			// BottomRight.
			if(btnTextTopLeft.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.TopLeft;
			else if(btnTextTopCenter.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.TopCenter;
			else if(btnTextTopRight.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.TopRight;
			else if(btnTextCenterLeft.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.CenterLeft;
			else if(btnTextCenter.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.Center;
			else if(btnTextCenterRight.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.CenterRight;
			else if(btnTextBottomLeft.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.BottomLeft;
			else if(btnTextBottomCenter.BackColor == System.Drawing.SystemColors.ControlText)
				iRetVal = BoxLocation.BottomCenter;
			else
				iRetVal = BoxLocation.BottomRight;
  
			// Returned as int because SetColumnValue and the m_iTextPos snapshot both take the
			// numeric value.
			return (int) iRetVal;
		}
        #endregion

		// image positioning selectors
		#region	> Image Position Selectors <
		private void SetImgPos()
		{
			// No clearing is needed because these radio buttons share a group box, so checking one
			// unchecks the rest. Checking one also fires its CheckedChanged handler.
			switch( (BoxLocation) m_configSettings.GetIntColumn(
                ConfigSettings.SETTINGS_WM_IMG_POS, 
                ConfigSettings.DEF_WM_IMG_POS) )
			{
				// Each case maps one BoxLocation to the radio button at the same grid place as the
				// matching text button.
				case BoxLocation.TopLeft:
					rbImgTopLeft.Checked			= true;
					break;
				case BoxLocation.TopCenter:
					rbImgTopCenter.Checked			= true;
					break;
				case BoxLocation.TopRight:
					rbImgTopRight.Checked			= true;
					break;
				case BoxLocation.CenterLeft:
					rbImgCenterLeft.Checked			= true;
					break;
				case BoxLocation.Center:
					rbImgCenter.Checked				= true;
					break;
				case BoxLocation.CenterRight:
					rbImgCenterRight.Checked		= true;
					break;
				case BoxLocation.BottomLeft:
					rbImgBottomLeft.Checked			= true;
					break;
				case BoxLocation.BottomCenter:
					rbImgBottomCenter.Checked		= true;
					break;
				default:
					rbImgBottomRight.Checked		= true;
					break;
			}
		}

		/// <summary>
		/// Reads the image position from the radio buttons for SaveToConfig and for the snapshot
		/// taken in Load.
		/// </summary>
		private int GetImgPos()
		{
			BoxLocation iRetVal;
			
			// The first checked button wins. If none is checked, the result is BottomRight.
			if(rbImgTopLeft.Checked)
				iRetVal = BoxLocation.TopLeft;
			else if(rbImgTopCenter.Checked)
				iRetVal = BoxLocation.TopCenter;
			else if(rbImgTopRight.Checked)
				iRetVal = BoxLocation.TopRight;
			else if(rbImgCenterLeft.Checked)
				iRetVal = BoxLocation.CenterLeft;
			else if(rbImgCenter.Checked)
				iRetVal = BoxLocation.Center;
			else if(rbImgCenterRight.Checked)
				iRetVal = BoxLocation.CenterRight;
			else if(rbImgBottomLeft.Checked)
				iRetVal = BoxLocation.BottomLeft;
			else if(rbImgBottomCenter.Checked)
				iRetVal = BoxLocation.BottomCenter;
			else
				iRetVal = BoxLocation.BottomRight;

			// Returned as int for the same reason as GetTextPos.
			return (int) iRetVal;
		}
		#endregion

		// save/restore
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The text boxes have no change handler, so typed text is saved only here, by Refresh,
			// or by any other change. Any other close writes back the snapshot taken in Load.
			SaveToConfig();
			// DialogResult has to be OK before Close, because FormClosing checks it and would
			// otherwise undo the save just made.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// btnCancel also has DialogResult.Cancel set in the designer, so the form's result is not
		/// OK when it closes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Every change was already saved as it was made, so Cancel writes back the snapshot
			// taken in Load.
			RestoreToConfig();
			// Close raises FormClosing, which sees a result other than OK and writes the same
			// snapshot again, so the stored values end the same.
			Close();
		}

		/// <summary>
		/// Runs on every close, including OK, Cancel and the title bar close box. Only an OK result
		/// keeps the values saved while the dialog was open.
		/// </summary>
		private void WatermarkConfig_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The close box also closes without OK, so the changes saved as they were made are
			// undone as on Cancel.
			if (DialogResult != DialogResult.OK)
				RestoreToConfig();
		}

		/// <summary>
		/// Positions come from the button colours and the radio buttons, not from the snapshot
		/// fields.
		/// </summary>
		private void SaveToConfig()
		{
			// Writes all six settings each time, so after any call the store matches every
			// control, the text boxes included.
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_INCL_TEXT, cbText.Checked);
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_TEXT, tbTextWatermark.Text);

			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_INCL_IMG, cbImage.Checked);
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_FILENAME, tbImageLocation.Text);

			// The positions are read from the controls at this moment, not from the snapshot
			// fields.
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_TEXT_POS, GetTextPos());
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_IMG_POS, GetImgPos());
		}

		/// <summary>
		/// Writes back the six values captured in Load. It changes only the store, not the
		/// controls, which is enough because the form is closing whenever it runs.
		/// </summary>
		private void RestoreToConfig()
		{
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_INCL_TEXT, m_bTextIncluded);
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_TEXT, m_strText);

			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_INCL_IMG, m_bImgIncluded);
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_FILENAME, m_strImgFilename);

			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_TEXT_POS, m_iTextPos);
			m_configSettings.SetColumnValue(ConfigSettings.SETTINGS_WM_IMG_POS, m_iImgPos);
		}

		// format changed events
		#region > Setting Watermarks <
		private void btnBrowseForImg_Click(object sender, System.EventArgs e)
		{
            // A new dialog is made on each click, so nothing from an earlier browse carries over.
            OpenFileDialog dlg = new OpenFileDialog();

            // The first filter entry lists the image extensions, and All files is offered second.
            dlg.Filter = "Supported Graphic Files (*.jpg, *.bmp, *.gif, *.png, *.dib, *.tif, *.tiff)|*.jpg;*.jpeg;*.jpe; *.bmp;*.gif;*.png;*.dib;*.tif;*.tiff|All files (*.*)|*.*";
            // The dialog opens in the folder of the current watermark image.
            dlg.InitialDirectory = FileUtils.StripFilename(tbImageLocation.Text);
            // Multiselect is off, so FileName holds at most one path.
            dlg.Multiselect = false;
            dlg.Title = "DBGallery: Open Watermark Image";
            // The dialog itself refuses names of files that do not exist.
            dlg.CheckFileExists = true;
            dlg.AddExtension = false;

            // Passing this makes the form the owner, so the file dialog opens modal over it.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Only an existing file updates the path and the preview. A missing file leaves
                // both unchanged.
                if (FileUtils.FileExists(dlg.FileName))
                {
                    // Setting Text fires no handler, so ApplyToSample is called directly to save
                    // the new path and redraw.
                    tbImageLocation.Text = dlg.FileName;
                    ApplyToSample();
                }
            }
        }

		/// <summary>
		/// Shared by all nine text position click handlers. It leaves exactly one button
		/// highlighted, then saves and redraws.
		/// </summary>
		private void SelectTextPosBtn(System.Windows.Forms.Button btn)
		{
			btn.BackColor = System.Drawing.SystemColors.ControlText;

			ClearTextPos();

			// The highlight must come after ClearTextPos and before ApplyToSample, because
			// ApplyToSample saves the position read from the back colours.
			btn.BackColor = System.Drawing.SystemColors.ControlText;

			ApplyToSample();
		}

		/// <summary>
		/// Each text position handler passes its own button, so the highlighted button and the
		/// saved position always match.
		/// </summary>
		private void btnTextTopLeft_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextTopLeft);
		}

		private void btnTextTopCenter_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextTopCenter);
		}

		private void btnTextTopRight_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextTopRight);
		}

		private void btnTextCenterLeft_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextCenterLeft);
		}

		private void btnTextCenter_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextCenter);
		}

		private void btnTextCenterRight_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextCenterRight);
		}

		private void btnTextBottomLeft_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextBottomLeft);
		}

		private void btnTextBottomCenter_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextBottomCenter);
		}

		private void btnTextBottomRight_Click(object sender, System.EventArgs e)
		{
			SelectTextPosBtn(btnTextBottomRight);
		}

		/// <summary>
		/// Toggling the checkbox saves and redraws at once.
		/// </summary>
		private void cbText_CheckedChanged(object sender, System.EventArgs e)
		{
			// Also fires when Load sets the checkbox. During loading this only redraws.
			ApplyToSample();
		}

		/// <summary>
		/// Same as the text checkbox: it saves both checkbox states along with every other setting,
		/// then redraws.
		/// </summary>
		private void cbImage_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		/// <summary>
		/// CheckedChanged fires for the button that loses the check as well as the one that gains
		/// it, so a single click usually runs ApplyToSample twice.
		/// </summary>
		private void rbImgTopLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgTopCenter_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgTopRight_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgCenterLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgCenter_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgCenterRight_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgBottomLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgBottomCenter_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}

		private void rbImgBottomRight_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyToSample();
		}
        #endregion

        /// <summary>
        /// Needed after editing the watermark text, which triggers no preview or save on its own.
        /// </summary>
        private void btnRefreshSample_Click(object sender, System.EventArgs e)
        {
            // Saves the typed watermark text as well, since SaveToConfig reads both text boxes.
            ApplyToSample();
        }
        #endregion
		
		#region > Dispose <
		/// <summary>
		/// Besides the designer components, it releases the two images the form owns: the sample
		/// source and the last rendered preview.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds toolTip1, the only component created with a container.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			if ( disposing )
			{
				// The two images are disposed before base.Dispose, which disposes the controls,
				// pictureBoxPreview among them.
				m_imagePreview.Dispose();
				if (pictureBoxPreview.Image != null)
					pictureBoxPreview.Image.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region > Designer Generated Code <
		/// <summary>
		/// Designer layout. The two text boxes get no change handler, which is why typed text
		/// reaches the store only through a later save. pictureBoxPreview uses AutoSize, so it
		/// takes the size of each rendered preview rather than its designed 350 by 263.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatermarkConfig));
            this.cbText = new System.Windows.Forms.CheckBox();
            this.cbImage = new System.Windows.Forms.CheckBox();
            this.tbTextWatermark = new System.Windows.Forms.TextBox();
            this.tbImageLocation = new System.Windows.Forms.TextBox();
            this.btnBrowseForImg = new System.Windows.Forms.Button();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.btnTextTopLeft = new System.Windows.Forms.Button();
            this.btnTextBottomLeft = new System.Windows.Forms.Button();
            this.btnTextCenter = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTextCenterLeft = new System.Windows.Forms.Button();
            this.btnTextTopRight = new System.Windows.Forms.Button();
            this.btnTextTopCenter = new System.Windows.Forms.Button();
            this.btnTextCenterRight = new System.Windows.Forms.Button();
            this.btnTextBottomRight = new System.Windows.Forms.Button();
            this.btnTextBottomCenter = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbImgBottomRight = new System.Windows.Forms.RadioButton();
            this.rbImgCenterRight = new System.Windows.Forms.RadioButton();
            this.rbImgTopRight = new System.Windows.Forms.RadioButton();
            this.rbImgBottomCenter = new System.Windows.Forms.RadioButton();
            this.rbImgCenter = new System.Windows.Forms.RadioButton();
            this.rbImgTopCenter = new System.Windows.Forms.RadioButton();
            this.rbImgBottomLeft = new System.Windows.Forms.RadioButton();
            this.rbImgCenterLeft = new System.Windows.Forms.RadioButton();
            this.rbImgTopLeft = new System.Windows.Forms.RadioButton();
            this.fontdlgTextWatermark = new System.Windows.Forms.FontDialog();
            this.btnRefreshSample = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbText
            // 
            this.cbText.AutoSize = true;
            this.cbText.Location = new System.Drawing.Point(21, 14);
            this.cbText.Name = "cbText";
            this.cbText.Size = new System.Drawing.Size(140, 17);
            this.cbText.TabIndex = 1;
            this.cbText.Text = "Include &Text Watermark";
            this.cbText.UseVisualStyleBackColor = true;
            this.cbText.CheckedChanged += new System.EventHandler(this.cbText_CheckedChanged);
            // 
            // cbImage
            // 
            this.cbImage.AutoSize = true;
            this.cbImage.Location = new System.Drawing.Point(351, 14);
            this.cbImage.Name = "cbImage";
            this.cbImage.Size = new System.Drawing.Size(148, 17);
            this.cbImage.TabIndex = 2;
            this.cbImage.Text = "Include &Image Watermark";
            this.cbImage.UseVisualStyleBackColor = true;
            this.cbImage.CheckedChanged += new System.EventHandler(this.cbImage_CheckedChanged);
            // 
            // tbTextWatermark
            // 
            this.tbTextWatermark.Location = new System.Drawing.Point(21, 37);
            this.tbTextWatermark.Name = "tbTextWatermark";
            this.tbTextWatermark.Size = new System.Drawing.Size(295, 20);
            this.tbTextWatermark.TabIndex = 3;
            // 
            // tbImageLocation
            // 
            this.tbImageLocation.Location = new System.Drawing.Point(351, 37);
            this.tbImageLocation.Name = "tbImageLocation";
            this.tbImageLocation.Size = new System.Drawing.Size(242, 20);
            this.tbImageLocation.TabIndex = 3;
            // 
            // btnBrowseForImg
            // 
            this.btnBrowseForImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseForImg.Location = new System.Drawing.Point(600, 35);
            this.btnBrowseForImg.Name = "btnBrowseForImg";
            this.btnBrowseForImg.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseForImg.TabIndex = 4;
            this.btnBrowseForImg.Text = "Browse";
            this.btnBrowseForImg.UseVisualStyleBackColor = true;
            this.btnBrowseForImg.Click += new System.EventHandler(this.btnBrowseForImg_Click);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview.Location = new System.Drawing.Point(173, 240);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(350, 263);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxPreview.TabIndex = 5;
            this.pictureBoxPreview.TabStop = false;
            // 
            // btnTextTopLeft
            // 
            this.btnTextTopLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextTopLeft.Location = new System.Drawing.Point(10, 18);
            this.btnTextTopLeft.Name = "btnTextTopLeft";
            this.btnTextTopLeft.Size = new System.Drawing.Size(38, 12);
            this.btnTextTopLeft.TabIndex = 6;
            this.btnTextTopLeft.UseVisualStyleBackColor = true;
            this.btnTextTopLeft.Click += new System.EventHandler(this.btnTextTopLeft_Click);
            // 
            // btnTextBottomLeft
            // 
            this.btnTextBottomLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextBottomLeft.Location = new System.Drawing.Point(10, 65);
            this.btnTextBottomLeft.Name = "btnTextBottomLeft";
            this.btnTextBottomLeft.Size = new System.Drawing.Size(38, 12);
            this.btnTextBottomLeft.TabIndex = 6;
            this.btnTextBottomLeft.UseVisualStyleBackColor = true;
            this.btnTextBottomLeft.Click += new System.EventHandler(this.btnTextBottomLeft_Click);
            // 
            // btnTextCenter
            // 
            this.btnTextCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextCenter.Location = new System.Drawing.Point(74, 41);
            this.btnTextCenter.Name = "btnTextCenter";
            this.btnTextCenter.Size = new System.Drawing.Size(38, 12);
            this.btnTextCenter.TabIndex = 6;
            this.btnTextCenter.UseVisualStyleBackColor = true;
            this.btnTextCenter.Click += new System.EventHandler(this.btnTextCenter_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTextCenterLeft);
            this.groupBox1.Controls.Add(this.btnTextTopRight);
            this.groupBox1.Controls.Add(this.btnTextTopCenter);
            this.groupBox1.Controls.Add(this.btnTextCenterRight);
            this.groupBox1.Controls.Add(this.btnTextBottomRight);
            this.groupBox1.Controls.Add(this.btnTextBottomCenter);
            this.groupBox1.Controls.Add(this.btnTextCenter);
            this.groupBox1.Controls.Add(this.btnTextBottomLeft);
            this.groupBox1.Controls.Add(this.btnTextTopLeft);
            this.groupBox1.Location = new System.Drawing.Point(21, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 86);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " > Position < ";
            // 
            // btnTextCenterLeft
            // 
            this.btnTextCenterLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextCenterLeft.Location = new System.Drawing.Point(10, 40);
            this.btnTextCenterLeft.Name = "btnTextCenterLeft";
            this.btnTextCenterLeft.Size = new System.Drawing.Size(38, 12);
            this.btnTextCenterLeft.TabIndex = 6;
            this.btnTextCenterLeft.UseVisualStyleBackColor = true;
            this.btnTextCenterLeft.Click += new System.EventHandler(this.btnTextCenterLeft_Click);
            // 
            // btnTextTopRight
            // 
            this.btnTextTopRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextTopRight.Location = new System.Drawing.Point(137, 18);
            this.btnTextTopRight.Name = "btnTextTopRight";
            this.btnTextTopRight.Size = new System.Drawing.Size(38, 12);
            this.btnTextTopRight.TabIndex = 6;
            this.btnTextTopRight.UseVisualStyleBackColor = true;
            this.btnTextTopRight.Click += new System.EventHandler(this.btnTextTopRight_Click);
            // 
            // btnTextTopCenter
            // 
            this.btnTextTopCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextTopCenter.Location = new System.Drawing.Point(74, 18);
            this.btnTextTopCenter.Name = "btnTextTopCenter";
            this.btnTextTopCenter.Size = new System.Drawing.Size(38, 12);
            this.btnTextTopCenter.TabIndex = 6;
            this.btnTextTopCenter.UseVisualStyleBackColor = true;
            this.btnTextTopCenter.Click += new System.EventHandler(this.btnTextTopCenter_Click);
            // 
            // btnTextCenterRight
            // 
            this.btnTextCenterRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextCenterRight.Location = new System.Drawing.Point(137, 40);
            this.btnTextCenterRight.Name = "btnTextCenterRight";
            this.btnTextCenterRight.Size = new System.Drawing.Size(38, 12);
            this.btnTextCenterRight.TabIndex = 6;
            this.btnTextCenterRight.UseVisualStyleBackColor = true;
            this.btnTextCenterRight.Click += new System.EventHandler(this.btnTextCenterRight_Click);
            // 
            // btnTextBottomRight
            // 
            this.btnTextBottomRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextBottomRight.Location = new System.Drawing.Point(137, 65);
            this.btnTextBottomRight.Name = "btnTextBottomRight";
            this.btnTextBottomRight.Size = new System.Drawing.Size(38, 12);
            this.btnTextBottomRight.TabIndex = 6;
            this.btnTextBottomRight.UseVisualStyleBackColor = true;
            this.btnTextBottomRight.Click += new System.EventHandler(this.btnTextBottomRight_Click);
            // 
            // btnTextBottomCenter
            // 
            this.btnTextBottomCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextBottomCenter.Location = new System.Drawing.Point(74, 65);
            this.btnTextBottomCenter.Name = "btnTextBottomCenter";
            this.btnTextBottomCenter.Size = new System.Drawing.Size(38, 12);
            this.btnTextBottomCenter.TabIndex = 6;
            this.btnTextBottomCenter.UseVisualStyleBackColor = true;
            this.btnTextBottomCenter.Click += new System.EventHandler(this.btnTextBottomCenter_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Example: Copyright(c) 2007, Sample Photo Co.";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(357, 194);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 24);
            this.btnCancel.TabIndex = 57;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(258, 194);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 24);
            this.btnOK.TabIndex = 56;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbImgBottomRight);
            this.groupBox3.Controls.Add(this.rbImgCenterRight);
            this.groupBox3.Controls.Add(this.rbImgTopRight);
            this.groupBox3.Controls.Add(this.rbImgBottomCenter);
            this.groupBox3.Controls.Add(this.rbImgCenter);
            this.groupBox3.Controls.Add(this.rbImgTopCenter);
            this.groupBox3.Controls.Add(this.rbImgBottomLeft);
            this.groupBox3.Controls.Add(this.rbImgCenterLeft);
            this.groupBox3.Controls.Add(this.rbImgTopLeft);
            this.groupBox3.Location = new System.Drawing.Point(351, 83);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(187, 86);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " > Position < ";
            // 
            // rbImgBottomRight
            // 
            this.rbImgBottomRight.AutoSize = true;
            this.rbImgBottomRight.Location = new System.Drawing.Point(167, 66);
            this.rbImgBottomRight.Name = "rbImgBottomRight";
            this.rbImgBottomRight.Size = new System.Drawing.Size(14, 13);
            this.rbImgBottomRight.TabIndex = 6;
            this.rbImgBottomRight.TabStop = true;
            this.rbImgBottomRight.UseVisualStyleBackColor = true;
            this.rbImgBottomRight.CheckedChanged += new System.EventHandler(this.rbImgBottomRight_CheckedChanged);
            // 
            // rbImgCenterRight
            // 
            this.rbImgCenterRight.AutoSize = true;
            this.rbImgCenterRight.Location = new System.Drawing.Point(167, 42);
            this.rbImgCenterRight.Name = "rbImgCenterRight";
            this.rbImgCenterRight.Size = new System.Drawing.Size(14, 13);
            this.rbImgCenterRight.TabIndex = 5;
            this.rbImgCenterRight.TabStop = true;
            this.rbImgCenterRight.UseVisualStyleBackColor = true;
            this.rbImgCenterRight.CheckedChanged += new System.EventHandler(this.rbImgCenterRight_CheckedChanged);
            // 
            // rbImgTopRight
            // 
            this.rbImgTopRight.AutoSize = true;
            this.rbImgTopRight.Location = new System.Drawing.Point(167, 20);
            this.rbImgTopRight.Name = "rbImgTopRight";
            this.rbImgTopRight.Size = new System.Drawing.Size(14, 13);
            this.rbImgTopRight.TabIndex = 4;
            this.rbImgTopRight.TabStop = true;
            this.rbImgTopRight.UseVisualStyleBackColor = true;
            this.rbImgTopRight.CheckedChanged += new System.EventHandler(this.rbImgTopRight_CheckedChanged);
            // 
            // rbImgBottomCenter
            // 
            this.rbImgBottomCenter.AutoSize = true;
            this.rbImgBottomCenter.Location = new System.Drawing.Point(86, 66);
            this.rbImgBottomCenter.Name = "rbImgBottomCenter";
            this.rbImgBottomCenter.Size = new System.Drawing.Size(14, 13);
            this.rbImgBottomCenter.TabIndex = 3;
            this.rbImgBottomCenter.TabStop = true;
            this.rbImgBottomCenter.UseVisualStyleBackColor = true;
            this.rbImgBottomCenter.CheckedChanged += new System.EventHandler(this.rbImgBottomCenter_CheckedChanged);
            // 
            // rbImgCenter
            // 
            this.rbImgCenter.AutoSize = true;
            this.rbImgCenter.Location = new System.Drawing.Point(86, 42);
            this.rbImgCenter.Name = "rbImgCenter";
            this.rbImgCenter.Size = new System.Drawing.Size(14, 13);
            this.rbImgCenter.TabIndex = 2;
            this.rbImgCenter.TabStop = true;
            this.rbImgCenter.UseVisualStyleBackColor = true;
            this.rbImgCenter.CheckedChanged += new System.EventHandler(this.rbImgCenter_CheckedChanged);
            // 
            // rbImgTopCenter
            // 
            this.rbImgTopCenter.AutoSize = true;
            this.rbImgTopCenter.Location = new System.Drawing.Point(86, 20);
            this.rbImgTopCenter.Name = "rbImgTopCenter";
            this.rbImgTopCenter.Size = new System.Drawing.Size(14, 13);
            this.rbImgTopCenter.TabIndex = 1;
            this.rbImgTopCenter.TabStop = true;
            this.rbImgTopCenter.UseVisualStyleBackColor = true;
            this.rbImgTopCenter.CheckedChanged += new System.EventHandler(this.rbImgTopCenter_CheckedChanged);
            // 
            // rbImgBottomLeft
            // 
            this.rbImgBottomLeft.AutoSize = true;
            this.rbImgBottomLeft.Location = new System.Drawing.Point(6, 66);
            this.rbImgBottomLeft.Name = "rbImgBottomLeft";
            this.rbImgBottomLeft.Size = new System.Drawing.Size(14, 13);
            this.rbImgBottomLeft.TabIndex = 0;
            this.rbImgBottomLeft.TabStop = true;
            this.rbImgBottomLeft.UseVisualStyleBackColor = true;
            this.rbImgBottomLeft.CheckedChanged += new System.EventHandler(this.rbImgBottomLeft_CheckedChanged);
            // 
            // rbImgCenterLeft
            // 
            this.rbImgCenterLeft.AutoSize = true;
            this.rbImgCenterLeft.Location = new System.Drawing.Point(6, 42);
            this.rbImgCenterLeft.Name = "rbImgCenterLeft";
            this.rbImgCenterLeft.Size = new System.Drawing.Size(14, 13);
            this.rbImgCenterLeft.TabIndex = 0;
            this.rbImgCenterLeft.TabStop = true;
            this.rbImgCenterLeft.UseVisualStyleBackColor = true;
            this.rbImgCenterLeft.CheckedChanged += new System.EventHandler(this.rbImgCenterLeft_CheckedChanged);
            // 
            // rbImgTopLeft
            // 
            this.rbImgTopLeft.AutoSize = true;
            this.rbImgTopLeft.Location = new System.Drawing.Point(6, 20);
            this.rbImgTopLeft.Name = "rbImgTopLeft";
            this.rbImgTopLeft.Size = new System.Drawing.Size(14, 13);
            this.rbImgTopLeft.TabIndex = 0;
            this.rbImgTopLeft.TabStop = true;
            this.rbImgTopLeft.UseVisualStyleBackColor = true;
            this.rbImgTopLeft.CheckedChanged += new System.EventHandler(this.rbImgTopLeft_CheckedChanged);
            // 
            // btnRefreshSample
            // 
            this.btnRefreshSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshSample.Location = new System.Drawing.Point(529, 480);
            this.btnRefreshSample.Name = "btnRefreshSample";
            this.btnRefreshSample.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshSample.TabIndex = 58;
            this.btnRefreshSample.Text = "Refresh";
            this.toolTip1.SetToolTip(this.btnRefreshSample, "Not usually required, but is if Watermark Text is changed for example.");
            this.btnRefreshSample.UseVisualStyleBackColor = true;
            this.btnRefreshSample.Click += new System.EventHandler(this.btnRefreshSample_Click);
            // 
            // WatermarkConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 527);
            this.Controls.Add(this.btnRefreshSample);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.btnBrowseForImg);
            this.Controls.Add(this.tbImageLocation);
            this.Controls.Add(this.tbTextWatermark);
            this.Controls.Add(this.cbImage);
            this.Controls.Add(this.cbText);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WatermarkConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DBGallery: Watermark Configuration";
            this.Load += new System.EventHandler(this.WatermarkConfig_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WatermarkConfig_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	#endregion
	}
}

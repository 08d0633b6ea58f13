/*
 * Shows labelled setting controls in a two-column table, each loaded from ConfigSettings by its
 * column name, and writes them back when OK is pressed. A subclass constructor calls AddCheck,
 * AddNumber, AddList or AddText for each setting. Each of these reads the stored value (or the
 * given default), then AddSetting names the control after its column, records it and places it in
 * the next row. OnLoad puts the OK/Cancel panel below the last row, so rows must be added before
 * the form loads. On OK, SaveSettings chooses each control's value by the control's type.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;
using PhotoMidTier;

namespace PhotoDB
{
	/// <summary>
	/// A window of ConfigSettings values, one row each, saved through ConfigSettings on OK. Each
	/// setting's control is named after its column.
	/// </summary>
	public class OptionsForm : Form
	{
		protected ConfigSettings m_configSettings = ConfigSettings.Instance();
		private TableLayoutPanel m_table = new TableLayoutPanel();
		/// <summary>
		/// Holds only the controls added through AddSetting, in the order they were added; a
		/// control placed with AddRow alone is shown but never saved.
		/// </summary>
		private ArrayList m_alSettings = new ArrayList();
		private FlowLayoutPanel m_panelButtons;
		/// <summary>
		/// The next free table row: AddRow fills it and advances it, and OnLoad puts the buttons
		/// there.
		/// </summary>
		private int m_iRow = 0;

		public OptionsForm( string strTitle )
		{
			Text = strTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			m_table.ColumnCount = 2;
			m_table.AutoSize = true;
			m_table.Location = new Point( 8, 8 );
			m_table.Padding = new Padding( 0, 0, 8, 8 );
			Controls.Add( m_table );

			// The panel is kept, not placed yet, because subclass constructors add their rows
			// after this base constructor returns.
			m_panelButtons = MakeOKCancel( this, new EventHandler( btnOK_Click ) );
		}

		/// <summary>
		/// The OK and Cancel buttons of form, side by side; Cancel closes it.
		/// </summary>
		public static FlowLayoutPanel MakeOKCancel( Form form, EventHandler onOK )
		{
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Click += onOK;
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			// Cancel closes the modal form through its DialogResult without saving; OK has none,
			// so btnOK_Click sets the result only after saving.
			btnCancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel panelButtons = new FlowLayoutPanel();
			panelButtons.AutoSize = true;
			panelButtons.Controls.Add( btnOK );
			panelButtons.Controls.Add( btnCancel );
			form.AcceptButton = btnOK;
			form.CancelButton = btnCancel;
			return panelButtons;
		}

		public void AddRow( string strLabel, Control ctl )
		{
			Label label = new Label();
			label.Text = strLabel;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			if ( ctl is TextBox || ctl is ComboBox )
				ctl.Width = 300;
			m_table.Controls.Add( label, 0, m_iRow );
			// The post-increment puts the control in the current row, then moves the counter to
			// the next row.
			m_table.Controls.Add( ctl, 1, m_iRow++ );
		}

		public void AddCheck( string strLabel, string strColumn, int iDefault )
		{
			CheckBox cb = new CheckBox();
			cb.Checked = m_configSettings.GetBoolColumn( strColumn, iDefault );
			AddSetting( strLabel, strColumn, cb );
		}

		public void AddNumber( string strLabel, string strColumn, int iDefault )
		{
			NumericUpDown nud = new NumericUpDown();
			// The stored value must lie between 0 (the default Minimum) and 100000, since
			// NumericUpDown rejects a Value outside that range.
			nud.Maximum = 100000;
			nud.Value = m_configSettings.GetIntColumn( strColumn, iDefault );
			AddSetting( strLabel, strColumn, nud );
		}

		/// <summary>
		/// A choice of astrItems, stored as the chosen item's index.
		/// </summary>
		public void AddList( string strLabel, string strColumn, int iDefault, string[] astrItems )
		{
			ComboBox cb = new ComboBox();
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			cb.Items.AddRange( astrItems );
			// The stored number is a position in astrItems, so reordering the items changes what a
			// saved value means; for example, 3 picks the fourth item.
			cb.SelectedIndex = m_configSettings.GetIntColumn( strColumn, iDefault );
			AddSetting( strLabel, strColumn, cb );
		}

		/// <summary>
		/// Free text; with astrItems, a text box that offers them.
		/// </summary>
		public void AddText( string strLabel, string strColumn, string strDefault, params string[] astrItems )
		{
			Control ctl = new TextBox();
			// Without items, the params array is empty and the control stays a TextBox.
			if ( astrItems.Length > 0 )
			{
				// This ComboBox keeps the editable DropDown style, so SaveSettings stores its Text
				// and not its index.
				ctl = new ComboBox();
				( (ComboBox)ctl ).Items.AddRange( astrItems );
			}
			ctl.Text = m_configSettings.GetStrColumn( strColumn, strDefault );
			AddSetting( strLabel, strColumn, ctl );
		}

		private void AddSetting( string strLabel, string strColumn, Control ctl )
		{
			// The Name doubles as the column key that SaveSettings writes back to.
			ctl.Name = strColumn;
			m_alSettings.Add( ctl );
			AddRow( strLabel, ctl );
		}

		protected virtual void SaveSettings()
		{
			foreach ( Control ctl in m_alSettings )
			{
				// The order of checks matters: only a DropDownList ComboBox saves its index, and
				// an editable one from AddText falls through to Text.
				if ( ctl is CheckBox )
					m_configSettings.SetColumnValue( ctl.Name, ( (CheckBox)ctl ).Checked );
				else if ( ctl is NumericUpDown )
					m_configSettings.SetColumnValue( ctl.Name, (int)( (NumericUpDown)ctl ).Value );
				else if ( ctl is ComboBox && ( (ComboBox)ctl ).DropDownStyle == ComboBoxStyle.DropDownList )
					m_configSettings.SetColumnValue( ctl.Name, ( (ComboBox)ctl ).SelectedIndex );
				else
					m_configSettings.SetColumnValue( ctl.Name, ctl.Text );
			}
		}

		protected override void OnLoad( EventArgs e )
		{
			// Done here and not in the constructor, so that the buttons land below every row added
			// by a subclass.
			m_table.Controls.Add( m_panelButtons, 1, m_iRow );
			base.OnLoad( e );
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			SaveSettings();
			// Setting DialogResult closes a modal form, and the caller receives OK.
			DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// Application Options: the settings the program reads and a user sets.
	/// </summary>
	public class AppOptionsForm : OptionsForm
	{
		public AppOptionsForm() : base( "Application Options" )
		{
			// Rows appear in the order of these calls.
			AddCheck( "Show quick view cards", ConfigSettings.SETTINGS_ShowQuickViewCards, ConfigSettings.DEF_ShowQuickViewCards );
			AddCheck( "Show quick view cards for folders", ConfigSettings.SETTINGS_ShowQuickViewCardsForFolders, ConfigSettings.DEF_ShowQuickViewCardsForFolders );
			AddNumber( "Thumb size multiplier", ConfigSettings.SETTINGS_ThumbSizeMultiplier, ConfigSettings.DEF_ThumbsSizeMultiplier );
			AddText( "Bucket name", ConfigSettings.SETTINGS_BCFG_ShowBucketUIName, ConfigSettings.DEF_BCFG_ShowBucketUIName );
			AddCheck( "Show logical view entries without images", ConfigSettings.SETTINGS_BCFG_ShowLogicalViewNoImgs, ConfigSettings.DEF_BCFG_ShowLogicalViewNoImgs );
			// This default is computed each time the form is built, not taken from a constant.
			AddText( "Offline root folder", ConfigSettings.SETTINGS_OfflineRootFolder, MidTierHelpers.GetRootOfflineThumbsFolder() );
			AddList( "Offline conversion location", ConfigSettings.SETTINGS_ConvOffline_LocType, ConfigSettings.DEF_ConvOffline_LocType,
				new string[] { "The conversion folder", "Sub-folder of the original's folder (named above)", "Sub-folder of the root folder (named above)", "Beside the original" } );
			AddCheck( "Mirror the folder structure", ConfigSettings.SETTINGS_ConvOffline_MirrorFolderStruct, ConfigSettings.DEF_ConvOffline_MirrorFolderStruct );
			// The saved index is a position in Enum.GetNames, which lists names in order of their
			// underlying values.
			AddList( "Offline size", ConfigSettings.SETTINGS_ConvOffline_SizeType, ConfigSettings.DEF_ConvOffline_SizeType, Enum.GetNames( typeof( ConvSizeType ) ) );
			AddList( "Offline standard size", ConfigSettings.SETTINGS_ConvOffline_StdSizeChosen, ConfigSettings.DEF_ConvOffline_StdSizeChosen, Enum.GetNames( typeof( ConvStdSizes ) ) );
			// The three items are only suggestions; whatever text is typed is saved.
			AddText( "Offline format", ConfigSettings.SETTINGS_ConvOffline_OutputFormat, ConfigSettings.DEF_ConvOffline_OutputFormat, "NO CHANGE", "jpg", "bmp" );
			AddNumber( "Offline JPEG quality", ConfigSettings.SETTINGS_ConvOffline_JpgQty, ConfigSettings.DEF_ConvOffline_JpgQty );
		}
	}
}

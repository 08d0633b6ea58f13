/*
 * Shows and edits one image's record. Load counts a view, reads the image's data, and copies the
 * new view count into the shared in-memory Images row. It then fills the fields, the Exif text,
 * the log and bucket labels, and the agency rows. The agency rows live only in m_dtAgency while
 * the form is open: Add and Update change that table, and Save replaces the image's agencyimages
 * rows with it. Save also writes the data fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PhotoHelpers;
using PhotoDataAccess;
using PhotoMidTier;

namespace PhotoDB
{
	/// <summary>
	/// Data View: one image with its picture, its six data fields to edit, its Exif values, how
	/// often it was viewed and when its data last changed, the buckets it is in, and its agency
	/// rows (agency, status, status date, quantity, amount) to add and edit: a row picked in the
	/// list fills the boxes under it, Add makes a new row from them and Update changes the picked
	/// one. Opening it counts a view; Save writes the data and the agency rows.
	/// </summary>
	public class ImageDataView : Form
	{
		/// <summary>
		/// Set once by the constructor; every query, log call and insert here is keyed on it.
		/// </summary>
		private int m_iImgId;
		/// <summary>
		/// Filled at Load by RetrieveImageData and GetPolyImageMetaData, then by m_fields.GetData
		/// at Save, just before UpdateImageData writes it.
		/// </summary>
		private PhotoInfo m_pi = new PhotoInfo();
		private DataAccess m_dataAccess = new DataAccess();
		/// <summary>
		/// Holds the columns of LoadAgencyRows' select, including the ids agency_id and
		/// curr_status, which the grid does not show but SetAgencyRow and Save use.
		/// </summary>
		private DataTable m_dtAgency = new DataTable();

		private AxPOLYIMAGE2Lib.AxImageBox2 m_polyImage = new AxPOLYIMAGE2Lib.AxImageBox2();
		private TextBox m_tbExif = new TextBox();
		private Label m_labelLog = new Label();
		private Label m_labelBuckets = new Label();
		private DataFieldsPanel m_fields = new DataFieldsPanel();
		private DataGridView m_gridAgency = new DataGridView();
		private ComboBox m_cbAgency = new ComboBox();
		private ComboBox m_cbStatus = new ComboBox();
		private DateTimePicker m_dtpStatusDate = new DateTimePicker();
		private NumericUpDown m_nudQty = new NumericUpDown();
		private NumericUpDown m_nudAmount = new NumericUpDown();
		private Button btnAdd = new Button();
		private Button btnUpdate = new Button();
		private Button btnSave = new Button();
		private Button btnClose = new Button();

		public ImageDataView( int iImgId )
		{
			m_iImgId = iImgId;

			ClientSize = new Size( 800, 560 );
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			m_polyImage.SetBounds( 8, 8, 320, 240 );
			m_polyImage.BackColor = Color.Black;
			m_tbExif.Multiline = true;
			m_tbExif.ReadOnly = true;
			m_tbExif.ScrollBars = ScrollBars.Vertical;
			m_tbExif.SetBounds( 8, 256, 320, 200 );
			m_labelLog.SetBounds( 8, 464, 320, 36 );
			m_labelBuckets.SetBounds( 8, 504, 320, 36 );

			m_fields.SetBounds( 336, 8, 456, 250 );

			Label label = new Label();
			label.Text = "A&gency sales:";
			label.SetBounds( 336, 266, 456, 18 );
			m_gridAgency.SetBounds( 336, 286, 456, 150 );
			// Only the five columns added in LoadAgencyRows appear, so the id columns of
			// m_dtAgency stay hidden.
			m_gridAgency.AutoGenerateColumns = false;
			// Rows are changed only through the boxes under the grid and the Add and Update
			// buttons.
			m_gridAgency.ReadOnly = true;
			m_gridAgency.AllowUserToAddRows = false;
			m_gridAgency.MultiSelect = false;
			m_gridAgency.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_gridAgency.RowHeadersVisible = false;
			m_gridAgency.SelectionChanged += new EventHandler( m_gridAgency_SelectionChanged );
			m_cbAgency.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cbAgency.SetBounds( 336, 442, 110, 22 );
			m_cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cbStatus.SetBounds( 450, 442, 110, 22 );
			m_dtpStatusDate.Format = DateTimePickerFormat.Short;
			m_dtpStatusDate.SetBounds( 564, 442, 100, 22 );
			// Minimum stays at its default 0, so quantity runs 0 to 1,000,000 in whole numbers,
			// since DecimalPlaces stays 0.
			m_nudQty.Maximum = 1000000;
			m_nudQty.SetBounds( 668, 442, 56, 22 );
			m_nudAmount.Maximum = 100000000;
			m_nudAmount.DecimalPlaces = 2;
			m_nudAmount.SetBounds( 728, 442, 64, 22 );
			btnAdd.Text = "&Add";
			btnAdd.SetBounds( 636, 470, 75, 25 );
			btnAdd.Click += new EventHandler( btnAdd_Click );
			btnUpdate.Text = "&Update";
			btnUpdate.SetBounds( 717, 470, 75, 25 );
			btnUpdate.Click += new EventHandler( btnUpdate_Click );

			btnSave.Text = "&Save";
			btnSave.SetBounds( 636, 524, 75, 25 );
			btnSave.Click += new EventHandler( btnSave_Click );
			btnClose.Text = "Close";
			// Close leaves without saving; only Save sets DialogResult to OK.
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.SetBounds( 717, 524, 75, 25 );
			CancelButton = btnClose;

			Controls.Add( m_polyImage );
			Controls.Add( m_tbExif );
			Controls.Add( m_labelLog );
			Controls.Add( m_labelBuckets );
			Controls.Add( m_fields );
			Controls.Add( label );
			Controls.Add( m_gridAgency );
			Controls.Add( m_cbAgency );
			Controls.Add( m_cbStatus );
			Controls.Add( m_dtpStatusDate );
			Controls.Add( m_nudQty );
			Controls.Add( m_nudAmount );
			Controls.Add( btnAdd );
			Controls.Add( btnUpdate );
			Controls.Add( btnSave );
			Controls.Add( btnClose );

			// The work is done in Load, so constructing the form counts no view until it is shown.
			Load += new EventHandler( ImageDataView_Load );
		}

		private void ImageDataView_Load( object sender, EventArgs e )
		{
			// The view is counted before the read below, so the iViewCnt read back and shown
			// includes this opening.
			ImageLog.IncrementViewLog( m_iImgId );

			// RetrieveImageData takes the image from iImgId, so the id must be set first.
			m_pi.iImgId = m_iImgId;
			m_dataAccess.RetrieveImageData( ref m_pi );
			// the image's in-memory row takes the new count, for the View tab, its tree and the cards
			foreach ( DataRow row in FolderDataView.Instance().m_fullDataSet.Tables["Images"].Select( "img_id = " + m_iImgId ) )
				row["view_cnt"] = m_pi.iViewCnt;
			Text = "Data View - " + m_pi.strFullPath;
			m_fields.SetData( m_pi );

			// the Exif lines as the image box reads them, then the picture at the box's size
			m_tbExif.Text = new MetaDataReader().GetPolyImageMetaData( ref m_pi, m_polyImage );
			m_polyImage.LoadThumbnail( m_pi.strFullPath, 0, 0 );

			// Gives two lines, e.g. "Viewed 3 times." and "Last data update: " followed by the
			// logged value.
			m_labelLog.Text = "Viewed " + m_pi.iViewCnt + " times.\r\nLast data update: " + ImageLog.RetrieveLastDataUpdate( m_iImgId );

			string strBuckets = "";
			// The names are joined with ", ": buckets A and B give "A, B". With no buckets the
			// label reads "In buckets: " alone.
			foreach ( object oName in new DataAccess_Buckets().GetImageBucketNames( m_iImgId ) )
				strBuckets += ( strBuckets == "" ? "" : ", " ) + Convert.ToString( oName );
			m_labelBuckets.Text = "In buckets: " + strBuckets;

			LoadAgencyRows();
		}

		/// <summary>
		/// The image's agencyimages rows in the list, the agency and the status shown and picked by
		/// their tables' names.
		/// </summary>
		private void LoadAgencyRows()
		{
			MySqlConnection conn = DBUtils.GetSqlConnection( true );
			// The left joins keep a row whose agency or status id has no match; its agency_name or
			// status_desc is then DBNull and shows blank.
			MySqlDataAdapter adapter = new MySqlDataAdapter( "select agencyimages.agency_id, agency_name, curr_status, status_desc, curr_status_dt, ttl_qty, ttl_amt "
				+ "from agencyimages left join agency on agency.agency_id = agencyimages.agency_id "
				+ "left join agencystatusdesc on status_id = curr_status where img_id = @img_id", conn );
			adapter.SelectCommand.Parameters.AddWithValue( "@img_id", m_iImgId );
			// Called once, from Load, so the table starts empty here.
			adapter.Fill( m_dtAgency );
			conn.Close();

			AgencyCodeDesc agencies = new AgencyCodeDesc();
			new PhotoDB.AgencyCodeDescTableAdapters.DataTable1TableAdapter().Fill( agencies.DataTable1 );
			AgencyStatusCodeDesc statuses = new AgencyStatusCodeDesc();
			new PhotoDB.AgencyStatusCodeDescTableAdapters.DataTable1TableAdapter().Fill( statuses.DataTable1 );

			SetList( m_cbAgency, agencies.DataTable1 );
			SetList( m_cbStatus, statuses.DataTable1 );
			// Widths 114 + 114 + 74 * 3 = 450 fit the 456-wide grid.
			m_gridAgency.Columns.Add( Column( "Agency", "agency_name", 114 ) );
			m_gridAgency.Columns.Add( Column( "Status", "status_desc", 114 ) );
			m_gridAgency.Columns.Add( Column( "Status Date", "curr_status_dt", 74 ) );
			m_gridAgency.Columns.Add( Column( "Quantity", "ttl_qty", 74 ) );
			m_gridAgency.Columns.Add( Column( "Amount", "ttl_amt", 74 ) );
			m_gridAgency.DataSource = m_dtAgency;
		}

		/// <summary>
		/// The box picks an id (first column) by its name (second column).
		/// </summary>
		private static void SetList( ComboBox cb, DataTable dtList )
		{
			cb.DataSource = dtList;
			// Relies on column order, id first and name second, so SelectedValue returns the id
			// that SetAgencyRow stores.
			cb.ValueMember = dtList.Columns[0].ColumnName;
			cb.DisplayMember = dtList.Columns[1].ColumnName;
		}

		private static DataGridViewTextBoxColumn Column( string strHeader, string strColumn, int iWidth )
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.HeaderText = strHeader;
			col.DataPropertyName = strColumn;
			col.Width = iWidth;
			return col;
		}

		private void m_gridAgency_SelectionChanged( object sender, EventArgs e )
		{
			// Null when the grid has no current row, e.g. when it is empty; the boxes then keep
			// their values.
			if ( m_gridAgency.CurrentRow == null )
				return;
			DataRow row = ( (DataRowView)m_gridAgency.CurrentRow.DataBoundItem ).Row;
			m_cbAgency.SelectedValue = row["agency_id"];
			// A row without a status clears the box, which leaves SelectedValue null; SetAgencyRow
			// stores that as DBNull.
			if ( row["curr_status"] == DBNull.Value )
				m_cbStatus.SelectedIndex = -1;
			else
				m_cbStatus.SelectedValue = row["curr_status"];
			// A row without a date shows today's date.
			m_dtpStatusDate.Value = row["curr_status_dt"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime( row["curr_status_dt"] );
			m_nudQty.Value = Convert.ToDecimal( row["ttl_qty"] );
			m_nudAmount.Value = Convert.ToDecimal( row["ttl_amt"] );
		}

		private void btnAdd_Click( object sender, EventArgs e )
		{
			// NewRow takes m_dtAgency's columns. The row is added only after all its fields are
			// set, and the binding shows it in the grid.
			DataRow row = m_dtAgency.NewRow();
			SetAgencyRow( row );
			m_dtAgency.Rows.Add( row );
		}

		private void btnUpdate_Click( object sender, EventArgs e )
		{
			// With no current row, Update does nothing. The edit goes to the bound DataRow itself,
			// so the grid shows it at once.
			if ( m_gridAgency.CurrentRow != null )
				SetAgencyRow( ( (DataRowView)m_gridAgency.CurrentRow.DataBoundItem ).Row );
		}

		private void SetAgencyRow( DataRow row )
		{
			// No agency picked stores DBNull; Save leaves such a row out.
			row["agency_id"] = m_cbAgency.SelectedValue == null ? DBNull.Value : m_cbAgency.SelectedValue;
			// The names are copied as well, so the grid shows them without reading the joined
			// tables again.
			row["agency_name"] = m_cbAgency.Text;
			row["curr_status"] = m_cbStatus.SelectedValue == null ? DBNull.Value : m_cbStatus.SelectedValue;
			row["status_desc"] = m_cbStatus.Text;
			// .Date drops the time part, so only the day is stored.
			row["curr_status_dt"] = m_dtpStatusDate.Value.Date;
			// The quantity box has no decimals, so the conversion keeps its whole value.
			row["ttl_qty"] = Convert.ToInt32( m_nudQty.Value );
			row["ttl_amt"] = Convert.ToDouble( m_nudAmount.Value );
		}

		/// <summary>
		/// The data to the database and to the shared view; the agency rows replace the image's
		/// rows, a row with no agency left out; the agency view is read again for the searches.
		/// </summary>
		private void btnSave_Click( object sender, EventArgs e )
		{
			// The fields go into m_pi first, then to the database, then to the shared in-memory
			// view.
			m_fields.GetData( m_pi );
			m_dataAccess.UpdateImageData( m_pi );
			FolderDataView.Instance().UpdateImageData( m_pi );

			MySqlConnection conn = DBUtils.GetSqlConnection( true );
			// All the image's rows are deleted before the inserts, so saving twice gives the same
			// rows, not duplicates.
			MySqlCommand cmd = new MySqlCommand( "delete from agencyimages where img_id = @img_id", conn );
			cmd.Parameters.AddWithValue( "@img_id", m_iImgId );
			cmd.ExecuteNonQuery();
			// One command serves every row; its parameters are cleared each time, so @img_id is
			// added again.
			cmd.CommandText = "insert into agencyimages (img_id, agency_id, curr_status, curr_status_dt, ttl_qty, ttl_amt) values (@img_id, @agency_id, @curr_status, @curr_status_dt, @ttl_qty, @ttl_amt)";
			foreach ( DataRow row in m_dtAgency.Rows )
			{
				if ( row["agency_id"] == DBNull.Value )
					continue;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue( "@img_id", m_iImgId );
				foreach ( string strColumn in new string[] { "agency_id", "curr_status", "curr_status_dt", "ttl_qty", "ttl_amt" } )
					cmd.Parameters.AddWithValue( "@" + strColumn, row[strColumn] );
				cmd.ExecuteNonQuery();
			}
			conn.Close();
			FolderDataView.Instance().m_aii.Init();

			// Setting DialogResult on a form shown with ShowDialog closes it with OK.
			DialogResult = DialogResult.OK;
		}
	}
}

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
	/// rows (agency, status, status date, quantity, amount) to add and edit. Opening it counts a
	/// view; Save writes the data and the agency rows.
	/// </summary>
	public class ImageDataView : Form
	{
		private int m_iImgId;
		private PhotoInfo m_pi = new PhotoInfo();
		private DataAccess m_dataAccess = new DataAccess();
		private DataTable m_dtAgency = new DataTable();

		private AxPOLYIMAGE2Lib.AxImageBox2 m_polyImage = new AxPOLYIMAGE2Lib.AxImageBox2();
		private TextBox m_tbExif = new TextBox();
		private Label m_labelLog = new Label();
		private Label m_labelBuckets = new Label();
		private DataFieldsPanel m_fields = new DataFieldsPanel();
		private DataGridView m_gridAgency = new DataGridView();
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
			m_gridAgency.SetBounds( 336, 286, 456, 226 );
			m_gridAgency.AutoGenerateColumns = false;

			btnSave.Text = "&Save";
			btnSave.SetBounds( 636, 524, 75, 25 );
			btnSave.Click += new EventHandler( btnSave_Click );
			btnClose.Text = "Close";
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
			Controls.Add( btnSave );
			Controls.Add( btnClose );

			Load += new EventHandler( ImageDataView_Load );
		}

		private void ImageDataView_Load( object sender, EventArgs e )
		{
			ImageLog.IncrementViewLog( m_iImgId );

			m_pi.iImgId = m_iImgId;
			m_dataAccess.RetrieveImageData( ref m_pi );
			Text = "Data View - " + m_pi.strFullPath;
			m_fields.SetData( m_pi );

			// the Exif lines as the image box reads them, then the picture at the box's size
			m_tbExif.Text = new MetaDataReader().GetPolyImageMetaData( ref m_pi, m_polyImage );
			m_polyImage.LoadThumbnail( m_pi.strFullPath, 0, 0 );

			m_labelLog.Text = "Viewed " + ImageLog.RetrieveViewCnt( m_iImgId ) + " times.\r\nLast data update: " + ImageLog.RetrieveLastDataUpdate( m_iImgId );

			string strBuckets = "";
			foreach ( object oName in new DataAccess_Buckets().GetImageBucketNames( m_iImgId ) )
				strBuckets += ( strBuckets == "" ? "" : ", " ) + Convert.ToString( oName );
			m_labelBuckets.Text = "In buckets: " + strBuckets;

			LoadAgencyRows();
		}

		/// <summary>
		/// The image's agencyimages rows in the grid, the agency and the status picked from their
		/// tables' lists.
		/// </summary>
		private void LoadAgencyRows()
		{
			MySqlConnection conn = DBUtils.GetSqlConnection( true );
			MySqlDataAdapter adapter = new MySqlDataAdapter( "select agency_id, curr_status, curr_status_dt, ttl_qty, ttl_amt from agencyimages where img_id = @img_id", conn );
			adapter.SelectCommand.Parameters.AddWithValue( "@img_id", m_iImgId );
			adapter.Fill( m_dtAgency );
			conn.Close();
			m_dtAgency.Columns["ttl_qty"].DefaultValue = 0;
			m_dtAgency.Columns["ttl_amt"].DefaultValue = 0.0;

			AgencyCodeDesc agencies = new AgencyCodeDesc();
			new PhotoDB.AgencyCodeDescTableAdapters.DataTable1TableAdapter().Fill( agencies.DataTable1 );
			AgencyStatusCodeDesc statuses = new AgencyStatusCodeDesc();
			new PhotoDB.AgencyStatusCodeDescTableAdapters.DataTable1TableAdapter().Fill( statuses.DataTable1 );

			m_gridAgency.Columns.Add( ListColumn( "Agency", "agency_id", agencies.DataTable1, "agency_name" ) );
			m_gridAgency.Columns.Add( ListColumn( "Status", "curr_status", statuses.DataTable1, "status_desc" ) );
			m_gridAgency.Columns.Add( TextColumn( "Status Date", "curr_status_dt" ) );
			m_gridAgency.Columns.Add( TextColumn( "Quantity", "ttl_qty" ) );
			m_gridAgency.Columns.Add( TextColumn( "Amount", "ttl_amt" ) );
			m_gridAgency.DataSource = m_dtAgency;
		}

		private static DataGridViewComboBoxColumn ListColumn( string strHeader, string strColumn, DataTable dtList, string strDescColumn )
		{
			DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
			col.HeaderText = strHeader;
			col.DataPropertyName = strColumn;
			col.DataSource = dtList;
			col.ValueMember = dtList.Columns[0].ColumnName;
			col.DisplayMember = strDescColumn;
			col.Width = 110;
			return col;
		}

		private static DataGridViewTextBoxColumn TextColumn( string strHeader, string strColumn )
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.HeaderText = strHeader;
			col.DataPropertyName = strColumn;
			col.Width = 70;
			return col;
		}

		/// <summary>
		/// The data to the database and to the shared view; the agency rows replace the image's
		/// rows, a row with no agency left out; the agency view is read again for the searches.
		/// </summary>
		private void btnSave_Click( object sender, EventArgs e )
		{
			m_fields.GetData( m_pi );
			m_dataAccess.UpdateImageData( m_pi );
			FolderDataView.Instance().UpdateImageData( m_pi );

			m_gridAgency.EndEdit();
			BindingContext[m_dtAgency].EndCurrentEdit();
			MySqlConnection conn = DBUtils.GetSqlConnection( true );
			MySqlCommand cmd = new MySqlCommand( "delete from agencyimages where img_id = @img_id", conn );
			cmd.Parameters.AddWithValue( "@img_id", m_iImgId );
			cmd.ExecuteNonQuery();
			cmd.CommandText = "insert into agencyimages (img_id, agency_id, curr_status, curr_status_dt, ttl_qty, ttl_amt) values (@img_id, @agency_id, @curr_status, @curr_status_dt, @ttl_qty, @ttl_amt)";
			foreach ( DataRow row in m_dtAgency.Rows )
			{
				if ( row.RowState == DataRowState.Deleted || row["agency_id"] == DBNull.Value )
					continue;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue( "@img_id", m_iImgId );
				foreach ( DataColumn col in m_dtAgency.Columns )
					cmd.Parameters.AddWithValue( "@" + col.ColumnName, row[col] );
				cmd.ExecuteNonQuery();
			}
			conn.Close();
			FolderDataView.Instance().m_aii.Init();

			DialogResult = DialogResult.OK;
		}
	}
}

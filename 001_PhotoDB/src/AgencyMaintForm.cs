using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PhotoDataAccess;

namespace PhotoDB
{
	/// <summary>
	/// Agency and Agency Status Maintenance: the table's rows in a grid, where rows are added,
	/// edited and removed; OK writes the changes.
	/// </summary>
	public class AgencyMaintForm : Form
	{
		private DataGridView m_grid = new DataGridView();
		private DataTable m_dtRows = new DataTable();
		private MySqlDataAdapter m_adapter;

		public static AgencyMaintForm Agencies()
		{
			return new AgencyMaintForm( "Agency Maintenance", "agency", "agency_id", "agency_name", "agency_desc", "agency_url", "agency_uid", "agency_pw" );
		}

		public static AgencyMaintForm Statuses()
		{
			return new AgencyMaintForm( "Agency Status Maintenance", "agencystatusdesc", "status_id", "status_desc", "status_order" );
		}

		/// <summary>
		/// The key is the table's auto-increment column; the other columns are edited.
		/// </summary>
		public AgencyMaintForm( string strTitle, string strTable, string strKey, params string[] astrColumns )
		{
			Text = strTitle;
			Size = new Size( 700, 400 );
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;

			string strSets = "", strParams = "";
			foreach ( string strCol in astrColumns )
			{
				strSets += ( strSets == "" ? "" : ", " ) + strCol + " = @" + strCol;
				strParams += ( strParams == "" ? "" : ", " ) + "@" + strCol;
			}
			string strCols = string.Join( ", ", astrColumns );

			m_adapter = new MySqlDataAdapter( "select " + strKey + ", " + strCols + " from " + strTable + " order by " + strKey, DBUtils.ConnectionString );
			m_adapter.InsertCommand = MakeCommand( "insert into " + strTable + " (" + strCols + ") values (" + strParams + ")", astrColumns );
			m_adapter.UpdateCommand = MakeCommand( "update " + strTable + " set " + strSets + " where " + strKey + " = @" + strKey, astrColumns );
			m_adapter.UpdateCommand.Parameters.Add( "@" + strKey, MySqlDbType.Int32, 0, strKey );
			m_adapter.DeleteCommand = MakeCommand( "delete from " + strTable + " where " + strKey + " = @" + strKey, new string[] { strKey } );
			m_adapter.Fill( m_dtRows );
			// A number left empty is 0, as the table's NOT NULL order column takes it.
			foreach ( DataColumn col in m_dtRows.Columns )
			{
				if ( col.DataType == typeof( int ) && col.ColumnName != strKey )
					col.DefaultValue = 0;
			}

			m_grid.Dock = DockStyle.Fill;
			m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			m_grid.DataSource = m_dtRows;
			m_grid.Columns[strKey].ReadOnly = true;
			Controls.Add( m_grid );

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler( btnOK_Click );
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel panelButtons = new FlowLayoutPanel();
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.AutoSize = true;
			panelButtons.Controls.Add( btnOK );
			panelButtons.Controls.Add( btnCancel );
			Controls.Add( panelButtons );
			CancelButton = btnCancel;
		}

		private MySqlCommand MakeCommand( string strSQL, string[] astrColumns )
		{
			MySqlCommand cmd = new MySqlCommand( strSQL, m_adapter.SelectCommand.Connection );
			foreach ( string strCol in astrColumns )
				cmd.Parameters.Add( "@" + strCol, MySqlDbType.VarChar, 0, strCol );
			return cmd;
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			m_grid.EndEdit();
			m_adapter.Update( m_dtRows );
			DialogResult = DialogResult.OK;
		}
	}
}

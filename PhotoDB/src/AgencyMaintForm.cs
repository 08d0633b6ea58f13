/*
 * Edits one database table in the grid inherited from ReportView. The constructor builds select,
 * insert, update and delete statements from the table, key and column names, fills a DataTable and
 * binds the grid to it. Add and Remove change only that DataTable. OK commits any pending cell
 * edit and lets the adapter write each added, changed or deleted row. Agencies and Statuses give
 * the two fixed uses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PhotoDataAccess;

namespace PhotoDB
{
	/// <summary>
	/// Agency and Agency Status Maintenance: the table's rows in a grid, where rows are added,
	/// edited and removed; OK writes the changes.
	/// </summary>
	public class AgencyMaintForm : ReportView
	{
		private DataTable m_dtRows;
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
		public AgencyMaintForm( string strTitle, string strTable, string strKey, params string[] astrColumns ) : base( strTitle, new DataTable() )
		{
			ShowInTaskbar = false;
			// The base class is handed the new DataTable, and the grid's DataSource is cast back
			// to it, so m_dtRows is the very table the grid shows.
			m_dtRows = (DataTable)m_grid.DataSource;

			// For Statuses() the loop builds strSets "status_desc = @status_desc, status_order =
			// @status_order" and strParams "@status_desc, @status_order"; the insert leaves out
			// the key so the database assigns it.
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
			// Only the update needs the key in addition to the edited columns; every parameter
			// takes its value from the row's column of the same name.
			m_adapter.UpdateCommand.Parameters.Add( "@" + strKey, MySqlDbType.Int32, 0, strKey );
			m_adapter.DeleteCommand = MakeCommand( "delete from " + strTable + " where " + strKey + " = @" + strKey, new string[] { strKey } );
			m_adapter.Fill( m_dtRows );
			// A number left empty is 0, as the table's NOT NULL order column takes it.
			foreach ( DataColumn col in m_dtRows.Columns )
			{
				if ( col.DataType == typeof( int ) && col.ColumnName != strKey )
					col.DefaultValue = 0;
			}

			m_dtRows.Columns[strKey].ReadOnly = true;
			m_grid.ReadOnly = false;

			FlowLayoutPanel panelButtons = OptionsForm.MakeOKCancel( this, new EventHandler( btnOK_Click ) );
			panelButtons.Dock = DockStyle.Bottom;
			Button btnAdd = new Button();
			btnAdd.Text = "Add";
			btnAdd.Click += new EventHandler( btnAdd_Click );
			Button btnRemove = new Button();
			btnRemove.Text = "Remove";
			btnRemove.Click += new EventHandler( btnRemove_Click );
			panelButtons.Controls.Add( btnAdd );
			panelButtons.Controls.Add( btnRemove );
			// Indexes 0 and 1 put Add and Remove ahead of the OK and Cancel buttons in the panel's
			// flow order.
			panelButtons.Controls.SetChildIndex( btnAdd, 0 );
			panelButtons.Controls.SetChildIndex( btnRemove, 1 );
			Controls.Add( panelButtons );
		}

		/// <summary>
		/// A new row, at the end, ready for its first value.
		/// </summary>
		private void btnAdd_Click( object sender, EventArgs e )
		{
			m_dtRows.Rows.Add( m_dtRows.NewRow() );
			// Cells[1] is the first editable column, because the select puts the key in column 0.
			m_grid.CurrentCell = m_grid.Rows[m_grid.Rows.Count - 1].Cells[1];
			m_grid.BeginEdit( true );
		}

		private void btnRemove_Click( object sender, EventArgs e )
		{
			if ( m_grid.CurrentRow != null )
				( (DataRowView)m_grid.CurrentRow.DataBoundItem ).Row.Delete();
		}

		private MySqlCommand MakeCommand( string strSQL, string[] astrColumns )
		{
			// Every command shares the select command's connection; DataAdapter.Update opens and
			// closes that connection as needed.
			MySqlCommand cmd = new MySqlCommand( strSQL, m_adapter.SelectCommand.Connection );
			foreach ( string strCol in astrColumns )
				cmd.Parameters.Add( "@" + strCol, MySqlDbType.VarChar, 0, strCol );
			return cmd;
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			// Both calls push an edit still open in a cell into m_dtRows; without them Update
			// would miss the last change.
			m_grid.EndEdit();
			BindingContext[m_dtRows].EndCurrentEdit();
			m_adapter.Update( m_dtRows );
			DialogResult = DialogResult.OK;
		}
	}
}

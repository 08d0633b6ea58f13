using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoDB
{
	/// <summary>
	/// The window every report opens in: the report's table in a read-only grid.
	/// </summary>
	public class ReportView : Form
	{
		protected DataGridView m_grid = new DataGridView();

		public ReportView( string strTitle, DataTable dtReport )
		{
			Text = strTitle;
			Size = new Size( 700, 450 );
			StartPosition = FormStartPosition.CenterParent;

			m_grid.Dock = DockStyle.Fill;
			m_grid.ReadOnly = true;
			m_grid.AllowUserToAddRows = false;
			m_grid.AllowUserToDeleteRows = false;
			m_grid.DataSource = dtReport;
			Controls.Add( m_grid );
		}

		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );
			m_grid.AutoResizeColumns( DataGridViewAutoSizeColumnsMode.AllCells );
		}
	}
}

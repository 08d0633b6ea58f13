/*
 * Builds a two-column table with one label and one text box per row for six image text fields. It
 * copies those fields between the boxes and a PhotoInfo: SetData fills the boxes, and GetData
 * writes every box back, empty ones included.
 */
using System;
using System.Windows.Forms;
using PhotoHelpers;

namespace PhotoDB
{
	/// <summary>
	/// The six text data fields of an image, labelled, as Data View and Edit Multiple edit them:
	/// title, author and subject on one line each, keywords, notes and description on several.
	/// </summary>
	public class DataFieldsPanel : TableLayoutPanel
	{
		public TextBox m_tbTitle = new TextBox();
		public TextBox m_tbAuthor = new TextBox();
		public TextBox m_tbSubject = new TextBox();
		public TextBox m_tbKeywords = new TextBox();
		public TextBox m_tbNotes = new TextBox();
		public TextBox m_tbDescription = new TextBox();

		public DataFieldsPanel()
		{
			// Column 0 sizes to the widest label; column 1 takes all the remaining width.
			ColumnCount = 2;
			ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100 ) );
			// The & marks an Alt key; pressing it moves focus to the text box that follows the
			// label.
			AddField( "&Title", m_tbTitle, false );
			AddField( "&Author", m_tbAuthor, false );
			AddField( "&Subject", m_tbSubject, false );
			AddField( "&Keywords", m_tbKeywords, true );
			AddField( "&Notes", m_tbNotes, true );
			AddField( "&Description", m_tbDescription, true );
		}

		private void AddField( string strLabel, TextBox tb, bool bMultiline )
		{
			Label label = new Label();
			label.Text = strLabel;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			tb.Dock = DockStyle.Fill;
			if ( bMultiline )
			{
				tb.Multiline = true;
				tb.ScrollBars = ScrollBars.Vertical;
				// The multiline boxes start 48 pixels high, and their auto-sized rows keep that
				// height.
				tb.Height = 48;
			}
			// Each call adds a row style and then two controls, which flow into that row's two
			// cells: the label in column 0 and the box in column 1.
			RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
			Controls.Add( label );
			Controls.Add( tb );
		}

		public void SetData( PhotoInfo pi )
		{
			m_tbTitle.Text = pi.strTitle;
			m_tbAuthor.Text = pi.strAuthor;
			m_tbSubject.Text = pi.strSubject;
			m_tbKeywords.Text = pi.strKeywords;
			m_tbNotes.Text = pi.strNotes;
			m_tbDescription.Text = pi.strDescription;
		}

		public void GetData( PhotoInfo pi )
		{
			pi.strTitle = m_tbTitle.Text;
			pi.strAuthor = m_tbAuthor.Text;
			pi.strSubject = m_tbSubject.Text;
			pi.strKeywords = m_tbKeywords.Text;
			pi.strNotes = m_tbNotes.Text;
			pi.strDescription = m_tbDescription.Text;
		}
	}
}

/*
 * Narrows the base entry box to 90 by 32, with a single-line field and short border images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoControls
{
    public partial class DBGEntryBox_Short : DBGEntryBox
    {
        public DBGEntryBox_Short()
        {
            InitializeComponent();
        }

        protected override void DBGEntryBox_Load(object sender, EventArgs e)
        {
            // Backslashes become forward slashes before loading, and FromFile throws if either
            // file is missing.
            m_imgField = Image.FromFile((strStartupPath + "\\buttons\\panther_short.png").Replace('\\', '/'));
            m_imgFieldFocus = Image.FromFile((strStartupPath + "\\buttons\\panther_short_blue.png").Replace('\\', '/'));
            pbPerimeter.Image = m_imgField;
        }

    }
}

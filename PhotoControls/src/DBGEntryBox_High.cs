/*
 * Stretches the base entry box from 118 by 32 to 118 by 96, with a multiline field and taller
 * border images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoControls
{
    public partial class DBGEntryBox_High : PhotoControls.DBGEntryBox
    {
        public DBGEntryBox_High()
        {
            // Runs after the base constructor has built the controls, so it only resizes them.
            InitializeComponent();
        }

        protected override void DBGEntryBox_Load(object sender, EventArgs e)
        {
            m_imgField = Image.FromFile((strStartupPath + "\\buttons\\panther_3high.png").Replace('\\', '/'));
            m_imgFieldFocus = Image.FromFile((strStartupPath + "\\buttons\\panther_3high_blue.png").Replace('\\', '/'));
            pbPerimeter.Image = m_imgField;
        }

    }
}

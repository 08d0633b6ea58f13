/*
 * Enlarges the base entry box to 200 by 96, with a multiline text field and larger border images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoControls {
    public partial class DBGEntryBox_Big : DBGEntryBox {
        public DBGEntryBox_Big() {
            InitializeComponent();
        }

        protected override void DBGEntryBox_Load(object sender, EventArgs e) {
            // These two replace the base images that mouse enter and leave swap between.
            m_imgField = Image.FromFile((strStartupPath + "\\buttons\\panther_big.png").Replace('\\', '/'));
            m_imgFieldFocus = Image.FromFile((strStartupPath + "\\buttons\\panther_big_blue.png").Replace('\\', '/'));
            pbPerimeter.Image = m_imgField;
        }
    }
}

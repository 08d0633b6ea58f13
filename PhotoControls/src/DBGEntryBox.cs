using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoControls {
    public partial class DBGEntryBox : System.Windows.Forms.UserControl {


        protected Image m_imgField = null;

        protected Image m_imgFieldFocus = null;
        
        /// <summary>
        /// Read once per instance at construction; every frame image path is built under this
        /// folder.
        /// </summary>
        protected string strStartupPath = PhotoGlobals.Settings.InstallFolder;
        //gets folder path for local installation.
        //Use strStartupPath + "\\buttons\\.." instead of "buttons\\.."

        public DBGEntryBox() {
            InitializeComponent();
        }


        //mouse model up....pic window for field is highlighted
        private void textBox1_MouseEnter(object sender, EventArgs e) {
            pbPerimeter.Image = m_imgFieldFocus;
        }
        //mouse model leave....pic window for field is normal
        private void textBox1_MouseLeave(object sender, EventArgs e) {
            pbPerimeter.Image = m_imgField;
        }

        /// <summary>
        /// Both frames load from disk here, so until Load the mouse handlers assign null and clear
        /// the frame. Subclasses override this without calling it.
        /// </summary>
        protected virtual void DBGEntryBox_Load(object sender, EventArgs e) {
             m_imgField = Image.FromFile((strStartupPath + "\\buttons\\panther.png").Replace('\\', '/'));
             m_imgFieldFocus = Image.FromFile((strStartupPath + "\\buttons\\panther_blue.png").Replace('\\', '/'));
            pbPerimeter.Image = m_imgField;

        }


        //returns text of textbox1
        public override string Text {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
    }
}

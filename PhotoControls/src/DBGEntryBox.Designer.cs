namespace PhotoControls {
    partial class DBGEntryBox {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pbPerimeter = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.DarkRed;
            this.textBox1.Location = new System.Drawing.Point(11, 8);
            this.textBox1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(96, 16);
            this.textBox1.TabIndex = 110;
            this.textBox1.MouseLeave += new System.EventHandler(this.textBox1_MouseLeave);
            this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
            // 
            // pbPerimeter
            // 
            this.pbPerimeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPerimeter.Location = new System.Drawing.Point(0, 0);
            this.pbPerimeter.Name = "pbPerimeter";
            this.pbPerimeter.Size = new System.Drawing.Size(118, 32);
            this.pbPerimeter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPerimeter.TabIndex = 109;
            this.pbPerimeter.TabStop = false;
            // 
            // DBGEntryBox
            // 
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pbPerimeter);
            this.Name = "DBGEntryBox";
            this.Size = new System.Drawing.Size(118, 32);
            this.Load += new System.EventHandler(this.DBGEntryBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.PictureBox pbPerimeter;
        protected System.Windows.Forms.TextBox textBox1;
    }
}

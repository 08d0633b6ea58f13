namespace PhotoControls {
    partial class DBGEntryBox_Short {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBGEntryBox_Short));
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPerimeter
            // 
            this.pbPerimeter.Image = ((System.Drawing.Image)(resources.GetObject("pbPerimeter.Image")));
            this.pbPerimeter.Size = new System.Drawing.Size(90, 32);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 7);
            this.textBox1.Size = new System.Drawing.Size(63, 16);
            // 
            // DBGEntryBox_Short
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DBGEntryBox_Short";
            this.Size = new System.Drawing.Size(90, 32);
            this.Load += new System.EventHandler(this.DBGEntryBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

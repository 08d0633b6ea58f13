namespace PhotoControls {
    partial class DBGEntryBox_Long {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBGEntryBox_Long));
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPerimeter
            // 
            this.pbPerimeter.Image = ((System.Drawing.Image)(resources.GetObject("pbPerimeter.Image")));
            this.pbPerimeter.Size = new System.Drawing.Size(238, 32);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(9, 8);
            this.textBox1.Size = new System.Drawing.Size(187, 16);
            // 
            // DBGEntryBox_Long
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DBGEntryBox_Long";
            this.Size = new System.Drawing.Size(238, 32);
            this.Load += new System.EventHandler(this.DBGEntryBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

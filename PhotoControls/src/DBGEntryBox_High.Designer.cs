namespace PhotoControls {
    partial class DBGEntryBox_High {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBGEntryBox_High));
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPerimeter
            // 
            this.pbPerimeter.Image = ((System.Drawing.Image)(resources.GetObject("pbPerimeter.Image")));
            this.pbPerimeter.Size = new System.Drawing.Size(118, 96);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(9, 8);
            this.textBox1.Multiline = true;
            this.textBox1.Size = new System.Drawing.Size(84, 67);
            // 
            // DBGEntryBox_High
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DBGEntryBox_High";
            this.Size = new System.Drawing.Size(118, 96);
            this.Load += new System.EventHandler(this.DBGEntryBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPerimeter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

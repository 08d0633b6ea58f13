/*
 * Modal dialog asking whether to overwrite an existing object: each of the five buttons stores an
 * enumOverrideChoice and closes the form, and the caller reads Choice once ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoMidTier
{
	/// <summary>
	/// Summary description for ObjectExists.
	/// </summary>
	///
	internal class ObjectExists : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelObjectExists;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Button btnYesAll;
		private System.Windows.Forms.Button btnNo;
		private System.Windows.Forms.Button btnNoAll;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label labelOverride;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null in this form, hence the check before disposing it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelObjectExists = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnYesAll = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnNoAll = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.labelOverride = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelObjectExists
			// 
			this.labelObjectExists.AutoSize = true;
			this.labelObjectExists.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelObjectExists.Location = new System.Drawing.Point(20, 14);
			this.labelObjectExists.Name = "labelObjectExists";
			this.labelObjectExists.Size = new System.Drawing.Size(80, 16);
			this.labelObjectExists.TabIndex = 0;
			this.labelObjectExists.Text = "Object Exists.";
			// 
			// btnYes
			// 
			this.btnYes.Location = new System.Drawing.Point(15, 83);
			this.btnYes.Name = "btnYes";
			this.btnYes.TabIndex = 1;
			this.btnYes.Text = "&Yes";
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// btnYesAll
			// 
			this.btnYesAll.Location = new System.Drawing.Point(97, 83);
			this.btnYesAll.Name = "btnYesAll";
			this.btnYesAll.TabIndex = 2;
			this.btnYesAll.Text = "Yes to &All";
			this.btnYesAll.Click += new System.EventHandler(this.btnYesAll_Click);
			// 
			// btnNo
			// 
			this.btnNo.Location = new System.Drawing.Point(179, 83);
			this.btnNo.Name = "btnNo";
			this.btnNo.TabIndex = 3;
			this.btnNo.Text = "&No";
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnNoAll
			// 
			this.btnNoAll.Location = new System.Drawing.Point(261, 83);
			this.btnNoAll.Name = "btnNoAll";
			this.btnNoAll.TabIndex = 4;
			this.btnNoAll.Text = "N&o to All";
			this.btnNoAll.Click += new System.EventHandler(this.btnNoAll_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(343, 83);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// labelOverride
			// 
			this.labelOverride.AutoSize = true;
			this.labelOverride.Location = new System.Drawing.Point(20, 45);
			this.labelOverride.Name = "labelOverride";
			this.labelOverride.Size = new System.Drawing.Size(54, 14);
			this.labelOverride.TabIndex = 6;
			this.labelOverride.Text = "Override?";
			// 
			// ObjectExists
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(5, 13);
			this.ClientSize = new System.Drawing.Size(434, 120);
			this.Controls.Add(this.labelOverride);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNoAll);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYesAll);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.labelObjectExists);
			this.Name = "ObjectExists";
			this.Text = "ObjectExists";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Starts as NoToAll, so closing the window without pressing a button reads as "no to
		/// all".
		/// </summary>
		private PhotoHelpers.enumOverrideChoice m_enumChoice = PhotoHelpers.enumOverrideChoice.NoToAll;
		/// <summary>
		/// Title and message replace the designer's placeholder texts, so InitializeComponent must
		/// run first.
		/// </summary>
		public ObjectExists(string strTitle, string strMessage)
		{
			InitializeComponent();
			this.Text = strTitle;
			this.labelObjectExists.Text = strMessage;
		}
		/// <summary>
		/// Meaningful only after the dialog has closed; until a button is pressed it reads NoToAll.
		/// </summary>
		public PhotoHelpers.enumOverrideChoice Choice
		{
			get {return m_enumChoice;}
		}
		/// <summary>
		/// Each handler records its answer before Close, so Choice is set by the time ShowDialog
		/// returns.
		/// </summary>
		private void btnYes_Click(object sender, System.EventArgs e)
		{
			m_enumChoice = PhotoHelpers.enumOverrideChoice.Yes;
			this.Close();
		}
		private void btnYesAll_Click(object sender, System.EventArgs e)
		{
			m_enumChoice = PhotoHelpers.enumOverrideChoice.YesToAll;
			this.Close();
		}
		private void btnNo_Click(object sender, System.EventArgs e)
		{
			m_enumChoice = PhotoHelpers.enumOverrideChoice.No;
			this.Close();
		}
		private void btnNoAll_Click(object sender, System.EventArgs e)
		{
			m_enumChoice = PhotoHelpers.enumOverrideChoice.NoToAll;
			this.Close();
		}
		/// <summary>
		/// Cancel differs from No to All only in what the caller does with it.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			m_enumChoice = PhotoHelpers.enumOverrideChoice.Cancel;
			this.Close();
		}
	}
}

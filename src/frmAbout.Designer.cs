namespace Melsafen
{
	partial class frmAbout
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblMelsafenLink = new System.Windows.Forms.LinkLabel();
			this.lblReg = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblOnlineText = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(88, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 20);
			this.label1.Text = "Thank you for using this program.";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(88, 36);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(280, 20);
			// 
			// lblReg
			// 
			this.lblReg.Location = new System.Drawing.Point(88, 60);
			this.lblReg.Name = "lblReg";
			this.lblReg.Size = new System.Drawing.Size(280, 20);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(12, 12);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(64, 64);
			this.pictureBox2.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblOnlineText);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.lblMelsafenLink);
			this.groupBox1.Location = new System.Drawing.Point(12, 92);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(356, 76);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Online";
			// 
			// lblOnlineText
			// 
			this.lblOnlineText.Location = new System.Drawing.Point(8, 20);
			this.lblOnlineText.Name = "lblOnlineText";
			this.lblOnlineText.Size = new System.Drawing.Size(340, 20);
			this.lblOnlineText.Text = "More information is available on our web site.";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 20);
			this.label3.Text = "Web site:";
			// 
			// lblMelsafenLink
			// 
			this.lblMelsafenLink.Location = new System.Drawing.Point(76, 46);
			this.lblMelsafenLink.Name = "lblMelsafenLink";
			this.lblMelsafenLink.Size = new System.Drawing.Size(272, 20);
			this.lblMelsafenLink.TabIndex = 1;
			this.lblMelsafenLink.TabStop = true;
			this.lblMelsafenLink.Text = "http://www.melsafen.example";
			this.lblMelsafenLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMelsafenLink_LinkClicked);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(293, 180);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(380, 215);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblReg);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

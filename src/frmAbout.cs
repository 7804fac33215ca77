/*
 * Shows the About dialog with the registration state, the assembly version and a link to the
 * product website. Main runs the licence check and passes the result in through Registered before
 * showing the dialog modally. frmAbout_Load then turns the stored flag into the label text and
 * builds the version string. The link handler opens the site through ProcessStarter and shows an
 * error box when that reports failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Melsafen.Resources;

namespace Melsafen
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public partial class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel lblMelsafenLink;
		private System.Windows.Forms.Label lblReg;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblOnlineText;
		private System.Windows.Forms.PictureBox pictureBox2;

		/// <summary>
		/// Write-only. It stores the flag and changes no label, so it must be set before
		/// frmAbout_Load runs.
		/// </summary>
		public bool Registered
		{
			set {_registered = value;}
		}

		private bool _registered = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true. The base call runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			frmAbout about = new frmAbout();
			// CheckRegistration can throw if the stored serial is longer than 20 characters, since
			// Decode then indexes past _k.
			about.Registered = new Registration().CheckRegistration();
			about.ShowDialog();
		}

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			//Registration
			if (_registered == true)
			{
				lblReg.Text = "REGISTERED VERSION";
			}
			else
			{
				lblReg.Text = "UNREGISTERED VERSION";
			}

			//Assembly version
			Assembly exec = Assembly.GetExecutingAssembly();
			AssemblyName asmName = exec.GetName();
			this.lblVersion.Text = 
				"Melsafen Password Creator Version " + asmName.Version.Major.ToString() + "." + asmName.Version.Minor.ToString();
		}

		private void lblMelsafenLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ProcessStarter ps = new ProcessStarter();
			// ProcessStarter returns false instead of throwing when the address cannot be opened.
			// That false value triggers the error box below.
			bool doneThis = ps.Start("http://www.melsafen.example");
			if (doneThis == false)
			{
				string errorStr = "An error occured while starting web browser.\nPlease obtain more information at http://www.melsafen.example";
				MessageBox.Show(errorStr, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}

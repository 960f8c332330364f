using System;
using System.Configuration;
using System.Windows.Forms;
using SYVILIA.ClientTrackList;

//Common To Server and Client
using syviLia.remoteInterfaces;

namespace syviLia.ClientApp
{
	/// <summary>
	/// The Re-MP3 Client's main window: the track list, which drives the Re-MP3 Server
	/// </summary>
	public class FrmClient : System.Windows.Forms.Form
	{
		#region Private Fields

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MainMenu oMainMenu;
		private System.Windows.Forms.MenuItem oMnuHelp;
		private System.Windows.Forms.MenuItem oMnuAbout;
		private SYVILIA.ClientTrackList.uctClientTrackList oTrackList;

		#endregion

		#region Constructor

		public FrmClient()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Main

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// A missing svrAdress key leaves the address null. It is stored before remoting is set
			// up.
			CliConfigInfo.svrAdress = ConfigurationManager.AppSettings["svrAdress"];
			// If remoting cannot be set up, the process ends here without ever showing the main
			// window.
			if(!ClientRemoting.setupRemoting())
				return;
			Application.Run(new FrmClient());
		}//End Method Main

		#endregion

		#region Private Methods

		#region dispose method
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.oMainMenu = new System.Windows.Forms.MainMenu();
			this.oMnuHelp = new System.Windows.Forms.MenuItem();
			this.oMnuAbout = new System.Windows.Forms.MenuItem();
			this.oTrackList = new SYVILIA.ClientTrackList.uctClientTrackList();
			this.SuspendLayout();
			// 
			// oMainMenu
			// 
			this.oMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.oMnuHelp});
			// 
			// oMnuHelp
			// 
			this.oMnuHelp.Index = 0;
			this.oMnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.oMnuAbout});
			this.oMnuHelp.Text = "&Help";
			// 
			// oMnuAbout
			// 
			this.oMnuAbout.Index = 0;
			this.oMnuAbout.Text = "&About";
			this.oMnuAbout.Click += new System.EventHandler(this.oMnuAbout_Click);
			// 
			// oTrackList
			// 
			this.oTrackList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oTrackList.Location = new System.Drawing.Point(0, 0);
			this.oTrackList.Name = "oTrackList";
			this.oTrackList.Size = new System.Drawing.Size(1008, 688);
			this.oTrackList.TabIndex = 0;
			this.oTrackList.RemoteOperations += new SYVILIA.ClientTrackList.uctClientTrackList.RemoteOperationsHandler(this.oTrackList_RemoteOperations);
			// 
			// FrmClient
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1008, 688);
			this.Controls.Add(this.oTrackList);
			this.Menu = this.oMainMenu;
			this.Name = "FrmClient";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Re-MP3 Client";
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Private Event Handlers

		/// <summary>
		/// Pass the track list's operation to the Re-MP3 Server,
		/// and show the server's current track in the track list
		/// </summary>
		private void oTrackList_RemoteOperations(object sender, RemoteEventArgs e)
		{
			try
			{
				IClientRemoting oRem = ClientRemoting.getClientInterface();
				// This runs on the UI thread inside the track list's click handler, so the window
				// waits for the server. Every operation, STOP included, returns the name that the
				// track list then draws in bold.
				oTrackList.currentTrackName = oRem.RemoteOperation(e.OperationType, e.PlayableFiles);
			}
			catch(Exception err)
			{
				// On failure the bold track stays as it was, because the assignment above never
				// ran.
				MessageBox.Show("Problem with Remoting in FrmClient : \r\n\r\n\r\n" + err.Message
					,"Remoting Services ERROR",MessageBoxButtons.OK
					,MessageBoxIcon.Error);
			}
		}//End Method

		private void oMnuAbout_Click(object sender, System.EventArgs e)
		{
			FrmAbout oAbout = new FrmAbout();
			oAbout.ShowDialog(this);
		}//End Method

		#endregion
	}//End Class FrmClient
}//End Namespace syviLia.ClientApp

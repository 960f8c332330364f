/*
 * Shows an about dialog. The designer layout is built first, then the constructor fills the labels
 * with the version from CliConfigInfo and loads a logo from an embedded resource. The top panel's
 * Paint handler draws a border, fills the panel with a hatch pattern and centres the logo if it
 * loaded. The form owns the logo image and frees it in Dispose, and the Ok button disposes the
 * form to close it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;


namespace syviLia.ClientApp
{
	/// <summary>
	/// Summary description for FrmAbout.
	/// </summary>
	public class FrmAbout : System.Windows.Forms.Form
	{
		#region Private Fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel oPnlTop;
		private System.Windows.Forms.Label oLblTitle;
		private System.Windows.Forms.Label oLblAbout;
		private System.Windows.Forms.Label oLblLicense;
		private System.Windows.Forms.Button oBtnOk;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Holds the logo drawn on the top panel. It stays null when loading fails, and the Paint
		/// handler checks for that.
		/// </summary>
		private System.Drawing.Image oImgLogo;

		#endregion

		#region Constructor

		public FrmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// These calls must follow InitializeComponent, which creates the labels that
			// setUpFormText writes to.
			setUpFormText();
			createPanelLogo();
		}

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
				if(oImgLogo!=null)
					oImgLogo.Dispose();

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAbout));
			this.oPnlTop = new System.Windows.Forms.Panel();
			this.oLblTitle = new System.Windows.Forms.Label();
			this.oLblAbout = new System.Windows.Forms.Label();
			this.oLblLicense = new System.Windows.Forms.Label();
			this.oBtnOk = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// oPnlTop
			// 
			this.oPnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.oPnlTop.Location = new System.Drawing.Point(0, 0);
			this.oPnlTop.Name = "oPnlTop";
			this.oPnlTop.Size = new System.Drawing.Size(456, 64);
			this.oPnlTop.TabIndex = 0;
			this.oPnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.oPnlTop_Paint);
			// 
			// oLblTitle
			// 
			this.oLblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.oLblTitle.Location = new System.Drawing.Point(8, 72);
			this.oLblTitle.Name = "oLblTitle";
			this.oLblTitle.Size = new System.Drawing.Size(304, 23);
			this.oLblTitle.TabIndex = 1;
			this.oLblTitle.Text = "oLblTitle";
			// 
			// oLblAbout
			// 
			this.oLblAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.oLblAbout.ForeColor = System.Drawing.Color.Black;
			this.oLblAbout.Location = new System.Drawing.Point(72, 128);
			this.oLblAbout.Name = "oLblAbout";
			this.oLblAbout.Size = new System.Drawing.Size(320, 20);
			this.oLblAbout.TabIndex = 2;
			this.oLblAbout.Text = "about";
			// 
			// oLblLicense
			// 
			this.oLblLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.oLblLicense.Location = new System.Drawing.Point(8, 176);
			this.oLblLicense.Name = "oLblLicense";
			this.oLblLicense.Size = new System.Drawing.Size(432, 56);
			this.oLblLicense.TabIndex = 3;
			this.oLblLicense.Text = "license";
			// 
			// oBtnOk
			// 
			this.oBtnOk.BackColor = System.Drawing.Color.CornflowerBlue;
			this.oBtnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.oBtnOk.ForeColor = System.Drawing.Color.White;
			this.oBtnOk.Location = new System.Drawing.Point(376, 272);
			this.oBtnOk.Name = "oBtnOk";
			this.oBtnOk.TabIndex = 5;
			this.oBtnOk.Text = "Ok";
			this.oBtnOk.Click += new System.EventHandler(this.oBtnOk_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 112);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(56, 56);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// FrmAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(456, 300);
			this.Controls.Add(this.oBtnOk);
			this.Controls.Add(this.oLblLicense);
			this.Controls.Add(this.oLblAbout);
			this.Controls.Add(this.oLblTitle);
			this.Controls.Add(this.oPnlTop);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAbout";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About Form";
			this.ResumeLayout(false);

		}
		#endregion

		#region misc methods
		private void setUpFormText()
		{
			this.Text = "About Re-MP3 Client";
			this.oLblTitle.Text = "Re-MP3 Client Version : v" + CliConfigInfo.appVersion;
			this.oLblAbout.Text = "Alex Smith : alex.smith@mail.example";
			this.oLblLicense.Text = "The full Re-MP3 project, which I wrote for my degree BSc\n";
			this.oLblLicense.Text += "had a CD ripper / MP3 editor  and WAV -> MP3 comvertor\n";
			this.oLblLicense.Text += "Too big to post at codeproject\n";
		}

		private void createPanelLogo()
		{
		try{
				oImgLogo = null;

				System.IO.Stream st = null;

				// If no resource has this name, the stream is null and FromStream throws, so
				// control reaches the catch with oImgLogo still null.
				st = this.GetType().Assembly.GetManifestResourceStream("ClientApp.remp3_blue_small_logo.gif");
				
				oImgLogo = Image.FromStream(st);

			}
			catch(Exception err)
			{
				MessageBox.Show("Problem with loading image (remp3_blue_small_logo.gif) in FrmAbout : \r\n\r\n\r\n"
					+ err.Message 
					,"Remoting Services ERROR",MessageBoxButtons.OK
					,MessageBoxIcon.Error);				
			}

		}
		#endregion

		private void oPnlTop_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e); 
			Graphics g = e.Graphics;
	
			//Draw border around panel
			Pen p = new Pen(Color.Black);
			Rectangle r = new Rectangle(0,0,this.oPnlTop.Size.Width,this.oPnlTop.Size.Height);
			g.DrawRectangle(p,r);

			//Fill in panel with hash brush
			Brush bkBrush = new System.Drawing.Drawing2D.HatchBrush(
				System.Drawing.Drawing2D.HatchStyle.Divot,
				Color.Gray,
				Color.Black);
			g.FillRectangle(bkBrush,r);

			if(this.oImgLogo == null)
				return;
			 
			//now add the logo in the centre
			int x = this.oPnlTop.Width/2 - this.oImgLogo.Width/2;
			int y = this.oPnlTop.Height/2 - this.oImgLogo.Height/2;
			// The offsets centre the image using integer division: a 100 by 40 logo in the 456 by
			// 64 panel gives x = 228 - 50 = 178 and y = 32 - 20 = 12.
			g.DrawImage(oImgLogo,x,y,oImgLogo.Width,oImgLogo.Height);
		}//End Method
		#endregion

		#region Private Event Handlers

		private void oBtnOk_Click(object sender, System.EventArgs e)
		{
			// Disposing also closes the window, and the Dispose override above then releases the
			// logo image.
			this.Dispose();//Close the form
		}
		#endregion
	}
}

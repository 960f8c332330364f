using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using syviLia.MiscFormComponents;
using SYVILIA.TrackObjects;

namespace SYVILIA.ClientTrackList
{
	/// <summary>
	/// The client track list
	/// This user control allows for track lists to be created
	/// A general user interface with functionality that are relevant 
	/// to either a server or client based computer/program setup.
	/// 
	/// Tracks are added to this list by adding tracks into this track list.
	/// TRacks can be moved up and down the list, and deleted from it.
	/// as well as clearing the whole list of tracks
	/// and the status of each track is checked visually,
	/// as well as a check being performed to see that the track actually exists.
	/// 
	/// Drag and drop functionality is also incorporated, for appending tracks.
	/// Additional functionality for remote operations by the appropriate form.
	/// 
	/// ORDERED TRACK LISTS: 
	/// The saving and exporting of the track list to XML is available
	/// as well as reading, parsing, and inserting saved and exported 
	/// tracks of interest into this ordered future track list
	/// </summary>
	/// 
	public class uctClientTrackList : UserControl
	{
		#region Event Delegates
		public delegate void RemoteOperationsHandler(object sender, RemoteEventArgs e);
		
		/// <summary>
		/// Raised by the transport pictures and the Send Files menu. FrmClient passes it on to the
		/// server.
		/// </summary>
		public event RemoteOperationsHandler RemoteOperations;
		#endregion

		#region Variables
		private System.Windows.Forms.Panel oPnlFilesBottom;
		private System.Windows.Forms.Panel oPnlFilesTop;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button oBtnUp;
		private System.Windows.Forms.Button oBtnDown;
		private System.Windows.Forms.ImageList oImgButtons;
		private System.Windows.Forms.FolderBrowserDialog oFldrBrowser1;
		private System.Windows.Forms.ImageList oImgTrackItems;
		private System.Windows.Forms.OpenFileDialog oFileBrowser1;
		private System.Windows.Forms.ListBox oLstFiles;
		private System.Windows.Forms.Panel oPnlFilesFill;
		private System.Windows.Forms.ContextMenu oContMen1;
		private System.Windows.Forms.MenuItem oMnuAddFolder;
		private System.Windows.Forms.MenuItem oMnuAddFiles;
		private System.Windows.Forms.Button oBtnAdd;
		private System.Windows.Forms.Button oBtnClear;
		private int topSelectedTrackItem;
		private syviLia.MiscFormComponents.MenuIcons oMnuIcons;
		private System.Windows.Forms.Button oBtnSaveTracklist;
		private System.Windows.Forms.Button oBtnLoadTracklist;
		private System.Windows.Forms.SaveFileDialog oSaveFileBrowser1;
		private System.Windows.Forms.Panel oPnlBottomTitle;
		private System.Windows.Forms.Label oLblTracks;
		private System.Windows.Forms.Label oLblPlayer;
		private System.Windows.Forms.ImageList oImgAddType;
		private System.Windows.Forms.Label oLblAddType;
		private System.Windows.Forms.PictureBox oPicREW;
		private System.Windows.Forms.PictureBox oPicPlay;
		private System.Windows.Forms.PictureBox oPicFF;
		private System.Windows.Forms.PictureBox oPicStop;
		private System.Windows.Forms.Button oBtnSendFiles;
		private System.Windows.Forms.ImageList oImgList16;
		private System.Windows.Forms.ContextMenu oContMenuSendFiles;
		private System.Windows.Forms.MenuItem oMenuItemAdd;
		private System.Windows.Forms.MenuItem oMenuItemClear;
		private frmTrack oFrmtrack = new frmTrack();
		private ArrayList supportedFiles = new ArrayList();
		private System.Windows.Forms.Panel oPnlControls;
		private int bottomSelectedTrackItem;
		private string hoveredItem = "";
		private bool ChangingTrackOrder = false;
		private bool allowPopup = false;
		private TrackResolver trResolve = new TrackResolver();
		private int CurrentTrackIndex = -1;
		private string currTrack;

		#endregion

		#region Properties
		/// <summary>
		/// The owning form sets this from the server's reply. Setting it finds the matching item by
		/// URL and repaints, so that item is drawn bold.
		/// </summary>
		public string currentTrackName
		{
			set
			{
				// CurrentTrackIndex is updated before the repaint, so the bold item already
				// reflects the new value. currTrack itself plays no part in drawing.
				checkToSeeIfThisTrackExists(value);
				redrawTrackItems();
				currTrack = value;
			}
			get
			{ 
				return currTrack;
			}
		}
		#endregion


		#region constructor
		public uctClientTrackList()
		{
			InitializeComponent();
			setUpSupportedFiles();
		}
		#endregion

		#region event handlers
		public virtual void OnRemoteOperations(RemoteEventArgs e) 
		{
			// With no subscriber the operation is dropped without notice.
			if (RemoteOperations != null)
				RemoteOperations(this, e);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
				// oFrmtrack is created in a field initializer rather than added to components, so
				// it needs its own Dispose.
				if(oFrmtrack != null)
					oFrmtrack.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Public Functions

		/// <summary>
		/// Remove all files in the tracklist
		/// </summary>
		public void clearList()
		{
			oLstFiles.Items.Clear();
		}

		/// <summary>
		/// Append files to the current tracklist
		/// This is what the drag and drop functionality 
		/// uses to append files to the track list, or can be accessed
		/// to append files once a file object has been created,
		/// or an array of files has been retrieved
		/// </summary>
		public void addFiles(string[] files)
		{
			try
			{
				foreach(string f in files)
				{
					// A path that exists as a directory has its files and subfolders fed back into
					// addFiles, so nesting is followed to any depth.
					DirectoryInfo di = new DirectoryInfo(f);
					if(di.Exists) //a folder, whatever other attributes it has
					{
						FileInfo[] fil = di.GetFiles(); //all files in the directory
						DirectoryInfo[] direc = di.GetDirectories(); //all directories in the directory
						
						ArrayList al = new ArrayList(); //if any of the items in the folder are directories
						//re-call the function to see if the directories contain files etc
						for (int j=0; j<fil.Length; j++)
							al.Add(fil[j].FullName);
						// Files are queued before subfolders, so a folder's own tracks appear
						// above those of its subfolders.
						for (int k=0; k<direc.Length; k++)
							al.Add(direc[k].FullName);

						string[] fi = al.ToArray(typeof(string)) as string[];
						// The recursive call has its own try/catch. A failure inside a subfolder
						// shows a message, and the remaining paths at this level are still
						// processed.
						addFiles(fi);
					}
					// Only paths with a supported extension that the resolver reports online are
					// added. Anything else is skipped without a message. Example: "Song.MP3" gives
					// ".MP3", which matches ".mp3".
					if(di.Extension.Length>0 && isSupportedFiled(di.Extension) && 
						trResolve.checkFileIsOnline(f))
					{
						string fullFilePath = trResolve.getFullFilePath(f);
						// Every item in oLstFiles is an MP3ListItem. The casts in
						// checkToSeeIfThisTrackExists and sendFiles depend on that.
						oLstFiles.Items.Add(new MP3ListItem(fullFilePath));
					}
				}
			}
			catch(Exception ex)
			{
				// An exception stops the rest of the paths in this call, and items added before it
				// stay in the list. A null array also ends up here.
				MessageBox.Show("Problem with ClientTrackList \r\n\r\n\r\n" + ex.Message, 
					"Adding Files", MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(uctClientTrackList));
			this.oPnlFilesBottom = new System.Windows.Forms.Panel();
			this.oPnlControls = new System.Windows.Forms.Panel();
			this.oPicREW = new System.Windows.Forms.PictureBox();
			this.oPicPlay = new System.Windows.Forms.PictureBox();
			this.oPicFF = new System.Windows.Forms.PictureBox();
			this.oPicStop = new System.Windows.Forms.PictureBox();
			this.oLblAddType = new System.Windows.Forms.Label();
			this.oBtnSendFiles = new System.Windows.Forms.Button();
			this.oImgList16 = new System.Windows.Forms.ImageList(this.components);
			this.oPnlBottomTitle = new System.Windows.Forms.Panel();
			this.oLblPlayer = new System.Windows.Forms.Label();
			this.oLblTracks = new System.Windows.Forms.Label();
			this.oBtnLoadTracklist = new System.Windows.Forms.Button();
			this.oBtnSaveTracklist = new System.Windows.Forms.Button();
			this.oBtnClear = new System.Windows.Forms.Button();
			this.oBtnUp = new System.Windows.Forms.Button();
			this.oBtnDown = new System.Windows.Forms.Button();
			this.oBtnAdd = new System.Windows.Forms.Button();
			this.oImgButtons = new System.Windows.Forms.ImageList(this.components);
			this.oPnlFilesTop = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.oLstFiles = new System.Windows.Forms.ListBox();
			this.oFldrBrowser1 = new System.Windows.Forms.FolderBrowserDialog();
			this.oImgTrackItems = new System.Windows.Forms.ImageList(this.components);
			this.oFileBrowser1 = new System.Windows.Forms.OpenFileDialog();
			this.oPnlFilesFill = new System.Windows.Forms.Panel();
			this.oContMen1 = new System.Windows.Forms.ContextMenu();
			this.oMnuAddFolder = new System.Windows.Forms.MenuItem();
			this.oMnuAddFiles = new System.Windows.Forms.MenuItem();
			this.oMnuIcons = new syviLia.MiscFormComponents.MenuIcons(this.components);
			this.oMenuItemAdd = new System.Windows.Forms.MenuItem();
			this.oMenuItemClear = new System.Windows.Forms.MenuItem();
			this.oSaveFileBrowser1 = new System.Windows.Forms.SaveFileDialog();
			this.oImgAddType = new System.Windows.Forms.ImageList(this.components);
			this.oContMenuSendFiles = new System.Windows.Forms.ContextMenu();
			this.oPnlFilesBottom.SuspendLayout();
			this.oPnlControls.SuspendLayout();
			this.oPnlBottomTitle.SuspendLayout();
			this.oPnlFilesFill.SuspendLayout();
			this.SuspendLayout();
			// 
			// oPnlFilesBottom
			// 
			this.oPnlFilesBottom.AutoScroll = true;
			this.oPnlFilesBottom.AutoScrollMinSize = new System.Drawing.Size(240, 40);
			this.oPnlFilesBottom.BackColor = System.Drawing.Color.White;
			this.oPnlFilesBottom.Controls.Add(this.oPnlControls);
			this.oPnlFilesBottom.Controls.Add(this.oPnlBottomTitle);
			this.oPnlFilesBottom.Controls.Add(this.oBtnLoadTracklist);
			this.oPnlFilesBottom.Controls.Add(this.oBtnSaveTracklist);
			this.oPnlFilesBottom.Controls.Add(this.oBtnClear);
			this.oPnlFilesBottom.Controls.Add(this.oBtnUp);
			this.oPnlFilesBottom.Controls.Add(this.oBtnDown);
			this.oPnlFilesBottom.Controls.Add(this.oBtnAdd);
			this.oPnlFilesBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oPnlFilesBottom.Location = new System.Drawing.Point(0, 584);
			this.oPnlFilesBottom.Name = "oPnlFilesBottom";
			this.oPnlFilesBottom.Size = new System.Drawing.Size(1008, 104);
			this.oPnlFilesBottom.TabIndex = 3;
			// 
			// oPnlControls
			// 
			this.oPnlControls.Controls.Add(this.oPicREW);
			this.oPnlControls.Controls.Add(this.oPicPlay);
			this.oPnlControls.Controls.Add(this.oPicFF);
			this.oPnlControls.Controls.Add(this.oPicStop);
			this.oPnlControls.Controls.Add(this.oLblAddType);
			this.oPnlControls.Controls.Add(this.oBtnSendFiles);
			this.oPnlControls.Dock = System.Windows.Forms.DockStyle.Right;
			this.oPnlControls.Location = new System.Drawing.Point(576, 24);
			this.oPnlControls.Name = "oPnlControls";
			this.oPnlControls.Size = new System.Drawing.Size(432, 80);
			this.oPnlControls.TabIndex = 26;
			// 
			// oPicREW
			// 
			this.oPicREW.Image = ((System.Drawing.Image)(resources.GetObject("oPicREW.Image")));
			this.oPicREW.Location = new System.Drawing.Point(8, 24);
			this.oPicREW.Name = "oPicREW";
			this.oPicREW.Size = new System.Drawing.Size(40, 40);
			this.oPicREW.TabIndex = 21;
			this.oPicREW.TabStop = false;
			this.toolTip1.SetToolTip(this.oPicREW, "Rewind the ReMP3 Server tracklist by 1 track");
			this.oPicREW.Click += new System.EventHandler(this.oPicREW_Click);
			// 
			// oPicPlay
			// 
			this.oPicPlay.Image = ((System.Drawing.Image)(resources.GetObject("oPicPlay.Image")));
			this.oPicPlay.Location = new System.Drawing.Point(56, 24);
			this.oPicPlay.Name = "oPicPlay";
			this.oPicPlay.Size = new System.Drawing.Size(40, 40);
			this.oPicPlay.TabIndex = 22;
			this.oPicPlay.TabStop = false;
			this.toolTip1.SetToolTip(this.oPicPlay, "Play the current tracklist at the ReMp3 Server");
			this.oPicPlay.Click += new System.EventHandler(this.oPicPlay_Click);
			// 
			// oPicFF
			// 
			this.oPicFF.Image = ((System.Drawing.Image)(resources.GetObject("oPicFF.Image")));
			this.oPicFF.Location = new System.Drawing.Point(104, 24);
			this.oPicFF.Name = "oPicFF";
			this.oPicFF.Size = new System.Drawing.Size(40, 40);
			this.oPicFF.TabIndex = 23;
			this.oPicFF.TabStop = false;
			this.toolTip1.SetToolTip(this.oPicFF, "Fastforward the ReMP3 Server tracklist by 1 track");
			this.oPicFF.Click += new System.EventHandler(this.oPicFF_Click);
			// 
			// oPicStop
			// 
			this.oPicStop.Image = ((System.Drawing.Image)(resources.GetObject("oPicStop.Image")));
			this.oPicStop.Location = new System.Drawing.Point(160, 24);
			this.oPicStop.Name = "oPicStop";
			this.oPicStop.Size = new System.Drawing.Size(40, 40);
			this.oPicStop.TabIndex = 24;
			this.oPicStop.TabStop = false;
			this.toolTip1.SetToolTip(this.oPicStop, "Stop the Audio playback at the ReMp3 Server");
			this.oPicStop.Click += new System.EventHandler(this.oPicStop_Click);
			// 
			// oLblAddType
			// 
			this.oLblAddType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.oLblAddType.Location = new System.Drawing.Point(216, 8);
			this.oLblAddType.Name = "oLblAddType";
			this.oLblAddType.Size = new System.Drawing.Size(208, 24);
			this.oLblAddType.TabIndex = 20;
			this.oLblAddType.Text = "How should tracks be added to Server";
			this.oLblAddType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// oBtnSendFiles
			// 
			this.oBtnSendFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.oBtnSendFiles.ForeColor = System.Drawing.Color.Black;
			this.oBtnSendFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.oBtnSendFiles.ImageIndex = 0;
			this.oBtnSendFiles.ImageList = this.oImgList16;
			this.oBtnSendFiles.Location = new System.Drawing.Point(232, 32);
			this.oBtnSendFiles.Name = "oBtnSendFiles";
			this.oBtnSendFiles.Size = new System.Drawing.Size(88, 24);
			this.oBtnSendFiles.TabIndex = 25;
			this.oBtnSendFiles.Text = "Send Files";
			this.oBtnSendFiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.oBtnSendFiles, "Select how the tracks should be added to the ReMP3 Server");
			this.oBtnSendFiles.Click += new System.EventHandler(this.oBtnSendFiles_Click);
			// 
			// oImgList16
			// 
			this.oImgList16.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.oImgList16.ImageSize = new System.Drawing.Size(16, 16);
			this.oImgList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("oImgList16.ImageStream")));
			this.oImgList16.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// oPnlBottomTitle
			// 
			this.oPnlBottomTitle.BackColor = System.Drawing.Color.Navy;
			this.oPnlBottomTitle.Controls.Add(this.oLblPlayer);
			this.oPnlBottomTitle.Controls.Add(this.oLblTracks);
			this.oPnlBottomTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.oPnlBottomTitle.Location = new System.Drawing.Point(0, 0);
			this.oPnlBottomTitle.Name = "oPnlBottomTitle";
			this.oPnlBottomTitle.Size = new System.Drawing.Size(1008, 24);
			this.oPnlBottomTitle.TabIndex = 18;
			// 
			// oLblPlayer
			// 
			this.oLblPlayer.Dock = System.Windows.Forms.DockStyle.Right;
			this.oLblPlayer.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.oLblPlayer.ForeColor = System.Drawing.Color.White;
			this.oLblPlayer.Location = new System.Drawing.Point(592, 0);
			this.oLblPlayer.Name = "oLblPlayer";
			this.oLblPlayer.Size = new System.Drawing.Size(416, 24);
			this.oLblPlayer.TabIndex = 19;
			this.oLblPlayer.Text = "Re-MP3 Server : Media Player Operations";
			// 
			// oLblTracks
			// 
			this.oLblTracks.Dock = System.Windows.Forms.DockStyle.Left;
			this.oLblTracks.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.oLblTracks.ForeColor = System.Drawing.Color.White;
			this.oLblTracks.Location = new System.Drawing.Point(0, 0);
			this.oLblTracks.Name = "oLblTracks";
			this.oLblTracks.Size = new System.Drawing.Size(280, 24);
			this.oLblTracks.TabIndex = 18;
			this.oLblTracks.Text = "Local Track List Operations";
			// 
			// oBtnLoadTracklist
			// 
			this.oBtnLoadTracklist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.oBtnLoadTracklist.ForeColor = System.Drawing.Color.Black;
			this.oBtnLoadTracklist.Image = ((System.Drawing.Image)(resources.GetObject("oBtnLoadTracklist.Image")));
			this.oBtnLoadTracklist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.oBtnLoadTracklist.Location = new System.Drawing.Point(144, 56);
			this.oBtnLoadTracklist.Name = "oBtnLoadTracklist";
			this.oBtnLoadTracklist.Size = new System.Drawing.Size(64, 24);
			this.oBtnLoadTracklist.TabIndex = 14;
			this.oBtnLoadTracklist.Text = "Load";
			this.oBtnLoadTracklist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.oBtnLoadTracklist, "Open a saved tracklist");
			this.oBtnLoadTracklist.Click += new System.EventHandler(this.oBtnLoadTracklist_Click);
			// 
			// oBtnSaveTracklist
			// 
			this.oBtnSaveTracklist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.oBtnSaveTracklist.ForeColor = System.Drawing.Color.Black;
			this.oBtnSaveTracklist.Image = ((System.Drawing.Image)(resources.GetObject("oBtnSaveTracklist.Image")));
			this.oBtnSaveTracklist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.oBtnSaveTracklist.Location = new System.Drawing.Point(72, 56);
			this.oBtnSaveTracklist.Name = "oBtnSaveTracklist";
			this.oBtnSaveTracklist.Size = new System.Drawing.Size(64, 24);
			this.oBtnSaveTracklist.TabIndex = 13;
			this.oBtnSaveTracklist.Text = "Save";
			this.oBtnSaveTracklist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.oBtnSaveTracklist, "Save a new tracklist");
			this.oBtnSaveTracklist.Click += new System.EventHandler(this.oBtnSaveTracklist_Click);
			// 
			// oBtnClear
			// 
			this.oBtnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.oBtnClear.ForeColor = System.Drawing.Color.White;
			this.oBtnClear.Image = ((System.Drawing.Image)(resources.GetObject("oBtnClear.Image")));
			this.oBtnClear.Location = new System.Drawing.Point(40, 56);
			this.oBtnClear.Name = "oBtnClear";
			this.oBtnClear.Size = new System.Drawing.Size(24, 24);
			this.oBtnClear.TabIndex = 12;
			this.toolTip1.SetToolTip(this.oBtnClear, "Clear the tracklist");
			this.oBtnClear.Click += new System.EventHandler(this.oBtnClear_Click);
			// 
			// oBtnUp
			// 
			this.oBtnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.oBtnUp.ForeColor = System.Drawing.Color.White;
			this.oBtnUp.Image = ((System.Drawing.Image)(resources.GetObject("oBtnUp.Image")));
			this.oBtnUp.Location = new System.Drawing.Point(216, 56);
			this.oBtnUp.Name = "oBtnUp";
			this.oBtnUp.Size = new System.Drawing.Size(26, 26);
			this.oBtnUp.TabIndex = 1;
			this.toolTip1.SetToolTip(this.oBtnUp, "Move Selected Track(s) Up");
			this.oBtnUp.Click += new System.EventHandler(this.oBtnUp_Click);
			// 
			// oBtnDown
			// 
			this.oBtnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.oBtnDown.ForeColor = System.Drawing.Color.White;
			this.oBtnDown.Image = ((System.Drawing.Image)(resources.GetObject("oBtnDown.Image")));
			this.oBtnDown.Location = new System.Drawing.Point(248, 56);
			this.oBtnDown.Name = "oBtnDown";
			this.oBtnDown.Size = new System.Drawing.Size(26, 26);
			this.oBtnDown.TabIndex = 2;
			this.toolTip1.SetToolTip(this.oBtnDown, "Move Selected Track(s) Down ");
			this.oBtnDown.Click += new System.EventHandler(this.oBtnDown_Click);
			// 
			// oBtnAdd
			// 
			this.oBtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.oBtnAdd.ForeColor = System.Drawing.Color.White;
			this.oBtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("oBtnAdd.Image")));
			this.oBtnAdd.Location = new System.Drawing.Point(8, 56);
			this.oBtnAdd.Name = "oBtnAdd";
			this.oBtnAdd.Size = new System.Drawing.Size(24, 24);
			this.oBtnAdd.TabIndex = 11;
			this.toolTip1.SetToolTip(this.oBtnAdd, "Add files to the track list");
			this.oBtnAdd.Click += new System.EventHandler(this.oBtnAdd_Click);
			// 
			// oImgButtons
			// 
			this.oImgButtons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.oImgButtons.ImageSize = new System.Drawing.Size(17, 17);
			this.oImgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("oImgButtons.ImageStream")));
			this.oImgButtons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// oPnlFilesTop
			// 
			this.oPnlFilesTop.Location = new System.Drawing.Point(0, 0);
			this.oPnlFilesTop.Name = "oPnlFilesTop";
			this.oPnlFilesTop.Size = new System.Drawing.Size(1008, 104);
			this.oPnlFilesTop.TabIndex = 4;
			// 
			// oLstFiles
			// 
			this.oLstFiles.AllowDrop = true;
			this.oLstFiles.BackColor = System.Drawing.Color.White;
			this.oLstFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oLstFiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.oLstFiles.HorizontalExtent = 800;
			this.oLstFiles.HorizontalScrollbar = true;
			this.oLstFiles.ItemHeight = 18;
			this.oLstFiles.Location = new System.Drawing.Point(0, 0);
			this.oLstFiles.Name = "oLstFiles";
			this.oLstFiles.ScrollAlwaysVisible = true;
			this.oLstFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.oLstFiles.Size = new System.Drawing.Size(1008, 580);
			this.oLstFiles.TabIndex = 2;
			this.toolTip1.SetToolTip(this.oLstFiles, "Drag files here from your Operating System file explorer folders");
			this.oLstFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.oLstFiles_KeyDown);
			this.oLstFiles.DoubleClick += new System.EventHandler(this.oLstFiles_DoubleClick);
			this.oLstFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.oLstFiles_DragDrop);
			this.oLstFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.oLstFiles_DragEnter);
			this.oLstFiles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.oLstFiles_DrawItem);
			// 
			// oFldrBrowser1
			// 
			this.oFldrBrowser1.SelectedPath = "Select the folder to add to the track list";
			// 
			// oImgTrackItems
			// 
			this.oImgTrackItems.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.oImgTrackItems.ImageSize = new System.Drawing.Size(17, 18);
			this.oImgTrackItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("oImgTrackItems.ImageStream")));
			this.oImgTrackItems.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// oFileBrowser1
			// 
			this.oFileBrowser1.Multiselect = true;
			this.oFileBrowser1.Title = "Select the individual files to add to the track list";
			// 
			// oPnlFilesFill
			// 
			this.oPnlFilesFill.AutoScroll = true;
			this.oPnlFilesFill.BackColor = System.Drawing.Color.White;
			this.oPnlFilesFill.Controls.Add(this.oLstFiles);
			this.oPnlFilesFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oPnlFilesFill.Location = new System.Drawing.Point(0, 0);
			this.oPnlFilesFill.Name = "oPnlFilesFill";
			this.oPnlFilesFill.Size = new System.Drawing.Size(1008, 584);
			this.oPnlFilesFill.TabIndex = 5;
			// 
			// oContMen1
			// 
			this.oContMen1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.oMnuAddFolder,
																					  this.oMnuAddFiles});
			// 
			// oMnuAddFolder
			// 
			this.oMnuAddFolder.Index = 0;
			this.oMnuIcons.SetMenuIcons(this.oMnuAddFolder, "1");
			this.oMnuAddFolder.OwnerDraw = true;
			this.oMnuAddFolder.Text = "Add an entire folder to the current track list";
			this.oMnuAddFolder.Click += new System.EventHandler(this.oMnuAddFolder_Click);
			// 
			// oMnuAddFiles
			// 
			this.oMnuAddFiles.Index = 1;
			this.oMnuIcons.SetMenuIcons(this.oMnuAddFiles, "0");
			this.oMnuAddFiles.OwnerDraw = true;
			this.oMnuAddFiles.Text = "Add a number of files to the current track list";
			this.oMnuAddFiles.Click += new System.EventHandler(this.oMnuAddFiles_Click);
			// 
			// oMnuIcons
			// 
			this.oMnuIcons.ImageList = this.oImgTrackItems;
			// 
			// oMenuItemAdd
			// 
			this.oMenuItemAdd.Index = 0;
			this.oMnuIcons.SetMenuIcons(this.oMenuItemAdd, "2");
			this.oMenuItemAdd.OwnerDraw = true;
			this.oMenuItemAdd.Text = "Add to existing files";
			this.oMenuItemAdd.Click += new System.EventHandler(this.oMenuItemAdd_Click);
			// 
			// oMenuItemClear
			// 
			this.oMenuItemClear.Index = 1;
			this.oMnuIcons.SetMenuIcons(this.oMenuItemClear, "3");
			this.oMenuItemClear.OwnerDraw = true;
			this.oMenuItemClear.Text = "Clear existing files 1st";
			this.oMenuItemClear.Click += new System.EventHandler(this.oMenuItemClear_Click);
			// 
			// oImgAddType
			// 
			this.oImgAddType.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.oImgAddType.ImageSize = new System.Drawing.Size(16, 16);
			this.oImgAddType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("oImgAddType.ImageStream")));
			this.oImgAddType.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// oContMenuSendFiles
			// 
			this.oContMenuSendFiles.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.oMenuItemAdd,
																								this.oMenuItemClear});
			// 
			// uctClientTrackList
			// 
			this.Controls.Add(this.oPnlFilesFill);
			this.Controls.Add(this.oPnlFilesTop);
			this.Controls.Add(this.oPnlFilesBottom);
			this.Name = "uctClientTrackList";
			this.Size = new System.Drawing.Size(1008, 688);
			this.oPnlFilesBottom.ResumeLayout(false);
			this.oPnlControls.ResumeLayout(false);
			this.oPnlBottomTitle.ResumeLayout(false);
			this.oPnlFilesFill.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Event Handling for user interface

		#region drag and drop 
		private void oLstFiles_DoubleClick(object sender, System.EventArgs e)
		{
			redrawTrackItems();
		}

		private void oLstFiles_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The effect stays None for anything but a file drop, so DragDrop only receives file
			// paths.
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
				e.Effect = DragDropEffects.All;
		}

		private void oLstFiles_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			addFiles(files);
		}
		#endregion

		#region button operations up, down, etc
		/// <summary>
		/// Move the selected track item UP in the track list
		/// </summary>
		private void oBtnUp_Click(object sender, System.EventArgs e)
		{
			if(oLstFiles.SelectedIndex <0)
				return;
			// SelectedIndices is ascending, so [0] is the topmost selection. If it is already at
			// the top nothing moves, which keeps the spacing of the selected block intact.
			topSelectedTrackItem = oLstFiles.SelectedIndices[0];
			if(topSelectedTrackItem == 0)
				return;
			// Going top-down, each item moves into the slot the previous move just vacated.
			// Example: selection {2,3} becomes {1,3}, then {1,2}.
			for(int i=0; i<oLstFiles.SelectedIndices.Count; i++)
				moveItemUp(oLstFiles.SelectedIndices[i]);
		}

		/// <summary>
		/// Move the selected track item DOWN in the track list
		/// </summary>
		private void oBtnDown_Click(object sender, System.EventArgs e)
		{
			if(oLstFiles.SelectedIndex <0)
				return;
			// The last entry is the lowest selection, and the same rule as moving up applies.
			// Example with six items: {2,3} becomes {2,4}, then {3,4}.
			bottomSelectedTrackItem = oLstFiles.SelectedIndices[oLstFiles.SelectedIndices.Count-1];
			if(bottomSelectedTrackItem == oLstFiles.Items.Count - 1)
				return;
																	//count backwards so as to not affect the
																	//upward pointing track item values in the selection indices.
			for(int i=oLstFiles.SelectedIndices.Count-1; i>=0; i--) 
				moveItemDown(oLstFiles.SelectedIndices[i]);
		}

		/// <summary>
		/// Clear the complete list of tracks
		/// </summary>
		private void oBtnClearList_Click(object sender, System.EventArgs e)
		{
			oLstFiles.Items.Clear();
		}
		#endregion

		#region deleting of tracks
		/// <summary>
		/// Delete selected track items from the track list
		/// using the delete key on the keyboard
		/// These keypresses can on;y be performed on the ListBox
		/// </summary>
		private void oLstFiles_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			#region delete key
			if(e.KeyCode == Keys.Delete)
			{
				if(oLstFiles.SelectedIndex == -1)
					return;
				else
				{
					ChangingTrackOrder = true;
					// Removing from the end keeps the indices of items not yet visited valid.
					for(int i = oLstFiles.Items.Count-1; i>-1; i--)
						if(oLstFiles.SelectedItems.Contains(oLstFiles.Items[i]))
							oLstFiles.Items.RemoveAt(i);
					ChangingTrackOrder = false;
				}
			}
			#endregion
		}
		#endregion

		#region load and save of tracklists to XML format
		/// <summary>
		/// Save Tracklist to an XML format file
		/// This operation saves the track list either by URL for 
		/// peer to peer resolution (if track is located on another
		/// remote computer) or saves the local URL of the track items.
		/// Either way, the resulting XML file is saved locally.
		/// </summary>
		private void oBtnSaveTracklist_Click(object sender, System.EventArgs e)
		{
			// An empty list is refused before the save dialog opens.
			if(oLstFiles.Items.Count <1)
				MessageBox.Show("There are no tracks to save\r\n\r\n\r\n" + "please retry when there are some tracks to save", 
					"XML Tracklist Save ERROR",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
			{
				oSaveFileBrowser1.Title = "Please select where to save your track list to";
				oSaveFileBrowser1.Filter="XML Files | *.xml";
				oSaveFileBrowser1.FilterIndex=1;
				oSaveFileBrowser1.FileName = "Tracklist.xml";
				DialogResult dr = oSaveFileBrowser1.ShowDialog(this);
				if(dr == DialogResult.OK)
				{
					FileInfo fi = new FileInfo(oSaveFileBrowser1.FileName);
					// The dialog filter does not stop the user typing another extension, so the
					// name is checked here. The comparison ignores case.
					if(!fi.Extension.ToLower().Equals(".xml"))
						MessageBox.Show("Problem with MediaPlayer Control SaveTracklist \r\n\r\n\r\n" +
							" The saved tracklist file must be an XML file, please retry",
							"XML Tracklist Save ERROR",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
					{
						XMLReadWrite xrw = new XMLReadWrite();
						// The writer walks the live item collection, so the list must not change
						// while it runs.
						IEnumerator ien = oLstFiles.Items.GetEnumerator();
						xrw.WriteXMLTrackList(oSaveFileBrowser1.FileName, ien);
					}
				}
			}
		}


		/// <summary>
		/// Load Tracklist from an XML formatted file.
		/// Reopen the tracks in the order of the saved file, 
		/// and perform peer to peer checks to see if the track file is resolvable
		/// </summary>
		private void oBtnLoadTracklist_Click(object sender, System.EventArgs e)
		{

			// oFileBrowser1 is shared with AddFiles. Each sets Title, Filter and Multiselect
			// itself, because the other leaves them changed.
			oFileBrowser1.Title = "Please select where to load the track list from";
			oFileBrowser1.Filter="XML Files | *.xml";
			oFileBrowser1.FilterIndex=1;
			oFileBrowser1.Multiselect = false;
			DialogResult dr = oFileBrowser1.ShowDialog(this);
			if(dr == DialogResult.OK)
			{
				FileInfo fi = new FileInfo(oFileBrowser1.FileName);
				if(!fi.Extension.ToLower().Equals(".xml"))
					MessageBox.Show("Problem with MediaPlayer Control LoadTracklist \r\n\r\n\r\n" +
						" The requested tracklist file must be an XML file, please retry",
						"XML Tracklist Load ERROR",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
				{
					dr = MessageBox.Show("This operation could take a some time, as the track list may contain references\r\n" +
						" to a remote computers tracks. Where the remote computer status needs to be\n" +
						"checked for availability, prior to loading its tracks\r\n\r\n\r\n" +
						"Only those files that are available will be added to the track list\r\n\r\n" +
						"Are you sure you wish to proceed ?", "XML Tracklist Load", MessageBoxButtons.YesNo,MessageBoxIcon.Information);
					if(dr == DialogResult.Yes)
					{
						// The current list is cleared before reading, so the loaded file replaces
						// it rather than being appended.
						oLstFiles.Items.Clear();
						XMLReadWrite xrw = new XMLReadWrite();
						xrw.ReadXMLTrackList(oFileBrowser1.FileName);
						string[] files = xrw.getXMLReadFiles;
						// addFiles applies the same extension and online checks, which is how
						// unavailable tracks are left out.
						addFiles(files);
						MessageBox.Show("The XML has been parsed and the tracklist now contains\r\n" +
							"all the available tracks that were present in the XML file", "XML Tracklist Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}
		#endregion
		
		#region add files folders
		/// <summary>
		/// Add contents to the track list.
		/// The user is presented with a couple of options, 
		/// the one to add a entire folder content's, including sub-folders and their contents
		/// if they exist.
		/// The second option allows the user to select individual files. 
		/// </summary>
		private void oBtnAdd_Click(object sender, System.EventArgs e)
		{
			Button b = (Button)sender;
			this.oContMen1.Show(b,new Point(5,5));
		}

		/// <summary>
		/// Add a whole Folder to the track list
		/// </summary>
		private void oMnuAddFolder_Click(object sender, System.EventArgs e)
		{
			AddFolder();
		}

		/// <summary>
		/// Add individual files to the track list
		/// </summary>
		private void oMnuAddFiles_Click(object sender, System.EventArgs e)
		{
			AddFiles();
		}
		
		/// <summary>
		/// Clear all items in the tracklist
		/// </summary>
		private void oBtnClear_Click(object sender, System.EventArgs e)
		{
			oLstFiles.Items.Clear();
		}
		#endregion

		#region Track list Paint override, custom look and feel to the items.
		private void oLstFiles_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Index is -1 when the list has no items but still paints, and there is nothing to
			// draw then.
			if(e.Index != -1)
			{
				e.DrawBackground();

				Image img = oImgTrackItems.Images[0];

				e.Graphics.DrawImage(img, new Point(e.Bounds.X,e.Bounds.Y));

				// CurrentTrackIndex starts at -1, so no item is bold until the server reports a
				// track.
				if(e.Index == CurrentTrackIndex)
				{
					Font f = new Font(e.Font.FontFamily.GetName(0), e.Font.Size, FontStyle.Bold);
					e.Graphics.DrawString(oLstFiles.Items[e.Index].ToString(), 
						f, Brushes.Black, 
						new Point(img.Width + 5,e.Bounds.Y));
				}
				else
				{
					e.Graphics.DrawString(oLstFiles.Items[e.Index].ToString(), 
						e.Font, Brushes.Black, 
						new Point(img.Width + 5,e.Bounds.Y));
				}
				

				e.Graphics.DrawImage(img, new Point(e.Bounds.X,e.Bounds.Y));
				e.DrawFocusRectangle();
			}
		}

		private void redrawTrackItems()
		{
			oLstFiles.Invalidate(oLstFiles.Bounds);
			oLstFiles.Update();
		}

		/// <summary>
		/// Compares each item's URL with the name, and when several match the last one wins. When
		/// none matches, CurrentTrackIndex keeps its previous value.
		/// </summary>
		private void checkToSeeIfThisTrackExists(string trackName)
		{
			for(int i =0; i<oLstFiles.Items.Count; i++)
			{
				MP3ListItem li = (MP3ListItem)oLstFiles.Items[i];
				if(li.URL.Equals(trackName))
					CurrentTrackIndex = i;
			}
		}
		#endregion

		#region tracklist item moving
		private void moveItemDown(int item)
		{
			ChangingTrackOrder=true;
			if(item == oLstFiles.Items.Count-1)
				return;
			oLstFiles.SetSelected(item, false); //Mono's ListBox keeps the selection at its index on Insert
			// Inserts a copy after the next item, then removes the original, which shifts the copy
			// to item+1. Example: [A,B,C] with item 0 becomes [A,B,A,C], then [B,A,C].
			oLstFiles.Items.Insert(item +2, oLstFiles.Items[item]);
			oLstFiles.Items.RemoveAt(item);
			ChangingTrackOrder=false;
			// In MultiExtended mode, setting SelectedIndex adds to the selection, so the other
			// selected items stay selected.
			oLstFiles.SelectedIndex = item +1;
		}
		
		private void moveItemUp(int item)
		{
			ChangingTrackOrder=true;
			if(item == 0)
				return;
			oLstFiles.SetSelected(item, false); //Mono's ListBox keeps the selection at its index on Insert
			// Inserts a copy one slot higher, which pushes the original to item+1, then removes
			// that. Example: [A,B,C] with item 2 becomes [A,C,B,C], then [A,C,B].
			oLstFiles.Items.Insert(item -1, oLstFiles.Items[item]);
			oLstFiles.Items.RemoveAt(item+1);
			ChangingTrackOrder=false;
			oLstFiles.SelectedIndex = item -1;
		}
		#endregion

		#region File type check and file add where no folder structure exists
		/// <summary>
		/// Check to see if the file type selected is valid 
		/// </summary>
		/// <param name="fileExtension"></param>
		/// <returns></returns>
		private bool isSupportedFiled(string fileExtension)
		{
			// Entries are lowercase with a leading dot, the same form Extension returns, so
			// lowering the argument makes the match ignore case.
			if(supportedFiles.Contains((fileExtension.ToLower())))
				return true;
			else
				return false;
		}
		/// <summary>
		/// The supported file types
		/// </summary>
		private void setUpSupportedFiles()
		{
			supportedFiles.Add(".wav");
			supportedFiles.Add(".snd");
			supportedFiles.Add(".au");
			supportedFiles.Add(".aif");
			supportedFiles.Add(".aifc");
			supportedFiles.Add(".aiff");
			supportedFiles.Add(".wma");
			supportedFiles.Add(".mp3");
			supportedFiles.Add(".asf");
			supportedFiles.Add(".wm");
			supportedFiles.Add(".wma");
		}

		/// <summary>
		/// String representation of the supported file types from the array
		/// </summary>
		/// <returns>string containing all acceptable Operating System file extensions allowed in the 
		/// track list</returns>
		private string getSupportesFiles()
		{
			string tmp="";
			foreach(string s in supportedFiles)
				tmp += s + "\n";
			// Each extension is followed by "\n", the last one included, e.g. ".wav\n.snd\n".
			return tmp;
		}


		/// <summary>
		/// add a folder to the tracklist
		/// </summary>
		private void AddFolder()
		{
			DialogResult dr = oFldrBrowser1.ShowDialog(this);
			if(dr == DialogResult.OK)
			{
				string DirectoryChosen = oFldrBrowser1.SelectedPath;
				ArrayList allFiles = new ArrayList();
				// Only the top level is read here. Subfolders are passed on as paths and expanded
				// by addFiles.
				string[] txtFilesInFolder = Directory.GetFiles(DirectoryChosen);
				for(int i=0; i<txtFilesInFolder.Length; i++)
					allFiles.Add(txtFilesInFolder[i]);
				string[] txtSubDirInFolder = Directory.GetDirectories(DirectoryChosen);
				for(int j=0; j<txtSubDirInFolder.Length; j++)
					allFiles.Add(txtSubDirInFolder[j]);
				string[] fi = allFiles.ToArray(System.Type.GetType("System.String")) as string[];
				addFiles(fi);
			}
		}

		/// <summary>
		/// Add a number of files to the track list
		/// </summary>
		private void AddFiles()
		{
			oFileBrowser1.Title = "Please select which tracks to load";
			oFileBrowser1.Filter="All files (*.*)|*.*";
			oFileBrowser1.FilterIndex=1;
			oFileBrowser1.Multiselect = true;
			// Cleared so the dialog does not open with the name picked during the last load.
			oFileBrowser1.FileName="";

			DialogResult dr = oFileBrowser1.ShowDialog(this);

			if(dr == DialogResult.OK)
			{
				string[] fn = oFileBrowser1.FileNames;
				addFiles(fn);
			}
		}
		#endregion
	
		#region send file operations and REW, PLAY, etc
		/// <summary>
		/// Rewind the ReMP3 server by one track.
		/// </summary>
		private void oPicREW_Click(object sender, System.EventArgs e)
		{
			RemoteEventArgs rea = new RemoteEventArgs(RemoteOperationType.REW);
			OnRemoteOperations(rea);
		}

		/// <summary>
		/// Forward the ReMP3 server by one track.
		/// </summary>
		private void oPicFF_Click(object sender, System.EventArgs e)
		{
			RemoteEventArgs rea = new RemoteEventArgs(RemoteOperationType.FF);
			OnRemoteOperations(rea);
		}

		/// <summary>
		/// STOP the playing of the media at the ReMp3 server.
		/// </summary>
		private void oPicStop_Click(object sender, System.EventArgs e)
		{
			RemoteEventArgs rea = new RemoteEventArgs(RemoteOperationType.STOP);
			OnRemoteOperations(rea);
		}

		/// <summary>
		/// PLAY the current tracklist at the ReMp3 server.
		/// </summary>
		private void oPicPlay_Click(object sender, System.EventArgs e)
		{
			RemoteEventArgs rea = new RemoteEventArgs(RemoteOperationType.PLAY);
			OnRemoteOperations(rea);
		}

		/// <summary>
		/// Send the tracklist to the ReMP3 Server.
		/// Either Add to the existing files in the track list exclusively,
		/// or clear the track list at the ReMP3 Server, and add these files in the track list 
		/// instead.
		/// </summary>
		private void oBtnSendFiles_Click(object sender, System.EventArgs e)
		{
			Button b = (Button)sender;
			this.oContMenuSendFiles.Show(b,new Point(0,0));
		}

		/// <summary>
		/// Add to the existing files in the track list exclusively
		/// </summary>
		private void oMenuItemAdd_Click(object sender, System.EventArgs e)
		{
			sendFiles(RemoteOperationType.ADD_FILES);
		}

		/// <summary>
		/// Clear the track list at the ReMp3 server and add 
		/// these local files instead.
		/// </summary>
		private void oMenuItemClear_Click(object sender, System.EventArgs e)
		{
			sendFiles(RemoteOperationType.CLEAR_ADD_FILES);
		}

		/// <summary>
		/// Send the tracks in the track list to the remote ReMP3 server
		/// by raising the remote operations event.
		/// </summary>
		/// <param name="rType">kind of operation, either add or clear files</param>
		private void sendFiles(RemoteOperationType rType)
		{
			// Every item is sent in list order, selected or not. An empty list still raises the
			// event with an empty array.
			string[] files = new string[oLstFiles.Items.Count];
			for(int i=0; i<oLstFiles.Items.Count; i++)
				files[i] = ((MP3ListItem)oLstFiles.Items[i]).URL.ToString();
			RemoteEventArgs rea = new RemoteEventArgs(files, rType);
			OnRemoteOperations(rea);
		}
		#endregion

		#endregion
	}
}

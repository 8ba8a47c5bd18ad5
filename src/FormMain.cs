/*
 * Runs the main camera viewer window. At load it builds the picture boxes, ribbon buttons and
 * overlay buttons, reads settings from an INI file, and lays the boxes out as a grid or a free
 * layout taken from the saved multi-window list. ChangeMultiWindow picks the layout and camera
 * list, calls ChangeLayout to size and place every control, then passes each box's camera to
 * formMainProc for drawing. Per-box state lives in arrays indexed by box, shared with FormMainProc
 * and the paint handlers; the drawing calls on formMainProc take one-based box numbers. Mouse and
 * wheel handlers edit the digital-zoom values in GlobalVar.MultiWindowList or send PTZ commands
 * for the selected box's camera. Three timers drive reconnects, layout sequencing and a UI
 * heartbeat, and settings are written back when the form closes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace ElveLia {
	
	public partial class FormMain : Form {

		/// <summary>
		/// Per-box arrays are sized to PicBoxMaxMax, the full capacity, while layout loops stop at
		/// PicBoxMax. A width of 0 here tells PictureBoxs_Paint that the box has no frame yet, so
		/// it shows msgPicBox instead.
		/// </summary>
		internal int[] PicBoxBmpWidth = new int[GlobalVar.PicBoxMaxMax];
		internal int[] PicBoxBmpHeight = new int[GlobalVar.PicBoxMaxMax];
		internal Rectangle[] imgArea = new Rectangle[GlobalVar.PicBoxMaxMax];
		internal string[] msgPicBox = new string[GlobalVar.PicBoxMaxMax];
		/// <summary>
		/// Camera ID shown in each box, with 0 meaning the box is empty. SelectPictureBox refuses
		/// empty boxes, and the PTZ handlers read the selected box's entry to address commands.
		/// </summary>
		int[] CamIdInPicBox = new int[GlobalVar.PicBoxMaxMax];
		/// <summary>
		/// Time the box's picture was last refreshed, compared by TimerReconnect_Tick against 15 or
		/// 30 seconds to decide on a reconnect.
		/// </summary>
		internal DateTime[] lastPicTime = new DateTime[GlobalVar.PicBoxMaxMax];
		string[] titleText = new string[GlobalVar.PicBoxMaxMax];
		/// <summary>
		/// Reconnect attempts per box. More than 5 switches the retry gap from 15 to 30 seconds.
		/// </summary>
		internal int[] errCount = new int[GlobalVar.PicBoxMaxMax];
		/// <summary>
		/// Counters and rates for the measurement display. ChangeMultiWindow zeroes all of them
		/// whenever the layout changes, taking a lock on each counter array.
		/// </summary>
		internal int[] cFrameCount = new int[GlobalVar.PicBoxMaxMax];
		internal float[] cFrameRate = new float[GlobalVar.PicBoxMaxMax];
		internal int[] cRecvBytes = new int[GlobalVar.PicBoxMaxMax];
		internal float[] cBitRate = new float[GlobalVar.PicBoxMaxMax];
		internal int[] cImageBytes = new int[GlobalVar.PicBoxMaxMax];
		internal int[] cFrameCount2 = new int[GlobalVar.PicBoxMaxMax];
		internal float[] cFrameRate2 = new float[GlobalVar.PicBoxMaxMax];
		internal float[] cBitRatePercent = new float[GlobalVar.PicBoxMaxMax];
		internal string[] cCodec = new string[GlobalVar.PicBoxMaxMax];
		internal string[] cStreamInfo = new string[GlobalVar.PicBoxMaxMax];
		internal float[] cDrawDelayRate = new float[GlobalVar.PicBoxMaxMax];
		/// <summary>
		/// These three containers are declared here rather than in the designer half, and are
		/// internal so that other classes can reach them.
		/// </summary>
		internal System.Windows.Forms.Panel panelCamMain;
		internal System.Windows.Forms.SplitContainer splitContainerMain;
		internal System.Windows.Forms.Panel panelRibbon;

		
		

		
		/// <summary>
		/// Stores the text, then invalidates the title box so that TitlePicBoxs_Paint redraws it.
		/// idx is zero-based.
		/// </summary>
		internal void WriteTitle(int idx, string text) {
			titleText[idx] = text;
			titlePicBoxs[idx].Invalidate();
		}
		
		public FormMain() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Double buffering on the panels cuts flicker when ChangeLayout moves many child
			// controls and replaces backgrounds.
			GlobalVar.EnableDoubleBuffering(panelCamMain);
			GlobalVar.EnableDoubleBuffering(panelRibbon);
			GlobalVar.EnableDoubleBuffering(panelCustom);
			GlobalVar.EnableDoubleBuffering(splitContainerMain.Panel1);

		}

		void FormMain_Load(object sender, EventArgs e) {
			// The licence grade sets CamMax, PicBoxMax, MultiWindowMax and CustomButtonMax.
			GlobalVar.CheckLicense();

			// The INI file and the free-layout background folder sit in the parent of the per-user
			// application data path.
			iniPath = Path.GetDirectoryName(Application.LocalUserAppDataPath);
			iniSub = new IniFile(iniPath + "\\ElveLia.ini");
			CryptoSub = new Crypto();
			// formMainProc must exist before IniLoad, because IniLoad ends by calling its loaders
			// for sequences, multi-windows and cameras.
			formMainProc = new FormMainProc(this);
			formMainProc.LoadCamTypeList();
			// Holding Shift at start sets safe mode, and ChangeMultiWindow then ignores the stored
			// layout.
			safeModeFlag = (GlobalVar.ModifierKey & Keys.Shift) == Keys.Shift;

			// Every box is created up front for the full capacity. Its name carries its index
			// ("PictureBox0", "TitlePicBox0" and so on), which the paint and mouse handlers parse
			// back.
			pictureBoxs = new PictureBox[GlobalVar.PicBoxMaxMax];
			titlePicBoxs = new PictureBox[GlobalVar.PicBoxMaxMax];
			for (int i = 0; i < GlobalVar.PicBoxMaxMax; i++) {
				msgPicBox[i] = "";
				titleText[i] = "";
				pictureBoxs[i] = new PictureBox();
				pictureBoxs[i].Name = "PictureBox" + i;
				pictureBoxs[i].BackColor = Color.Black;
				pictureBoxs[i].Visible = false;
				pictureBoxs[i].Paint += PictureBoxs_Paint;
				pictureBoxs[i].Click += PictureBoxs_Click;
				pictureBoxs[i].DoubleClick += PictureBoxs_DoubleClick;
				pictureBoxs[i].MouseDown += PictureBoxs_MouseDown;
				pictureBoxs[i].MouseMove += PictureBoxs_MouseMove;
				pictureBoxs[i].MouseUp += PictureBoxs_MouseUp;
				panelCamMain.Controls.Add(pictureBoxs[i]);

				titlePicBoxs[i] = new PictureBox();
				titlePicBoxs[i].Name = "TitlePicBox" + i;
				titlePicBoxs[i].BackColor = Color.WhiteSmoke;
				titlePicBoxs[i].Visible = false;
				titlePicBoxs[i].Click += TitlePicBoxs_Click;
				titlePicBoxs[i].DoubleClick += TitlePicBoxs_DoubleClick;
				titlePicBoxs[i].MouseDown += TitlePicBoxs_MouseDown;
				titlePicBoxs[i].Paint += TitlePicBoxs_Paint;
				panelCamMain.Controls.Add(titlePicBoxs[i]);
			}

			// Each tag serves as the tooltip, as the key matched against MultiWindowType when a
			// layout button is clicked, and as a special action for "MW" and "Setting".
			// ChangeLayout hides the button tagged "4x4" when fewer than 10 boxes are licensed and
			// pins the last button to the right edge, so "Setting" must stay last.
			string[] ribbonTags = { "MW", "1x1", "2x1", "1x2", "2x2", "1+5", "3x3", "4x4", "Free", "Setting" };
			Image[] ribbonImages = {
				Properties.Resources.picMW, Properties.Resources.picS01, Properties.Resources.picS02H,
				Properties.Resources.picS02V, Properties.Resources.picS04, Properties.Resources.picS1_5,
				Properties.Resources.picS09, Properties.Resources.picS16, Properties.Resources.picSFree,
				Properties.Resources.picSetting };
			buttonsOnRibbon = new Button[ribbonTags.Length];
			for (int i = 0; i < buttonsOnRibbon.Length; i++) {
				buttonsOnRibbon[i] = new Button();
				buttonsOnRibbon[i].Name = "ButtonOnRibbon" + i;
				buttonsOnRibbon[i].Tag = ribbonTags[i];
				buttonsOnRibbon[i].BackgroundImage = ribbonImages[i];
				buttonsOnRibbon[i].BackgroundImageLayout = ImageLayout.Zoom;
				toolTip1.SetToolTip(buttonsOnRibbon[i], ribbonTags[i]);
				buttonsOnRibbon[i].Click += ButtonsOnRibbon_Click;
				buttonsOnRibbon[i].MouseHover += ButtonsOnRibbon_MouseHover;
				buttonsOnRibbon[i].MouseEnter += ButtonsOnRibbon_MouseEnter;
				buttonsOnRibbon[i].MouseLeave += ButtonsOnRibbon_MouseLeave;
				panelRibbon.Controls.Add(buttonsOnRibbon[i]);
			}

			// 0 一時1分割, 1 スナップショット, 2 メカニカルPTZ, 3 デジタルズーム
			Image[] miniIcons = { icoToOne.Image, icoSnapShot.Image, icoPtz.Image, icoDZoom.Image };
			// The Tag of each mini icon is its index, which ButtonsMiniIcon_Click uses to choose
			// the action. The buttons stay hidden until DrawRectangelPicBox places them on a
			// selected box.
			buttonsMiniIcon = new Button[miniIcons.Length];
			for (int i = 0; i < buttonsMiniIcon.Length; i++) {
				buttonsMiniIcon[i] = new Button();
				buttonsMiniIcon[i].Tag = i;
				buttonsMiniIcon[i].BackgroundImage = miniIcons[i];
				buttonsMiniIcon[i].BackgroundImageLayout = ImageLayout.Stretch;
				buttonsMiniIcon[i].Visible = false;
				buttonsMiniIcon[i].Click += ButtonsMiniIcon_Click;
				panelCamMain.Controls.Add(buttonsMiniIcon[i]);
			}

			// One button per multi-window slot, with Tag holding the slot index.
			// ShowMultiWindowListLayout shows and positions only the slots that hold cameras.
			buttonsMultiWindow = new Button[GlobalVar.MultiWindowMaxMax];
			for (int i = 0; i < buttonsMultiWindow.Length; i++) {
				buttonsMultiWindow[i] = new Button();
				buttonsMultiWindow[i].Tag = i;
				buttonsMultiWindow[i].TextAlign = ContentAlignment.MiddleLeft;
				buttonsMultiWindow[i].Visible = false;
				buttonsMultiWindow[i].Click += ButtonsMultiWindow_Click;
				panelMultiWindowList2.Controls.Add(buttonsMultiWindow[i]);
			}

			// One button per custom-button slot. Their geometry comes from GlobalVar.CustomButton
			// in ChangeLayout, and their visibility from CheckDispCustomButton.
			buttonsCustom = new Button[GlobalVar.CustomButtonMaxMax];
			for (int i = 0; i < buttonsCustom.Length; i++) {
				buttonsCustom[i] = new Button();
				buttonsCustom[i].Tag = i;
				buttonsCustom[i].Visible = false;
				buttonsCustom[i].Click += ButtonsCustom_Click;
				panelCustom.Controls.Add(buttonsCustom[i]);
			}

			panelCamMain.Paint += PnelCamMain_Paint;
			// The wheel is attached to the form, not the panel, so it works wherever the form has
			// focus.
			MouseWheel += PanelCamMain_MouseWheel;

			// -1 means no box is selected. Every PTZ handler returns early on it.
			selectedPictureBox = -1;
			tempSelectedPictureBox = -1;
			mouseDraggingMode = "";
			multiWindowListMode = "";
			multiWindowListFilter = "ALL";
			lastUIThreadTime = DateTime.Now;

			// Settings must load before the initial layout below, because selectedMultiWindow, the
			// modes and the start position all come from the INI file.
			IniLoad();
			formMainProc.LoadIniCustomButton();

			// Both run as background threads, so they do not keep the process alive after the form
			// closes. CheckUIThreadBusy waits one second before handing off to formMainProc.
			new Thread(CaliculateFps) { IsBackground = true }.Start();
			new Thread(CheckUIThreadBusy) { IsBackground = true }.Start();

			// A fixed start mode overrides the location and size that IniLoad restored from
			// MYLOCATION and MYSIZE.
			if (startDisplayMode == "FIX" || startDisplayMode == "FIXFORCE") {
				Location = new Point(GlobalVar.StartPosition.X, GlobalVar.StartPosition.Y);
				Size = new Size(GlobalVar.StartPosition.Width, GlobalVar.StartPosition.Height);
			}

			// A saved index past the licensed MultiWindowMax falls back to slot 0 here, mirroring
			// the same check in ChangeMultiWindow.
			string savedList = GlobalVar.MultiWindowList[selectedMultiWindow < GlobalVar.MultiWindowMax ? selectedMultiWindow : 0].CameraList;
			// With no stored cameras and no safe mode, box 0 shows the bundled welcome image in a
			// 1x1 layout instead.
			if (safeModeFlag || !string.IsNullOrEmpty(savedList)) {
				ChangeMultiWindow();
			} else {
				displayMode = "1x1";
				ShowWelcome();
			}
		}

		void IniLoad () {
			string value;
			
			
			// A missing location is seeded from the current position and written back at once. Any
			// unparsable value, including one without a comma, ends in the catch and places the
			// form at (0,0).
			string pair = iniSub["GENERAL", "MYLOCATION"];
			if (pair == "") {
				pair = Left.ToString() + "," + Top.ToString();
				iniSub["GENERAL", "MYLOCATION"] = pair;
			}
			string[] stArr = pair.Split(',');
			try {
				if (stArr.Length >= 1) {
					Location = new Point(Convert.ToInt32(stArr[0]),
				                         Convert.ToInt32(stArr[1]));
				}
			} catch (Exception) {
				Location = new Point(0,0);
			}

			
			// Size works like location, with a fallback of 640x480 when the stored pair cannot be
			// parsed.
			pair = iniSub["GENERAL", "MYSIZE"];
			if (pair == "") {
				pair = Width.ToString() + "," + Height.ToString();
				iniSub["GENERAL", "MYSIZE"] = pair;
			}
			stArr = pair.Split(',');
			try {
				if (stArr.Length >= 1) {
					this.Size = new Size(Convert.ToInt32(stArr[0]),
				                         Convert.ToInt32(stArr[1]));
				}
			} catch (Exception) {
				this.Size = new Size(640, 480);
			}
			
			value = iniSub["GENERAL", "SELECTEDMULTIWINDOW"];
			// An unparsable index becomes 0. A value beyond the licensed range is clamped later,
			// where it is used.
			if (!(int.TryParse(value, out selectedMultiWindow))) {
			   selectedMultiWindow = 0;
			}
			
			// The ribbon, sequence and title modes are stored as the strings "0" and "1", and the
			// empty string means the key is missing. Default: ribbon shown, sequence off, titles
			// shown.
			ribbonMode = iniSub["GENERAL", "RIBBONMODE"];
			if (ribbonMode == "") {
				ribbonMode = "1";
			}
			
			sequenceMode = iniSub["GENERAL", "SEQUENCEMODE"];
			if (sequenceMode == "") {
				sequenceMode = "0";
			}

			titleMode = iniSub["GENERAL", "TITLEMODE"];
			if (titleMode == "") {
				titleMode = "1";
			}
						
			value = iniSub["GENERAL", "TOPMOST"];
			TopMost = (value == "TRUE");

			
			// Only "STRETCH" and "ORIGINAL" have a meaning elsewhere. Any other value letterboxes
			// the image, as "ORIGINAL" does.
			camAspectRatioMode = iniSub["GENERAL", "CAMASPECTRATIOMODE"];
			if (camAspectRatioMode == "") {
				camAspectRatioMode = "STRETCH";
			}
						
			value = iniSub["GENERAL", "DISPPTZCONTROL"];
			splitContainerMain.Panel1Collapsed = (value != "TRUE");
			
			// The INI file stores the splitter as a percentage of Width+Height. For example, 10
			// becomes 0.1. A missing or zero value also gives 0.1.
			value = iniSub["GENERAL", "SPLITTERPOSITION"];
			float fp;
			if (float.TryParse(value, out fp)) {
				splitterPosition = fp / 100.0f;
			}
			if (splitterPosition == 0) {
				splitterPosition = 0.1f;
			}
			
			// Opacity is stored as a percentage. Anything under 20% is raised to full opacity, so
			// a bad value cannot leave the window nearly invisible.
			value = iniSub["GENERAL", "OPACITY"];
			double dp;
			if (double.TryParse(value, out dp)) {
				Opacity = dp / 100.0;
			}
			if (Opacity < 0.2) {
				Opacity = 1.0;
			}
			
			// When the value cannot be parsed, int.TryParse writes 0 into GlobalVar.BorderSize, so
			// a present but invalid entry removes the gaps between boxes.
			value = iniSub["GENERAL", "BORDERSIZE"];
			if (value != "") {
				int.TryParse(value, out GlobalVar.BorderSize);
			}
			
			// The colour is stored as hex without the leading '#'. An invalid value leaves the
			// designer's DarkGray in place.
			value = iniSub["GENERAL", "BORDERCOLOR"];
			try {
				panelCamMain.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + value);
			} catch  {
			}

			
			value = iniSub["GENERAL", "USECUSTOMBUTTON"];
			useCustomButton = (value == "TRUE");
			
			interpolationMode = iniSub["GENERAL", "INTERPOLATIONMODE"];
			if (interpolationMode == "") {
				interpolationMode = "NEARESTNEIGHBOR";
			}
			
			startDisplayMode = iniSub["GENERAL", "STARTDISPLAYMODE"];
			if (startDisplayMode == "") {
				startDisplayMode = "AUTO";
			}
			// The start position defaults to (0,0) at 640x480. Each half is read only when it has
			// at least two comma-separated parts.
			int sp_x = 0;
			int sp_y = 0;
			int sp_w = 640;
			int sp_h = 480;
			value = iniSub["GENERAL", "STARTPOSITION"];
			string[] parts = value.Split(',');
			if (parts.Length >= 2) {
				int.TryParse(parts[0], out sp_x);
				int.TryParse(parts[1], out sp_y);
			}
			GlobalVar.StartPosition.X = sp_x;
			GlobalVar.StartPosition.Y = sp_y;
			value = iniSub["GENERAL", "STARTSIZE"];
			parts = value.Split(',');
			if (parts.Length >= 2) {
				int.TryParse(parts[0], out sp_w);
				int.TryParse(parts[1], out sp_h);
			}
			GlobalVar.StartPosition.Width = sp_w;
			GlobalVar.StartPosition.Height = sp_h;

			
			// These loaders run after the general keys. They fill GlobalVar tables that
			// ChangeMultiWindow reads on startup.
			formMainProc.LoadIniSeq();
			formMainProc.LoadIniMultiWindow();
			formMainProc.LoadIniCamList();
			

		}
		
		/// <summary>
		/// Mirrors IniLoad, except that the border size, border colour, custom-button flag and
		/// start settings are not written here.
		/// </summary>
		void IniWrite () {
			string pair = Left.ToString() + "," + Top.ToString();
			iniSub["GENERAL", "MYLOCATION"] = pair;
			pair = Width.ToString() + "," + Height.ToString();
			iniSub["GENERAL", "MYSIZE"] = pair;
			iniSub["GENERAL", "SELECTEDMULTIWINDOW"] = selectedMultiWindow.ToString();
			iniSub["GENERAL", "RIBBONMODE"] = ribbonMode;
			iniSub["GENERAL", "SEQUENCEMODE"] = sequenceMode;
			iniSub["GENERAL", "TITLEMODE"] = titleMode;
			iniSub["GENERAL", "CAMASPECTRATIOMODE"] = camAspectRatioMode;
			iniSub["GENERAL", "TOPMOST"] =  TopMost.ToString().ToUpper();
			iniSub["GENERAL", "DISPPTZCONTROL"] =  (!(splitContainerMain.Panel1Collapsed)).ToString().ToUpper();
			// Scaled back to a percentage, so 0.1 is stored as "10" and IniLoad divides by 100
			// again.
			iniSub["GENERAL", "SPLITTERPOSITION"] = (splitterPosition * 100.0f).ToString();
			iniSub["GENERAL", "OPACITY"] = (Opacity * 100.0).ToString();
			iniSub["GENERAL", "INTERPOLATIONMODE"] = interpolationMode;
			
			formMainProc.WriteIniSeq();
			
			// Every slot up to MultiWindowMaxMax is written, including slots beyond the current
			// licence. Each line reads type,cameraList,name and, when any box has effects, a
			// fourth field such as "PIC=1&BR=10&CT=0&ZM=1&ZX=0.1&ZY=0". Entries for several boxes
			// are joined with ':'.
			for (int i = 0; i < GlobalVar.MultiWindowMaxMax; i++) {
				String buf =
					GlobalVar.MultiWindowList[i].MultiWindowType + "," +
					GlobalVar.MultiWindowList[i].CameraList;
				buf = buf + "," + GlobalVar.MultiWindowList[i].Name;
				string buf2 = "";
				for (int j = 0; j < GlobalVar.MultiWindowList[i].ImageEffect.Length; j++) {
					if (GlobalVar.MultiWindowList[i].ImageEffect[j].Brightness != 0 ||
					    GlobalVar.MultiWindowList[i].ImageEffect[j].Contrast != 0 ||
					    GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomMagnification != 0) {

						buf2 = buf2 + "PIC=" + (j).ToString();
						buf2 = buf2 + "&BR=" + GlobalVar.MultiWindowList[i].ImageEffect[j].Brightness.ToString();
						buf2 = buf2 + "&CT=" + GlobalVar.MultiWindowList[i].ImageEffect[j].Contrast.ToString();
						buf2 = buf2 + "&ZM=" + GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomMagnification.ToString();
						buf2 = buf2 + "&ZX=" + GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomBaseX.ToString();
						buf2 = buf2 + "&ZY=" + GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomBaseY.ToString();
						buf2 = buf2 + ":";
					}
				}
				// The loop leaves a trailing ':' after the last effect entry, and it is removed
				// before appending.
				if (buf2.Length > 0) {
					if (buf2.Substring(buf2.Length-1, 1) == ":") {
						buf2 = buf2.Substring(0,buf2.Length-1);
					}
					buf = buf + "," + buf2;
				}

				iniSub["MULTIWINDOW", "MULTIWINDOW"+i.ToString()] = buf;
			}
		}

		/// <summary>
		/// A button with CamID empty or "0" shows for any camera. Any other button shows only when
		/// the selected box displays that camera. With nothing selected, camIDString is "0", so
		/// only the generic buttons remain.
		/// </summary>
		internal void CheckDispCustomButton () {
			if (useCustomButton) {
				panelCustom.Visible = true;
				string camIDString = "0";
				if (selectedPictureBox >= 0) {
					camIDString = CamIdInPicBox[selectedPictureBox].ToString();
				}
				for (int i = 0; i < GlobalVar.CustomButtonMax; i++) {
					if (GlobalVar.CustomButton[i].CamID == "" || 
						GlobalVar.CustomButton[i].CamID == "0" || 
						GlobalVar.CustomButton[i].CamID == camIDString) {
						buttonsCustom[i].Visible = true;
					} else {
						buttonsCustom[i].Visible = false;
					}
				}
			} else {
   				panelCustom.Visible = false;
			}
		}

		/// <summary>
		/// Recomputes every position and size from the current client area. It is called after any
		/// change to the window, splitter, ribbon, title or layout mode, and it ends by redrawing
		/// the selection frame and the multi-window list.
		/// </summary>
		internal void ChangeLayout () {
            if (this.WindowState == FormWindowState.Minimized) {
				return;
			}
			int i, ix, iy;
			int stX = 0;
			int stY = 0;
            int allWidth = this.panelCamMain.ClientSize.Width;
            int allHeight = this.panelCamMain.ClientSize.Height;

            int ribbonButtonSize;
			
			int fullWidth = splitContainerMain.Panel2.ClientSize.Width;
			int fullHeight = splitContainerMain.Panel2.ClientSize.Height;

			stX = fullWidth;
			
			// When the layout mode changes in a normal window, the form is resized so that the
			// cells keep a similar shape. For example, at Height 600, switching from 2x2 to 2x1
			// subtracts 240 (height 360), and switching back adds 360/0.6*0.4 = 240, restoring
			// 600.
			if (prevDisplayMode != displayMode) {
				
				if (WindowState != FormWindowState.Maximized) {
					
					int tmpX = 0;
					int tmpY = 0;
					
					if (prevDisplayMode == "1x1" ||
					    prevDisplayMode == "2x2" ||
						prevDisplayMode == "3x3") { 
						if (displayMode == "2x1"){
							tmpY = -(int)((Height) * 0.4f);
						} else if (displayMode == "1x2"){
							tmpX = -(int)((Width) * 0.4f);
						}
						
					} else if (prevDisplayMode == "2x1"){
						if (displayMode == "1x1" ||
						    displayMode == "2x2" ||
							displayMode == "3x3") { 
							tmpY = (int)((Height / 0.6f) * 0.4f);
						} else if (displayMode == "1x2"){
							tmpY = (int)((Height / 0.6f) * 0.4f);
							tmpX = -(int)((Width) * 0.4f);
						}
						
					} else if (prevDisplayMode == "1x2"){
						if (displayMode == "2x1"){
							tmpY = -(int)((Height) * 0.4f);
							tmpX = (int)((Width / 0.6f) * 0.4f);
						} else if (displayMode == "1x1" ||
						    displayMode == "2x2" ||
							displayMode == "3x3") { 
							tmpX = (int)((Width / 0.6f) * 0.4f);
						}
						
					}
					prevDisplayMode = displayMode;
					
					this.Width = this.Width + tmpX;
					this.Height = this.Height + tmpY;
				}
			}

			// The PTZ panel width follows the form size. Width 800 and Height 600 at 0.1 give 140.
			// The result is then held between 10% and 30% of the container width, and never below
			// 25 px. p is computed once, before either clamp.
			splitContainerMain.SplitterDistance = (int)((this.Width + this.Height) * splitterPosition + 0.5f);
			float p = (float)splitContainerMain.SplitterDistance / (float)(splitContainerMain.Width);
			if (p > 0.3) {
				splitContainerMain.SplitterDistance = (int)(splitContainerMain.Width * 0.3);
			}
			if (p < 0.1) {
				splitContainerMain.SplitterDistance = (int)(splitContainerMain.Width * 0.1);
			}
			if (splitContainerMain.SplitterDistance < 25) {
				splitContainerMain.SplitterDistance = 25;
			}
			fullWidth = splitContainerMain.Panel2.ClientSize.Width;
			fullHeight = splitContainerMain.Panel2.ClientSize.Height;
			stX = fullWidth;

			
			// With the ribbon hidden, buttons are 1 px, so the panel still exists but takes no
			// visible space. Otherwise a 1300 px sum gives 43 px. Above 60 px, only half the
			// excess counts, so 85 becomes 72. The size is also capped so that 8 buttons fit
			// across.
			if (ribbonMode == "0") {
				ribbonButtonSize = 1;
				((ToolStripMenuItem)contextMenuStripMain.Items["menuRibbon"]).Checked = false;
			} else {
				ribbonButtonSize =(int) ((fullHeight + fullWidth) * 0.035 - 2);
				if (ribbonButtonSize < 20) {
					ribbonButtonSize = 20;
				}
				if (ribbonButtonSize > 60) {
					ribbonButtonSize = (ribbonButtonSize - 60) / 2 + 60;
				}
				if (ribbonButtonSize * 8 > stX) {
					ribbonButtonSize = stX / 8;
				}

				((ToolStripMenuItem)contextMenuStripMain.Items["menuRibbon"]).Checked = true;
			}
			this.panelRibbon.Size = new Size(stX, ribbonButtonSize);


			// ix counts the slots actually used. When the 4x4 button is hidden, ix is decremented
			// so that the following buttons close the gap, and the last button is always moved to
			// the right edge.
			ix = 0;
			for (i=0 ; i<buttonsOnRibbon.Length ; i++) {
				if (buttonsOnRibbon[i].Tag != null) {
					
					if ((string)(buttonsOnRibbon[i].Tag) == "4x4"  ) {
						if (GlobalVar.PicBoxMax > 9) {
							buttonsOnRibbon[i].Visible = true;
						} else {
							buttonsOnRibbon[i].Visible = false;
							ix--;
						}
					}

					buttonsOnRibbon[i].Size = new Size(ribbonButtonSize,ribbonButtonSize-2);
					buttonsOnRibbon[i].Location = new Point(ix * ribbonButtonSize + 1, 1);
                    if (i == buttonsOnRibbon.Length - 1 ) {
                    	buttonsOnRibbon[i].Location = new Point(stX - ribbonButtonSize-1, 1);
					}
					ix++;
				}
			}

			this.panelCamMain.Location = new Point(0, this.panelRibbon.Height);
			panelCamMain.Width = panelRibbon.Width;
			panelCamMain.Height = fullHeight-panelRibbon.Height;
			allWidth = panelCamMain.ClientSize.Width;
			allHeight = panelCamMain.ClientSize.Height;

			// Each box gets a grid cell (cpX, cpY) and a span (cpCols, cpRows) in a divX by divY
			// grid, and cpCnt says how many boxes the mode shows. An unknown mode leaves cpCnt at
			// 0, so every box is hidden.
			int cpCnt = 0;
			string cpDisplayMode = displayMode;
			int[] cpX = new int[GlobalVar.PicBoxMax];
			int[] cpY = new int[GlobalVar.PicBoxMax];
			int[] cpCols = new int[GlobalVar.PicBoxMax];
			int[] cpRows = new int[GlobalVar.PicBoxMax];
			
			
			for (i=0 ; i<GlobalVar.PicBoxMax ; i++) {
				cpCols[i] = 1;
				cpRows[i] = 1;
			}
			int divX = 1;
			int divY = 1;
			if (cpDisplayMode == "1x1") {
				cpCnt = 1;
				divX = 1;
				divY = 1;
				cpX[0] = 0;
				cpY[0] = 0;
				
			} else if (cpDisplayMode == "2x1") {
				cpCnt = 2;
				divX = 2;
				divY = 1;
				cpX[0] = 0; cpX[1] = 1;
				cpY[0] = 0; cpY[1] = 0;
				
			} else if (cpDisplayMode == "1x2") {
				cpCnt = 2;
				divX = 1;
				divY = 2;
				cpX[0] = 0; cpX[1] = 0;
				cpY[0] = 0; cpY[1] = 1;
			} else if (cpDisplayMode == "2x2") {
				cpCnt = 4;
				divX = 2;
				divY = 2;
				cpX[0] = 0; cpX[1] = 1; cpX[2] = 0; cpX[3] = 1;
				cpY[0] = 0; cpY[1] = 0; cpY[2] = 1; cpY[3] = 1;
			} else if (cpDisplayMode == "3x3") {
				cpCnt = 9;
				divX = 3;
				divY = 3;
				for (i=0 ; i<GlobalVar.PicBoxMax ; i++) {
					cpX[i] = i % 3;
					cpY[i] = i / 3;
				}
			} else if (cpDisplayMode == "4x4") {
				cpCnt = 16;
				divX = 4;
				divY = 4;
				for (i=0 ; i<GlobalVar.PicBoxMax ; i++) {
					cpX[i] = i % 4;
					cpY[i] = i / 4;
				}
			} else if (cpDisplayMode == "1+5") {
				cpCnt = 6;
				divX = 3;
				divY = 3;
				cpX[0] = 0; cpX[1] = 2; cpX[2] = 2; cpX[3] = 0; cpX[4] = 1; cpX[5] = 2;
				cpY[0] = 0; cpY[1] = 0; cpY[2] = 1; cpY[3] = 2; cpY[4] = 2; cpY[5] = 2;
				cpCols[0] = 2; cpRows[0] = 2;
			} else if (cpDisplayMode == "Free") {
				cpCnt = GlobalVar.MultiWindowFree[selectedMultiWindow].CamAmount;
				divX = 1;
				divY = 1;
			}
			
			for (i=0 ; i<pictureBoxs.Length ; i++) {
				if (i < cpCnt) {
					// In STRETCH free layouts, X, Y, W and H are thousandths of the panel, so
					// X=250 on an 800 px panel gives 200 px. In other free layouts they are
					// pixels, and the background image is not scaled.
					if (cpDisplayMode == "Free") {

						int wX, wY;
						if (GlobalVar.MultiWindowFree[selectedMultiWindow].LayoutMode == "STRETCH") {
							stX = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].X / 1000.0f * panelCamMain.Width);
							stY = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].Y / 1000.0f * panelCamMain.Height);
							wX = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].W / 1000.0f * panelCamMain.Width);
							wY = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].H / 1000.0f * panelCamMain.Height);
							panelCamMain.BackgroundImageLayout = ImageLayout.Stretch;
						} else {
							stX = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].X);
							stY = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].Y);
							wX = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].W);
							wY = (int)(GlobalVar.MultiWindowFree[selectedMultiWindow].FreeCam[i].H);
							panelCamMain.BackgroundImageLayout = ImageLayout.None;
						}
						pictureBoxs[i].Size = new Size(wX, wY);
						pictureBoxs[i].Location = new Point(stX , stY);
				
						// The optional free-layout background is read per slot from
						// img\free-back-<slot>.png. It is cloned so the file stream can close. A
						// read failure keeps the previous image.
						string sPath = iniPath+ @"\img\";
						string sFileName = "free-back-" + selectedMultiWindow.ToString() + ".png";
						string sFullPath = sPath + sFileName;

						if (File.Exists(sFullPath)) {
							try {
								using (FileStream stream = new FileStream(sFullPath, FileMode.Open, FileAccess.Read))
								{
									using (Image img = Image.FromStream(stream))
									{
										freeBackgroundImage = (Bitmap)img.Clone();
									}
								}
							}  catch (Exception) {
							}
						} else {
							freeBackgroundImage = null;
						}
					} else {
						// Cells are the space left after the borders, divided evenly, plus inner
						// borders for spanning boxes. For 2x2 at 600 px with BorderSize 2, each
						// box is (600-4)/2 = 298 wide, and column 1 starts at 298+4 = 302.
						pictureBoxs[i].Size = new Size(
							(allWidth -GlobalVar. BorderSize * (cpCols[i]+1)) / divX * cpCols[i] + (cpCols[i]-1) * GlobalVar.BorderSize,
							(allHeight -GlobalVar. BorderSize * (cpRows[i]+1)) / divY * cpRows[i] + (cpRows[i]-1) * GlobalVar.BorderSize
						);
						pictureBoxs[i].Location = new Point(
							cpX[i] * ((allWidth -GlobalVar.BorderSize * (cpCols[i]+1)) / divX) + GlobalVar.BorderSize * (cpX[i]+1),
							cpY[i] * ((allHeight -GlobalVar.BorderSize * (cpRows[i]+1)) / divY) + GlobalVar.BorderSize * (cpY[i]+1)
						);
						freeBackgroundImage = null;
					}
					pictureBoxs[i].Visible = true;

				} else {
					pictureBoxs[i].Visible = false;
				}
			}

			switch(titleMode){
				case "0":
					for (i=0 ; i<titlePicBoxs.Length ; i++) {
						titlePicBoxs[i].Size = new Size(pictureBoxs[i].Width,0);
						titlePicBoxs[i].Visible = false;
					}
					((ToolStripMenuItem)contextMenuStripMain.Items["menuTitle"]).Checked = false;
					break;
					
				case "1":
					for (i=0 ; i<titlePicBoxs.Length ; i++) {
						// The title height scales with the box. A 400x300 box gets a 24 px title,
						// and the picture moves down and shrinks by those 24 px so that the title
						// sits above it.
						int fontSize = (int)((pictureBoxs[i].Height + pictureBoxs[i].Width) * 0.035);
						if (fontSize < 10) {
							fontSize = 10;
						}
						titlePicBoxs[i].Size = new Size(pictureBoxs[i].Width,fontSize);
						titlePicBoxs[i].Location = pictureBoxs[i].Location;
						titlePicBoxs[i].Visible = (pictureBoxs[i].Visible);
						if (i < cpCnt) {
							titlePicBoxs[i].Visible = true;
						} else {
							titlePicBoxs[i].Visible = false;
						}
						pictureBoxs[i].Top = pictureBoxs[i].Top + fontSize;
						pictureBoxs[i].Height = pictureBoxs[i].Height - fontSize;
					}
					((ToolStripMenuItem)contextMenuStripMain.Items["menuTitle"]).Checked = true;
					break;
			}

			//ダブルクリックで1分割から一時的に戻る際のサイズ変更
			if (tempDisplayCamID > 0 && tempSelectedPictureBox > 0) {
				// In temporary one-box mode the chosen camera lives in its original box index,
				// while the 1x1 layout only placed box 0. Box 0's geometry is moved to that box
				// and box 0 is hidden. Index 0 needs no move.
				pictureBoxs[tempSelectedPictureBox].Location = pictureBoxs[0].Location;
				pictureBoxs[tempSelectedPictureBox].Size = pictureBoxs[0].Size;
				pictureBoxs[tempSelectedPictureBox].Visible = true;
				titlePicBoxs[tempSelectedPictureBox].Location = titlePicBoxs[0].Location;
				titlePicBoxs[tempSelectedPictureBox].Size = titlePicBoxs[0].Size;
				titlePicBoxs[tempSelectedPictureBox].Visible = titlePicBoxs[0].Visible;
				pictureBoxs[0].Visible = false;
				titlePicBoxs[0].Visible = false;
			}

			((ToolStripMenuItem)contextMenuStripMain.Items["menuSequence"]).Checked = sequenceMode == "1";
			((ToolStripMenuItem)contextMenuStripMain.Items["menuTopMost"]).Checked = TopMost;
			((ToolStripMenuItem)contextMenuStripMain.Items["menuCamAspectRatio"]).Checked = camAspectRatioMode == "ORIGINAL";
			((ToolStripMenuItem)contextMenuStripMain.Items["menuPtzPanel"]).Checked = !(splitContainerMain.Panel1Collapsed);

			//PTZ操作パネルのサイズ可変
			if (prevPanel1Size != splitContainerMain.Panel1.ClientSize) { 
				// The PTZ panel controls are scaled from the panel width, and only when it
				// changed, so ordinary redraws skip this work. At PanelSize 140, each of the three
				// buttons in a row is 47 px wide and the rows advance by fixed fractions.
				int PanelSize = splitContainerMain.SplitterDistance - 2;
				
				buttonPtzPanelTop.Height = (int)(PanelSize * 0.22);
				buttonPtzPanelTop.Font = new Font("Meiryo UI", (float)(PanelSize * 0.1), GraphicsUnit.Pixel);
				
				Font gFont = new Font("Meiryo UI", (float)(PanelSize * 0.08), GraphicsUnit.Pixel);

				labelPtzMechanical.Location = new Point((int)(PanelSize * 0.01), (int)(PanelSize * 0.25));
				labelPtzMechanical.Font = gFont;
				pictureBoxPtzCtrl.Location = new Point((int)(PanelSize * 0.10), (int)(PanelSize * 0.35));
				pictureBoxPtzCtrl.Size = new Size((int)(PanelSize * 0.8), (int)(PanelSize * 0.8));
				
				buttonPtzHome.Location = new Point((int)(pictureBoxPtzCtrl.Right * 0.88f), (int)(pictureBoxPtzCtrl.Bottom * 0.92f));
				buttonPtzHome.Size = new Size((int)(PanelSize * 0.18), (int)(PanelSize * 0.18));
				buttonPtzHome.Font = gFont;
				
				ix = (int)(PanelSize * 0.01);
				iy = (int)(PanelSize * 1.20);
				labelPtzPreset.Location = new Point(ix, iy);
				labelPtzPreset.Font = gFont;
				iy = iy + (int)(PanelSize * 0.14);
				comboBoxPtzPreset.Location = new Point((int)(PanelSize * 0.10), iy);
				comboBoxPtzPreset.Size = new Size((int)(PanelSize * 0.8), (int)(PanelSize * 0.2));
				comboBoxPtzPreset.Font = gFont;
				iy = iy + (int)(PanelSize * 0.21);
				labelPtzFocus.Location = new Point(ix, iy);
				labelPtzFocus.Font = gFont;
				iy = iy + (int)(PanelSize * 0.12);
				buttonPtzFocusAuto.Location = new Point(ix                  , iy);
				buttonPtzFocusAuto.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzFocusAuto.Font = gFont;
				buttonPtzFocusNear.Location = new Point(ix + (int)(PanelSize * 0.33), iy);
				buttonPtzFocusNear.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzFocusNear.Font = gFont;
				buttonPtzFocusFar.Location = new Point(ix + (int)(PanelSize * 0.66), iy);
				buttonPtzFocusFar.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzFocusFar.Font = gFont;
				iy = iy + (int)(PanelSize * 0.22);
				labelPtzBrightness.Location = new Point(ix, iy);
				labelPtzBrightness.Font = gFont;
				iy = iy + (int)(PanelSize * 0.12);
				buttonPtzBrightDown.Location = new Point(ix, iy);
				buttonPtzBrightDown.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzBrightDown.Font = gFont;
				buttonPtzBrightReset.Location = new Point(ix + (int)(PanelSize * 0.33), iy);
				buttonPtzBrightReset.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzBrightReset.Font = gFont;
				buttonPtzBrightUp.Location = new Point(ix + (int)(PanelSize * 0.66), iy);
				buttonPtzBrightUp.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzBrightUp.Font = gFont;
				iy = iy + (int)(PanelSize * 0.22);
				labelPtzIR.Location = new Point(ix, iy);
				labelPtzIR.Font = gFont;
				iy = iy + (int)(PanelSize * 0.12);
				buttonPtzIROff.Location = new Point(ix, iy);
				buttonPtzIROff.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzIROff.Font = gFont;
				buttonPtzIROn.Location = new Point(ix + (int)(PanelSize * 0.33), iy);
				buttonPtzIROn.Size = new Size((int)(PanelSize * 0.34), (int)(PanelSize * 0.18));
				buttonPtzIROn.Font = gFont;
				iy = iy + (int)(PanelSize * 0.22);
				
				if (useCustomButton) {
					panelCustom.Visible = true;
				} else {
   					panelCustom.Visible = false;
				}

				// The custom-button area fills the space below the IR row. The geometry of each
				// button in GlobalVar.CustomButton is a fraction of PanelSize.
				panelCustom.Location = new Point(ix, iy);
				panelCustom.Size = new Size(PanelSize, fullHeight - iy);

				labelCustom.Location = new Point(1, 1);
				labelCustom.Font = gFont;
				for (int k = 0; k < GlobalVar.CustomButtonMax; k++) {
					buttonsCustom[k].Left = (int)(PanelSize * GlobalVar.CustomButton[k].Left);
					buttonsCustom[k].Top = (int)(PanelSize * GlobalVar.CustomButton[k].Top);
					buttonsCustom[k].Width = (int)(PanelSize * GlobalVar.CustomButton[k].Width);
					buttonsCustom[k].Height = (int)(PanelSize * GlobalVar.CustomButton[k].Height);
					buttonsCustom[k].Font = gFont;
				}	
			
			}


			for (int k = 0; k < GlobalVar.PicBoxMax; k++) {
				//Invalidateは別スレッドから呼び出しても安全
				if (pictureBoxs[k].Visible) {
					//なんかわからないけどVisibleでInvalidateしないとPaintイベント動かないぽ
					formMainProc.MakeEffectedPictureAsync(k + 1);
					pictureBoxs[k].Invalidate();
				}
			}
			CheckDispCustomButton();
			
			// prevFormSize is compared by SplitContainerMain_SplitterMoved to tell a user splitter
			// drag apart from a resize.
			prevFormSize = this.Size;
			prevPanel1Size = splitContainerMain.Panel1.ClientSize;
			DrawRectangelPicBox();
			ShowMultiWindowListLayout();
		}

		/// <summary>
		/// Between 1 and 2 seconds only the camera panel and the ribbon repaint, and the PTZ header
		/// turns Silver. Beyond 5 seconds the whole form refreshes, pending messages are pumped,
		/// the heartbeat is reset and the colour is restored. Between 2 and 5 seconds nothing
		/// happens.
		/// </summary>
		internal void RefreshForm (TimeSpan ts) {
			double tms = ts.TotalMilliseconds;
			if (tms > 1000 && tms < 2000) {
				buttonPtzPanelTop.BackColor = Color.Silver;
				panelCamMain.Refresh();
				panelRibbon.Refresh();
				Console.WriteLine ("UI_Busy -> FormMain_Refresh()");
			} else if (tms > 5000) {
				Refresh();
				Application.DoEvents();
				Console.WriteLine ("UI_Busy -> DoEvents()");
				
				lastUIThreadTime = DateTime.Now;
				buttonPtzPanelTop.BackColor = Color.LightGray;
			}
		}
		
		/// <summary>
		/// Index is zero-based. The result is 0 for an empty box.
		/// </summary>
		internal int GetCamIdFromPictureBoxId(int Index) {
			return CamIdInPicBox[Index];
		}
		

		/// <summary>
		/// Places the overlay mini icons on the selected box, rebuilds the camera panel background
		/// with the selection frame, and sets each box's title colour and context menu to match the
		/// selection.
		/// </summary>
		void DrawRectangelPicBox () {
			int rcStX,rcStY,rcWdX,rcWdY;

			
			if (selectedPictureBox >= 0) {
								
				bool[] btnVis = new bool[buttonsMiniIcon.Length];
				for (int i=0 ; i < buttonsMiniIcon.Length ; i ++) {
					buttonsMiniIcon[i].BackColor = Color.WhiteSmoke;
					buttonsMiniIcon[i].Visible = true;
					btnVis[i] = true;		
				}
				// The one-box icon is hidden in a real 1x1 layout. In temporary one-box mode it
				// shows the "return" image instead.
				if (tempDisplayCamID == 0){
					if (displayMode == "1x1") {
						buttonsMiniIcon[0].Visible = false;
						btnVis[0] = false;
					} else {
						buttonsMiniIcon[0].Visible = true;
						btnVis[0] = true;
						buttonsMiniIcon[0].BackgroundImage = icoToOne.Image;
						toolTip1.SetToolTip(buttonsMiniIcon[0], "一時的に1分割表示にします");
					}
				} else {
					buttonsMiniIcon[0].BackgroundImage = icoFromOne.Image;
					toolTip1.SetToolTip(buttonsMiniIcon[0], "元の分割表示に戻します");
				}
				if (snapShottingFlag == true) {
					buttonsMiniIcon[1].BackColor = Color.Salmon;
				}
				if (pictureBoxZoomMode == 2) { //SeqID=2 は mechanical-PTZ
					buttonsMiniIcon[2].BackColor = Color.FromArgb(200,210,255);
				}
				if (pictureBoxZoomMode == 1) {//SeqID=1 は Dizital-PTZ
					buttonsMiniIcon[3].BackColor = Color.FromArgb(200,210,255);
				}

				// Icons are squares of (width+height)*0.035, laid right to left from the box's
				// right edge. On a 400x300 box they are 24 px, at Right-24, Right-48 and so on,
				// skipping hidden ones.
				rcWdX = (int)((pictureBoxs[selectedPictureBox].Width + pictureBoxs[selectedPictureBox].Height) * 0.035);
				int wi = 0;

				for (int i=0 ; i < buttonsMiniIcon.Length ; i ++) {
					if (btnVis[i]) {
						wi = wi + 1;
						buttonsMiniIcon[i].Left = pictureBoxs[selectedPictureBox].Left + pictureBoxs[selectedPictureBox].Width - rcWdX * wi;
						buttonsMiniIcon[i].Top = pictureBoxs[selectedPictureBox].Top;
						
						if (titleMode =="1") {
							buttonsMiniIcon[i].Top = titlePicBoxs[selectedPictureBox].Top ;
						}
						
						buttonsMiniIcon[i].Size = new Size(rcWdX,rcWdX);
						buttonsMiniIcon[i].BringToFront();
					}				
				}

				
				
			} else {
				for (int i=0 ; i < buttonsMiniIcon.Length ; i ++) {
					buttonsMiniIcon[i].Visible = false;
				}
				
			}
			
			
			// The frame is drawn into a fresh full-panel bitmap that becomes the panel background.
			// Free layouts paint their colour and image first, and other layouts use the panel
			// colour.
			Bitmap bmp2 = new Bitmap(panelCamMain.Width, panelCamMain.Height);
			Graphics g2 = Graphics.FromImage(bmp2);
			
			if (displayMode == "Free") {
				if (GlobalVar.MultiWindowFree[selectedMultiWindow].LayoutMode == "STRETCH") {
					g2.Clear(ColorTranslator.FromHtml("#"+GlobalVar.MultiWindowFree[selectedMultiWindow].BackColor));
					if (freeBackgroundImage != null) {
						g2.DrawImage(freeBackgroundImage,0,0,bmp2.Width,bmp2.Height);
					}
				} else {
					g2.Clear(ColorTranslator.FromHtml("#"+GlobalVar.MultiWindowFree[selectedMultiWindow].BackColor));
					if (freeBackgroundImage != null) {
						g2.DrawImage(freeBackgroundImage,0,0);
					}
				}
			} else {
				g2.Clear(this.panelCamMain.BackColor);
			}
			
			// The background it replaces below is disposed first.
			if (panelCamMain.BackgroundImage != null) {
				panelCamMain.BackgroundImage.Dispose();
			}
			if (selectedPictureBox >= 0) {
				Pen blueP = new Pen(Color.Blue);
				// The frame width follows the border size plus 2, capped at 12 px.
				blueP.Width = GlobalVar.BorderSize + 2;
				if (blueP.Width > 12.0f) {
					blueP.Width = 12.0f;
				}
				
				rcStX = pictureBoxs[selectedPictureBox].Left;
				rcStY = pictureBoxs[selectedPictureBox].Top;
				rcWdX = pictureBoxs[selectedPictureBox].Width;
				rcWdY= pictureBoxs[selectedPictureBox].Height;
				// With titles on, the frame extends up to include the title strip above the
				// picture.
				if (titleMode =="1") {
					rcStY = rcStY  - titlePicBoxs[selectedPictureBox].Height;
					rcWdY= rcWdY + titlePicBoxs[selectedPictureBox].Height;
				}
				
				g2.DrawRectangle(blueP, rcStX, rcStY,rcWdX, rcWdY );
				
				panelCamMain.BackgroundImage = bmp2;
				blueP.Dispose();
				
			} else {
				panelCamMain.BackgroundImage = bmp2;
				
			}
			g2.Dispose();
			bmp2 = null;
						
			// 選択したPictureBoxを反映
			
			for (int i=0; i <	GlobalVar.PicBoxMax; i++) {
				if (i == selectedPictureBox) {
					titlePicBoxs[i].BackColor = Color.FromArgb(220,232,255);
					// Only the selected box carries the picture context menu, so right-clicking
					// any other box falls through to the form's main menu.
					pictureBoxs[i].ContextMenuStrip = contextMenuStripPicBox;
				} else {
					titlePicBoxs[i].BackColor = Color.WhiteSmoke;
					pictureBoxs[i].ContextMenuStrip = null;
				}
				titlePicBoxs[i].Invalidate();
			}
			
			if (pictureBoxZoomMode == 1) {
				((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2DigitalZoom"]).Checked = true;
				((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2MechanicalPtz"]).Checked = false;
			} else if (pictureBoxZoomMode == 2) {
				((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2DigitalZoom"]).Checked = false;
				((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2MechanicalPtz"]).Checked = true;
			}
			((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2PtzPanel"]).Checked = !(splitContainerMain.Panel1Collapsed);
		}
		 
		void PnelCamMain_Paint(object sender, PaintEventArgs e) {
			//ペイントイベントは別スレッドから呼び出しても安全
			int px,py,pw,ph;
			// Draws the selection frame directly, BorderSize outside the box on every side,
			// including the title strip when titles are on.
			Pen blueP = new Pen(Color.Blue, GlobalVar.BorderSize + 1);
			
			for (int i=0; i <  GlobalVar.PicBoxMax; i++) {
				if (i == selectedPictureBox) {
					if (titleMode == "1") {
						py = titlePicBoxs[i].Top - GlobalVar.BorderSize;
						ph = pictureBoxs[i].Height + titlePicBoxs[i].Height + GlobalVar.BorderSize * 2;
					} else {
						py = pictureBoxs[i].Top - GlobalVar.BorderSize;
						ph = pictureBoxs[i].Height + GlobalVar.BorderSize * 2;
					}
					px = pictureBoxs[i].Left - GlobalVar.BorderSize;
					pw = pictureBoxs[i].Width + GlobalVar.BorderSize * 2;
					e.Graphics.DrawRectangle(blueP, px, py, pw, ph);
				}
			}
			blueP.Dispose();
		}
		
		/// <summary>
		/// snapShottingFlag blocks overlapping saves and drives the Salmon highlight on the
		/// snapshot icon. A selected box is required, as both callers only appear for a selected
		/// box.
		/// </summary>
		async void SaveSnapShot() {
			if (snapShottingFlag == false) {
				snapShottingFlag = true;
				int camID = CamIdInPicBox[selectedPictureBox];
				// In temporary one-box mode the file is named after the camera actually shown.
				if (tempDisplayCamID > 0) {
					camID = tempDisplayCamID;
				}
				String fnm = DateTime.Now.ToString("yyyyMMdd_HHmmss_") + "Cam" + camID.ToString() +".jpg";
				fnm = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures), fnm);
				Bitmap bmp = null;
				try {
					// The save works on a copy, so the live bitmap can keep changing. The extra
					// 800 ms keeps the flag and highlight up after the file is written.
					bmp = (Bitmap)formMainProc.PicBoxBmp[selectedPictureBox].Clone();
					await Task.Run(() => {
					   bmp.Save(fnm, System.Drawing.Imaging.ImageFormat.Jpeg);
					   Thread.Sleep(800);
					});
				} catch (Exception e) {
					Console.Write(e.ToString());
				}
				if (bmp != null) {
					bmp.Dispose();
				}
				buttonsMiniIcon[1].BackColor = Color.WhiteSmoke;
				snapShottingFlag = false;
			}
		}
		
		void PictureBoxs_Paint(object sender, PaintEventArgs e) {
			//ペイントイベントは別スレッドから呼び出しても安全
			// The box index comes from the control name, so picture boxes must be named
			// "PictureBox<n>" with n counting from 0. Title boxes follow the same rule with
			// "TitlePicBox<n>". A name that breaks this pattern throws here.
			int i = int.Parse(((PictureBox)sender).Name.Replace("PictureBox",""));
			int fullWidth = pictureBoxs[i].Width ;
			int fullHeight = pictureBoxs[i].Height ;
			// The picture itself comes from the box's Image. This handler draws only the overlays,
			// or a message when no frame is present.
			if (pictureBoxs[i].Image != null && PicBoxBmpWidth[i] > 0) {
				int rawWidth = PicBoxBmpWidth[i];
				int rawHeight = PicBoxBmpHeight[i];				
				
				float boxAspect, imageAspect ;
				int fitWidth, fitHeight;
				float zoomMagnification = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[i].ZoomMagnification + 1.0f;
				float basePointX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[i].ZoomBaseX;
				float basePointY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[i].ZoomBaseY;
				int stX = 0;
				int stY = 0;
				int rawWidth2 = rawWidth;
				int rawHeight2 = rawHeight;
				int rawStartX = 0;
				int rawStartY = 0;
				
					// The visible source region shrinks by the zoom factor and is shifted by the
					// base, a fraction of the frame. A 640 px frame at 2x with ZoomBaseX 0.1 gives
					// a 320 px view starting at 160+64 = 224.
					rawWidth2 = (int)(rawWidth / zoomMagnification);
					rawHeight2 = (int)(rawHeight / zoomMagnification);
					rawStartX = (int)((rawWidth - rawWidth2) / 2 + rawWidth * basePointX);
					rawStartY = (int)((rawHeight - rawHeight2) / 2 + rawHeight * basePointY);

				
				if  (camAspectRatioMode == "STRETCH") {
					
					fitWidth = fullWidth;
					fitHeight =	fullHeight;
					
				} else {
					
					boxAspect = (float)fullWidth / (float)fullHeight;
					imageAspect = (float)rawWidth / (float)rawHeight;
					
					// ORIGINAL mode letterboxes the image inside the box. For a 400x200 box (boxAspect=2)
					// showing 640x480 (imageAspect=1.33), the width is 400/2*1.33 = 266.7, rounded up to
					// 267 by the +0.9, and it is centred with stX=66.
					if (boxAspect >= imageAspect){
						stX = (int)((fullWidth - fullWidth / boxAspect * imageAspect) / 2);
						fitWidth = 	(int)(fullWidth / boxAspect * imageAspect + 0.9);
						fitHeight =	fullHeight;
					} else {
						stY = (int)((fullHeight - fullHeight * boxAspect / imageAspect) / 2);
						fitWidth = 	fullWidth;
						fitHeight =	(int)(fullHeight * boxAspect / imageAspect + 0.9);
					}
				}
				
			    float thumbScale;
				int thumbLeft;
				int thumbTop;
				// In digital-zoom mode the selected box draws a thumbnail at 0.2 scale in its
				// bottom-right corner, with a frame marking the zoomed region. frameH is trimmed so
				// the frame never reaches past the bottom edge of the box.
				if (i == selectedPictureBox && pictureBoxZoomMode == 1) {
					thumbScale = 0.2f;
					thumbLeft = (int)(fullWidth - fitWidth * thumbScale);
					thumbTop = (int)(fullHeight - fitHeight * thumbScale);
					// The frame maps the source offset into the thumbnail. rawStartX 224 with
					// fitWidth equal to rawWidth puts it 224*0.2 = 44 px right of thumbLeft.
					int frameX = (int)(thumbLeft + ((rawStartX * fitWidth / rawWidth) * thumbScale));
					int frameY = (int)(thumbTop + ((rawStartY * fitHeight / rawHeight) * thumbScale));
					int frameW = (int)(fitWidth / zoomMagnification * thumbScale);
					int frameH = (int)(fitHeight / zoomMagnification * thumbScale);
					if (frameY + frameH >= fullHeight) {
						frameH = fullHeight - frameY - 1;
					}
					e.Graphics.DrawRectangle(Pens.PaleGreen, new Rectangle(frameX, frameY, frameW, frameH));
					
					int f1 = (int)(fullWidth * 0.03);
					Font f = new Font("MS UI Gothic", f1, GraphicsUnit.Pixel);
					e.Graphics.DrawString("Digital Zoom x" + zoomMagnification.ToString("0.0"), f, System.Drawing.Brushes.White, thumbLeft -8 * f1, fullHeight -1.5f * f1);
					f.Dispose();
					
				}
				
				// While a left drag is in progress, the dashed rectangle is drawn in box
				// coordinates from ZoomRectangleStartP and ZoomRectangleEndP.
				if (mouseDraggingMode == "DZoomRectangle" && i == selectedPictureBox) {
					//選択したPictureBoxにズームレクタングル矩形を描く。
					Pen zoomRectPen = new Pen(Color.PaleGreen, 2);
					zoomRectPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					e.Graphics.DrawRectangle(zoomRectPen
					                         , ZoomRectangleStartP.X, ZoomRectangleStartP.Y
					                         , Math.Abs(ZoomRectangleStartP.X - ZoomRectangleEndP.X)
					                         , Math.Abs(ZoomRectangleStartP.Y - ZoomRectangleEndP.Y));
					zoomRectPen.Dispose();
				}
				

				float brightValue = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[i].Brightness;
				float contrastValue = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[i].Contrast;
				int icoPos = 0;
				// A translucent grey strip two icon-widths wide marks the bottom-left corner. Slot
				// 0 gets the digital-zoom icon when zoomed, and slot 1 gets the contrast icon when
				// brightness or contrast is set.
				int icoSize = (int)((fullWidth + fullHeight) * 0.035);
				if (zoomMagnification > 1.0f || brightValue != 0 || contrastValue != 0) {
					SolidBrush gBrush = new SolidBrush(Color.FromArgb(128,180,180,180));
					e.Graphics.FillRectangle(gBrush,0,fullHeight - icoSize,
                               icoSize * 2, icoSize   );
					gBrush.Dispose();
				}
				if (zoomMagnification > 1.0f) {
					icoPos = 0;
					Image dzoomIcon = this.icoDZoom.Image;
					e.Graphics.DrawImage(
                               dzoomIcon,
                               new Rectangle(
                                   icoPos * icoSize,
								   fullHeight - icoSize,
								   icoSize,
								   icoSize));
				}
				if (brightValue != 0 || contrastValue != 0) {
					icoPos = 1;
					Image contrastIcon = this.icoContrast.Image;
					e.Graphics.DrawImage(
                               contrastIcon,
                               new Rectangle(
                                   icoPos * icoSize,
								   fullHeight - icoSize,
								   icoSize,
								   icoSize));
				}
				
			} else {
				e.Graphics.Clear(this.pictureBoxs[0].BackColor); //パネルが分割された画像の間から透けないようにするため
				if (this.msgPicBox[i].Length > 0) {
					int f1 = (int)(fullWidth * 0.035);
					Font f = new Font("MS UI Gothic", f1, GraphicsUnit.Pixel);
					e.Graphics.DrawString(this.msgPicBox[i], f, System.Drawing.Brushes.White, 1f, f1);
					f.Dispose();
				}
			}
			
		}
		
		void PictureBoxs_Click(object sender, EventArgs e) {
		}
		
		void PictureBoxs_DoubleClick(object sender, EventArgs e) {
			int i = int.Parse(((PictureBox)sender).Name.Replace("PictureBox",""));
		}


		/// <summary>
		/// index is zero-based. A box showing no camera cannot be selected. The first selection
		/// after startup switches zoom mode 0 to digital zoom (1), while later selections keep the
		/// current mode.
		/// </summary>
		void SelectPictureBox (Int32 index) {
			
			if (CamIdInPicBox[index] == 0) {
				return;
			}
			
			if (selectedPictureBox != index) {
				if (pictureBoxZoomMode == 0) {
					pictureBoxZoomMode = 1;
				}
				selectedPictureBox = index;

			}
			formMainProc.MakeEffectedPictureAsync(index + 1); 
			pictureBoxs[selectedPictureBox].Invalidate();
			
			DrawRectangelPicBox();
			CheckDispCustomButton();
		}
		
		/// <summary>
		/// Toggles temporary one-box mode. Entering records the camera, its box and the current
		/// slot. Leaving restores the slot, clears the selection and rebuilds through
		/// ChangeMultiWindow, which reads tempDisplayCamID to decide the layout.
		/// </summary>
		void ChangeToTempOnePictureBox (Int32 index) {
			//一時的に1PictureBoxのみのレイアウトに変更する
			
			
			if (tempDisplayCamID > 0) {
				tempDisplayCamID = 0;
				tempSelectedPictureBox = -1;
				selectedPictureBox = -1;
				Console.WriteLine("元に戻す");
				selectedMultiWindow = prevSelectedMultiWindow;
				ChangeMultiWindow("","");
			} else {
				if (index < 0) {
					return;
				}
				
				tempDisplayCamID = CamIdInPicBox[index];
				tempSelectedPictureBox = index;
				Console.WriteLine("tempSelectedPictureBox=" + tempSelectedPictureBox.ToString());
				prevSelectedMultiWindow = selectedMultiWindow;
				ChangeMultiWindow("","");
			}
			
		}
		
		void TitlePicBoxs_Click(object sender, EventArgs e) {
			int i = int.Parse(((PictureBox)sender).Name.Replace("TitlePicBox",""));
			if (i != selectedPictureBox) {
				SelectPictureBox(i);
			}
			
		}
		
		void TitlePicBoxs_DoubleClick(object sender, EventArgs e) {
			//ここにダブルクリック時の処理を記述
			int i = int.Parse(((PictureBox)sender).Name.Replace("TitlePicBox",""));
			ChangeToTempOnePictureBox(i);
		}
		void TitlePicBoxs_MouseDown(object sender, MouseEventArgs e){
		}			
		void TitlePicBoxs_Paint(object sender, PaintEventArgs e) {
			int i = int.Parse(((PictureBox)sender).Name.Replace("TitlePicBox",""));
			float height = titlePicBoxs[i].Height;
			
			System.Drawing.Brush myBrush = new SolidBrush(Color.Black);
			// The font's pixel height equals the title box height, so the text fills the strip.
			Font myFont = new Font("MS UI Gothic", height, GraphicsUnit.Pixel);
			e.Graphics.DrawString(titleText[i], myFont, myBrush, 0, 0);
			myFont.Dispose();
			myBrush.Dispose();
			
		}			

		void PanelRibbon_Click(object sender, EventArgs e) {
		}
		
		/// <summary>
		/// The list panel has two states: hidden, with multiWindowListMode "", and open, with
		/// "Large". Clicking MW while it shows ALL closes it; otherwise the click opens it with
		/// ALL. While the list is open, hovering another ribbon button narrows the filter to that
		/// layout type.
		/// </summary>
		void ShowMultiWindowList (string tag, string action) {
			if (action == "Click") {
				if (tag == "MW") {
					if (multiWindowListMode == "Large" && multiWindowListFilter == "ALL" ) {
						panelMultiWindowList.Visible = false;
						multiWindowListMode = "";
						buttonMultiWindowListTop.Text="▼分割画面リスト";
						return;
					} else {
						multiWindowListMode = "Large";
						multiWindowListFilter = "ALL";
					}
				} else if (multiWindowListMode == "Large") {
					multiWindowListFilter = tag;
				}
			} else if (action == "Hover") {
				if (multiWindowListMode == "Large") {
					multiWindowListFilter = tag;
					if (tag == "MW") {
						multiWindowListFilter = "ALL";
					}
				} else {
					return;
				}
			}
			
			if (multiWindowListMode == "Large") {
				buttonMultiWindowListTop.Text = "▲分割画面リスト " + multiWindowListFilter;
			}

			ShowMultiWindowListLayout();			
			
			panelMultiWindowList.Visible = true;

		}

		void ShowMultiWindowListLayout() {

			// The panel is about 15% of the camera panel's width plus height, at least 100 px, and
			// its list may use up to 65% of the panel height, at least 120 px. It is placed 40% of
			// its width left of the ribbon button that opened it, but never past the left edge.
			int wdX = (int)((panelCamMain.Width + panelCamMain.Height) * 0.15f);
			int wdY = (int)(panelCamMain.Height * 0.65f);
			if (wdX < 100) { wdX = 100; }
			if (wdY < 120) { wdY = 120; }
			
			buttonMultiWindowListTop.Height = (int)(wdX * 0.14f);
			buttonMultiWindowListTop.Width = (int)(wdX * 0.8f);
			buttonMultiWindowClose.Height = buttonMultiWindowListTop.Height;
			buttonMultiWindowClose.Left = buttonMultiWindowListTop.Width;
			buttonMultiWindowClose.Width = (int)(wdX * 0.2f);
			panelMultiWindowList.Width = wdX;
			panelMultiWindowList.Top = 2;
			
			int stX = buttonsOnRibbon[multiWindowListCallIndex].Left - (int)(wdX * 0.4f);
			if (stX < 0) {
				stX = 0;
			}
			panelMultiWindowList.Left = stX;
			
			
			if (multiWindowListMode == "Large") {       
				
				float fontSize = wdX * 0.07f;

				buttonMultiWindowListTop.Font = new Font("Meiryo UI", fontSize, GraphicsUnit.Pixel);
				buttonMultiWindowClose.Font = new Font("Meiryo UI", fontSize, GraphicsUnit.Pixel);

				panelMultiWindowList2.Left = 0;
				panelMultiWindowList2.Top = buttonMultiWindowListTop.Bottom;
				panelMultiWindowList2.Width = panelMultiWindowList.Width;
				panelMultiWindowList2.Height = panelMultiWindowList.Height - buttonMultiWindowListTop.Height;
				string camStr = "";
				int ix = 0;
				int iy = 0;
				int scrl = 0;
				// AutoScroll is off while buttons move, then back on at the end, when the list
				// scrolls to the bottom of the selected slot's entry. Only slots with a camera
				// list that match the filter get a button.
				panelMultiWindowList2.AutoScroll = false;
				for (int i = 0; i < GlobalVar.MultiWindowMax; i++) {
					if (GlobalVar.MultiWindowList[i].CameraList != null &&
				   	    GlobalVar.MultiWindowList[i].CameraList.Length > 0) {
					    if (multiWindowListFilter == "ALL" ||
					        GlobalVar.MultiWindowList[i].MultiWindowType == multiWindowListFilter) {
					        if (GlobalVar.MultiWindowList[i].Name == null) {
					        	GlobalVar.MultiWindowList[i].Name = "";
					        }
							buttonsMultiWindow[i].Location = new Point(ix, iy);
    						Console.WriteLine ((int)CurrentAutoScaleDimensions.Width);
							// The width leaves a margin of 18 px at 96 DPI, scaled by the form's
							// current DPI.
							buttonsMultiWindow[i].Width = wdX - ((int)CurrentAutoScaleDimensions.Width * 18 / 96);
							buttonsMultiWindow[i].Height = (int)(fontSize * 2.0f);
							iy = iy + buttonsMultiWindow[i].Height + 1;

							buttonsMultiWindow[i].Font = new Font("Meiryo UI", fontSize, GraphicsUnit.Pixel);
							camStr = GlobalVar.MultiWindowList[i].CameraList;

							toolTip2.SetToolTip(buttonsMultiWindow[i], "カメラID：" + camStr);
							// The text is the type padded to 5 characters, the name padded through
							// GlobalVar.PaddingInBytes to 24, then the camera list.
							buttonsMultiWindow[i].Text =
								 string.Format("{0,-5}",GlobalVar.MultiWindowList[i].MultiWindowType) +
								   GlobalVar.PaddingInBytes(GlobalVar.MultiWindowList[i].Name, 24) +
								   " " + camStr;
							buttonsMultiWindow[i].Visible = true;
							
							if (i == selectedMultiWindow) {
								buttonsMultiWindow[i].BackColor = Color.DeepSkyBlue;
								scrl = iy;
							} else {
								buttonsMultiWindow[i].BackColor = Color.WhiteSmoke;
							}
					    } else {
							buttonsMultiWindow[i].Text = "";
							buttonsMultiWindow[i].Visible = false;
						}
					} else {
						buttonsMultiWindow[i].Text = "";
						buttonsMultiWindow[i].Visible = false;
					}
				}
				// The list height is capped at wdY, with the rest reachable by scrolling. A height
				// of 0 means no slot matched, which the header then reports.
				if (iy > wdY) {
					iy = wdY;
				}
				
				panelMultiWindowList2.Height = iy;
				panelMultiWindowList.Height = panelMultiWindowList2.Bottom;
				
				panelMultiWindowList2.AutoScroll = true;
				panelMultiWindowList2.AutoScrollPosition = new Point(0, scrl);
				if (iy == 0) {
					buttonMultiWindowListTop.Text = "▲分割画面リスト " + multiWindowListFilter + "  ※登録なし";
				}
			}
		}

		/// <summary>
		/// Box 0 shows the bundled welcome bitmap, with its size recorded so that PictureBoxs_Paint
		/// treats it as a frame.
		/// </summary>
		void ShowWelcome() {
			formMainProc.PicBoxBmp[0] = ElveLia.Properties.Resources.welcome;
			PicBoxBmpWidth[0] = formMainProc.PicBoxBmp[0].Width;
			PicBoxBmpHeight[0] = formMainProc.PicBoxBmp[0].Height;
			WriteTitle(0, "Welcome to ElveLia!");
			ChangeLayout();
		}
		
		/// <summary>
		/// Redraws every box showing the given camera. CamID 0 means all cameras from 1 to CamMax.
		/// </summary>
		internal void ChangeMultiWindowFromFormSetting(Int32 CamID) {
			Int32 startCamID = CamID;
			Int32 endCamID = CamID;
			if (CamID == 0) {
				startCamID = 1;
				endCamID = GlobalVar.CamMax;
			}
			for (CamID = startCamID ; CamID <= endCamID ; CamID++) {
				for (int i = 0; i < GlobalVar.PicBoxMax; i++) {
					if (CamIdInPicBox[i] == CamID) {
						formMainProc.DrawImageAsync(i + 1, CamID);
					}
				}
			}
		}
	
		/// <summary>
		/// With no arguments the selected slot's stored type and camera list are used. Passing
		/// tmpMode overrides both.
		/// </summary>
		internal void ChangeMultiWindow(string tmpMode = "", string tmpList = "") {

			//プログラムが参照する値を更新
			if (safeModeFlag) {
				// Safe mode replaces the layout with "1" and no cameras. "1" matches none of
				// ChangeLayout's modes, so no picture box is shown.
				tmpMode = "1";
				tmpList = "";
			}
			if (selectedMultiWindow >= GlobalVar.MultiWindowMax) {
				selectedMultiWindow = 0;
			}

			string[] multi = new string[2];
			if (tmpMode != "") {
				multi[0] = tmpMode;
				multi[1] = tmpList;
			} else {
				multi[0] = GlobalVar.MultiWindowList[selectedMultiWindow].MultiWindowType;
				multi[1] = GlobalVar.MultiWindowList[selectedMultiWindow].CameraList;
			}
			
			string cameraList = "";
			
			if (multi.Length > 1) {
				// In temporary mode, leading dashes keep the camera in its original box index.
				// Camera 7 from box 2 becomes "--7", so boxes 0 and 1 are cleared and box 2 gets
				// camera 7.
				if (tempDisplayCamID > 0) {
					displayMode = "1x1";
					if (tempSelectedPictureBox == 0) {
						cameraList = tempDisplayCamID.ToString();
					} else {
						cameraList = new String('-', tempSelectedPictureBox) + tempDisplayCamID.ToString();
					}
				} else {
					displayMode = multi[0];
					cameraList = multi[1];
				}
				
			} else {
				return;
			}
			
			// Layout runs before the cameras are assigned, so the box sizes are final when the
			// first frames arrive.
			ChangeLayout();

			//カメラIDをピクチャボックスごとに切り替える。
			string[] cameraIDs = cameraList.Split('-');
			if (cameraIDs.Length >= 0) {

				// Box numbers here are one-based. For example, "3-5--9" gives box 1 camera 3, box
				// 2 camera 5, box 3 cleared and box 4 camera 9, and every later box is cleared. A
				// box is only asked to redraw when its camera changes.
				for (int i=1; i <=	GlobalVar.PicBoxMax; i++) {
					bool nullFlag = false;
					int camID;
					
					if (i <= cameraIDs.Length) {
						if (cameraIDs[i-1] != "" &&
						    Int32.TryParse(cameraIDs[i-1],out camID)) {
							if (camID != CamIdInPicBox[i-1]) {
								formMainProc.DrawImageAsync(i, camID);
							}
							nullFlag = true;
							CamIdInPicBox[i-1] = camID;
						}
					}
					if (nullFlag == false) {
						formMainProc.DrawImageAsync(i, 0);
						WriteTitle(i-1,"");
						CamIdInPicBox[i-1] = 0;
					}
				}
			} else {
				for (int i=0; i < GlobalVar.PicBoxMax; i++) {
					formMainProc.DrawImageAsync(i+1, 0);
					WriteTitle(i,"");
					CamIdInPicBox[i] = 0;
				}
			}
			
			// The selection survives only in temporary one-box mode. Otherwise it is cleared and
			// the main context menu is restored.
			if (displayMode != "1x1" || tempDisplayCamID == 0) {
				selectedPictureBox = -1;
				ContextMenuStrip = this.contextMenuStripMain;
			}
			for (int i=0; i <	GlobalVar.PicBoxMax; i++) {
				cFrameRate[i] = 0;
				cBitRate[i] = 0;
				cFrameRate2[i] = 0;
				cBitRatePercent[i] = 0;
				lock (cFrameCount) {
					cFrameCount[i] = 0;
				}
				lock (cImageBytes) {
					cImageBytes[i] = 0;
				}
				lock (cRecvBytes) {
					cRecvBytes[i] = 0;
				}
				lock (cFrameCount2) {
					cFrameCount2[i] = 0;
				}
			}
		}
		
		

		//接続再試行タイマー
		void TimerReconnect_Tick(object sender, EventArgs e) {
			// Runs every 5 seconds. It reads the selected slot's stored camera list, not the
			// temporary one-box list.
			if (ApplicationAbortFlag) {
				return;
			}
			string[] cameraIDs = GlobalVar.MultiWindowList[selectedMultiWindow].CameraList.Split('-');

			if (cameraIDs.Length != 0) {
				for (int i=1; i <= GlobalVar.PicBoxMax; i++) {
					int camID;
					if (i <= cameraIDs.Length) {
						if (cameraIDs[i-1] != "" &&
						    Int32.TryParse(cameraIDs[i-1],out camID)) {
							if (GlobalVar.CamList[camID].URL.Length > 0 && pictureBoxs[i - 1].Visible) {
								TimeSpan ts = DateTime.Now - lastPicTime[i - 1];
								long ds = (long)ts.TotalSeconds;
								// A visible box with a camera URL is reconnected when no picture
								// arrived for over 15 seconds, or over 30 seconds after more than
								// 5 tries. Resetting lastPicTime makes the next attempt wait the
								// full gap again.
								if ((ds > 15 && errCount[i - 1]<= 5) ||
								    (ds > 30 && errCount[i - 1]> 5)) {
									errCount[i - 1]++;
									lastPicTime[i - 1] = DateTime.Now;
									formMainProc.DrawImageAsync(i, camID);
									Console.WriteLine("再接続: PicBoxNum=" + i.ToString() + " delaySec="
									                  + ds.ToString() + " errCount=" + errCount[i - 1].ToString());
								}
							}							
						}
					}
				}
			}
			// The screen check rides on this timer, so screen changes are noticed within 5
			// seconds.
			CheckScreenSize();
		}
		
		/// <summary>
		/// Computes the bounds of the whole virtual desktop. minX and minY start at 0, so only
		/// monitors left of or above the primary lower them. The first call only records the size,
		/// because lastScreenSize is still empty.
		/// </summary>
		async void CheckScreenSize() {
			bool isScreenChange = false;
			int maxWidth = 0;
			int maxHeight = 0;
			int minX = 0;
			int minY = 0;
			foreach (var screen in Screen.AllScreens) {
				if (screen.Bounds.X < minX) {
					minX = screen.Bounds.X;
				}
				if (screen.Bounds.Y < minY) {
					minY = screen.Bounds.Y;
				}
				if (maxWidth < (screen.Bounds.X + screen.Bounds.Width)) {
					maxWidth = (screen.Bounds.X + screen.Bounds.Width);
				}
				if (maxHeight < (screen.Bounds.Y + screen.Bounds.Height)) {
					maxHeight = (screen.Bounds.Y + screen.Bounds.Height);
				}
			}
			int allWidth = maxWidth - minX;
			int allHeight = maxHeight - minY;
			if (lastScreenSize != new Size(allWidth, allHeight) && lastScreenSize.Width > 0) {
				isScreenChange = true;
			}
			
			// FIXFORCE pulls the window back to its start rectangle. It restores the normal state
			// and size, relays out, and relays out once more a second later if the screens
			// changed.
			if (startDisplayMode == "FIXFORCE") {
				if ((Left != GlobalVar.StartPosition.X || Top != GlobalVar.StartPosition.Y ||
				     Width != GlobalVar.StartPosition.Width || Height != GlobalVar.StartPosition.Height)
				     && lastScreenSize.Width > 0) {
					if (WindowState != FormWindowState.Normal) {
						WindowState = FormWindowState.Normal;
					}
				    if (Width != GlobalVar.StartPosition.Width || Height != GlobalVar.StartPosition.Height) {
				     	Width = GlobalVar.StartPosition.Width;
						Height = GlobalVar.StartPosition.Height;
						ChangeLayout();
						if (isScreenChange) {
							await Task.Run(() => {
							   Thread.Sleep(1000);
							});
							ChangeLayout();
						}
					}
					int pitchX = 10;

					int pitchY = 10;
					// The window glides back at up to 10 px per axis every 10 ms. From Left 0 to
					// target 35 the steps are 10, 10, 10, 5, then 0, which ends the loop. Awaiting
					// lets the UI thread run between steps.
					while (pitchX != 0 || pitchY != 0) {
						pitchX = GlobalVar.StartPosition.X - Left;
				    	pitchY = GlobalVar.StartPosition.Y - Top;
						if (pitchX > 10) {
							pitchX = 10;
						}
						if (pitchY > 10) {
							pitchY = 10;
						}
						if (pitchX < -10) {
							pitchX = -10;
						}
						if (pitchY < -10) {
							pitchY = -10;
						}
						Left = Left + pitchX;
						Top = Top + pitchY;
						
						await Task.Run(() => {
                           	Thread.Sleep(10);
						});
					}
				}
			} else {
				// In other modes a window lying wholly past any edge of the desktop is moved back
				// onto it. borderWidth allows for half the frame's non-client width.
				int borderWidth = (Width - ClientSize.Width) / 2;
				if (Left + Width < minX - borderWidth) {
					Left = minX;
				}
				if (Top + Height < minY - borderWidth) {
					Top = minY;
				}
				if (maxWidth - borderWidth < Left) {
					Left = maxWidth - Width;
				}
				if (maxHeight - borderWidth < Top) {
					Top = maxHeight - Height;
				}
				if (isScreenChange) {
					await Task.Run(() => {
					   Thread.Sleep(1000);
					});
					ChangeLayout();
				}
				
			}
			
			lastScreenSize = new Size(allWidth, allHeight);
		}
		
		private void FormMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {

			// Settings are written before the abort flag is set. The flag stops the reconnect and
			// sequence timers from acting during shutdown.
			IniWrite();
			ApplicationAbortFlag = true;
		}
		
		async void FormMain_Resize(object sender, System.EventArgs e) {
			
			// Resize can fire before FormMain_Load creates the picture boxes, for example while
			// the designer code sets ClientSize, and ChangeLayout needs them.
			if (pictureBoxs == null) {
				return ;
			}
            if (WindowState == FormWindowState.Minimized) {
				return;
			}
        	if (prevWindowState == null) {
				prevWindowState = "";
        	}
			// When leaving the maximized state, layout waits 100 ms so that it runs on the
			// restored size.
			if (prevWindowState == "Maximized") {
				if (WindowState.ToString() == "Normal") {
					prevWindowState = WindowState.ToString();
					await Task.Run(() => {
					     Thread.Sleep(100);
					});
					ChangeLayout();
					return;
				}
			}
			
			ChangeLayout();
			prevWindowState = WindowState.ToString();
		}
		
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			// While the settings window is open, its position label tracks every resize and move.
			if (formSetting != null) {
				formSetting.labelMyPosition.Text = "X=" + Left.ToString() + " Y=" + Top.ToString() + "  W=" + Width.ToString() + " H=" + Height.ToString();
			}
		}

		protected override void OnMove(EventArgs e) {
			base.OnMove(e);
			if (formSetting != null) {
				formSetting.labelMyPosition.Text = "X=" + Left.ToString() + " Y=" + Top.ToString() + "  W=" + Width.ToString() + " H=" + Height.ToString();
			}
		}


		
		void ButtonsCustom_Click(object sender, EventArgs e) {
			Int32 bIndex = (Int32)((Button)sender).Tag;
			string tempStr;
			tempStr = GlobalVar.CustomButton[bIndex].ActionCGI;

			// The CGI action needs a selected box. It passes the button's own camera ID (0 when
			// blank or unparsable) and the selected box's camera. The program action runs whether
			// or not a box is selected.
			if (tempStr.Length > 0 && selectedPictureBox >= 0) {
				int customCamID = 0;
				Int32.TryParse(GlobalVar.CustomButton[bIndex].CamID, out customCamID);
				int selectedCamID = CamIdInPicBox[selectedPictureBox];
				string user = GlobalVar.CustomButton[bIndex].CGIUser;
				string pass = GlobalVar.CustomButton[bIndex].CGIPass;
				formMainProc.SendCustomCgiAsync(tempStr, customCamID, user, pass, selectedCamID);
			}
			tempStr = GlobalVar.CustomButton[bIndex].ActionWSH;
			if (tempStr.Length > 0) {
				try {
					Process.Start(tempStr);
				} catch (Exception) {
					MessageBox.Show("プログラムを起動できませんでした。", "起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		void ButtonsMiniIcon_Click(object sender, EventArgs e) {

			Int32 bIndex = (Int32)((Button)sender).Tag;
			if (bIndex == 0) {
				ChangeToTempOnePictureBox(selectedPictureBox);
			}

			if (bIndex == 1) {
				SaveSnapShot();
			}
			if (bIndex == 2) { //SeqID=2 は mechanical-PTZ
				pictureBoxZoomMode = 2;
			}
			if (bIndex == 3) { //SeqID=1 は Dizital-PTZ
				pictureBoxZoomMode = 1;
			}
			DrawRectangelPicBox();

		}
		
		void PanelCamMain_MouseWheel(object sender, MouseEventArgs e) {
			//PicBoxにマウスカーソルが触れていないときに呼ばれる。
			
			if (selectedPictureBox >= 0) {
				// Each notch changes the zoom by sqrt(z+1)/5: from 0 by 0.2, from 3 by 0.4. Stored
				// zoom is capped at 9 (10x). Zooming out to 0 or below resets to 1x and
				// re-centres.
				if (pictureBoxZoomMode == 1) {
					double zoomMagnification = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification;
					if (e.Delta > 0) {
						zoomMagnification += Math.Sqrt(zoomMagnification + 1.0) / 5;
						if (zoomMagnification > 9.0) {
							zoomMagnification = 9.0;
						}
					} else {
						zoomMagnification -= Math.Sqrt(zoomMagnification + 1.0) / 5;
						if (zoomMagnification <= 0) {
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX = 0;
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY = 0;
							zoomMagnification = 0;
						}
						float bX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX;
						float bY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY;
						// Zooming out can leave the view hanging past the frame edge, so the base
						// is pulled back in. edgeX is the far edge of the view (base plus half the
						// view width), and limit is its bound. The limit sits slightly beyond 0.5,
						// allowing a small overshoot. At 2x, limit = 0.5+log10(2)*0.2/2 = 0.53. A
						// base of 0.4 gives edgeX=0.65, so the base becomes 0.4-0.12 = 0.28.
						float edgeX = bX + Math.Sign(bX) * (0.5f / ((float)zoomMagnification + 1));
						float edgeY = bY + Math.Sign(bY) * (0.5f / ((float)zoomMagnification + 1));
						float clampedX = bX;
						float clampedY = bY;
						float zoomRatio = (float)zoomMagnification + 1;
						float limit = 0.5f + (float)Math.Log10(zoomRatio) * 0.2f / zoomRatio;
						if (edgeX > limit) {
							clampedX = bX - (edgeX - limit);
						} else if (edgeX < -limit) {
							clampedX = bX - (edgeX + limit);
						}
						if (edgeY > limit) {
							clampedY = bY - (edgeY - limit);
						} else if (edgeY < -limit) {
							clampedY = bY - (edgeY + limit);
						}
						GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX = clampedX;
						GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY = clampedY;
					}
					GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification = (float)zoomMagnification;
					pictureBoxs[selectedPictureBox].Invalidate();
				} else if (pictureBoxZoomMode == 2) {
					int camID = CamIdInPicBox[selectedPictureBox];

					if (e.Delta > 0) {
						string sendInfo = "PtzZoomIn_MouseWheel";
						formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
					} else {
						string sendInfo = "PtzZoomOut_MouseWheel";
						formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
					}
				}
			}
		}
		
		/// <summary>
		/// A left press on the selected box starts a zoom rectangle, and a right press starts
		/// panning from the current base. A press in the bottom-right fifth of imgArea counts as a
		/// press on the zoom thumbnail. Each new press clears the context-menu block.
		/// </summary>
		void PictureBoxs_MouseDown(object sender, MouseEventArgs e) {
			
			int i = int.Parse(((PictureBox)sender).Name.Replace("PictureBox",""));
			mouseDraggingMode = "";
			
			if (i == selectedPictureBox) {
				
				MouseDownP.X = e.X;
				MouseDownP.Y = e.Y;
				
				if (e.Button == MouseButtons.Left) {
					mouseDraggingMode = "DZoomRectangle";
					ZoomRectangleStartP = new Point(e.X, e.Y);
					ZoomRectangleEndP = ZoomRectangleStartP;
				} else if (e.Button == MouseButtons.Right) {
					mouseDraggingMode = "DZoomDragging";
					stBaseX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX;
					stBaseY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY;
				}
				
				if (MouseDownP.X > pictureBoxs[i].Width - imgArea[i].Width * 0.2 &&
				    MouseDownP.Y > pictureBoxs[i].Height - imgArea[i].Height * 0.2  &&
				    GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[i].ZoomMagnification >= 0.0f) {
					DZoomInThumbnail = true;
				}
				
			}
			cancelContextMenuPicBox = false;
		}
		
		void PictureBoxs_MouseMove(object sender, MouseEventArgs e) {

			if (selectedPictureBox < 0) {
				return;
			}
			
			int i = int.Parse(((PictureBox)sender).Name.Replace("PictureBox",""));
			if (i == selectedPictureBox) {
				
				if (mouseDraggingMode == "DZoomRectangle") {

					Point topLeft , bottomRight;
					topLeft = new Point();
					bottomRight = new Point();

					// The rectangle is normalised from the press point and the current point, so
					// dragging in any direction gives a positive size.
					topLeft.X = Math.Min(MouseDownP.X, e.X);
					topLeft.Y = Math.Min(MouseDownP.Y, e.Y);
					bottomRight.X = Math.Max(MouseDownP.X, e.X);
					bottomRight.Y = Math.Max(MouseDownP.Y, e.Y);

					ZoomRectangleStartP = topLeft;
					ZoomRectangleEndP = bottomRight;
					
					pictureBoxs[selectedPictureBox].Invalidate();
					
				} else if (mouseDraggingMode == "DZoomDragging") {
					
					
					float zoomRatio = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification + 1.0f;
					int diffX = e.X - MouseDownP.X;
					int diffY = e.Y - MouseDownP.Y;
					if (this.pictureBoxZoomMode == 1) {
						// The drag distance becomes a base shift relative to imgArea and the zoom.
						// A 50 px drag in a 500 px area at 2x moves the base by 0.05 against the
						// drag, so the image follows the mouse.
						float zoomWdX = (float)diffX / (float)imgArea[i].Width / zoomRatio;
						float zoomWdY = (float)diffY / (float)imgArea[i].Height / zoomRatio;
						
						// On the thumbnail, the shift is rescaled to thumbnail pixels and
						// reversed, so 50 px becomes a base change of +0.5 at any zoom.
						if (DZoomInThumbnail) {//ズームインサムネイル上をドラックしたら、倍率に関わらずサムネイル上を動く(とみえる)
							zoomWdX = zoomWdX * (-5) * zoomRatio;
							zoomWdY = zoomWdY * (-5) * zoomRatio;
						}
						
						GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX = stBaseX - zoomWdX;
						GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY = stBaseY - zoomWdY;
						
						float bX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX;
						float bY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY;
						float edgeX = bX + Math.Sign(bX) * (0.5f / zoomRatio);
						float edgeY = bY + Math.Sign(bY) * (0.5f / zoomRatio);
						float clampedX = bX;
						float clampedY = bY;
						float limit = 0.5f + (float)Math.Log10(zoomRatio) * 0.2f / zoomRatio;
						if (edgeX > limit) {
							clampedX = bX - (edgeX - limit);
						} else if (edgeX < -limit) {
							clampedX = bX - (edgeX + limit);
						}
						if (edgeY > limit) {
							clampedY = bY - (edgeY - limit);
						} else if (edgeY < -limit) {
							clampedY = bY - (edgeY + limit);
						}
						GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX = clampedX;
						GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY = clampedY;

						pictureBoxs[i].Invalidate();
					}
					// Any movement blocks the context menu that a right release would open, so a
					// right-drag pans without popping up the menu.
					if (diffX != 0 || diffY != 0) {
						cancelContextMenuPicBox = true;
					}
				}
			}
		}
		
		void PictureBoxs_MouseUp(object sender, MouseEventArgs e) {
			
			int i = int.Parse(((PictureBox)sender).Name.Replace("PictureBox",""));
			
			
			MouseUpP.X = e.X;
			MouseUpP.Y = e.Y;
			
			if (selectedPictureBox == i) {
				
				
				if (mouseDraggingMode == "DZoomRectangle") {
					
					// A rectangle narrower than 2 px counts as a click. The mode is cleared and
					// the click branch below runs.
					if (ZoomRectangleEndP.X - ZoomRectangleStartP.X >= 2) {
						if (pictureBoxZoomMode == 1) {
							// The rectangle's centre, measured from the centre of imgArea, is
							// added to the base at the current zoom. The zoom is multiplied by
							// area width over rectangle width, so a 100 px rectangle in a 500 px
							// area at 1x gives 5x.
							int bX = (MouseDownP.X + MouseUpP.X) / 2;
							int bY = (MouseDownP.Y + MouseUpP.Y) / 2;
							int fitX = bX - ((imgArea[i].Width + imgArea[i].X * 2) / 2);
							int fitY = bY - ((imgArea[i].Height + imgArea[i].Y * 2) / 2);
							
							//現在の倍率
							float currentZoomMultiple = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification + 1.0f;
							
							float newZoomBaseX = (float)fitX / (float)imgArea[i].Width / currentZoomMultiple;
							float newZoomBaseY = (float)fitY / (float)imgArea[i].Height / currentZoomMultiple;
							
							float newZoomFactor  = (imgArea[i].Width) / (float)(ZoomRectangleEndP.X - ZoomRectangleStartP.X);
							
							float baseX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX + newZoomBaseX;
							float baseY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY + newZoomBaseY;
							float newZoomRatio = currentZoomMultiple * newZoomFactor; //倍率の積ではなく大きい方を採用するには starX, endX連立で解く必要あり
							
							// On the thumbnail, the base comes from the offset against the
							// thumbnail centre (0.1 of the area in from the corner), times 5. The
							// zoom factor is divided by 5, and anything below 1x resets to the
							// full view.
							if (DZoomInThumbnail) {//ズームインサムネイル上をドラックしたら、倍率に関わらずサムネイル上から単純に矩形で取る
								baseX = (float)((bX - (pictureBoxs[i].Width - imgArea[i].Width * 0.1)) * 5 / imgArea[i].Width);
								baseY = (float)((bY - (pictureBoxs[i].Height - imgArea[i].Height * 0.1)) * 5 / imgArea[i].Height);
								newZoomRatio = newZoomFactor / 5;
								if (newZoomRatio < 1.0f) {
									baseX = 0.0f;
									baseY = 0.0f;
									newZoomRatio = 1.0f;
								}
							}
							
							// The base is held within ±0.49 of the frame and the zoom at 10x.
							if (baseX > 0.49) {
								baseX = 0.49f;
							}
							if (baseX < -0.49) {
								baseX = -0.49f;
							}
							if (baseY > 0.49) {
								baseY = 0.49f;
							}
							if (baseY < -0.49) {
								baseY = -0.49f;
							}
							if (newZoomRatio > 10.0f) {
								newZoomRatio = 10.0f;
							}
							
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX = baseX;
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY = baseY;
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification = newZoomRatio - 1.0f;
							
							pictureBoxs[i].Invalidate();
						} else if (pictureBoxZoomMode == 2) {
							
							//現在の倍率
							float currentZoomMultiple = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification + 1.0f;
										
							// Box coordinates are mapped to a 640x480 space before sending. When
							// digital zoom is on, the zoom is undone around the centre: x=480 at
							// 2x with base 0 becomes (480-320)/2+320 = 400.
							int centerX = ((MouseDownP.X + MouseUpP.X) / 2 - imgArea[selectedPictureBox].X) * 640 / imgArea[selectedPictureBox].Width;
							int centerY = ((MouseDownP.Y + MouseUpP.Y) / 2 - imgArea[selectedPictureBox].Y) * 480 / imgArea[selectedPictureBox].Height;
							
							int startX = (MouseDownP.X - imgArea[selectedPictureBox].X) * 640 / imgArea[selectedPictureBox].Width;
							int startY = (MouseDownP.Y - imgArea[selectedPictureBox].Y) * 480 / imgArea[selectedPictureBox].Height;
							int endX =   (MouseUpP.X - imgArea[selectedPictureBox].X) * 640 / imgArea[selectedPictureBox].Width;
							int endY =   (MouseUpP.Y - imgArea[selectedPictureBox].Y) * 480 / imgArea[selectedPictureBox].Height;
							
							//現在の倍率から画像中心点を減算して倍率を加味
							if (currentZoomMultiple > 1.0f) {
								float currentDigitalPointX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX;
								float currentDigitalPointY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY;

								centerX = (int)((centerX - 320) / currentZoomMultiple + 320 + currentDigitalPointX * 640);
								centerY = (int)((centerY - 240) / currentZoomMultiple + 240 + currentDigitalPointY * 480);

								startX = (int)((startX - 320) / currentZoomMultiple + 320 + currentDigitalPointX * 640);
								startY = (int)((startY - 240) / currentZoomMultiple + 240 + currentDigitalPointY * 480);
								endX =   (int)((endX - 320) / currentZoomMultiple + 320 + currentDigitalPointX * 640);
								endY =   (int)((endY - 240) / currentZoomMultiple + 240 + currentDigitalPointY * 480);
								
								
							}

							int _camID = CamIdInPicBox[selectedPictureBox];
							string sendInfo = "PtzAreaZoom";
							formMainProc.SendCgiAsync(_camID, sendInfo, "", centerX, centerY, startX, startY, endX, endY);
						}
					} else {
						mouseDraggingMode = "";
					}
				}
			}
			
			
			// A plain click, or a drag too small to count, is handled here. On the selected box it
			// re-centres the digital zoom or sends a PTZ centre command, and on any other box it
			// selects it.
			if (mouseDraggingMode == "") {
				if (e.Button == MouseButtons.Left) {
					if (i == selectedPictureBox) {
						if (pictureBoxZoomMode == 1 && imgArea[i].Width > 0 && imgArea[i].Height > 0) {//Zoom中央の算出
							int bX = MouseDownP.X;
							int bY = MouseDownP.Y;
							// The click point becomes the new centre at the current zoom. Unlike
							// the wheel and drag, which allow a small overshoot, the click clamps
							// the view edge at exactly 0.5.
							int fitX = bX - ((imgArea[i].Width + imgArea[i].X * 2) / 2);
							int fitY = bY - ((imgArea[i].Height + imgArea[i].Y * 2) / 2);
							
							//現在の倍率
							float currentZoomMultiple = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification + 1.0f;
							
							float newZoomBaseX = (float)fitX / (float)imgArea[i].Width / currentZoomMultiple;
							float newZoomBaseY = (float)fitY / (float)imgArea[i].Height / currentZoomMultiple;

							float baseX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX + newZoomBaseX;
							float baseY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY + newZoomBaseY;
							float newZoomRatio = currentZoomMultiple;
							
							if (DZoomInThumbnail) {//ズームインサムネイル上をクリックしたら、サムネイル上の位置を表示する
								baseX = (float)((bX - (pictureBoxs[i].Width - imgArea[i].Width * 0.1)) * 5 / imgArea[i].Width);
								baseY = (float)((bY - (pictureBoxs[i].Height - imgArea[i].Height * 0.1)) * 5 / imgArea[i].Height);
							}

							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX = baseX;
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY = baseY;
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification = newZoomRatio - 1.0f;
							
							float bX2 = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX;
							float bY2 = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY;
							float edgeX = bX2 + Math.Sign(bX2) * (0.5f / newZoomRatio);
							float edgeY = bY2 + Math.Sign(bY2) * (0.5f / newZoomRatio);
							baseX = bX2;
							baseY = bY2;
							float edgeLimit = 0.5f;
							if (edgeX > edgeLimit) {
								baseX = bX2 - (edgeX - edgeLimit);
							} else if (edgeX < -edgeLimit) {
								baseX = bX2 - (edgeX + edgeLimit);
							}
							if (edgeY > edgeLimit) {
								baseY = bY2 - (edgeY - edgeLimit);
							} else if (edgeY < -edgeLimit) {
								baseY = bY2 - (edgeY + edgeLimit);
							}
							
							
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX = baseX;
							GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY = baseY;
							
							pictureBoxs[i].Invalidate();
							
						} else if (pictureBoxZoomMode == 2) {//中央クリック
							
							int ptzX = (MouseDownP.X - imgArea[selectedPictureBox].X) * 640 / imgArea[selectedPictureBox].Width;
							int ptzY = (MouseDownP.Y - imgArea[selectedPictureBox].Y)  * 480 / imgArea[selectedPictureBox].Height;
							
							float currentZoomMultiple = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomMagnification + 1.0f;
							//現在の倍率から画像中心点を減算
							if (currentZoomMultiple > 1.0f) {
								float currentDigitalPointX = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseX;
								float currentDigitalPointY = GlobalVar.MultiWindowList[selectedMultiWindow].ImageEffect[selectedPictureBox].ZoomBaseY;

								ptzX = (int)((ptzX - 320) / currentZoomMultiple + 320 + currentDigitalPointX * 640);
								ptzY = (int)((ptzY - 240) / currentZoomMultiple + 240 + currentDigitalPointY * 480);
							}
							
							int _camID = CamIdInPicBox[selectedPictureBox];
							string sendInfo = "PtzClickCenter";
							formMainProc.SendCgiAsync(_camID, sendInfo, "", ptzX, ptzY, 0, 0, 0, 0);
						}
					} else {
						SelectPictureBox(i);
					}
				}
			}
			
			// Both flags reset on every release, so the next press starts from a clean state.
			mouseDraggingMode = "";
			DZoomInThumbnail = false;
		}

		void ContextMenuStripPicBox_Opening(object sender,
		                                    System.ComponentModel.CancelEventArgs e) {
			
			// A pan drag sets the flag, which cancels this menu once and is then cleared. The main
			// menu honours the same flag without clearing it.
			e.Cancel = cancelContextMenuPicBox;
			cancelContextMenuPicBox = false;
		}
		void ContextMenuStripMain_Opening(object sender,
		                                  System.ComponentModel.CancelEventArgs e) {
			
			e.Cancel = cancelContextMenuPicBox;
		}
		
		void MenuRibbon_Click(object sender, EventArgs e) {
			if (ribbonMode == "0") {
				ribbonMode = "1";
			} else {
				ribbonMode = "0";
			}
			ChangeLayout();
		}

		void menuSequence_Click(object sender, EventArgs e) {
			ToolStripMenuItem mI = (ToolStripMenuItem)contextMenuStripMain.Items["menuSequence"];
			
			if (sequenceMode == "0") {
				sequenceMode = "1";
				mI.Checked = true;
			} else {
				sequenceMode = "0";
				mI.Checked =false;
			}
		}
		
		void MenuTitle_Click(object sender, EventArgs e) {
			if (titleMode == "0") {
				titleMode = "1";
			} else {
				titleMode = "0";
			}
			ChangeLayout();
		}
		
		void MenuTopMost_Click(object sender, EventArgs e) {
			
			ToolStripMenuItem mI = (ToolStripMenuItem)contextMenuStripMain.Items["menuTopMost"];
			
			if (TopMost == false) {
				TopMost = true;
				mI.Checked = true;
			} else {
				TopMost = false;
				mI.Checked =false;
			}
		}

		void MenuCamAspectRatio_Click(object sender, EventArgs e) {
			
			ToolStripMenuItem mI = (ToolStripMenuItem)contextMenuStripMain.Items["menuCamAspectRatio"];
			
			// Toggles between stretched and letterboxed display. No layout is needed, only a
			// redraw of every visible box.
			if (camAspectRatioMode == "STRETCH") {
				camAspectRatioMode = "ORIGINAL";
				mI.Checked = true;
			} else {
				camAspectRatioMode = "STRETCH";
				mI.Checked =false;
			}
			for (int k = 0; k < GlobalVar.PicBoxMax; k++) {
				//Invalidateは別スレッドから呼び出しても安全
				if (pictureBoxs[k].Visible) {
					//なんかわからないけどVisibleでInvalidateしないとPaintイベント動かないぽ
					formMainProc.MakeEffectedPictureAsync(k + 1);
					pictureBoxs[k].Invalidate();
				}
			}
		}
		
		void MenuDispCalcData_Click(object sender, EventArgs e) {
			
			ToolStripMenuItem mI = (ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripMain.Items["menuManiac"]).DropDownItems["menuDispCalcData"];
			
			if (displayCalcData == false) {
				displayCalcData = true;
				mI.Checked = true;
			} else {
				displayCalcData = false;
				mI.Checked =false;
			}
			
			for (int k = 0; k < GlobalVar.PicBoxMax; k++) {
				//Invalidateは別スレッドから呼び出しても安全
				if (pictureBoxs[k].Visible) {
					//なんかわからないけどVisibleでInvalidateしないとPaintイベント動かないぽ
					formMainProc.MakeEffectedPictureAsync(k + 1);
					pictureBoxs[k].Invalidate();
				}
			}
		}

		void menuChangeOpacity_Click(object sender, EventArgs e) {
			FormOpacity formOpacity = new FormOpacity(this);
			formOpacity.ShowDialog(this);
			formOpacity.Dispose();
		}
		
		void MenuSetting_Click(object sender, EventArgs e) {
			// A single settings window is kept, and a new one is created only if none exists or
			// the old one was closed.
			if (formSetting == null || formSetting.IsDisposed) {
				formSetting = new FormSetting(this);
				formSetting.Show(this);
			}
		}
		
		void MenuEnd_Click(object sender, EventArgs e) {
			
			Application.Exit();
		}
		
		void Menu2PbUnSelect_Click(object sender, EventArgs e) {
			selectedPictureBox = -1;
			ContextMenuStrip = this.contextMenuStripMain;
			DrawRectangelPicBox();
		}

		void MenuPtzPanel_Click(object sender, EventArgs e) {
			ToolStripMenuItem mI = (ToolStripMenuItem)contextMenuStripMain.Items["menuPtzPanel"];
			if (splitContainerMain.Panel1Collapsed) {
				splitContainerMain.Panel1Collapsed = false;
				mI.Checked = true;
				ChangeLayout();
			} else {
				splitContainerMain.Panel1Collapsed = true;
				mI.Checked = false;
				ChangeLayout();
			}
		}

		void Menu2SnapShot_Click(object sender, EventArgs e) {
			SaveSnapShot();
		}
		
		void Menu2DigitalZoom_Click(object sender, EventArgs e) {//デジタルズームモード
			this.pictureBoxZoomMode = 1;
			((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2DigitalZoom"]).Checked = true;
			((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2MechanicalPtz"]).Checked = false;
			DrawRectangelPicBox();
		}

		void Menu2MechanicalPtz_Click(object sender, EventArgs e) {//メカニカルPTZモード
			this.pictureBoxZoomMode = 2;
			((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2DigitalZoom"]).Checked = false;
			((ToolStripMenuItem)contextMenuStripPicBox.Items["menu2MechanicalPtz"]).Checked = true;
			DrawRectangelPicBox();
		}

		void Menu2PtzPanel_Click(object sender, EventArgs e) {
			ToolStripMenuItem mI = (ToolStripMenuItem)contextMenuStripPicBox.Items["menu2PtzPanel"];
			if (splitContainerMain.Panel1Collapsed) {
				splitContainerMain.Panel1Collapsed = false;
				mI.Checked = true;
				ChangeLayout();
			} else {
				splitContainerMain.Panel1Collapsed = true;
				mI.Checked = false;
				ChangeLayout();
			}
		}

		void Menu2Contrast_Click(object sender, EventArgs e) {//コントラスト輝度調整
			FormBright fB = new FormBright(this);
			fB.ShowDialog(this);
			fB.Dispose();
		}
		
		//SplitContainer,Resizeと一緒に動く場合がある。SplitContainerはクリック時に走る。
		void SplitContainerMain_SplitterMoved(object sender, SplitterEventArgs e) {
			// Only acts when the form size has not changed since the last layout, which means the
			// user dragged the splitter. The distance is stored as a fraction of Width+Height,
			// matching ChangeLayout, so 140 on a 1400 sum gives 0.1.
			if (this.prevFormSize == this.Size) {
				//setting以外で動いている場合
				if (pictureBoxs == null) {
					return;
				}
				splitterPosition = (float)splitContainerMain.SplitterDistance / (float)(this.Width + this.Height);
				ChangeLayout();
			}
		}
		
		void ButtonPtzPanelTop_Click(object sender, EventArgs e) {
			splitContainerMain.Panel1Collapsed = true;
			ChangeLayout();
		}

		void PictureBoxPtzCtrl_Click(object sender, EventArgs e) {
		}

		void PictureBoxPtzCtrl_MouseDown(object sender, MouseEventArgs e) {//PTZ操作パネルのパンチルト
			if (selectedPictureBox < 0) {
				return;
			}
			// Starts the move for the region under the pointer, which PictureBoxPtzCtrl_MouseMove
			// recorded. When the pointer is over no region, sendInfo stays empty and is still
			// passed on.
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "";
			Console.WriteLine("CamID=" + camID.ToString() + " selectedPtzButton=" + selectedPtzButton.ToString());
			if (selectedPtzButton == 0) {
				sendInfo = "PtzLeft_MouseDown";
			}
			if (selectedPtzButton == 1) {
				sendInfo = "PtzUp_MouseDown";
			}
			if (selectedPtzButton == 2) {
				sendInfo = "PtzRight_MouseDown";
			}
			if (selectedPtzButton == 3) {
				sendInfo = "PtzDown_MouseDown";
			}
			if (selectedPtzButton == 4) {
				sendInfo = "PtzZoomIn_MouseDown";
			}
			if (selectedPtzButton == 5) {
				sendInfo = "PtzZoomOut_MouseDown";
			}
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}
		
		void PictureBoxPtzCtrl_MouseUp(object sender, MouseEventArgs e) {//PTZ操作パネルのパンチルト
			if (selectedPictureBox < 0) {
				return;
			}
			// Sends the stop command matching the start command of the MouseDown handler above,
			// for the same region.
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "";
			Console.WriteLine("CamID=" + camID.ToString() + " selectedPtzButton=" + selectedPtzButton.ToString());
			if (selectedPtzButton == 0) {
				sendInfo = "PtzLeft_MouseUp";
			}
			if (selectedPtzButton == 1) {
				sendInfo = "PtzUp_MouseUp";
			}
			if (selectedPtzButton == 2) {
				sendInfo = "PtzRight_MouseUp";
			}
			if (selectedPtzButton == 3) {
				sendInfo = "PtzDown_MouseUp";
			}
			if (selectedPtzButton == 4) {
				sendInfo = "PtzZoomIn_MouseUp";
			}
			if (selectedPtzButton == 5) {
				sendInfo = "PtzZoomOut_MouseUp";
			}
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}

		void PictureBoxPtzCtrl_MouseMove(object sender,	MouseEventArgs e) {
			// Hit-testing is in percent of the control. Each Rectangle's Width and Height fields
			// hold the right and bottom edges, not sizes. A pointer at (20%, 50%) falls in region
			// 0, the first match wins, and no match clears the highlight.
			int x = e.X * 100 / pictureBoxPtzCtrl.Width;
			int y = e.Y * 100 / pictureBoxPtzCtrl.Height;
			System.Drawing.Rectangle[] rect = new Rectangle[6];
			rect[0] = new Rectangle(10,40,30,60);
			rect[1] = new Rectangle(40,8,60,28);
			rect[2] = new Rectangle(70,40,90,60);
			rect[3] = new Rectangle(40,72,60,92);
			rect[4] = new Rectangle(30,30,70,50);
			rect[5] = new Rectangle(30,50,70,70);
			selectedPtzButton = -1;
			for (int i = 0; i < rect.Length; i++) {
				if (x >= rect[i].X && y >= rect[i].Y && x <= rect[i].Width && y <= rect[i].Height){
					FillPictureBoxPtzCtrl(rect[i]);
					selectedPtzButton = i;
					break;
				}
			}
			if (selectedPtzButton < 0) {
				this.pictureBoxPtzCtrl.BackgroundImage = null;
			}
		}

		void PictureBoxPtzCtrl_MouseLeave(object sender, EventArgs e) {
			this.pictureBoxPtzCtrl.BackgroundImage = null;
		}
		

		/// <summary>
		/// Paints the highlight into a new bitmap, using the same percent bounds as the hit-test,
		/// and swaps it in as the background behind the control image. The previous background is
		/// disposed.
		/// </summary>
		void FillPictureBoxPtzCtrl(Rectangle fillArea) {
			Bitmap bmp = new Bitmap(pictureBoxPtzCtrl.Width, pictureBoxPtzCtrl.Height);
			Graphics g = Graphics.FromImage(pictureBoxPtzCtrl.Image);
			int bitmapWidth = bmp.Width;
			int bitmapHeight = bmp.Height;
			int fAreaX = fillArea.X;
			int fAreaRight = fillArea.Width;
			int fAreaY = fillArea.Y;
			int fAreaBottom = fillArea.Height;
			for (int x = 0; x < bitmapWidth; x++) {
				for (int y = 0; y < bitmapHeight; y++) {
					if ((x * 100 / bitmapWidth) >= fAreaX && (x * 100 / bitmapWidth) <= fAreaRight && (y * 100 / bitmapHeight) >= fAreaY && (y * 100 / bitmapHeight) <= fAreaBottom){
						bmp.SetPixel(x, y, Color.DeepSkyBlue);
					}
				}
			}
			g.Dispose();
			if (this.pictureBoxPtzCtrl.BackgroundImage != null) {
				this.pictureBoxPtzCtrl.BackgroundImage.Dispose();
			}
			this.pictureBoxPtzCtrl.BackgroundImage = bmp;
		}
		
		void ComboBoxPtzPreset_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyData == Keys.Enter) {
				// Enter sends the typed text unchanged as the preset.
				string presetStr = comboBoxPtzPreset.Text;
				if (presetStr == "" || selectedPictureBox < 0) {
					return;
				}
				int camID = CamIdInPicBox[selectedPictureBox];
				string sendInfo = "PtzPreset_MouseDown";
				formMainProc.SendCgiAsync(camID, sendInfo, presetStr, 0, 0, 0, 0, 0, 0);
			}
		}

		void ComboBoxPtzPreset_SelectedIndexChanged(object sender, EventArgs e) {
			// A list entry may carry a label after a space, so only the leading number is sent. "3
			// Gate" sends 3, and a non-numeric entry sends nothing.
			string presetStr = comboBoxPtzPreset.Text;
			if (presetStr.IndexOf(' ') > 0) {
				presetStr = presetStr.Substring(0, presetStr.IndexOf(' '));
			}
			int presetInt;
			if (Int32.TryParse(presetStr, out presetInt) == false || selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzPreset_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, presetInt.ToString(), 0, 0, 0, 0, 0, 0);
		}
		
		void ComboBoxPtzPreset_MouseClick(object sender, MouseEventArgs e) {
			if (comboBoxPtzPreset.DroppedDown == false) {
				comboBoxPtzPreset.DroppedDown = true;
			}
		}

		void ButtonPtzHome_Click(object sender, EventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzHome_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}

		void ButtonPtzBrightDown_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzBrightDown_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}
		
		void ButtonPtzBrightReset_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzBrightReset_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}

		void ButtonPtzBrightUp_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzBrightUp_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}

		void ButtonPtzFocusAuto_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzFocusAuto_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}
		
		void ButtonPtzFocusNear_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzFocusNear_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}
		
		void ButtonPtzFocusFar_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzFocusFar_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}

		void ButtonPtzIROff_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzIROff_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}
		
		void ButtonPtzIROn_MouseDown(object sender, MouseEventArgs e) {
			if (selectedPictureBox < 0) {
				return;
			}
			int camID = CamIdInPicBox[selectedPictureBox];
			string sendInfo = "PtzIROn_MouseDown";
			formMainProc.SendCgiAsync(camID, sendInfo, "", 0, 0, 0, 0, 0, 0);
		}

		void ButtonMultiWindowListTop_Click(object sender, EventArgs e) {
			if (multiWindowListMode == "Large") {
				panelMultiWindowList.Visible = false;
				multiWindowListMode = "";
				buttonMultiWindowListTop.Text="▼分割画面リスト";
			}
		}
			
			
		
		void ButtonMultiWindowClose_Click(object sender, EventArgs e) {
			panelMultiWindowList.Visible = false;
			multiWindowListMode = "";
			buttonMultiWindowListTop.Text="▼分割画面リスト";
			
		}
		
		void ButtonsMultiWindow_Click(object sender, EventArgs e) {
			Int32 bIndex = (Int32)((Button)sender).Tag;
			
			// Picking a slot by hand turns automatic sequencing off and leaves temporary one-box
			// mode.
			if (sequenceMode != "0") {
				sequenceMode = "0";
			}
			selectedMultiWindow = bIndex;
			tempDisplayCamID = 0;
			
			selectedPictureBox = -1;
			ChangeMultiWindow("","");
		}
		
		void ButtonsOnRibbon_Click(object sender, EventArgs e) {

			// The button's index comes from its name and is used to anchor the list panel. Its tag
			// decides the action.
			string tempS = ((Button)sender).Name.Replace("ButtonOnRibbon","");
			int definedIndex = int.Parse(tempS);
			tempS = ((Button)sender).Tag.ToString();
			
			if (tempS == "Setting") {
				if (formSetting == null || formSetting.IsDisposed) {
					formSetting = new FormSetting (this);
					formSetting.Show(this);
				}
			} else if (tempS == "MW") {
				multiWindowListCallIndex = definedIndex;
				
				ShowMultiWindowList(tempS, "Click");
				
			} else {
				// Collects every slot whose type matches the tag, then moves to the next one after
				// the current slot. With 2x2 in slots 1, 4 and 7: from 4 it goes to 7, from 7 it
				// wraps to 1, and from a slot of another type it starts at 1.
				int[] multiWindows = new int[0];
				int multiWindowSelectedIndex = -1;
				for (int i = 0; i < GlobalVar.MultiWindowMax; i++) {
					if (GlobalVar.MultiWindowList[i].MultiWindowType == tempS) {
						Array.Resize(ref multiWindows, multiWindows.Length + 1);
						multiWindows[multiWindows.Length - 1] = i;
						if (i == selectedMultiWindow) {
							multiWindowSelectedIndex = multiWindows.Length - 1;
						}
					}
				}
				if (multiWindows.Length == 0) {
					return;
				}
				// With no match, or with only the current slot matching, nothing changes.
				if (multiWindows.Length == 1 && multiWindows[0] == selectedMultiWindow) {
					return;
				}
				
				int next = multiWindowSelectedIndex + 1;
				if (next > multiWindows.Length - 1) {
					next = 0;
				}
				selectedMultiWindow = multiWindows[next];
				
				tempDisplayCamID = 0;
				selectedPictureBox = -1;
				
				ChangeMultiWindow("","");
			}
		}
		
		void ButtonsOnRibbon_MouseHover(object sender, EventArgs e) {
			
			string tempS = ((Button)sender).Name.Replace("ButtonOnRibbon","");
			int definedIndex = int.Parse(tempS);
			tempS = ((Button)sender).Tag.ToString();
			
			// Hovering only retargets the list while it is open. The Setting button never changes
			// the filter.
			if (multiWindowListMode == "Large") {
				if (tempS != "Setting") {
					multiWindowListCallIndex = definedIndex;
					ShowMultiWindowList(tempS, "Hover");
					Console.WriteLine(SystemInformation.MouseHoverTime);
				}
			}
		}
		void ButtonsOnRibbon_MouseEnter(object sender, EventArgs e) {
		}
		void ButtonsOnRibbon_MouseLeave(object sender, EventArgs e) {
			
		}
		
		void timerCheckUIBusy_Tick(object sender, EventArgs e) {
			// Every 200 ms on the UI thread this refreshes lastUIThreadTime, the heartbeat that
			// tells how long the UI thread has been blocked.
			lastUIThreadTime = DateTime.Now;
		}
		
		void timerSequence_Tick(object sender, EventArgs e) {
			
			if (ApplicationAbortFlag) {
				return;
			}

			// The counter resets while sequencing is off or a temporary one-box view is shown, so
			// each resumed step starts a full hold period.
			if (sequenceMode =="0") {
				sequenceSecCount = 0;
				return;
			}
			if (tempDisplayCamID > 0) {
				sequenceSecCount = 0;
				return;
			}
			sequenceSecCount++;
			int holdSec = GlobalVar.SeqList[sequenceIndex].SeqSec;
			int next = 0;
			// The switch happens once the count exceeds SeqSec. With SeqSec 5 that is on the sixth
			// tick. The search checks at most MultiWindowMax entries for one with a one-based
			// MultiWindowIndex of 1 or more, and stays put if none has one.
			if (sequenceSecCount > holdSec) {
				sequenceSecCount = 0;
				for (int j = 0; j < GlobalVar.MultiWindowMax; j++) {
					sequenceIndex++;
					if (sequenceIndex >= GlobalVar.MultiWindowMax) {
						sequenceIndex = 0;
					}
					next = GlobalVar.SeqList[sequenceIndex].MultiWindowIndex - 1;
					if (next >= 0) {
						//次が設定されているシーケンスを探す
						break;
					}
				}

				if (next >= 0) {
					selectedMultiWindow = next;
					selectedPictureBox = -1;
					ChangeMultiWindow("","");
				}
			}
		}
		
	}
}

namespace ElveLia
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.PictureBox[] pictureBoxs;
        private System.Windows.Forms.PictureBox[] titlePicBoxs;
        private System.Windows.Forms.Button[] buttonsOnRibbon;
        private System.Windows.Forms.Button[] buttonsMiniIcon;
        private System.Windows.Forms.Button[] buttonsMultiWindow;
        internal System.Windows.Forms.Button[] buttonsCustom;
        internal int selectedMultiWindow;
        private string ribbonMode;
        private string sequenceMode;
        private string titleMode;
        internal string camAspectRatioMode;
        private float splitterPosition;
        internal string interpolationMode;
        internal string startDisplayMode;

        private string iniPath;
        private IniFile iniSub;
        private Crypto CryptoSub;
        private FormSetting formSetting;
        internal FormMainProc formMainProc;

        internal bool ApplicationAbortFlag;
        private bool snapShottingFlag;
        internal bool displayCalcData;
        internal bool useCustomButton;
        private bool cancelContextMenuPicBox;
        private bool DZoomInThumbnail;
        private bool safeModeFlag;

        internal string displayMode;
        private string prevDisplayMode;
        private string prevWindowState;
        internal int tempDisplayCamID;
        internal int tempSelectedPictureBox;
        private int sequenceIndex;
        private int sequenceSecCount;
        private int prevSelectedMultiWindow;
        private System.Drawing.Size prevFormSize;
        private System.Drawing.Size prevPanel1Size;
        internal int selectedPictureBox;
        internal int pictureBoxZoomMode;
        internal System.DateTime lastUIThreadTime;

        private System.Drawing.Point MouseDownP;
        private System.Drawing.Point MouseUpP;
        private float stBaseX, stBaseY;
        private System.Drawing.Point ZoomRectangleStartP;
        private System.Drawing.Point ZoomRectangleEndP;
        private string mouseDraggingMode;
        private int selectedPtzButton;
        private string multiWindowListMode;
        private string multiWindowListFilter;
        private int multiWindowListCallIndex;
        private System.Drawing.Size lastScreenSize;
        private System.Drawing.Bitmap freeBackgroundImage;





        private System.Windows.Forms.ContextMenuStrip contextMenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem menuRibbon;
        private System.Windows.Forms.ToolStripMenuItem menuSetting;
        private System.Windows.Forms.ToolStripMenuItem menuTitle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuEnd;

        private System.Windows.Forms.ToolStripMenuItem menuTopMost;
        private System.Windows.Forms.Timer timerReconnect;
        private System.Windows.Forms.ToolStripMenuItem menuCamAspectRatio;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuManiac;
        private System.Windows.Forms.ToolStripMenuItem menuDispCalcData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPicBox;

        private System.Windows.Forms.ToolStripMenuItem menu2PbUnSelect;
        private System.Windows.Forms.PictureBox icoPtz;
        private System.Windows.Forms.PictureBox pictureBoxPtzCtrl;

        private System.Windows.Forms.PictureBox icoDZoom;
        private System.Windows.Forms.ToolStripMenuItem menuPtzPanel;

        private System.Windows.Forms.PictureBox icoSnapShot;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem menu2SnapShot;
        private System.Windows.Forms.ToolStripMenuItem menu2DigitalZoom;
        private System.Windows.Forms.ToolStripMenuItem menu2MechanicalPtz;
        private System.Windows.Forms.ToolStripMenuItem menu2PtzPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menu2Contrast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.PictureBox icoContrast;
        private System.Windows.Forms.PictureBox icoToOne;
        private System.Windows.Forms.PictureBox icoFromOne;
        private System.Windows.Forms.Label labelPtzPreset;
        private System.Windows.Forms.ComboBox comboBoxPtzPreset;
        private System.Windows.Forms.Button buttonPtzFocusFar;
        private System.Windows.Forms.Button buttonPtzFocusNear;
        private System.Windows.Forms.Button buttonPtzFocusAuto;
        private System.Windows.Forms.Label labelPtzFocus;
        private System.Windows.Forms.Button buttonPtzBrightUp;
        private System.Windows.Forms.Button buttonPtzBrightReset;
        private System.Windows.Forms.Button buttonPtzBrightDown;
        private System.Windows.Forms.Label labelPtzBrightness;
        private System.Windows.Forms.Label labelPtzMechanical;
        private System.Windows.Forms.Label labelPtzIR;
        private System.Windows.Forms.Button buttonPtzIROn;
        private System.Windows.Forms.Button buttonPtzIROff;
        private System.Windows.Forms.Panel panelCustom;
        private System.Windows.Forms.Label labelCustom;
        private System.Windows.Forms.Button buttonPtzHome;
        private System.Windows.Forms.Button buttonPtzPanelTop;
        private System.Windows.Forms.Button buttonMultiWindowListTop;
        private System.Windows.Forms.Panel panelMultiWindowList2;
        internal System.Windows.Forms.Panel panelMultiWindowList;
        private System.Windows.Forms.Button buttonMultiWindowClose;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Timer timerCheckUIBusy;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuRibbon = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPtzPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCamAspectRatio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuManiac = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDispCalcData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChangeOpacity = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.timerReconnect = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripPicBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu2DigitalZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.menu2MechanicalPtz = new System.Windows.Forms.ToolStripMenuItem();
            this.menu2SnapShot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menu2PtzPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menu2Contrast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menu2PbUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.buttonPtzHome = new System.Windows.Forms.Button();
            this.pictureBoxPtzCtrl = new System.Windows.Forms.PictureBox();
            this.panelCustom = new System.Windows.Forms.Panel();
            this.labelCustom = new System.Windows.Forms.Label();
            this.buttonPtzIROn = new System.Windows.Forms.Button();
            this.buttonPtzIROff = new System.Windows.Forms.Button();
            this.labelPtzIR = new System.Windows.Forms.Label();
            this.labelPtzMechanical = new System.Windows.Forms.Label();
            this.buttonPtzBrightUp = new System.Windows.Forms.Button();
            this.buttonPtzBrightReset = new System.Windows.Forms.Button();
            this.buttonPtzBrightDown = new System.Windows.Forms.Button();
            this.labelPtzBrightness = new System.Windows.Forms.Label();
            this.buttonPtzFocusFar = new System.Windows.Forms.Button();
            this.buttonPtzFocusNear = new System.Windows.Forms.Button();
            this.buttonPtzFocusAuto = new System.Windows.Forms.Button();
            this.labelPtzFocus = new System.Windows.Forms.Label();
            this.comboBoxPtzPreset = new System.Windows.Forms.ComboBox();
            this.labelPtzPreset = new System.Windows.Forms.Label();
            this.buttonPtzPanelTop = new System.Windows.Forms.Button();
            this.panelCamMain = new System.Windows.Forms.Panel();
            this.panelMultiWindowList = new System.Windows.Forms.Panel();
            this.buttonMultiWindowClose = new System.Windows.Forms.Button();
            this.panelMultiWindowList2 = new System.Windows.Forms.Panel();
            this.buttonMultiWindowListTop = new System.Windows.Forms.Button();
            this.icoFromOne = new System.Windows.Forms.PictureBox();
            this.icoToOne = new System.Windows.Forms.PictureBox();
            this.icoContrast = new System.Windows.Forms.PictureBox();
            this.icoSnapShot = new System.Windows.Forms.PictureBox();
            this.icoDZoom = new System.Windows.Forms.PictureBox();
            this.icoPtz = new System.Windows.Forms.PictureBox();
            this.panelRibbon = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.timerSequence = new System.Windows.Forms.Timer(this.components);
            this.timerCheckUIBusy = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripMain.SuspendLayout();
            this.contextMenuStripPicBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPtzCtrl)).BeginInit();
            this.panelCustom.SuspendLayout();
            this.panelCamMain.SuspendLayout();
            this.panelMultiWindowList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icoFromOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoToOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoSnapShot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoDZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoPtz)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripMain
            // 
            this.contextMenuStripMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRibbon,
            this.menuPtzPanel,
            this.menuSequence,
            this.menuTitle,
            this.menuTopMost,
            this.menuCamAspectRatio,
            this.toolStripSeparator1,
            this.menuManiac,
            this.menuSetting,
            this.toolStripSeparator2,
            this.menuEnd});
            this.contextMenuStripMain.Name = "contextMenuStrip1";
            this.contextMenuStripMain.ShowCheckMargin = true;
            this.contextMenuStripMain.Size = new System.Drawing.Size(344, 322);
            this.contextMenuStripMain.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripMain_Opening);
            // 
            // menuRibbon
            // 
            this.menuRibbon.Name = "menuRibbon";
            this.menuRibbon.Size = new System.Drawing.Size(343, 34);
            this.menuRibbon.Text = "リボンパネルを表示(&R)";
            this.menuRibbon.Click += new System.EventHandler(this.MenuRibbon_Click);
            // 
            // menuPtzPanel
            // 
            this.menuPtzPanel.Image = global::ElveLia.Properties.Resources.ptzctl2;
            this.menuPtzPanel.Name = "menuPtzPanel";
            this.menuPtzPanel.Size = new System.Drawing.Size(343, 34);
            this.menuPtzPanel.Text = "PTZ制御パネルを表示(&P)";
            this.menuPtzPanel.Click += new System.EventHandler(this.MenuPtzPanel_Click);
            // 
            // menuSequence
            // 
            this.menuSequence.Name = "menuSequence";
            this.menuSequence.Size = new System.Drawing.Size(343, 34);
            this.menuSequence.Text = "自動シーケンス表示(&Q)";
            this.menuSequence.Click += new System.EventHandler(this.menuSequence_Click);
            // 
            // menuTitle
            // 
            this.menuTitle.Name = "menuTitle";
            this.menuTitle.Size = new System.Drawing.Size(343, 34);
            this.menuTitle.Text = "カメラタイトルを表示する(&T)";
            this.menuTitle.Click += new System.EventHandler(this.MenuTitle_Click);
            // 
            // menuTopMost
            // 
            this.menuTopMost.Name = "menuTopMost";
            this.menuTopMost.Size = new System.Drawing.Size(343, 34);
            this.menuTopMost.Text = "常に最前面に表示する(&M)";
            this.menuTopMost.Click += new System.EventHandler(this.MenuTopMost_Click);
            //
            // menuCamAspectRatio
            // 
            this.menuCamAspectRatio.Name = "menuCamAspectRatio";
            this.menuCamAspectRatio.Size = new System.Drawing.Size(343, 34);
            this.menuCamAspectRatio.Text = "オリジナル縦横比で表示(&O)";
            this.menuCamAspectRatio.Click += new System.EventHandler(this.MenuCamAspectRatio_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(340, 6);
            // 
            // menuManiac
            // 
            this.menuManiac.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDispCalcData,
            this.menuChangeOpacity});
            this.menuManiac.Name = "menuManiac";
            this.menuManiac.Size = new System.Drawing.Size(343, 34);
            this.menuManiac.Text = "マニアック機能(&A)";
            // 
            // menuDispCalcData
            // 
            this.menuDispCalcData.Name = "menuDispCalcData";
            this.menuDispCalcData.Size = new System.Drawing.Size(292, 34);
            this.menuDispCalcData.Text = "各種計測値を表示(&C)";
            this.menuDispCalcData.Click += new System.EventHandler(this.MenuDispCalcData_Click);
            //
            // menuChangeOpacity
            // 
            this.menuChangeOpacity.Name = "menuChangeOpacity";
            this.menuChangeOpacity.Size = new System.Drawing.Size(292, 34);
            this.menuChangeOpacity.Text = "不透明度を変更(&F)";
            this.menuChangeOpacity.Click += new System.EventHandler(this.menuChangeOpacity_Click);
            // 
            // menuSetting
            // 
            this.menuSetting.Image = global::ElveLia.Properties.Resources.picSetting;
            this.menuSetting.Name = "menuSetting";
            this.menuSetting.Size = new System.Drawing.Size(343, 34);
            this.menuSetting.Text = "設定画面を開く(&S)";
            this.menuSetting.Click += new System.EventHandler(this.MenuSetting_Click);
            //
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(340, 6);
            // 
            // menuEnd
            // 
            this.menuEnd.Name = "menuEnd";
            this.menuEnd.Size = new System.Drawing.Size(343, 34);
            this.menuEnd.Text = "ElveLiaを終了する(&X)";
            this.menuEnd.Click += new System.EventHandler(this.MenuEnd_Click);
            // 
            // timerReconnect
            // 
            this.timerReconnect.Enabled = true;
            this.timerReconnect.Interval = 5000;
            this.timerReconnect.Tick += new System.EventHandler(this.TimerReconnect_Tick);
            // 
            // contextMenuStripPicBox
            // 
            this.contextMenuStripPicBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.contextMenuStripPicBox.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripPicBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu2DigitalZoom,
            this.menu2MechanicalPtz,
            this.menu2SnapShot,
            this.toolStripSeparator6,
            this.menu2PtzPanel,
            this.toolStripSeparator3,
            this.menu2Contrast,
            this.toolStripSeparator5,
            this.menu2PbUnSelect});
            this.contextMenuStripPicBox.Name = "contextMenuStripPicBox";
            this.contextMenuStripPicBox.ShowCheckMargin = true;
            this.contextMenuStripPicBox.Size = new System.Drawing.Size(323, 226);
            this.contextMenuStripPicBox.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripPicBox_Opening);
            // 
            // menu2DigitalZoom
            // 
            this.menu2DigitalZoom.Image = global::ElveLia.Properties.Resources.icoDZoom_64x64;
            this.menu2DigitalZoom.Name = "menu2DigitalZoom";
            this.menu2DigitalZoom.Size = new System.Drawing.Size(322, 34);
            this.menu2DigitalZoom.Text = "デジタルズームモード(&D)";
            this.menu2DigitalZoom.Click += new System.EventHandler(this.Menu2DigitalZoom_Click);
            // 
            // menu2MechanicalPtz
            // 
            this.menu2MechanicalPtz.Image = global::ElveLia.Properties.Resources.icoPtz_64x64;
            this.menu2MechanicalPtz.Name = "menu2MechanicalPtz";
            this.menu2MechanicalPtz.Size = new System.Drawing.Size(322, 34);
            this.menu2MechanicalPtz.Text = "メカニカルPTZモード(&M)";
            this.menu2MechanicalPtz.Click += new System.EventHandler(this.Menu2MechanicalPtz_Click);
            // 
            // menu2SnapShot
            // 
            this.menu2SnapShot.Image = global::ElveLia.Properties.Resources.icoSnapShot_64x64;
            this.menu2SnapShot.Name = "menu2SnapShot";
            this.menu2SnapShot.Size = new System.Drawing.Size(322, 34);
            this.menu2SnapShot.Text = "スナップショットを撮影(&S)";
            this.menu2SnapShot.Click += new System.EventHandler(this.Menu2SnapShot_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(319, 6);
            // 
            // menu2PtzPanel
            // 
            this.menu2PtzPanel.Image = global::ElveLia.Properties.Resources.ptzctl2;
            this.menu2PtzPanel.Name = "menu2PtzPanel";
            this.menu2PtzPanel.Size = new System.Drawing.Size(322, 34);
            this.menu2PtzPanel.Text = "PTZ制御パネルを表示(&P)";
            this.menu2PtzPanel.Click += new System.EventHandler(this.Menu2PtzPanel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(319, 6);
            // 
            // menu2Contrast
            // 
            this.menu2Contrast.Image = global::ElveLia.Properties.Resources.contrast;
            this.menu2Contrast.Name = "menu2Contrast";
            this.menu2Contrast.Size = new System.Drawing.Size(322, 34);
            this.menu2Contrast.Text = "コントラスト輝度調整(&C)";
            this.menu2Contrast.Click += new System.EventHandler(this.Menu2Contrast_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(319, 6);
            // 
            // menu2PbUnSelect
            // 
            this.menu2PbUnSelect.Name = "menu2PbUnSelect";
            this.menu2PbUnSelect.Size = new System.Drawing.Size(322, 34);
            this.menu2PbUnSelect.Text = "選択解除(&X)";
            this.menu2PbUnSelect.Click += new System.EventHandler(this.Menu2PbUnSelect_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitContainerMain.Panel1.BackgroundImage = global::ElveLia.Properties.Resources.panel1BackImg;
            this.splitContainerMain.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzHome);
            this.splitContainerMain.Panel1.Controls.Add(this.pictureBoxPtzCtrl);
            this.splitContainerMain.Panel1.Controls.Add(this.panelCustom);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzIROn);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzIROff);
            this.splitContainerMain.Panel1.Controls.Add(this.labelPtzIR);
            this.splitContainerMain.Panel1.Controls.Add(this.labelPtzMechanical);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzBrightUp);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzBrightReset);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzBrightDown);
            this.splitContainerMain.Panel1.Controls.Add(this.labelPtzBrightness);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzFocusFar);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzFocusNear);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzFocusAuto);
            this.splitContainerMain.Panel1.Controls.Add(this.labelPtzFocus);
            this.splitContainerMain.Panel1.Controls.Add(this.comboBoxPtzPreset);
            this.splitContainerMain.Panel1.Controls.Add(this.labelPtzPreset);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonPtzPanelTop);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.panelCamMain);
            this.splitContainerMain.Panel2.Controls.Add(this.panelRibbon);
            this.splitContainerMain.Size = new System.Drawing.Size(665, 544);
            this.splitContainerMain.SplitterDistance = 147;
            this.splitContainerMain.SplitterWidth = 2;
            this.splitContainerMain.TabIndex = 5;
            this.splitContainerMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainerMain_SplitterMoved);
            // 
            // buttonPtzHome
            // 
            this.buttonPtzHome.BackColor = System.Drawing.Color.Transparent;
            this.buttonPtzHome.BackgroundImage = global::ElveLia.Properties.Resources.icoHome_64x64;
            this.buttonPtzHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPtzHome.FlatAppearance.BorderSize = 0;
            this.buttonPtzHome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonPtzHome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.buttonPtzHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPtzHome.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzHome.Location = new System.Drawing.Point(112, 135);
            this.buttonPtzHome.Name = "buttonPtzHome";
            this.buttonPtzHome.Size = new System.Drawing.Size(26, 25);
            this.buttonPtzHome.TabIndex = 1;
            this.buttonPtzHome.UseVisualStyleBackColor = false;
            this.buttonPtzHome.Click += new System.EventHandler(this.ButtonPtzHome_Click);
            // 
            // pictureBoxPtzCtrl
            // 
            this.pictureBoxPtzCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPtzCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPtzCtrl.Image = global::ElveLia.Properties.Resources.ptzctl;
            this.pictureBoxPtzCtrl.Location = new System.Drawing.Point(22, 50);
            this.pictureBoxPtzCtrl.Name = "pictureBoxPtzCtrl";
            this.pictureBoxPtzCtrl.Size = new System.Drawing.Size(98, 98);
            this.pictureBoxPtzCtrl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPtzCtrl.TabIndex = 4;
            this.pictureBoxPtzCtrl.TabStop = false;
            this.pictureBoxPtzCtrl.Click += new System.EventHandler(this.PictureBoxPtzCtrl_Click);
            this.pictureBoxPtzCtrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBoxPtzCtrl_MouseDown);
            this.pictureBoxPtzCtrl.MouseLeave += new System.EventHandler(this.PictureBoxPtzCtrl_MouseLeave);
            this.pictureBoxPtzCtrl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxPtzCtrl_MouseMove);
            this.pictureBoxPtzCtrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBoxPtzCtrl_MouseUp);
            // 
            // panelCustom
            // 
            this.panelCustom.BackColor = System.Drawing.Color.Transparent;
            this.panelCustom.Controls.Add(this.labelCustom);
            this.panelCustom.Location = new System.Drawing.Point(2, 381);
            this.panelCustom.Name = "panelCustom";
            this.panelCustom.Size = new System.Drawing.Size(145, 162);
            this.panelCustom.TabIndex = 19;
            // 
            // labelCustom
            // 
            this.labelCustom.AutoSize = true;
            this.labelCustom.BackColor = System.Drawing.Color.Transparent;
            this.labelCustom.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCustom.Location = new System.Drawing.Point(7, 4);
            this.labelCustom.Name = "labelCustom";
            this.labelCustom.Size = new System.Drawing.Size(154, 26);
            this.labelCustom.TabIndex = 29;
            this.labelCustom.Text = "カスタマイズボタン";
            // 
            // buttonPtzIROn
            // 
            this.buttonPtzIROn.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzIROn.Location = new System.Drawing.Point(46, 335);
            this.buttonPtzIROn.Name = "buttonPtzIROn";
            this.buttonPtzIROn.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzIROn.TabIndex = 9;
            this.buttonPtzIROn.Text = "On";
            this.buttonPtzIROn.UseVisualStyleBackColor = true;
            this.buttonPtzIROn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzIROn_MouseDown);
            // 
            // buttonPtzIROff
            // 
            this.buttonPtzIROff.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzIROff.Location = new System.Drawing.Point(3, 335);
            this.buttonPtzIROff.Name = "buttonPtzIROff";
            this.buttonPtzIROff.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzIROff.TabIndex = 8;
            this.buttonPtzIROff.Text = "Off";
            this.buttonPtzIROff.UseVisualStyleBackColor = true;
            this.buttonPtzIROff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzIROff_MouseDown);
            // 
            // labelPtzIR
            // 
            this.labelPtzIR.AutoSize = true;
            this.labelPtzIR.BackColor = System.Drawing.Color.Transparent;
            this.labelPtzIR.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPtzIR.Location = new System.Drawing.Point(7, 317);
            this.labelPtzIR.Name = "labelPtzIR";
            this.labelPtzIR.Size = new System.Drawing.Size(120, 26);
            this.labelPtzIR.TabIndex = 18;
            this.labelPtzIR.Text = "赤外線ライト";
            // 
            // labelPtzMechanical
            // 
            this.labelPtzMechanical.AutoSize = true;
            this.labelPtzMechanical.BackColor = System.Drawing.Color.Transparent;
            this.labelPtzMechanical.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPtzMechanical.Location = new System.Drawing.Point(7, 32);
            this.labelPtzMechanical.Name = "labelPtzMechanical";
            this.labelPtzMechanical.Size = new System.Drawing.Size(129, 26);
            this.labelPtzMechanical.TabIndex = 17;
            this.labelPtzMechanical.Text = "メカニカルPTZ";
            // 
            // buttonPtzBrightUp
            // 
            this.buttonPtzBrightUp.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzBrightUp.Location = new System.Drawing.Point(90, 282);
            this.buttonPtzBrightUp.Name = "buttonPtzBrightUp";
            this.buttonPtzBrightUp.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzBrightUp.TabIndex = 7;
            this.buttonPtzBrightUp.Text = "明(+)";
            this.buttonPtzBrightUp.UseVisualStyleBackColor = true;
            this.buttonPtzBrightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzBrightUp_MouseDown);
            // 
            // buttonPtzBrightReset
            // 
            this.buttonPtzBrightReset.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzBrightReset.Location = new System.Drawing.Point(46, 282);
            this.buttonPtzBrightReset.Name = "buttonPtzBrightReset";
            this.buttonPtzBrightReset.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzBrightReset.TabIndex = 6;
            this.buttonPtzBrightReset.Text = "標準";
            this.buttonPtzBrightReset.UseVisualStyleBackColor = true;
            this.buttonPtzBrightReset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzBrightReset_MouseDown);
            // 
            // buttonPtzBrightDown
            // 
            this.buttonPtzBrightDown.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzBrightDown.Location = new System.Drawing.Point(2, 282);
            this.buttonPtzBrightDown.Name = "buttonPtzBrightDown";
            this.buttonPtzBrightDown.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzBrightDown.TabIndex = 5;
            this.buttonPtzBrightDown.Text = "暗(-)";
            this.buttonPtzBrightDown.UseVisualStyleBackColor = true;
            this.buttonPtzBrightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzBrightDown_MouseDown);
            // 
            // labelPtzBrightness
            // 
            this.labelPtzBrightness.AutoSize = true;
            this.labelPtzBrightness.BackColor = System.Drawing.Color.Transparent;
            this.labelPtzBrightness.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPtzBrightness.Location = new System.Drawing.Point(7, 264);
            this.labelPtzBrightness.Name = "labelPtzBrightness";
            this.labelPtzBrightness.Size = new System.Drawing.Size(64, 26);
            this.labelPtzBrightness.TabIndex = 13;
            this.labelPtzBrightness.Text = "明るさ";
            // 
            // buttonPtzFocusFar
            // 
            this.buttonPtzFocusFar.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzFocusFar.Location = new System.Drawing.Point(90, 228);
            this.buttonPtzFocusFar.Name = "buttonPtzFocusFar";
            this.buttonPtzFocusFar.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzFocusFar.TabIndex = 4;
            this.buttonPtzFocusFar.Text = "Far";
            this.buttonPtzFocusFar.UseVisualStyleBackColor = true;
            this.buttonPtzFocusFar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzFocusFar_MouseDown);
            // 
            // buttonPtzFocusNear
            // 
            this.buttonPtzFocusNear.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzFocusNear.Location = new System.Drawing.Point(46, 228);
            this.buttonPtzFocusNear.Name = "buttonPtzFocusNear";
            this.buttonPtzFocusNear.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzFocusNear.TabIndex = 3;
            this.buttonPtzFocusNear.Text = "Near";
            this.buttonPtzFocusNear.UseVisualStyleBackColor = true;
            this.buttonPtzFocusNear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzFocusNear_MouseDown);
            // 
            // buttonPtzFocusAuto
            // 
            this.buttonPtzFocusAuto.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzFocusAuto.Location = new System.Drawing.Point(2, 228);
            this.buttonPtzFocusAuto.Name = "buttonPtzFocusAuto";
            this.buttonPtzFocusAuto.Size = new System.Drawing.Size(48, 25);
            this.buttonPtzFocusAuto.TabIndex = 2;
            this.buttonPtzFocusAuto.Text = "Auto";
            this.buttonPtzFocusAuto.UseVisualStyleBackColor = true;
            this.buttonPtzFocusAuto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonPtzFocusAuto_MouseDown);
            // 
            // labelPtzFocus
            // 
            this.labelPtzFocus.AutoSize = true;
            this.labelPtzFocus.BackColor = System.Drawing.Color.Transparent;
            this.labelPtzFocus.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPtzFocus.Location = new System.Drawing.Point(7, 210);
            this.labelPtzFocus.Name = "labelPtzFocus";
            this.labelPtzFocus.Size = new System.Drawing.Size(88, 26);
            this.labelPtzFocus.TabIndex = 9;
            this.labelPtzFocus.Text = "フォーカス";
            // 
            // comboBoxPtzPreset
            // 
            this.comboBoxPtzPreset.BackColor = System.Drawing.Color.Gainsboro;
            this.comboBoxPtzPreset.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxPtzPreset.FormattingEnabled = true;
            this.comboBoxPtzPreset.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBoxPtzPreset.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxPtzPreset.Location = new System.Drawing.Point(22, 175);
            this.comboBoxPtzPreset.MaxLength = 20;
            this.comboBoxPtzPreset.Name = "comboBoxPtzPreset";
            this.comboBoxPtzPreset.Size = new System.Drawing.Size(98, 34);
            this.comboBoxPtzPreset.TabIndex = 1;
            this.comboBoxPtzPreset.TabStop = false;
            this.comboBoxPtzPreset.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPtzPreset_SelectedIndexChanged);
            this.comboBoxPtzPreset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxPtzPreset_KeyDown);
            this.comboBoxPtzPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBoxPtzPreset_MouseClick);
            // 
            // labelPtzPreset
            // 
            this.labelPtzPreset.AutoSize = true;
            this.labelPtzPreset.BackColor = System.Drawing.Color.Transparent;
            this.labelPtzPreset.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPtzPreset.Location = new System.Drawing.Point(7, 157);
            this.labelPtzPreset.Name = "labelPtzPreset";
            this.labelPtzPreset.Size = new System.Drawing.Size(126, 26);
            this.labelPtzPreset.TabIndex = 6;
            this.labelPtzPreset.Text = "プリセット位置";
            // 
            // buttonPtzPanelTop
            // 
            this.buttonPtzPanelTop.BackColor = System.Drawing.Color.LightGray;
            this.buttonPtzPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPtzPanelTop.FlatAppearance.BorderSize = 0;
            this.buttonPtzPanelTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPtzPanelTop.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPtzPanelTop.Location = new System.Drawing.Point(0, 0);
            this.buttonPtzPanelTop.Name = "buttonPtzPanelTop";
            this.buttonPtzPanelTop.Size = new System.Drawing.Size(147, 28);
            this.buttonPtzPanelTop.TabIndex = 0;
            this.buttonPtzPanelTop.TabStop = false;
            this.buttonPtzPanelTop.Text = "◀PTZ制御パネル";
            this.buttonPtzPanelTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPtzPanelTop.UseVisualStyleBackColor = false;
            this.buttonPtzPanelTop.Click += new System.EventHandler(this.ButtonPtzPanelTop_Click);
            // 
            // panelCamMain
            // 
            this.panelCamMain.BackColor = System.Drawing.Color.DarkGray;
            this.panelCamMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCamMain.Controls.Add(this.panelMultiWindowList);
            this.panelCamMain.Controls.Add(this.icoFromOne);
            this.panelCamMain.Controls.Add(this.icoToOne);
            this.panelCamMain.Controls.Add(this.icoContrast);
            this.panelCamMain.Controls.Add(this.icoSnapShot);
            this.panelCamMain.Controls.Add(this.icoDZoom);
            this.panelCamMain.Controls.Add(this.icoPtz);
            this.panelCamMain.Location = new System.Drawing.Point(0, 28);
            this.panelCamMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelCamMain.Name = "panelCamMain";
            this.panelCamMain.Size = new System.Drawing.Size(505, 515);
            this.panelCamMain.TabIndex = 5;
            // 
            // panelMultiWindowList
            // 
            this.panelMultiWindowList.Controls.Add(this.buttonMultiWindowClose);
            this.panelMultiWindowList.Controls.Add(this.panelMultiWindowList2);
            this.panelMultiWindowList.Controls.Add(this.buttonMultiWindowListTop);
            this.panelMultiWindowList.Location = new System.Drawing.Point(30, 159);
            this.panelMultiWindowList.Margin = new System.Windows.Forms.Padding(0);
            this.panelMultiWindowList.Name = "panelMultiWindowList";
            this.panelMultiWindowList.Size = new System.Drawing.Size(185, 152);
            this.panelMultiWindowList.TabIndex = 12;
            this.panelMultiWindowList.Visible = false;
            // 
            // buttonMultiWindowClose
            // 
            this.buttonMultiWindowClose.BackColor = System.Drawing.Color.LightGray;
            this.buttonMultiWindowClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.buttonMultiWindowClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.buttonMultiWindowClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMultiWindowClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMultiWindowClose.Location = new System.Drawing.Point(153, 0);
            this.buttonMultiWindowClose.Name = "buttonMultiWindowClose";
            this.buttonMultiWindowClose.Size = new System.Drawing.Size(32, 20);
            this.buttonMultiWindowClose.TabIndex = 10;
            this.buttonMultiWindowClose.TabStop = false;
            this.buttonMultiWindowClose.Text = "X";
            this.buttonMultiWindowClose.UseVisualStyleBackColor = false;
            this.buttonMultiWindowClose.Click += new System.EventHandler(this.ButtonMultiWindowClose_Click);
            // 
            // panelMultiWindowList2
            // 
            this.panelMultiWindowList2.AutoScroll = true;
            this.panelMultiWindowList2.Location = new System.Drawing.Point(0, 26);
            this.panelMultiWindowList2.Margin = new System.Windows.Forms.Padding(0);
            this.panelMultiWindowList2.Name = "panelMultiWindowList2";
            this.panelMultiWindowList2.Size = new System.Drawing.Size(150, 108);
            this.panelMultiWindowList2.TabIndex = 4;
            // 
            // buttonMultiWindowListTop
            // 
            this.buttonMultiWindowListTop.BackColor = System.Drawing.Color.LightGray;
            this.buttonMultiWindowListTop.FlatAppearance.BorderSize = 0;
            this.buttonMultiWindowListTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMultiWindowListTop.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMultiWindowListTop.Location = new System.Drawing.Point(-1, 0);
            this.buttonMultiWindowListTop.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMultiWindowListTop.Name = "buttonMultiWindowListTop";
            this.buttonMultiWindowListTop.Size = new System.Drawing.Size(151, 20);
            this.buttonMultiWindowListTop.TabIndex = 2;
            this.buttonMultiWindowListTop.TabStop = false;
            this.buttonMultiWindowListTop.Text = "▼分割画面リスト";
            this.buttonMultiWindowListTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMultiWindowListTop.UseVisualStyleBackColor = false;
            this.buttonMultiWindowListTop.Click += new System.EventHandler(this.ButtonMultiWindowListTop_Click);
            // 
            // icoFromOne
            // 
            this.icoFromOne.BackColor = System.Drawing.Color.Transparent;
            this.icoFromOne.Image = global::ElveLia.Properties.Resources.icoFromOne_64x64;
            this.icoFromOne.InitialImage = ((System.Drawing.Image)(resources.GetObject("icoFromOne.InitialImage")));
            this.icoFromOne.Location = new System.Drawing.Point(240, 22);
            this.icoFromOne.Name = "icoFromOne";
            this.icoFromOne.Size = new System.Drawing.Size(64, 64);
            this.icoFromOne.TabIndex = 10;
            this.icoFromOne.TabStop = false;
            this.icoFromOne.Visible = false;
            // 
            // icoToOne
            // 
            this.icoToOne.BackColor = System.Drawing.Color.Transparent;
            this.icoToOne.Image = global::ElveLia.Properties.Resources.icoToOne_64x64;
            this.icoToOne.InitialImage = ((System.Drawing.Image)(resources.GetObject("icoToOne.InitialImage")));
            this.icoToOne.Location = new System.Drawing.Point(170, 22);
            this.icoToOne.Name = "icoToOne";
            this.icoToOne.Size = new System.Drawing.Size(64, 64);
            this.icoToOne.TabIndex = 9;
            this.icoToOne.TabStop = false;
            this.icoToOne.Visible = false;
            // 
            // icoContrast
            // 
            this.icoContrast.BackColor = System.Drawing.Color.Transparent;
            this.icoContrast.Image = global::ElveLia.Properties.Resources.contrast;
            this.icoContrast.InitialImage = ((System.Drawing.Image)(resources.GetObject("icoContrast.InitialImage")));
            this.icoContrast.Location = new System.Drawing.Point(30, 92);
            this.icoContrast.Name = "icoContrast";
            this.icoContrast.Size = new System.Drawing.Size(64, 64);
            this.icoContrast.TabIndex = 8;
            this.icoContrast.TabStop = false;
            this.icoContrast.Visible = false;
            // 
            // icoSnapShot
            // 
            this.icoSnapShot.BackColor = System.Drawing.Color.Transparent;
            this.icoSnapShot.Image = global::ElveLia.Properties.Resources.icoSnapShot_64x64;
            this.icoSnapShot.InitialImage = ((System.Drawing.Image)(resources.GetObject("icoSnapShot.InitialImage")));
            this.icoSnapShot.Location = new System.Drawing.Point(323, 22);
            this.icoSnapShot.Name = "icoSnapShot";
            this.icoSnapShot.Size = new System.Drawing.Size(64, 64);
            this.icoSnapShot.TabIndex = 6;
            this.icoSnapShot.TabStop = false;
            this.icoSnapShot.Visible = false;
            // 
            // icoDZoom
            // 
            this.icoDZoom.BackColor = System.Drawing.Color.Transparent;
            this.icoDZoom.Image = global::ElveLia.Properties.Resources.icoDZoom_64x64;
            this.icoDZoom.Location = new System.Drawing.Point(30, 22);
            this.icoDZoom.Name = "icoDZoom";
            this.icoDZoom.Size = new System.Drawing.Size(64, 64);
            this.icoDZoom.TabIndex = 5;
            this.icoDZoom.TabStop = false;
            this.icoDZoom.Visible = false;
            // 
            // icoPtz
            // 
            this.icoPtz.BackColor = System.Drawing.Color.Transparent;
            this.icoPtz.Image = global::ElveLia.Properties.Resources.icoPtz_64x64;
            this.icoPtz.InitialImage = ((System.Drawing.Image)(resources.GetObject("icoPtz.InitialImage")));
            this.icoPtz.Location = new System.Drawing.Point(100, 22);
            this.icoPtz.Name = "icoPtz";
            this.icoPtz.Size = new System.Drawing.Size(64, 64);
            this.icoPtz.TabIndex = 4;
            this.icoPtz.TabStop = false;
            this.icoPtz.Visible = false;
            // 
            // panelRibbon
            // 
            this.panelRibbon.BackColor = System.Drawing.Color.Gainsboro;
            this.panelRibbon.BackgroundImage = global::ElveLia.Properties.Resources.ribbonBackBar;
            this.panelRibbon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelRibbon.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRibbon.Location = new System.Drawing.Point(0, 0);
            this.panelRibbon.Name = "panelRibbon";
            this.panelRibbon.Size = new System.Drawing.Size(516, 28);
            this.panelRibbon.TabIndex = 3;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 350;
            // 
            // timerSequence
            // 
            this.timerSequence.Enabled = true;
            this.timerSequence.Interval = 1000;
            this.timerSequence.Tick += new System.EventHandler(this.timerSequence_Tick);
            // 
            // timerCheckUIBusy
            // 
            this.timerCheckUIBusy.Enabled = true;
            this.timerCheckUIBusy.Interval = 200;
            this.timerCheckUIBusy.Tick += new System.EventHandler(this.timerCheckUIBusy_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(168F, 168F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(665, 544);
            this.ContextMenuStrip = this.contextMenuStripMain;
            this.Controls.Add(this.splitContainerMain);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(180, 150);
            this.Name = "FormMain";
            this.Text = "ElveLia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.contextMenuStripMain.ResumeLayout(false);
            this.contextMenuStripPicBox.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPtzCtrl)).EndInit();
            this.panelCustom.ResumeLayout(false);
            this.panelCustom.PerformLayout();
            this.panelCamMain.ResumeLayout(false);
            this.panelMultiWindowList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icoFromOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoToOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoSnapShot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoDZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoPtz)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion



        private void CaliculateFps() {
            formMainProc.CaliculateFpsAsync();
        }

        private void CheckUIThreadBusy() {
            System.Threading.Thread.Sleep(1000);
            formMainProc.CheckUIThreadBusyAsync();
        }
        private System.Windows.Forms.ToolStripMenuItem menuSequence;
        private System.Windows.Forms.Timer timerSequence;
        private System.Windows.Forms.ToolStripMenuItem menuChangeOpacity;
    }

}

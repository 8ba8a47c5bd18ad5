namespace ElveLia
{
    partial class FormSetting
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlSetting = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelCam = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDownCamID = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.buttonCopyPrev = new System.Windows.Forms.Button();
            this.buttonCopyCam1 = new System.Windows.Forms.Button();
            this.buttonCopyClear = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxCamType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxPass = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxRes = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxFps = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxStream = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonCodec1_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCodec1_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCodec1_3 = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBoxRes2 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxFps2 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxStream2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonCodec2_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCodec2_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCodec2_3 = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBoxRtsp = new System.Windows.Forms.GroupBox();
            this.radioButtonRtsp1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRtsp2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRtsp3 = new System.Windows.Forms.RadioButton();
            this.radioButtonRtsp4 = new System.Windows.Forms.RadioButton();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPortRtsp = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxCGI = new System.Windows.Forms.TextBox();
            this.buttonStandardCGI = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxCGI2 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label83 = new System.Windows.Forms.Label();
            this.listBoxMultiWindow = new System.Windows.Forms.ListBox();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonRemoveMultiWindow = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label31 = new System.Windows.Forms.Label();
            this.listBoxCam = new System.Windows.Forms.ListBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.imageListMw = new System.Windows.Forms.ImageList(this.components);
            this.listViewMwType = new System.Windows.Forms.ListView();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxMwName = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxMwType = new System.Windows.Forms.TextBox();
            this.buttonOpenFreeDesign = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.textBoxCamIdList = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.pictureBoxMwThumbnail = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label45 = new System.Windows.Forms.Label();
            this.listBoxSeqList = new System.Windows.Forms.ListBox();
            this.buttonSeqUp = new System.Windows.Forms.Button();
            this.buttonSeqDown = new System.Windows.Forms.Button();
            this.buttonRemoveSeq = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.listBoxSeqMultiWindow = new System.Windows.Forms.ListBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBoxSeqSec = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.buttonSeqRegist = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBoxBorder = new System.Windows.Forms.GroupBox();
            this.label79 = new System.Windows.Forms.Label();
            this.textBoxBorderSize = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.textBoxBorderColor = new System.Windows.Forms.TextBox();
            this.pictureBoxBorderColor = new System.Windows.Forms.PictureBox();
            this.label82 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonInterpolation1 = new System.Windows.Forms.RadioButton();
            this.label57 = new System.Windows.Forms.Label();
            this.radioButtonInterpolation2 = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBoxCustomButton = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.radioButtonCustomButton1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCustomButton2 = new System.Windows.Forms.RadioButton();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.buttonOpenCustomButtonIniFile = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.labelCustomButtonIni = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButtonStartDispPosition1 = new System.Windows.Forms.RadioButton();
            this.label60 = new System.Windows.Forms.Label();
            this.radioButtonStartDispPosition2 = new System.Windows.Forms.RadioButton();
            this.label61 = new System.Windows.Forms.Label();
            this.radioButtonStartDispPosition3 = new System.Windows.Forms.RadioButton();
            this.label66 = new System.Windows.Forms.Label();
            this.groupBoxDispPosition = new System.Windows.Forms.GroupBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBoxStartDispPosX = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.textBoxStartDispPosY = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.textBoxStartDispPosW = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.textBoxStartDispPosH = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.labelMyPosition = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.labelGrade = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.linkLabelHome = new System.Windows.Forms.LinkLabel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.buttonRegistLicense = new System.Windows.Forms.Button();
            this.buttonRemoveLicense = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlSetting.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCamID)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBoxRtsp.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMwThumbnail)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBoxBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBorderColor)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBoxCustomButton.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBoxDispPosition.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSetting
            // 
            this.tabControlSetting.Controls.Add(this.tabPage1);
            this.tabControlSetting.Controls.Add(this.tabPage2);
            this.tabControlSetting.Controls.Add(this.tabPage3);
            this.tabControlSetting.Controls.Add(this.tabPage4);
            this.tabControlSetting.Controls.Add(this.tabPage8);
            this.tabControlSetting.Location = new System.Drawing.Point(8, 8);
            this.tabControlSetting.Name = "tabControlSetting";
            this.tabControlSetting.SelectedIndex = 0;
            this.tabControlSetting.Size = new System.Drawing.Size(624, 548);
            this.tabControlSetting.TabIndex = 0;
            this.tabControlSetting.SelectedIndexChanged += new System.EventHandler(this.TabControlSetting_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelCam);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.numericUpDownCamID);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.buttonCopyPrev);
            this.tabPage1.Controls.Add(this.buttonCopyCam1);
            this.tabPage1.Controls.Add(this.buttonCopyClear);
            this.tabPage1.Controls.Add(this.buttonCopy);
            this.tabPage1.Controls.Add(this.buttonPaste);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.comboBoxCamType);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.textBoxTitle);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.textBoxURL);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.textBoxPort);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.textBoxUser);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.textBoxPass);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBoxRtsp);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.textBoxCGI);
            this.tabPage1.Controls.Add(this.buttonStandardCGI);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.textBoxCGI2);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(616, 522);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "カメラ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelCam
            // 
            this.labelCam.AutoSize = true;
            this.labelCam.Location = new System.Drawing.Point(12, 16);
            this.labelCam.Name = "labelCam";
            this.labelCam.Size = new System.Drawing.Size(62, 12);
            this.labelCam.TabIndex = 0;
            this.labelCam.Text = "カメラ番号";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(496, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(50, 12);
            this.label35.TabIndex = 1;
            this.label35.Text = "番号指定";
            // 
            // numericUpDownCamID
            // 
            this.numericUpDownCamID.Location = new System.Drawing.Point(548, 13);
            this.numericUpDownCamID.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownCamID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCamID.Name = "numericUpDownCamID";
            this.numericUpDownCamID.Size = new System.Drawing.Size(56, 19);
            this.numericUpDownCamID.TabIndex = 2;
            this.numericUpDownCamID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCamID.ValueChanged += new System.EventHandler(this.NumericUpDownCamID_ValueChanged);
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.Location = new System.Drawing.Point(8, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(600, 2);
            this.label19.TabIndex = 3;
            this.label19.Text = "";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 55);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(62, 12);
            this.label34.TabIndex = 4;
            this.label34.Text = "設定の複写";
            // 
            // buttonCopyPrev
            // 
            this.buttonCopyPrev.Location = new System.Drawing.Point(92, 50);
            this.buttonCopyPrev.Name = "buttonCopyPrev";
            this.buttonCopyPrev.Size = new System.Drawing.Size(124, 24);
            this.buttonCopyPrev.TabIndex = 5;
            this.buttonCopyPrev.Text = "1つ前のカメラから";
            this.buttonCopyPrev.UseVisualStyleBackColor = true;
            this.buttonCopyPrev.Click += new System.EventHandler(this.ButtonCopyPrev_Click);
            // 
            // buttonCopyCam1
            // 
            this.buttonCopyCam1.Location = new System.Drawing.Point(220, 50);
            this.buttonCopyCam1.Name = "buttonCopyCam1";
            this.buttonCopyCam1.Size = new System.Drawing.Size(92, 24);
            this.buttonCopyCam1.TabIndex = 6;
            this.buttonCopyCam1.Text = "カメラ1から";
            this.buttonCopyCam1.UseVisualStyleBackColor = true;
            this.buttonCopyCam1.Click += new System.EventHandler(this.ButtonCopyCam1_Click);
            // 
            // buttonCopyClear
            // 
            this.buttonCopyClear.Location = new System.Drawing.Point(316, 50);
            this.buttonCopyClear.Name = "buttonCopyClear";
            this.buttonCopyClear.Size = new System.Drawing.Size(64, 24);
            this.buttonCopyClear.TabIndex = 7;
            this.buttonCopyClear.Text = "クリア";
            this.buttonCopyClear.UseVisualStyleBackColor = true;
            this.buttonCopyClear.Click += new System.EventHandler(this.ButtonCopyClear_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(404, 50);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(100, 24);
            this.buttonCopy.TabIndex = 8;
            this.buttonCopy.Text = "コピー";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.buttonCopy, "表示中のカメラ設定をクリップボードにコピーします");
            this.buttonCopy.Click += new System.EventHandler(this.ButtonCopy_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Location = new System.Drawing.Point(508, 50);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(100, 24);
            this.buttonPaste.TabIndex = 9;
            this.buttonPaste.Text = "貼り付け";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.buttonPaste, "クリップボードのカメラ設定を貼り付けます");
            this.buttonPaste.Click += new System.EventHandler(this.ButtonPaste_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "種別";
            // 
            // comboBoxCamType
            // 
            this.comboBoxCamType.FormattingEnabled = true;
            this.comboBoxCamType.Location = new System.Drawing.Point(92, 84);
            this.comboBoxCamType.MaxDropDownItems = 20;
            this.comboBoxCamType.Name = "comboBoxCamType";
            this.comboBoxCamType.Size = new System.Drawing.Size(212, 20);
            this.comboBoxCamType.TabIndex = 11;
            this.comboBoxCamType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCamType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(316, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "タイトル";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(396, 84);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(212, 19);
            this.textBoxTitle.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "アドレス";
            // 
            // textBoxURL
            // 
            this.textBoxURL.Location = new System.Drawing.Point(92, 110);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(212, 19);
            this.textBoxURL.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(316, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "ポート";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(396, 110);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(60, 19);
            this.textBoxPort.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(462, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "（省略時 80）";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 139);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 12);
            this.label16.TabIndex = 19;
            this.label16.Text = "ユーザー名";
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(92, 136);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(212, 19);
            this.textBoxUser.TabIndex = 20;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(316, 139);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(62, 12);
            this.label17.TabIndex = 21;
            this.label17.Text = "パスワード";
            // 
            // textBoxPass
            // 
            this.textBoxPass.Location = new System.Drawing.Point(396, 136);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.PasswordChar = '*';
            this.textBoxPass.Size = new System.Drawing.Size(212, 19);
            this.textBoxPass.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(92, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(254, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "※http:// を付けずに IP アドレスかホスト名";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(396, 160);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(158, 12);
            this.label30.TabIndex = 24;
            this.label30.Text = "※カメラ画像に表示する名前";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.comboBoxRes);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textBoxFps);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.textBoxStream);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Location = new System.Drawing.Point(8, 180);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 168);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "メインストリーム";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "解像度";
            // 
            // comboBoxRes
            // 
            this.comboBoxRes.FormattingEnabled = true;
            this.comboBoxRes.Location = new System.Drawing.Point(104, 20);
            this.comboBoxRes.MaxDropDownItems = 16;
            this.comboBoxRes.Name = "comboBoxRes";
            this.comboBoxRes.Size = new System.Drawing.Size(180, 20);
            this.comboBoxRes.TabIndex = 1;
            this.comboBoxRes.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRes_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "フレームレート";
            // 
            // textBoxFps
            // 
            this.textBoxFps.Location = new System.Drawing.Point(104, 47);
            this.textBoxFps.Name = "textBoxFps";
            this.textBoxFps.Size = new System.Drawing.Size(44, 19);
            this.textBoxFps.TabIndex = 3;
            this.textBoxFps.TextChanged += new System.EventHandler(this.TextBoxFps_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(152, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "fps";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(176, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "（1～30）";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 76);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "ストリーム";
            // 
            // textBoxStream
            // 
            this.textBoxStream.Location = new System.Drawing.Point(104, 73);
            this.textBoxStream.Name = "textBoxStream";
            this.textBoxStream.Size = new System.Drawing.Size(44, 19);
            this.textBoxStream.TabIndex = 7;
            this.textBoxStream.TextChanged += new System.EventHandler(this.TextBoxStream_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(152, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "（省略時 1）";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonCodec1_1);
            this.groupBox1.Controls.Add(this.radioButtonCodec1_2);
            this.groupBox1.Controls.Add(this.radioButtonCodec1_3);
            this.groupBox1.Location = new System.Drawing.Point(8, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 44);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "コーデック";
            // 
            // radioButtonCodec1_1
            // 
            this.radioButtonCodec1_1.AutoSize = true;
            this.radioButtonCodec1_1.Checked = true;
            this.radioButtonCodec1_1.Location = new System.Drawing.Point(10, 19);
            this.radioButtonCodec1_1.Name = "radioButtonCodec1_1";
            this.radioButtonCodec1_1.Size = new System.Drawing.Size(55, 16);
            this.radioButtonCodec1_1.TabIndex = 0;
            this.radioButtonCodec1_1.TabStop = true;
            this.radioButtonCodec1_1.Text = "MJPEG";
            this.radioButtonCodec1_1.UseVisualStyleBackColor = true;
            this.radioButtonCodec1_1.Click += new System.EventHandler(this.RadioButtonCodec1_1_Click);
            // 
            // radioButtonCodec1_2
            // 
            this.radioButtonCodec1_2.AutoSize = true;
            this.radioButtonCodec1_2.Location = new System.Drawing.Point(100, 19);
            this.radioButtonCodec1_2.Name = "radioButtonCodec1_2";
            this.radioButtonCodec1_2.Size = new System.Drawing.Size(55, 16);
            this.radioButtonCodec1_2.TabIndex = 1;
            this.radioButtonCodec1_2.Text = "H.264";
            this.radioButtonCodec1_2.UseVisualStyleBackColor = true;
            this.radioButtonCodec1_2.Click += new System.EventHandler(this.RadioButtonCodec1_2_Click);
            // 
            // radioButtonCodec1_3
            // 
            this.radioButtonCodec1_3.AutoSize = true;
            this.radioButtonCodec1_3.Location = new System.Drawing.Point(190, 19);
            this.radioButtonCodec1_3.Name = "radioButtonCodec1_3";
            this.radioButtonCodec1_3.Size = new System.Drawing.Size(55, 16);
            this.radioButtonCodec1_3.TabIndex = 2;
            this.radioButtonCodec1_3.Text = "H.265";
            this.radioButtonCodec1_3.UseVisualStyleBackColor = true;
            this.radioButtonCodec1_3.Click += new System.EventHandler(this.RadioButtonCodec1_3_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 148);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(194, 12);
            this.label22.TabIndex = 10;
            this.label22.Text = "※「自動」は解像度を指定しません";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.comboBoxRes2);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.textBoxFps2);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.textBoxStream2);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Location = new System.Drawing.Point(312, 180);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(296, 168);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "サブストリーム";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "解像度";
            // 
            // comboBoxRes2
            // 
            this.comboBoxRes2.FormattingEnabled = true;
            this.comboBoxRes2.Location = new System.Drawing.Point(104, 20);
            this.comboBoxRes2.MaxDropDownItems = 16;
            this.comboBoxRes2.Name = "comboBoxRes2";
            this.comboBoxRes2.Size = new System.Drawing.Size(180, 20);
            this.comboBoxRes2.TabIndex = 1;
            this.comboBoxRes2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRes2_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(86, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "フレームレート";
            // 
            // textBoxFps2
            // 
            this.textBoxFps2.Location = new System.Drawing.Point(104, 47);
            this.textBoxFps2.Name = "textBoxFps2";
            this.textBoxFps2.Size = new System.Drawing.Size(44, 19);
            this.textBoxFps2.TabIndex = 3;
            this.textBoxFps2.TextChanged += new System.EventHandler(this.TextBoxFps2_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(152, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(20, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "fps";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(176, 50);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 12);
            this.label26.TabIndex = 5;
            this.label26.Text = "（1～30）";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 76);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 12);
            this.label27.TabIndex = 6;
            this.label27.Text = "ストリーム";
            // 
            // textBoxStream2
            // 
            this.textBoxStream2.Location = new System.Drawing.Point(104, 73);
            this.textBoxStream2.Name = "textBoxStream2";
            this.textBoxStream2.Size = new System.Drawing.Size(44, 19);
            this.textBoxStream2.TabIndex = 7;
            this.textBoxStream2.TextChanged += new System.EventHandler(this.TextBoxStream2_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(152, 76);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(74, 12);
            this.label28.TabIndex = 8;
            this.label28.Text = "（省略時 1）";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonCodec2_1);
            this.groupBox5.Controls.Add(this.radioButtonCodec2_2);
            this.groupBox5.Controls.Add(this.radioButtonCodec2_3);
            this.groupBox5.Location = new System.Drawing.Point(8, 98);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(280, 44);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "コーデック";
            // 
            // radioButtonCodec2_1
            // 
            this.radioButtonCodec2_1.AutoSize = true;
            this.radioButtonCodec2_1.Checked = true;
            this.radioButtonCodec2_1.Location = new System.Drawing.Point(10, 19);
            this.radioButtonCodec2_1.Name = "radioButtonCodec2_1";
            this.radioButtonCodec2_1.Size = new System.Drawing.Size(55, 16);
            this.radioButtonCodec2_1.TabIndex = 0;
            this.radioButtonCodec2_1.TabStop = true;
            this.radioButtonCodec2_1.Text = "MJPEG";
            this.radioButtonCodec2_1.UseVisualStyleBackColor = true;
            this.radioButtonCodec2_1.Click += new System.EventHandler(this.RadioButtonCodec2_1_Click);
            // 
            // radioButtonCodec2_2
            // 
            this.radioButtonCodec2_2.AutoSize = true;
            this.radioButtonCodec2_2.Location = new System.Drawing.Point(100, 19);
            this.radioButtonCodec2_2.Name = "radioButtonCodec2_2";
            this.radioButtonCodec2_2.Size = new System.Drawing.Size(55, 16);
            this.radioButtonCodec2_2.TabIndex = 1;
            this.radioButtonCodec2_2.Text = "H.264";
            this.radioButtonCodec2_2.UseVisualStyleBackColor = true;
            this.radioButtonCodec2_2.Click += new System.EventHandler(this.RadioButtonCodec2_2_Click);
            // 
            // radioButtonCodec2_3
            // 
            this.radioButtonCodec2_3.AutoSize = true;
            this.radioButtonCodec2_3.Location = new System.Drawing.Point(190, 19);
            this.radioButtonCodec2_3.Name = "radioButtonCodec2_3";
            this.radioButtonCodec2_3.Size = new System.Drawing.Size(55, 16);
            this.radioButtonCodec2_3.TabIndex = 2;
            this.radioButtonCodec2_3.Text = "H.265";
            this.radioButtonCodec2_3.UseVisualStyleBackColor = true;
            this.radioButtonCodec2_3.Click += new System.EventHandler(this.RadioButtonCodec2_3_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 148);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(170, 12);
            this.label21.TabIndex = 10;
            this.label21.Text = "※解像度が空欄なら使いません";
            // 
            // groupBoxRtsp
            // 
            this.groupBoxRtsp.Controls.Add(this.radioButtonRtsp1);
            this.groupBoxRtsp.Controls.Add(this.radioButtonRtsp2);
            this.groupBoxRtsp.Controls.Add(this.radioButtonRtsp3);
            this.groupBoxRtsp.Controls.Add(this.radioButtonRtsp4);
            this.groupBoxRtsp.Controls.Add(this.labelPort);
            this.groupBoxRtsp.Controls.Add(this.textBoxPortRtsp);
            this.groupBoxRtsp.Controls.Add(this.label52);
            this.groupBoxRtsp.Location = new System.Drawing.Point(8, 354);
            this.groupBoxRtsp.Name = "groupBoxRtsp";
            this.groupBoxRtsp.Size = new System.Drawing.Size(600, 46);
            this.groupBoxRtsp.TabIndex = 27;
            this.groupBoxRtsp.TabStop = false;
            this.groupBoxRtsp.Text = "転送方式（H.264 / H.265）";
            // 
            // radioButtonRtsp1
            // 
            this.radioButtonRtsp1.AutoSize = true;
            this.radioButtonRtsp1.Checked = true;
            this.radioButtonRtsp1.Location = new System.Drawing.Point(10, 19);
            this.radioButtonRtsp1.Name = "radioButtonRtsp1";
            this.radioButtonRtsp1.Size = new System.Drawing.Size(41, 16);
            this.radioButtonRtsp1.TabIndex = 0;
            this.radioButtonRtsp1.TabStop = true;
            this.radioButtonRtsp1.Text = "TCP";
            this.radioButtonRtsp1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRtsp2
            // 
            this.radioButtonRtsp2.AutoSize = true;
            this.radioButtonRtsp2.Location = new System.Drawing.Point(70, 19);
            this.radioButtonRtsp2.Name = "radioButtonRtsp2";
            this.radioButtonRtsp2.Size = new System.Drawing.Size(41, 16);
            this.radioButtonRtsp2.TabIndex = 1;
            this.radioButtonRtsp2.Text = "UDP";
            this.radioButtonRtsp2.UseVisualStyleBackColor = true;
            // 
            // radioButtonRtsp3
            // 
            this.radioButtonRtsp3.AutoSize = true;
            this.radioButtonRtsp3.Location = new System.Drawing.Point(130, 19);
            this.radioButtonRtsp3.Name = "radioButtonRtsp3";
            this.radioButtonRtsp3.Size = new System.Drawing.Size(125, 16);
            this.radioButtonRtsp3.TabIndex = 2;
            this.radioButtonRtsp3.Text = "UDPマルチキャスト";
            this.radioButtonRtsp3.UseVisualStyleBackColor = true;
            // 
            // radioButtonRtsp4
            // 
            this.radioButtonRtsp4.AutoSize = true;
            this.radioButtonRtsp4.Location = new System.Drawing.Point(290, 19);
            this.radioButtonRtsp4.Name = "radioButtonRtsp4";
            this.radioButtonRtsp4.Size = new System.Drawing.Size(48, 16);
            this.radioButtonRtsp4.TabIndex = 3;
            this.radioButtonRtsp4.Text = "HTTP";
            this.radioButtonRtsp4.UseVisualStyleBackColor = true;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(360, 21);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(62, 12);
            this.labelPort.TabIndex = 4;
            this.labelPort.Text = "RTSPポート";
            // 
            // textBoxPortRtsp
            // 
            this.textBoxPortRtsp.Location = new System.Drawing.Point(430, 18);
            this.textBoxPortRtsp.Name = "textBoxPortRtsp";
            this.textBoxPortRtsp.Size = new System.Drawing.Size(50, 19);
            this.textBoxPortRtsp.TabIndex = 5;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(486, 21);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(86, 12);
            this.label52.TabIndex = 6;
            this.label52.Text = "（省略時 554）";
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label29.Location = new System.Drawing.Point(8, 408);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(600, 2);
            this.label29.TabIndex = 28;
            this.label29.Text = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 421);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 12);
            this.label14.TabIndex = 29;
            this.label14.Text = "CGI";
            // 
            // textBoxCGI
            // 
            this.textBoxCGI.Location = new System.Drawing.Point(92, 418);
            this.textBoxCGI.Name = "textBoxCGI";
            this.textBoxCGI.Size = new System.Drawing.Size(416, 19);
            this.textBoxCGI.TabIndex = 30;
            // 
            // buttonStandardCGI
            // 
            this.buttonStandardCGI.Location = new System.Drawing.Point(514, 416);
            this.buttonStandardCGI.Name = "buttonStandardCGI";
            this.buttonStandardCGI.Size = new System.Drawing.Size(94, 24);
            this.buttonStandardCGI.TabIndex = 31;
            this.buttonStandardCGI.Text = "標準CGI";
            this.buttonStandardCGI.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.buttonStandardCGI, "種別とコーデックから標準の CGI を入れます");
            this.buttonStandardCGI.Click += new System.EventHandler(this.ButtonStandardCGI_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 447);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 12);
            this.label15.TabIndex = 32;
            this.label15.Text = "CGI（サブ）";
            // 
            // textBoxCGI2
            // 
            this.textBoxCGI2.Location = new System.Drawing.Point(92, 444);
            this.textBoxCGI2.Name = "textBoxCGI2";
            this.textBoxCGI2.Size = new System.Drawing.Size(416, 19);
            this.textBoxCGI2.TabIndex = 33;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 472);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(512, 12);
            this.label32.TabIndex = 34;
            this.label32.Text = "※CGI の <RES> <FPS> <STR> は保存時に解像度・フレームレート・ストリームに置き換えます";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 488);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(428, 12);
            this.label33.TabIndex = 35;
            this.label33.Text = "※CGI が空欄のまま保存すると、種別とコーデックから標準の CGI を入れます";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 504);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(344, 12);
            this.label20.TabIndex = 36;
            this.label20.Text = "※転送方式は、メイン・サブともに MJPEG のときは使いません";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label83);
            this.tabPage2.Controls.Add(this.listBoxMultiWindow);
            this.tabPage2.Controls.Add(this.buttonUp);
            this.tabPage2.Controls.Add(this.buttonDown);
            this.tabPage2.Controls.Add(this.buttonRemoveMultiWindow);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.listBoxCam);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.listViewMwType);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.textBoxMwName);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.textBoxMwType);
            this.tabPage2.Controls.Add(this.buttonOpenFreeDesign);
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.textBoxCamIdList);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.pictureBoxMwThumbnail);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(616, 522);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "分割画面";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(8, 8);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(122, 12);
            this.label83.TabIndex = 0;
            this.label83.Text = "分割画面の登録リスト";
            // 
            // listBoxMultiWindow
            // 
            this.listBoxMultiWindow.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxMultiWindow.FormattingEnabled = true;
            this.listBoxMultiWindow.IntegralHeight = false;
            this.listBoxMultiWindow.Location = new System.Drawing.Point(8, 26);
            this.listBoxMultiWindow.Name = "listBoxMultiWindow";
            this.listBoxMultiWindow.Size = new System.Drawing.Size(256, 256);
            this.listBoxMultiWindow.TabIndex = 1;
            this.listBoxMultiWindow.SelectedIndexChanged += new System.EventHandler(this.ListBoxMultiWindow_SelectedIndexChanged);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(8, 288);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(60, 24);
            this.buttonUp.TabIndex = 2;
            this.buttonUp.Text = "↑ 上へ";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.buttonUp, "選択中の登録枠を1つ上へ移動します");
            this.buttonUp.Click += new System.EventHandler(this.ButtonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(72, 288);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(60, 24);
            this.buttonDown.TabIndex = 3;
            this.buttonDown.Text = "↓ 下へ";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.buttonDown, "選択中の登録枠を1つ下へ移動します");
            this.buttonDown.Click += new System.EventHandler(this.ButtonDown_Click);
            // 
            // buttonRemoveMultiWindow
            // 
            this.buttonRemoveMultiWindow.Location = new System.Drawing.Point(184, 288);
            this.buttonRemoveMultiWindow.Name = "buttonRemoveMultiWindow";
            this.buttonRemoveMultiWindow.Size = new System.Drawing.Size(80, 24);
            this.buttonRemoveMultiWindow.TabIndex = 4;
            this.buttonRemoveMultiWindow.Text = "登録解除";
            this.buttonRemoveMultiWindow.UseVisualStyleBackColor = true;
            this.buttonRemoveMultiWindow.Click += new System.EventHandler(this.ButtonRemoveMultiWindow_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 322);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(62, 12);
            this.label31.TabIndex = 5;
            this.label31.Text = "カメラ一覧";
            // 
            // listBoxCam
            // 
            this.listBoxCam.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxCam.FormattingEnabled = true;
            this.listBoxCam.HorizontalScrollbar = true;
            this.listBoxCam.IntegralHeight = false;
            this.listBoxCam.Location = new System.Drawing.Point(8, 340);
            this.listBoxCam.Name = "listBoxCam";
            this.listBoxCam.Size = new System.Drawing.Size(256, 148);
            this.listBoxCam.TabIndex = 6;
            this.listBoxCam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBoxCam_MouseDown);
            this.listBoxCam.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListBoxCam_MouseMove);
            this.listBoxCam.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListBoxCam_MouseUp);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 494);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(230, 12);
            this.label37.TabIndex = 7;
            this.label37.Text = "※プレビューの枠へドラッグして割り当て";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(274, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 12);
            this.label36.TabIndex = 8;
            this.label36.Text = "分割の形";
            // 
            // imageListMw
            // 
            this.imageListMw.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListMw.ImageSize = new System.Drawing.Size(32, 24);
            this.imageListMw.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listViewMwType
            // 
            this.listViewMwType.HideSelection = false;
            this.listViewMwType.LargeImageList = this.imageListMw;
            this.listViewMwType.Location = new System.Drawing.Point(274, 26);
            this.listViewMwType.MultiSelect = false;
            this.listViewMwType.Name = "listViewMwType";
            this.listViewMwType.Size = new System.Drawing.Size(334, 110);
            this.listViewMwType.TabIndex = 9;
            this.listViewMwType.UseCompatibleStateImageBehavior = false;
            this.listViewMwType.SelectedIndexChanged += new System.EventHandler(this.ListViewMwType_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(274, 147);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(26, 12);
            this.label40.TabIndex = 10;
            this.label40.Text = "名称";
            // 
            // textBoxMwName
            // 
            this.textBoxMwName.Location = new System.Drawing.Point(344, 144);
            this.textBoxMwName.Name = "textBoxMwName";
            this.textBoxMwName.Size = new System.Drawing.Size(264, 19);
            this.textBoxMwName.TabIndex = 11;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(274, 173);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(50, 12);
            this.label44.TabIndex = 12;
            this.label44.Text = "分割の形";
            // 
            // textBoxMwType
            // 
            this.textBoxMwType.Location = new System.Drawing.Point(344, 170);
            this.textBoxMwType.Name = "textBoxMwType";
            this.textBoxMwType.ReadOnly = true;
            this.textBoxMwType.Size = new System.Drawing.Size(60, 19);
            this.textBoxMwType.TabIndex = 13;
            // 
            // buttonOpenFreeDesign
            // 
            this.buttonOpenFreeDesign.Location = new System.Drawing.Point(412, 168);
            this.buttonOpenFreeDesign.Name = "buttonOpenFreeDesign";
            this.buttonOpenFreeDesign.Size = new System.Drawing.Size(150, 24);
            this.buttonOpenFreeDesign.TabIndex = 14;
            this.buttonOpenFreeDesign.Text = "自由枠のデザイン...";
            this.buttonOpenFreeDesign.UseVisualStyleBackColor = true;
            this.buttonOpenFreeDesign.Visible = false;
            this.buttonOpenFreeDesign.Click += new System.EventHandler(this.ButtonOpenFreeDesign_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(274, 199);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(62, 12);
            this.label42.TabIndex = 15;
            this.label42.Text = "カメラ番号";
            // 
            // textBoxCamIdList
            // 
            this.textBoxCamIdList.Location = new System.Drawing.Point(344, 196);
            this.textBoxCamIdList.Name = "textBoxCamIdList";
            this.textBoxCamIdList.Size = new System.Drawing.Size(264, 19);
            this.textBoxCamIdList.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 219);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "（各枠のカメラ番号を「-」でつないだもの）";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(274, 240);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(62, 12);
            this.label43.TabIndex = 18;
            this.label43.Text = "プレビュー";
            // 
            // pictureBoxMwThumbnail
            // 
            this.pictureBoxMwThumbnail.AllowDrop = true;
            this.pictureBoxMwThumbnail.BackColor = System.Drawing.Color.White;
            this.pictureBoxMwThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxMwThumbnail.Location = new System.Drawing.Point(274, 258);
            this.pictureBoxMwThumbnail.Name = "pictureBoxMwThumbnail";
            this.pictureBoxMwThumbnail.Size = new System.Drawing.Size(240, 180);
            this.pictureBoxMwThumbnail.TabIndex = 19;
            this.pictureBoxMwThumbnail.TabStop = false;
            this.pictureBoxMwThumbnail.DragDrop += new System.Windows.Forms.DragEventHandler(this.PictureBoxMwThumbnail_DragDrop);
            this.pictureBoxMwThumbnail.DragOver += new System.Windows.Forms.DragEventHandler(this.PictureBoxMwThumbnail_DragOver);
            this.pictureBoxMwThumbnail.DragLeave += new System.EventHandler(this.PictureBoxMwThumbnail_DragLeave);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(274, 446);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(278, 12);
            this.label38.TabIndex = 20;
            this.label38.Text = "※各枠にカメラ番号を入力します（空欄は未使用）";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(274, 464);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(278, 12);
            this.label39.TabIndex = 21;
            this.label39.Text = "※「今すぐ保存」か「OK」で選択中の登録枠に保存";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label45);
            this.tabPage3.Controls.Add(this.listBoxSeqList);
            this.tabPage3.Controls.Add(this.buttonSeqUp);
            this.tabPage3.Controls.Add(this.buttonSeqDown);
            this.tabPage3.Controls.Add(this.buttonRemoveSeq);
            this.tabPage3.Controls.Add(this.label46);
            this.tabPage3.Controls.Add(this.listBoxSeqMultiWindow);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Controls.Add(this.textBoxSeqSec);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Controls.Add(this.buttonSeqRegist);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.label50);
            this.tabPage3.Controls.Add(this.label59);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(616, 522);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "シーケンス";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 8);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(98, 12);
            this.label45.TabIndex = 0;
            this.label45.Text = "シーケンスの順番";
            // 
            // listBoxSeqList
            // 
            this.listBoxSeqList.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxSeqList.FormattingEnabled = true;
            this.listBoxSeqList.HorizontalScrollbar = true;
            this.listBoxSeqList.IntegralHeight = false;
            this.listBoxSeqList.Location = new System.Drawing.Point(8, 26);
            this.listBoxSeqList.Name = "listBoxSeqList";
            this.listBoxSeqList.Size = new System.Drawing.Size(290, 380);
            this.listBoxSeqList.TabIndex = 1;
            this.listBoxSeqList.SelectedIndexChanged += new System.EventHandler(this.listBoxSeqList_SelectedIndexChanged);
            // 
            // buttonSeqUp
            // 
            this.buttonSeqUp.Location = new System.Drawing.Point(8, 412);
            this.buttonSeqUp.Name = "buttonSeqUp";
            this.buttonSeqUp.Size = new System.Drawing.Size(60, 24);
            this.buttonSeqUp.TabIndex = 2;
            this.buttonSeqUp.Text = "↑ 上へ";
            this.buttonSeqUp.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.buttonSeqUp, "選択中の順番を1つ上へ移動します");
            this.buttonSeqUp.Click += new System.EventHandler(this.ButtonSeqUp_Click);
            // 
            // buttonSeqDown
            // 
            this.buttonSeqDown.Location = new System.Drawing.Point(72, 412);
            this.buttonSeqDown.Name = "buttonSeqDown";
            this.buttonSeqDown.Size = new System.Drawing.Size(60, 24);
            this.buttonSeqDown.TabIndex = 3;
            this.buttonSeqDown.Text = "↓ 下へ";
            this.buttonSeqDown.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.buttonSeqDown, "選択中の順番を1つ下へ移動します");
            this.buttonSeqDown.Click += new System.EventHandler(this.ButtonSeqDown_Click);
            // 
            // buttonRemoveSeq
            // 
            this.buttonRemoveSeq.Location = new System.Drawing.Point(218, 412);
            this.buttonRemoveSeq.Name = "buttonRemoveSeq";
            this.buttonRemoveSeq.Size = new System.Drawing.Size(80, 24);
            this.buttonRemoveSeq.TabIndex = 4;
            this.buttonRemoveSeq.Text = "削除";
            this.buttonRemoveSeq.UseVisualStyleBackColor = true;
            this.buttonRemoveSeq.Click += new System.EventHandler(this.ButtonRemoveSeq_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(310, 8);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(98, 12);
            this.label46.TabIndex = 5;
            this.label46.Text = "表示する分割画面";
            // 
            // listBoxSeqMultiWindow
            // 
            this.listBoxSeqMultiWindow.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxSeqMultiWindow.FormattingEnabled = true;
            this.listBoxSeqMultiWindow.IntegralHeight = false;
            this.listBoxSeqMultiWindow.Location = new System.Drawing.Point(310, 26);
            this.listBoxSeqMultiWindow.Name = "listBoxSeqMultiWindow";
            this.listBoxSeqMultiWindow.Size = new System.Drawing.Size(298, 380);
            this.listBoxSeqMultiWindow.TabIndex = 6;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(310, 417);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(50, 12);
            this.label47.TabIndex = 7;
            this.label47.Text = "表示時間";
            // 
            // textBoxSeqSec
            // 
            this.textBoxSeqSec.Location = new System.Drawing.Point(370, 414);
            this.textBoxSeqSec.Name = "textBoxSeqSec";
            this.textBoxSeqSec.Size = new System.Drawing.Size(40, 19);
            this.textBoxSeqSec.TabIndex = 8;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(414, 417);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(68, 12);
            this.label48.TabIndex = 9;
            this.label48.Text = "秒（5～60）";
            // 
            // buttonSeqRegist
            // 
            this.buttonSeqRegist.Location = new System.Drawing.Point(528, 412);
            this.buttonSeqRegist.Name = "buttonSeqRegist";
            this.buttonSeqRegist.Size = new System.Drawing.Size(80, 24);
            this.buttonSeqRegist.TabIndex = 10;
            this.buttonSeqRegist.Text = "登録";
            this.buttonSeqRegist.UseVisualStyleBackColor = true;
            this.buttonSeqRegist.Click += new System.EventHandler(this.buttonSeqRegist_Click);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 452);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(398, 12);
            this.label41.TabIndex = 11;
            this.label41.Text = "※左で順番を選び、右で分割画面と表示時間を選んで「登録」を押します";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(8, 470);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(326, 12);
            this.label50.TabIndex = 12;
            this.label50.Text = "※「（新規登録枠）」を選んで登録すると末尾に追加します";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 488);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(410, 12);
            this.label59.TabIndex = 13;
            this.label59.Text = "※シーケンスは右クリックメニューの「自動シーケンス表示」で開始します";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBoxBorder);
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.groupBoxCustomButton);
            this.tabPage4.Controls.Add(this.groupBox6);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Controls.Add(this.label53);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(616, 522);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "オプション";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBoxBorder
            // 
            this.groupBoxBorder.Controls.Add(this.label79);
            this.groupBoxBorder.Controls.Add(this.textBoxBorderSize);
            this.groupBoxBorder.Controls.Add(this.label80);
            this.groupBoxBorder.Controls.Add(this.label81);
            this.groupBoxBorder.Controls.Add(this.textBoxBorderColor);
            this.groupBoxBorder.Controls.Add(this.pictureBoxBorderColor);
            this.groupBoxBorder.Controls.Add(this.label82);
            this.groupBoxBorder.Location = new System.Drawing.Point(8, 8);
            this.groupBoxBorder.Name = "groupBoxBorder";
            this.groupBoxBorder.Size = new System.Drawing.Size(296, 104);
            this.groupBoxBorder.TabIndex = 0;
            this.groupBoxBorder.TabStop = false;
            this.groupBoxBorder.Text = "カメラ画像の枠";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 24);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(50, 12);
            this.label79.TabIndex = 0;
            this.label79.Text = "枠の太さ";
            // 
            // textBoxBorderSize
            // 
            this.textBoxBorderSize.Location = new System.Drawing.Point(80, 21);
            this.textBoxBorderSize.Name = "textBoxBorderSize";
            this.textBoxBorderSize.Size = new System.Drawing.Size(40, 19);
            this.textBoxBorderSize.TabIndex = 1;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(126, 24);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(104, 12);
            this.label80.TabIndex = 2;
            this.label80.Text = "ピクセル（0～10）";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(10, 52);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(38, 12);
            this.label81.TabIndex = 3;
            this.label81.Text = "枠の色";
            // 
            // textBoxBorderColor
            // 
            this.textBoxBorderColor.Location = new System.Drawing.Point(80, 49);
            this.textBoxBorderColor.Name = "textBoxBorderColor";
            this.textBoxBorderColor.Size = new System.Drawing.Size(70, 19);
            this.textBoxBorderColor.TabIndex = 4;
            // 
            // pictureBoxBorderColor
            // 
            this.pictureBoxBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxBorderColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBorderColor.Location = new System.Drawing.Point(158, 47);
            this.pictureBoxBorderColor.Name = "pictureBoxBorderColor";
            this.pictureBoxBorderColor.Size = new System.Drawing.Size(40, 23);
            this.pictureBoxBorderColor.TabIndex = 5;
            this.pictureBoxBorderColor.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxBorderColor, "クリックして枠の色を選びます");
            this.pictureBoxBorderColor.Click += new System.EventHandler(this.PictureBoxBorderColor_Click);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(10, 80);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(230, 12);
            this.label82.TabIndex = 6;
            this.label82.Text = "※色の四角をクリックすると色を選べます";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonInterpolation1);
            this.groupBox2.Controls.Add(this.label57);
            this.groupBox2.Controls.Add(this.radioButtonInterpolation2);
            this.groupBox2.Controls.Add(this.label58);
            this.groupBox2.Location = new System.Drawing.Point(312, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(296, 104);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "補間方法";
            // 
            // radioButtonInterpolation1
            // 
            this.radioButtonInterpolation1.AutoSize = true;
            this.radioButtonInterpolation1.Location = new System.Drawing.Point(12, 22);
            this.radioButtonInterpolation1.Name = "radioButtonInterpolation1";
            this.radioButtonInterpolation1.Size = new System.Drawing.Size(128, 16);
            this.radioButtonInterpolation1.TabIndex = 0;
            this.radioButtonInterpolation1.TabStop = true;
            this.radioButtonInterpolation1.Text = "ニアレストネイバー";
            this.radioButtonInterpolation1.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(170, 24);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(50, 12);
            this.label57.TabIndex = 1;
            this.label57.Text = "（軽い）";
            // 
            // radioButtonInterpolation2
            // 
            this.radioButtonInterpolation2.AutoSize = true;
            this.radioButtonInterpolation2.Location = new System.Drawing.Point(12, 46);
            this.radioButtonInterpolation2.Name = "radioButtonInterpolation2";
            this.radioButtonInterpolation2.Size = new System.Drawing.Size(80, 16);
            this.radioButtonInterpolation2.TabIndex = 2;
            this.radioButtonInterpolation2.Text = "バイリニア";
            this.radioButtonInterpolation2.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(170, 48);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(74, 12);
            this.label58.TabIndex = 3;
            this.label58.Text = "（なめらか）";
            // 
            // groupBoxCustomButton
            // 
            this.groupBoxCustomButton.Controls.Add(this.label51);
            this.groupBoxCustomButton.Controls.Add(this.radioButtonCustomButton1);
            this.groupBoxCustomButton.Controls.Add(this.radioButtonCustomButton2);
            this.groupBoxCustomButton.Controls.Add(this.label54);
            this.groupBoxCustomButton.Controls.Add(this.label55);
            this.groupBoxCustomButton.Controls.Add(this.buttonOpenCustomButtonIniFile);
            this.groupBoxCustomButton.Controls.Add(this.label56);
            this.groupBoxCustomButton.Controls.Add(this.labelCustomButtonIni);
            this.groupBoxCustomButton.Controls.Add(this.label18);
            this.groupBoxCustomButton.Location = new System.Drawing.Point(8, 118);
            this.groupBoxCustomButton.Name = "groupBoxCustomButton";
            this.groupBoxCustomButton.Size = new System.Drawing.Size(600, 120);
            this.groupBoxCustomButton.TabIndex = 2;
            this.groupBoxCustomButton.TabStop = false;
            this.groupBoxCustomButton.Text = "カスタムボタン";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 24);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(98, 12);
            this.label51.TabIndex = 0;
            this.label51.Text = "カスタムボタンを";
            // 
            // radioButtonCustomButton1
            // 
            this.radioButtonCustomButton1.AutoSize = true;
            this.radioButtonCustomButton1.Location = new System.Drawing.Point(130, 22);
            this.radioButtonCustomButton1.Name = "radioButtonCustomButton1";
            this.radioButtonCustomButton1.Size = new System.Drawing.Size(44, 16);
            this.radioButtonCustomButton1.TabIndex = 1;
            this.radioButtonCustomButton1.TabStop = true;
            this.radioButtonCustomButton1.Text = "使う";
            this.radioButtonCustomButton1.UseVisualStyleBackColor = true;
            // 
            // radioButtonCustomButton2
            // 
            this.radioButtonCustomButton2.AutoSize = true;
            this.radioButtonCustomButton2.Location = new System.Drawing.Point(200, 22);
            this.radioButtonCustomButton2.Name = "radioButtonCustomButton2";
            this.radioButtonCustomButton2.Size = new System.Drawing.Size(68, 16);
            this.radioButtonCustomButton2.TabIndex = 2;
            this.radioButtonCustomButton2.Text = "使わない";
            this.radioButtonCustomButton2.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 52);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(74, 12);
            this.label54.TabIndex = 3;
            this.label54.Text = "設定ファイル";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(90, 51);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(200, 15);
            this.label55.TabIndex = 4;
            this.label55.Text = "custom_button.ini";
            // 
            // buttonOpenCustomButtonIniFile
            // 
            this.buttonOpenCustomButtonIniFile.Location = new System.Drawing.Point(468, 46);
            this.buttonOpenCustomButtonIniFile.Name = "buttonOpenCustomButtonIniFile";
            this.buttonOpenCustomButtonIniFile.Size = new System.Drawing.Size(120, 24);
            this.buttonOpenCustomButtonIniFile.TabIndex = 5;
            this.buttonOpenCustomButtonIniFile.Text = "設定ファイルを開く";
            this.buttonOpenCustomButtonIniFile.UseVisualStyleBackColor = true;
            this.buttonOpenCustomButtonIniFile.Click += new System.EventHandler(this.ButtonOpenCustomButtonIniFile_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 76);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(26, 12);
            this.label56.TabIndex = 6;
            this.label56.Text = "場所";
            // 
            // labelCustomButtonIni
            // 
            this.labelCustomButtonIni.Location = new System.Drawing.Point(90, 76);
            this.labelCustomButtonIni.Name = "labelCustomButtonIni";
            this.labelCustomButtonIni.Size = new System.Drawing.Size(498, 24);
            this.labelCustomButtonIni.TabIndex = 7;
            this.labelCustomButtonIni.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(326, 12);
            this.label18.TabIndex = 8;
            this.label18.Text = "※ファイルが無いときは、標準の内容で作ってから開きます";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButtonStartDispPosition1);
            this.groupBox6.Controls.Add(this.label60);
            this.groupBox6.Controls.Add(this.radioButtonStartDispPosition2);
            this.groupBox6.Controls.Add(this.label61);
            this.groupBox6.Controls.Add(this.radioButtonStartDispPosition3);
            this.groupBox6.Controls.Add(this.label66);
            this.groupBox6.Controls.Add(this.groupBoxDispPosition);
            this.groupBox6.Controls.Add(this.label67);
            this.groupBox6.Controls.Add(this.labelMyPosition);
            this.groupBox6.Controls.Add(this.label68);
            this.groupBox6.Controls.Add(this.label69);
            this.groupBox6.Location = new System.Drawing.Point(8, 244);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(600, 210);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "起動時の表示位置";
            // 
            // radioButtonStartDispPosition1
            // 
            this.radioButtonStartDispPosition1.AutoSize = true;
            this.radioButtonStartDispPosition1.Location = new System.Drawing.Point(12, 22);
            this.radioButtonStartDispPosition1.Name = "radioButtonStartDispPosition1";
            this.radioButtonStartDispPosition1.Size = new System.Drawing.Size(44, 16);
            this.radioButtonStartDispPosition1.TabIndex = 0;
            this.radioButtonStartDispPosition1.Text = "自動";
            this.radioButtonStartDispPosition1.UseVisualStyleBackColor = true;
            this.radioButtonStartDispPosition1.CheckedChanged += new System.EventHandler(this.RadioButtonStartDispPosition1_CheckedChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(140, 24);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(158, 12);
            this.label60.TabIndex = 1;
            this.label60.Text = "位置と大きさを指定しません";
            // 
            // radioButtonStartDispPosition2
            // 
            this.radioButtonStartDispPosition2.AutoSize = true;
            this.radioButtonStartDispPosition2.Location = new System.Drawing.Point(12, 46);
            this.radioButtonStartDispPosition2.Name = "radioButtonStartDispPosition2";
            this.radioButtonStartDispPosition2.Size = new System.Drawing.Size(68, 16);
            this.radioButtonStartDispPosition2.TabIndex = 2;
            this.radioButtonStartDispPosition2.Text = "指定位置";
            this.radioButtonStartDispPosition2.UseVisualStyleBackColor = true;
            this.radioButtonStartDispPosition2.CheckedChanged += new System.EventHandler(this.RadioButtonStartDispPosition2_CheckedChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(140, 48);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(218, 12);
            this.label61.TabIndex = 3;
            this.label61.Text = "起動時に下の位置と大きさで表示します";
            // 
            // radioButtonStartDispPosition3
            // 
            this.radioButtonStartDispPosition3.AutoSize = true;
            this.radioButtonStartDispPosition3.Location = new System.Drawing.Point(12, 70);
            this.radioButtonStartDispPosition3.Name = "radioButtonStartDispPosition3";
            this.radioButtonStartDispPosition3.Size = new System.Drawing.Size(104, 16);
            this.radioButtonStartDispPosition3.TabIndex = 4;
            this.radioButtonStartDispPosition3.Text = "指定位置に固定";
            this.radioButtonStartDispPosition3.UseVisualStyleBackColor = true;
            this.radioButtonStartDispPosition3.CheckedChanged += new System.EventHandler(this.RadioButtonStartDispPosition3_CheckedChanged);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(140, 72);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(362, 12);
            this.label66.TabIndex = 5;
            this.label66.Text = "動かしたり大きさを変えたりしても、下の位置と大きさに戻します";
            // 
            // groupBoxDispPosition
            // 
            this.groupBoxDispPosition.Controls.Add(this.label62);
            this.groupBoxDispPosition.Controls.Add(this.textBoxStartDispPosX);
            this.groupBoxDispPosition.Controls.Add(this.label70);
            this.groupBoxDispPosition.Controls.Add(this.label63);
            this.groupBoxDispPosition.Controls.Add(this.textBoxStartDispPosY);
            this.groupBoxDispPosition.Controls.Add(this.label71);
            this.groupBoxDispPosition.Controls.Add(this.label64);
            this.groupBoxDispPosition.Controls.Add(this.textBoxStartDispPosW);
            this.groupBoxDispPosition.Controls.Add(this.label72);
            this.groupBoxDispPosition.Controls.Add(this.label65);
            this.groupBoxDispPosition.Controls.Add(this.textBoxStartDispPosH);
            this.groupBoxDispPosition.Controls.Add(this.label73);
            this.groupBoxDispPosition.Location = new System.Drawing.Point(12, 94);
            this.groupBoxDispPosition.Name = "groupBoxDispPosition";
            this.groupBoxDispPosition.Size = new System.Drawing.Size(576, 50);
            this.groupBoxDispPosition.TabIndex = 6;
            this.groupBoxDispPosition.TabStop = false;
            this.groupBoxDispPosition.Text = "位置と大きさ";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 22);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(8, 12);
            this.label62.TabIndex = 0;
            this.label62.Text = "X";
            // 
            // textBoxStartDispPosX
            // 
            this.textBoxStartDispPosX.Location = new System.Drawing.Point(30, 19);
            this.textBoxStartDispPosX.Name = "textBoxStartDispPosX";
            this.textBoxStartDispPosX.Size = new System.Drawing.Size(50, 19);
            this.textBoxStartDispPosX.TabIndex = 1;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(82, 22);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(14, 12);
            this.label70.TabIndex = 2;
            this.label70.Text = "px";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(120, 22);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(8, 12);
            this.label63.TabIndex = 3;
            this.label63.Text = "Y";
            // 
            // textBoxStartDispPosY
            // 
            this.textBoxStartDispPosY.Location = new System.Drawing.Point(140, 19);
            this.textBoxStartDispPosY.Name = "textBoxStartDispPosY";
            this.textBoxStartDispPosY.Size = new System.Drawing.Size(50, 19);
            this.textBoxStartDispPosY.TabIndex = 4;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(192, 22);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(14, 12);
            this.label71.TabIndex = 5;
            this.label71.Text = "px";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(230, 22);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(14, 12);
            this.label64.TabIndex = 6;
            this.label64.Text = "幅";
            // 
            // textBoxStartDispPosW
            // 
            this.textBoxStartDispPosW.Location = new System.Drawing.Point(256, 19);
            this.textBoxStartDispPosW.Name = "textBoxStartDispPosW";
            this.textBoxStartDispPosW.Size = new System.Drawing.Size(50, 19);
            this.textBoxStartDispPosW.TabIndex = 7;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(308, 22);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(14, 12);
            this.label72.TabIndex = 8;
            this.label72.Text = "px";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(346, 22);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(26, 12);
            this.label65.TabIndex = 9;
            this.label65.Text = "高さ";
            // 
            // textBoxStartDispPosH
            // 
            this.textBoxStartDispPosH.Location = new System.Drawing.Point(378, 19);
            this.textBoxStartDispPosH.Name = "textBoxStartDispPosH";
            this.textBoxStartDispPosH.Size = new System.Drawing.Size(50, 19);
            this.textBoxStartDispPosH.TabIndex = 10;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(430, 22);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(14, 12);
            this.label73.TabIndex = 11;
            this.label73.Text = "px";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(12, 154);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(98, 12);
            this.label67.TabIndex = 7;
            this.label67.Text = "現在のメイン画面";
            // 
            // labelMyPosition
            // 
            this.labelMyPosition.AutoSize = true;
            this.labelMyPosition.Location = new System.Drawing.Point(130, 154);
            this.labelMyPosition.Name = "labelMyPosition";
            this.labelMyPosition.Size = new System.Drawing.Size(240, 12);
            this.labelMyPosition.TabIndex = 8;
            this.labelMyPosition.Text = "";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(12, 172);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(266, 12);
            this.label68.TabIndex = 9;
            this.label68.Text = "※メイン画面を動かすと、現在の値も変わります";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(12, 190);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(338, 12);
            this.label69.TabIndex = 10;
            this.label69.Text = "※幅と高さは、メイン画面の最小サイズより小さくできません";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(8, 464);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(326, 12);
            this.label49.TabIndex = 4;
            this.label49.Text = "※オプションの設定は「OK」か「今すぐ保存」で反映します";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(8, 482);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(266, 12);
            this.label53.TabIndex = 5;
            this.label53.Text = "※枠の色は 16 進数の RRGGBB でも入力できます";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox7);
            this.tabPage8.Controls.Add(this.groupBox8);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(616, 522);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "バージョン";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pictureBox1);
            this.groupBox7.Controls.Add(this.label74);
            this.groupBox7.Controls.Add(this.label78);
            this.groupBox7.Controls.Add(this.label75);
            this.groupBox7.Controls.Add(this.labelVersion);
            this.groupBox7.Controls.Add(this.label76);
            this.groupBox7.Controls.Add(this.labelGrade);
            this.groupBox7.Controls.Add(this.label77);
            this.groupBox7.Controls.Add(this.linkLabelHome);
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(600, 130);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "バージョン情報";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ElveLia.Properties.Resources.angel;
            this.pictureBox1.Location = new System.Drawing.Point(16, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label74.Location = new System.Drawing.Point(96, 22);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(70, 19);
            this.label74.TabIndex = 1;
            this.label74.Text = "ElveLia";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(190, 28);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(164, 12);
            this.label78.TabIndex = 2;
            this.label78.Text = "ネットワークカメラ ビューア";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(96, 56);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(62, 12);
            this.label75.TabIndex = 3;
            this.label75.Text = "バージョン";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(190, 56);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(60, 12);
            this.labelVersion.TabIndex = 4;
            this.labelVersion.Text = "";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(96, 78);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(50, 12);
            this.label76.TabIndex = 5;
            this.label76.Text = "グレード";
            // 
            // labelGrade
            // 
            this.labelGrade.AutoSize = true;
            this.labelGrade.Location = new System.Drawing.Point(190, 78);
            this.labelGrade.Name = "labelGrade";
            this.labelGrade.Size = new System.Drawing.Size(60, 12);
            this.labelGrade.TabIndex = 6;
            this.labelGrade.Text = "";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(96, 100);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(74, 12);
            this.label77.TabIndex = 7;
            this.label77.Text = "ホームページ";
            // 
            // linkLabelHome
            // 
            this.linkLabelHome.AutoSize = true;
            this.linkLabelHome.Location = new System.Drawing.Point(190, 100);
            this.linkLabelHome.Name = "linkLabelHome";
            this.linkLabelHome.Size = new System.Drawing.Size(110, 12);
            this.linkLabelHome.TabIndex = 8;
            this.linkLabelHome.TabStop = true;
            this.linkLabelHome.Text = "ホームページを開く";
            this.linkLabelHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHome_LinkClicked);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBoxLicense);
            this.groupBox8.Controls.Add(this.buttonRegistLicense);
            this.groupBox8.Controls.Add(this.buttonRemoveLicense);
            this.groupBox8.Location = new System.Drawing.Point(8, 146);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(600, 250);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "ライセンス";
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.BackColor = System.Drawing.Color.White;
            this.textBoxLicense.Location = new System.Drawing.Point(12, 22);
            this.textBoxLicense.Multiline = true;
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.ReadOnly = true;
            this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLicense.Size = new System.Drawing.Size(576, 180);
            this.textBoxLicense.TabIndex = 0;
            // 
            // buttonRegistLicense
            // 
            this.buttonRegistLicense.Location = new System.Drawing.Point(12, 210);
            this.buttonRegistLicense.Name = "buttonRegistLicense";
            this.buttonRegistLicense.Size = new System.Drawing.Size(150, 28);
            this.buttonRegistLicense.TabIndex = 1;
            this.buttonRegistLicense.Text = "ライセンス登録...";
            this.buttonRegistLicense.UseVisualStyleBackColor = true;
            this.buttonRegistLicense.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // buttonRemoveLicense
            // 
            this.buttonRemoveLicense.Location = new System.Drawing.Point(168, 210);
            this.buttonRemoveLicense.Name = "buttonRemoveLicense";
            this.buttonRemoveLicense.Size = new System.Drawing.Size(150, 28);
            this.buttonRemoveLicense.TabIndex = 2;
            this.buttonRemoveLicense.Text = "ライセンス削除";
            this.buttonRemoveLicense.UseVisualStyleBackColor = true;
            this.buttonRemoveLicense.Click += new System.EventHandler(this.buttonRemoveLicense_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ElveLia.Properties.Resources.picSetting;
            this.pictureBox2.Location = new System.Drawing.Point(8, 562);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(350, 562);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 28);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "今すぐ保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(446, 562);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 28);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(542, 562);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.tabControlSetting);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::ElveLia.Properties.Resources.angel_64;
            this.MaximizeBox = false;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tabControlSetting.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCamID)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxRtsp.ResumeLayout(false);
            this.groupBoxRtsp.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMwThumbnail)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBoxBorder.ResumeLayout(false);
            this.groupBoxBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBorderColor)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxCustomButton.ResumeLayout(false);
            this.groupBoxCustomButton.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBoxDispPosition.ResumeLayout(false);
            this.groupBoxDispPosition.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Runs the settings dialog's camera, multi-window, sequence, option and version tabs. The load
 * handler builds the camera selector buttons and the multi-window camera-ID boxes at run time,
 * fills the lists and combo boxes from GlobalVar, and copies the main form's current options into
 * the controls. selectedCamID is shared by the button, numeric box and copy handlers, and the main
 * form is read and changed through FM. OK and Save Now pick SaveData, SaveMwData, SaveSeq or
 * SaveOption from the selected tab. Camera fields can be copied from another camera, cleared, or
 * exchanged with the clipboard as name,value lines, and the two CGI boxes are rebuilt whenever
 * their stream's type, resolution, fps, stream or codec changes.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Diagnostics;

using System.Drawing;
using System.Drawing.Drawing2D;
using ElveLia.Properties;
using System.Reflection;

namespace ElveLia
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Runs once when the dialog opens. FM and camButtonMax are read here, so they must be
        /// assigned before the form is shown.
        /// </summary>
        private void FormSetting_Load(object sender, EventArgs e)
        {
            // Created first so that the clipboard copy and paste handlers use this same instance
            // to encode and decode the password line.
            CryptoSub = new Crypto(237);


            //ElveLiaの共通設定情報を格納しているini、設定ディレクトリは触りたくない
            iniPath = Application.LocalUserAppDataPath; //  C:\Users\ユーザー\AppData\Local\アプリ名 が返ってくる
            // LocalUserAppDataPath ends in a folder for the application, so cutting at the last
            // backslash puts the INI files in its parent folder. This keeps them in the location
            // ElveLia already uses.
            iniPath = System.IO.Path.GetDirectoryName(iniPath); // 「アプリ名」部分を切り取る
            // Both INI objects use files in the parent folder worked out above. SaveMwData writes
            // its multi-window entries through iniSub.
            iniSub = new IniFile(iniPath + "\\ElveLia.ini");

            iniSubCamList = new IniFile(iniPath + "\\CamList.ini");

            
            // The array is sized to the global cap, but the loop below fills only the first
            // camButtonMax slots.
            buttonsCam = new Button[GlobalVar.CamMaxMax];

            // The clamp keeps the loop below inside the array, which was sized to
            // GlobalVar.CamMaxMax.
            if (camButtonMax > GlobalVar.CamMaxMax) { camButtonMax = GlobalVar.CamMaxMax; }

            //今回はカメラ台数分のボタンを動的に作成し、リスナーも割り当てる
            int w = (int)(this.Width*0.055f);
            // Button width is 5.5% of the form width and height is 70% of that. For example, a
            // 1000-pixel-wide form gives w = 55 and h = (int)38.5 = 38.
            int h = (int)(w*0.7f);
            for (int i = 0; i< camButtonMax; i++)
            {
                //変数宣言
                buttonsCam[i] = new Button();
                buttonsCam[i].Name = "ButtonsCam" + i;
                buttonsCam[i].Text = (i + 1).ToString();
                buttonsCam[i].Size = new System.Drawing.Size(w, h);
                // The buttons sit in one row, each one width to the right of the last. The row
                // starts 3.58 widths from the left edge and a quarter height above labelCam. With
                // w = 55, button 0 is at x = 196 and button 1 at x = 251.
                buttonsCam[i].Location = new Point(i*w + (int)(w*3.58f), labelCam.Top - (int)(h*0.25f));

                buttonsCam[i].TabStop = false; // ボタンにフォーカスをつけないことで余分なボタン描画をさせない

                buttonsCam[i].Font = new System.Drawing.Font(
                        "MS UI Gothic", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                buttonsCam[i].BackColor = Color.WhiteSmoke;
                // Button 1 starts in the highlight colour and the others in WhiteSmoke.
                if (i == 0)
                {
                    buttonsCam[i].BackColor = Color.LightSkyBlue;
                }

                //リスナー
                buttonsCam[i].Click += ButtonsCam_Click;
            }

            //設定画面にメインフォームから持ってきた情報を反映
            this.tabControlSetting.TabPages[0].Controls.AddRange(buttonsCam);
            // The numeric box is limited by the configured camera count, not by the number of
            // buttons created above.
            numericUpDownCamID.Maximum = GlobalVar.CamMax;

            //カメラメーカー入力蘭
            for (int i = 0; i < GlobalVar.CamTypeList.Length; i++)
            {
                // Null entries are skipped, so a combo index need not equal the CamTypeList index.
                if (GlobalVar.CamTypeList[i].CamType != null)
                {
                    comboBoxCamType.Items.Add(GlobalVar.CamTypeList[i].CamType);
                }
            }

            //解像度入力蘭
            string[] resolutions = new string[]{
                        "自動",
                        "1400x1050(4:3)",
                        "1280x960(4:3)",
                        "1024x768(4:3)",
                        "800x600(4:3)",
                        "640x480(4:3)",
                        "480x360(4:3)",
                        "320x240(4:3)",
                        "240x180(4:3)",
                        "160x120(4:3)",
                        "1920x1080(16:9)",
                        "1280x720(16:9)",
                        "800x450(16:9)",
                        "640x360(16:9)",
                        "480x270(16:9)",
                        "320x180(16:9)",
                        "160x90(16:9)",
                        "2048x2048(1:1)",
                        "1920x1920(1:1)",
                        "1440x1440(1:1)",
                        "1200x1200(1:1)",
                        "640x640(1:1)",
                        "320x320(1:1)",
                    };
            // Both streams offer the same list, and its first entry is the automatic choice.
            comboBoxRes.Items.AddRange(resolutions);
            comboBoxRes2.Items.AddRange(resolutions);

            // Called only after the combo boxes are filled, so the selected camera's values are
            // shown against populated lists.
            DisplayForm();
            DisplayCamButton();

            // The main form's multi-window list panel is hidden while this dialog is open.
            FM.panelMultiWindowList.Visible = false;

            //設定画面の表示位置を設定するため、メインフォームの位置を取得
            this.Left = FM.Left + FM.Width / 10;
            // The dialog opens offset by a tenth of the main form's size. For example, a main form
            // at (100,50) sized 1000x600 puts the dialog at (200,110).
            this.Top = FM.Top + FM.Height / 10;            
            
            //マルチウィンドウ表示カメラ設定タブ

            //テキストボックス動的作成
            textBoxCamID = new TextBox[GlobalVar.PicBoxMax];
            // w and h are reused here as the size of each camera-ID box, 20x10 pixels.
            w = 20;
            h = 10;
            
            //マルチウィンドウ欄配置
            for (int i = 0; i < GlobalVar.PicBoxMax; i++)
            {
                //変数宣言
                textBoxCamID[i] = new TextBox();
                textBoxCamID[i].Name = "TextBoxCamID" + i;
                textBoxCamID[i].Text = (i + 1).ToString();
                textBoxCamID[i].Size = new System.Drawing.Size(w, h);
                // The boxes are placed three per row over the thumbnail. For example, i = 4 gives
                // (20,10) and i = 8 gives (40,20).
                textBoxCamID[i].Location = new System.Drawing.Point(i % 3 * w, i / 3 * h);

                textBoxCamID[i].TabStop = true;
                textBoxCamID[i].Font = new System.Drawing.Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                textBoxCamID[i].BackColor = Color.White;
                // Every box starts hidden. SaveMwData stops at the first hidden box, so the
                // visible ones must run unbroken from index 0.
                textBoxCamID[i].Visible = false;
            }

            //テキストボックスの配置
            this.pictureBoxMwThumbnail.Controls.AddRange(textBoxCamID);
            pictureBoxMwThumbnail.AllowDrop = true;

            listBoxMultiWindow.Items.Clear();
            for (int i = 0; i < GlobalVar.MultiWindowMax; i++)
            {
                // Each row is "<NN> ", then the type padded to 5 characters, then the name padded
                // to 24 bytes. TabControlSetting_SelectedIndexChanged and SaveMwData build rows
                // the same way, so keep all three in step.
                string s0 = "<" + (i+1).ToString("00") + "> ";
                string s1 = string.Format("{0,-5}", GlobalVar.MultiWindowList[i].MultiWindowType) + GlobalVar.PaddingInBytes(GlobalVar.MultiWindowList[i].Name, 24);
                // A row whose type is null or empty shows the unregistered label in place of the
                // type and name.
                if (GlobalVar.MultiWindowList[i].MultiWindowType == null || GlobalVar.MultiWindowList[i].MultiWindowType == "") { s1 = "（未登録）"; }
                listBoxMultiWindow.Items.Add(s0 + s1);
            }


            //ImageListに登録する画像は、デザイナ部分でアイコンの大きさを 32 x 24 にしておいて

            imageListMw.Images.Clear();
            // The order of Add calls sets each image's index, and the ListView items below refer
            // to those indices.
            imageListMw.Images.Add(Resources.picS01);
            imageListMw.Images.Add(Resources.picS02H);
            imageListMw.Images.Add(Resources.picS02V);
            imageListMw.Images.Add(Resources.picS04);
            imageListMw.Images.Add(Resources.picS1_5);
            imageListMw.Images.Add(Resources.picS09);

            //ListViewに登録するアイテムは、Familyと、そのFamilyの何番目かだけで良いかと
            listViewMwType.Items.Add("1x1", 0);
            listViewMwType.Items.Add("2x1", 1);
            listViewMwType.Items.Add("1x2", 2);
            listViewMwType.Items.Add("2x2", 3);
            listViewMwType.Items.Add("1+5", 4);
            listViewMwType.Items.Add("3x3", 5);

            //ここでは、その登録の順番を採用する
            var n = 6;
            //4x4以上の格子型はカメラが多数台あることが条件
            if (GlobalVar.CamMax > 4)
            {
                // The 4x4 layout is offered only with more than four cameras. It takes index 6 and
                // moves n to 7.
                imageListMw.Images.Add(Resources.picS16);
                listViewMwType.Items.Add("4x4", n);
                n++;
            }

            //「自由枠」専用アイコンは追加配置です。
            imageListMw.Images.Add(Resources.picSFree);
            // Free always points at the image added just before it: index 7 with 4x4 and index 6
            // without it.
            listViewMwType.Items.Add("Free", n);
            

            listViewMwType.LargeImageList = imageListMw;

            textBoxBorderSize.Text = GlobalVar.BorderSize.ToString();

            pictureBoxBorderColor.BackColor = FM.panelCamMain.BackColor;
            // ToArgb gives AARRGGBB, "X8" writes eight hex digits, and Substring(2) drops the
            // alpha. Opaque red becomes "FFFF0000" and then "FF0000".
            textBoxBorderColor.Text = pictureBoxBorderColor.BackColor.ToArgb().ToString("X8").Substring(2);


            //カスタムボタンに関する設定

            if (FM.useCustomButton)
            {    
                radioButtonCustomButton1.Checked = true; //使う
            }
            else
            {
                radioButtonCustomButton2.Checked = true; //使わない
            }
            // The label shows the folder that holds the INI files, worked out at the top of this
            // handler.
            labelCustomButtonIni.Text = iniPath;

            //補間処理

            if (FM.interpolationMode == "NEARESTNEIGHBOR")
            {
                radioButtonInterpolation1.Checked = true; //使う
            }
            else
            {
                radioButtonInterpolation2.Checked = true; //使わない
            }


            //起動位置

            if (FM.startDisplayMode == "AUTO")
            {
                radioButtonStartDispPosition1.Checked = true;
                groupBoxDispPosition.Enabled = false;
            }
            else if (FM.startDisplayMode == "FIX")
            {
                radioButtonStartDispPosition2.Checked = true;
                groupBoxDispPosition.Enabled = true;
            }
            else if (FM.startDisplayMode == "FIXFORCE")
            {
                radioButtonStartDispPosition3.Checked = true;
                groupBoxDispPosition.Enabled = true;
            }

            // The stored start rectangle is shown whatever the start mode is.
            textBoxStartDispPosX.Text = GlobalVar.StartPosition.X.ToString();
            textBoxStartDispPosY.Text = GlobalVar.StartPosition.Y.ToString();
            textBoxStartDispPosW.Text = GlobalVar.StartPosition.Width.ToString();
            textBoxStartDispPosH.Text = GlobalVar.StartPosition.Height.ToString();

            //バージョン情報
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // The version shown is the file version of the running assembly.
            labelVersion.Text = fv.FileVersion;
        }

        /// <summary>
        /// ButtonOK_Click sets DialogResult to OK before calling Close, and that is what makes the
        /// save branch below run. ButtonCancel_Click closes without setting it.
        /// </summary>
        private void FormSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing saves the camera tab only after OK; Cancel and the window's close button
            // drop the edits. The 0 passed afterwards tells the main form that no particular
            // camera was chosen here.
            if (this.DialogResult == DialogResult.OK)
            {
                this.SaveData(true);
            }
            FM.ChangeMultiWindowFromFormSetting(0);
        }

        /// <summary>
        /// Each list is rebuilt whenever its tab is shown, so it reflects saves made on other tabs.
        /// Indices 0 to 4 match the order of the tab pages.
        /// </summary>
        private void TabControlSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            //カメラ一覧
            if (tabControlSetting.SelectedIndex == 1)
            {
                // カメラリストの更新
                listBoxCam.Items.Clear();
                // CamList is read from 1 to CamMax inclusive, so camera IDs here are 1-based.
                for (int i = 1; i <= GlobalVar.CamMax; i++)
                {
                    string idText = "[" + i.ToString() + "] ";
                    string addressText = GlobalVar.PaddingInBytes(GlobalVar.CamList[i].URL + ":" + GlobalVar.CamList[i].Port, 30);
                    string titleText = GlobalVar.PaddingInBytes(GlobalVar.CamList[i].Title, 24);
                    // A camera with an empty URL shows only its "[n] " prefix.
                    if (GlobalVar.CamList[i].URL == "") { addressText = ""; titleText = ""; }

                    listBoxCam.Items.Add(idText + addressText + titleText);
                }
            }

            //シーケンス
            if (tabControlSetting.SelectedIndex == 2)
            {
                // シーケンスリストの更新
                listBoxSeqList.Items.Clear();
                for (int i = 0; i < GlobalVar.MultiWindowMax; i++)
                {
                    // Only entries with a positive time are listed. The new-entry row appears only
                    // when the last slot is empty, so empty slots in the middle add no row.
                    if (GlobalVar.SeqList[i].SeqSec > 0)
                    {
                        // MultiWindowIndex is 1-based. For example, 3 gives n = 2 for the array
                        // and is shown as "<3>".
                        int n = GlobalVar.SeqList[i].MultiWindowIndex -1 ;//千鳥格納用[：-1]
                        string ss1 = GlobalVar.SeqList[i].SeqSec.ToString() + "秒 ";
                        ss1 += "<" + (n+1).ToString() + "> " + GlobalVar.MultiWindowList[n].MultiWindowType + " " + GlobalVar.MultiWindowList[n].Name;
                        listBoxSeqList.Items.Add(ss1);
                    }
                    else if (i == GlobalVar.MultiWindowMax - 1) //追加登録枠だけ表示する
                    {
                        listBoxSeqList.Items.Add("（新規登録枠）");
                    }
                }

                //マルチウィンドウリストの更新
                listBoxSeqMultiWindow.Items.Clear();
                for (int i = 0; i < GlobalVar.MultiWindowMax; i++)
                {
                    // Same row format as in FormSetting_Load.
                    string mwKey = "<" + (i + 1).ToString("00") + "> ";
                    string mwValue = string.Format("{0,-5}", GlobalVar.MultiWindowList[i].MultiWindowType) + GlobalVar.PaddingInBytes(GlobalVar.MultiWindowList[i].Name, 24);
                    if (GlobalVar.MultiWindowList[i].MultiWindowType == null || GlobalVar.MultiWindowList[i].MultiWindowType == "") { mwValue = "（未登録）"; }
                    listBoxSeqMultiWindow.Items.Add(mwKey + mwValue);
                }
            }

            //オプションタブ
            if (tabControlSetting.SelectedIndex == 3)
            {
                // Shows the main form's current bounds, for example "X=100 Y=50  W=1000 H=600".
                labelMyPosition.Text = "X="+ FM.Left +" Y=" +FM.Top+ "  W=" +FM.Width + " H=" + FM.Height;
            }

            //バージョンタブ
            if (tabControlSetting.SelectedIndex == 4)
            {
                DispLicenseInfo();
            }        
        }

        /// <summary>
        /// The button text is the 1-based camera number, so parsing it gives the camera ID.
        /// </summary>
        private void ButtonsCam_Click(object sender, EventArgs e)
        {
            // 表示カメラ選択ボタン
            int selectButtonNum = int.Parse(((Button)sender).Text);
            if (this.selectedCamID != selectButtonNum)
            {
                this.selectedCamID = selectButtonNum;
            }

            // Setting Value raises NumericUpDownCamID_ValueChanged. selectedCamID was already
            // updated above, so that handler's guard skips a second redraw.
            this.numericUpDownCamID.Value = selectedCamID;

            DisplayCamButton();
            DisplayForm();

            // The buttons have TabStop off, so focus moves to the numeric box instead.
            numericUpDownCamID.Focus();
        }


        /// <summary>
        /// OK saves only the active tab. The option tab also makes the main form recheck its custom
        /// buttons. Setting DialogResult to OK then makes FormSetting_FormClosing call
        /// SaveData(true) as well.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // OKボタン
            if (tabControlSetting.SelectedIndex == 0)
            {
                this.SaveData(true);
            }
            else if (tabControlSetting.SelectedIndex == 1)
            {
                this.SaveMwData();
            }
            else if (tabControlSetting.SelectedIndex == 2)
            {
                this.SaveSeq();
            }
            else if (tabControlSetting.SelectedIndex == 3)
            {
                this.SaveOption();
                FM.CheckDispCustomButton();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancelボタン
            this.Close();
        }
        
        /// <summary>
        /// Save Now saves the active tab without closing. The button stays disabled for about 300
        /// ms while a background sleep runs, which blocks rapid repeat clicks and keeps the UI
        /// thread free.
        /// </summary>
        private async void ButtonSave_Click(object sender, EventArgs e)
        {
            buttonSave.Enabled = false;
            // SaveNowボタン
            if (tabControlSetting.SelectedIndex == 0)
            {
                this.SaveData(true);
                // Unlike the close handler, this passes the selected camera to the main form.
                FM.ChangeMultiWindowFromFormSetting(selectedCamID);
            }
            else if (tabControlSetting.SelectedIndex == 1)
            {
                this.SaveMwData();
            }
            else if (tabControlSetting.SelectedIndex == 2)
            {
                this.SaveSeq();
            }
            else if (tabControlSetting.SelectedIndex == 3)
            {
                this.SaveOption();
                FM.CheckDispCustomButton();
            }
            await Task.Run(() => { System.Threading.Thread.Sleep(300); });
            buttonSave.Enabled = true;
        }

        /// <summary>
        /// Rebuilds both CGI strings, but the second is cleared when no second resolution is
        /// chosen.
        /// </summary>
        private void ButtonStandardCGI_Click(object sender, EventArgs e)
        {
            // Standard CGIボタン
            textBoxCGI.Text = GetCamCgi();
            if (comboBoxRes2.Text == "")
            {
                textBoxCGI2.Text = "";
            }
            else
            {
                textBoxCGI2.Text = GetCamCgi2();
            }
        }

        /// <summary>
        /// Each handler from here down to TextBoxStream2_TextChanged rebuilds only its own stream's
        /// CGI box. Controls without the 2 suffix feed textBoxCGI through GetCamCgi, and those with
        /// it feed textBoxCGI2 through GetCamCgi2. Any hand edit in those boxes is overwritten.
        /// </summary>
        private void ComboBoxCamType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Camera Typeコンボボックス変更
            textBoxCGI.Text = GetCamCgi();
        }

        private void ComboBoxRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolutionコンボボックス変更
            textBoxCGI.Text = GetCamCgi();
        }

        private void ComboBoxRes2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolutionコンボボックス変更
            textBoxCGI2.Text = GetCamCgi2();
        }

        private void TextBoxFps_TextChanged(object sender, EventArgs e)
        {
            // FPSテキストボックス変更
            textBoxCGI.Text = GetCamCgi();
        }

        private void TextBoxFps2_TextChanged(object sender, EventArgs e)
        {
            // FPSテキストボックス変更
            textBoxCGI2.Text = GetCamCgi2();
        }

        private void TextBoxStream_TextChanged(object sender, EventArgs e)
        {
            // streamテキストボックス変更
            textBoxCGI.Text = GetCamCgi();
        }

        private void TextBoxStream2_TextChanged(object sender, EventArgs e)
        {
            // streamテキストボックス変更
            textBoxCGI2.Text = GetCamCgi2();
        }

        /// <summary>
        /// The guard stops a second redraw when ButtonsCam_Click has already set selectedCamID. The
        /// decimal Value is cast to an int camera ID.
        /// </summary>
        private void NumericUpDownCamID_ValueChanged(object sender, EventArgs e)
        {
            // Display CameraIDの上下キー変更
            if (this.selectedCamID != numericUpDownCamID.Value)
            {
                this.selectedCamID = (int)numericUpDownCamID.Value; // 選択中カメラの切替
                DisplayCamButton();
                DisplayForm();
            }
        }
        
        /// <summary>
        /// Fills the camera fields from camera sourceCamID, or clears them when the ID is 0 or
        /// less. For example, Copy Previous on camera 1 passes 0 and so clears. Only the controls
        /// change; GlobalVar keeps its data until a save.
        /// </summary>
        private void CopyCamDataToNow(int sourceCamID)
        {
            if (sourceCamID > 0)
            {
                //指定のカメラの情報で画面を更新
                comboBoxCamType.Text = GlobalVar.CamList[sourceCamID].CamType;
                textBoxURL.Text = GlobalVar.CamList[sourceCamID].URL;
                textBoxPort.Text = GlobalVar.CamList[sourceCamID].Port;
                textBoxTitle.Text = GlobalVar.CamList[sourceCamID].Title;

                comboBoxRes.Text = GlobalVar.CamList[sourceCamID].Res;
                textBoxFps.Text = GlobalVar.CamList[sourceCamID].Fps;
                textBoxStream.Text = GlobalVar.CamList[sourceCamID].Stream;
                // A stored codec or RTSP value that matches none of the listed strings leaves
                // those radio buttons as they were.
                if (GlobalVar.CamList[sourceCamID].Codec == "MJPEG")
                {
                    radioButtonCodec1_1.Checked = true;
                }
                else if (GlobalVar.CamList[sourceCamID].Codec == "H.264")
                {
                    radioButtonCodec1_2.Checked = true;
                }
                else if (GlobalVar.CamList[sourceCamID].Codec == "H.265")
                {
                    radioButtonCodec1_3.Checked = true;
                }

                if (GlobalVar.CamList[sourceCamID].Rtsp == "TCP")
                {
                    radioButtonRtsp1.Checked = true;
                }
                else if (GlobalVar.CamList[sourceCamID].Rtsp == "UDP")
                {
                    radioButtonRtsp2.Checked = true;
                }
                else if (GlobalVar.CamList[sourceCamID].Rtsp == "UDP_MULTICAST")
                {
                    radioButtonRtsp3.Checked = true;
                }
                else if (GlobalVar.CamList[sourceCamID].Rtsp == "HTTP")
                {
                    radioButtonRtsp4.Checked = true;
                }
                textBoxPortRtsp.Text = GlobalVar.CamList[sourceCamID].PortRtsp;

                comboBoxRes2.Text = GlobalVar.CamList[sourceCamID].Res2;
                textBoxFps2.Text = GlobalVar.CamList[sourceCamID].Fps2;
                textBoxStream2.Text = GlobalVar.CamList[sourceCamID].Stream2;
                if (GlobalVar.CamList[sourceCamID].Codec2 == "MJPEG")
                {
                    radioButtonCodec2_1.Checked = true;
                }
                else if (GlobalVar.CamList[sourceCamID].Codec2 == "H.264")
                {
                    radioButtonCodec2_2.Checked = true;
                }
                else if (GlobalVar.CamList[sourceCamID].Codec2 == "H.265")
                {
                    radioButtonCodec2_3.Checked = true;
                }

                textBoxUser.Text = GlobalVar.CamList[sourceCamID].User;
                textBoxPass.Text = GlobalVar.CamList[sourceCamID].Pass;
                // The CGI boxes are filled last because setting the type, resolution, fps and
                // stream above fires their change handlers, which rebuild the CGI text. Filling
                // them last keeps the stored strings.
                textBoxCGI.Text = GlobalVar.CamList[sourceCamID].CGI;
                textBoxCGI2.Text = GlobalVar.CamList[sourceCamID].CGI2;
            }
            else
            {
                //指定のカメラ情報がエラーなので、画面をクリア
                comboBoxCamType.Text = "";
                textBoxURL.Text = "";
                textBoxPort.Text = "";
                textBoxTitle.Text = "";

                comboBoxRes.Text = "";
                textBoxFps.Text = "";
                textBoxStream.Text = "";
                // Clearing resets both codecs to MJPEG and RTSP to TCP. Setting Checked in code
                // does not raise Click, so the codec Click handlers do not update groupBoxRtsp
                // here.
                radioButtonCodec1_1.Checked = true;
                radioButtonRtsp1.Checked = true;
                textBoxPortRtsp.Text = "";

                comboBoxRes2.Text = "";
                textBoxFps2.Text = "";
                textBoxStream2.Text = "";
                radioButtonCodec2_1.Checked = true;

                textBoxUser.Text = "";
                textBoxPass.Text = "";
                textBoxCGI.Text = "";
                textBoxCGI2.Text = "";
            }
        }

        private void ButtonCopyClear_Click(object sender, EventArgs e)
        {
            //カメラクリアボタン
            CopyCamDataToNow(0);
        }

        private void ButtonCopyCam1_Click(object sender, EventArgs e)
        {
            //カメラ１コピーボタン
            CopyCamDataToNow(1);
        }

        private void ButtonCopyPrev_Click(object sender, EventArgs e)
        {
            //１つ前コピーボタン
            CopyCamDataToNow(this.selectedCamID - 1);
        }

        /// <summary>
        /// Writes a header line starting with "#" and then one "Name,value" line per field,
        /// separated by CRLF. Codec, Rtsp and Codec2 come from the stored entry for selectedCamID,
        /// not from the radio buttons. The password is written through CryptoSub.EncryptToBase64.
        /// </summary>
        private void ButtonCopy_Click(object sender, EventArgs e)
        {
            //選択中カメラ情報をクリップボードにコピーする
            string crlf = "\r\n";
            Clipboard.SetText(
            "# ElveLia カメラ設定情報" + crlf +
            "CamID," + this.selectedCamID.ToString() + crlf +
            "CamType," + comboBoxCamType.Text + crlf +
            "URL," + textBoxURL.Text + crlf +
            "Port," + textBoxPort.Text + crlf +
            "Title," + textBoxTitle.Text + crlf +
            "Res," + comboBoxRes.Text + crlf +
            "Fps," + textBoxFps.Text + crlf +
            "Stream," + textBoxStream.Text + crlf +
            "Codec," + GlobalVar.CamList[this.selectedCamID].Codec + crlf +
            "Rtsp," + GlobalVar.CamList[this.selectedCamID].Rtsp + crlf +
            "PortRtsp," + textBoxPortRtsp.Text + crlf +
            "Res2," + comboBoxRes2.Text + crlf +
            "Fps2," + textBoxFps2.Text + crlf +
            "Stream2," + textBoxStream2.Text + crlf +
            "Codec2," + GlobalVar.CamList[this.selectedCamID].Codec2 + crlf +
            "User," + textBoxUser.Text + crlf +
            "Pass," + CryptoSub.EncryptToBase64(textBoxPass.Text) + crlf +
            "CGI," + textBoxCGI.Text + crlf +
            "CGI2," + textBoxCGI2.Text + crlf
            );
        }

        private void ButtonPaste_Click(object sender, EventArgs e)
        {
            //クリップボードからカメラ情報を貼り付ける
            if (!Clipboard.ContainsText())
            {
                return;
            }

            //クリップボードから情報を取得
            string cb = Clipboard.GetText();
            // Rows must be CRLF-separated, as ButtonCopy_Click writes them. The header line has no
            // comma and is skipped below, and the CamID line matches no name, so pasting never
            // changes the selected camera.
            string[] rows = cb.Split(new string[] { "\r\n" }, StringSplitOptions.None); //改行で１行ずつの配列にして引き出す
            if (rows.Length > 0)
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    // Only the first comma splits name from value, so a URL, CGI or title
                    // containing a comma is kept whole.
                    string[] items = rows[i].Split(new char[] { ',' }, 2); //カンマで０：項目名、１：項目の中身、に分離
                    if (items.Length > 1)
                    {
                        // Names are matched without regard to case, but values are used as they
                        // are. Unknown names are ignored, and a repeated name keeps its last
                        // value.
                        string item = items[0].ToUpper();
                        string val = items[1];
                        if (item == "CAMTYPE") { comboBoxCamType.Text = val; }
                        if (item == "URL") { textBoxURL.Text = val; }
                        if (item == "PORT") { textBoxPort.Text = val; }
                        if (item == "RES") { comboBoxRes.Text = val; }
                        if (item == "RES2") { comboBoxRes2.Text = val; }
                        if (item == "FPS") { textBoxFps.Text = val; }
                        if (item == "FPS2") { textBoxFps2.Text = val; }
                        if (item == "STREAM") { textBoxStream.Text = val; }
                        if (item == "STREAM2") { textBoxStream2.Text = val; }
                        if (item == "CODEC")
                        {
                            // Each radio button is set from its own comparison. A value that
                            // matches none of them leaves all three unchecked.
                            radioButtonCodec1_1.Checked = val.ToUpper() == "MJPEG";
                            radioButtonCodec1_2.Checked = val.ToUpper() == "H.264";
                            radioButtonCodec1_3.Checked = val.ToUpper() == "H.265";
                        }
                        if (item == "CODEC2")
                        {
                            radioButtonCodec2_1.Checked = val.ToUpper() == "MJPEG";
                            radioButtonCodec2_2.Checked = val.ToUpper() == "H.264";
                            radioButtonCodec2_3.Checked = val.ToUpper() == "H.265";
                        }
                        if (item == "RTSP")
                        {
                            radioButtonRtsp1.Checked = val.ToUpper() == "TCP";
                            radioButtonRtsp2.Checked = val.ToUpper() == "UDP";
                            radioButtonRtsp3.Checked = val.ToUpper() == "UDP_MULTICAST";
                            radioButtonRtsp4.Checked = val.ToUpper() == "HTTP";
                        }
                        if (item == "PORTRTSP") { textBoxPortRtsp.Text = val; }
                        if (item == "USER") { textBoxUser.Text = val; }
                        if (item == "PASS")
                        {
                            if (val.Length > 20) //長さでクリアのパスワード桁数を判定、20文字超えは暗号化されているとします。  
                            {
                                textBoxPass.Text = CryptoSub.DecryptFromBase64(val);
                            }
                            else
                            {
                                textBoxPass.Text = val;
                            }
                        }
                        if (item == "TITLE") { textBoxTitle.Text = val; }
                        // Changing the type, resolution, fps or stream rebuilds the CGI boxes
                        // through their handlers. A pasted CGI value therefore lasts only if its
                        // line comes after those fields, as in the order ButtonCopy_Click writes.
                        if (item == "CGI") { textBoxCGI.Text = val; }
                        if (item == "CGI2") { textBoxCGI2.Text = val; }
                    }
                }
            }
        }

        /// <summary>
        /// The RTSP group is disabled only when both streams are MJPEG. Choosing H.264 or H.265 for
        /// either stream enables it.
        /// </summary>
        private void RadioButtonCodec1_1_Click(object sender, EventArgs e)
        {
            //Codec1-MJPEG
            if (radioButtonCodec2_1.Checked == true)
            {
                this.groupBoxRtsp.Enabled = false;
            }

            // Camera Codecラジオボタンをクリック
            textBoxCGI.Text = GetCamCgi();
        }

        private void RadioButtonCodec1_2_Click(object sender, EventArgs e)
        {
            //Codec1-H.264
            this.groupBoxRtsp.Enabled = true;

            // Camera Codecラジオボタンをクリック
            textBoxCGI.Text = GetCamCgi();
        }

        private void RadioButtonCodec1_3_Click(object sender, EventArgs e)
        {
            //Codec1-H.265
            this.groupBoxRtsp.Enabled = true;

            // Camera Codecラジオボタンをクリック
            textBoxCGI.Text = GetCamCgi();
        }

        /// <summary>
        /// Mirror of RadioButtonCodec1_1_Click: the RTSP group is disabled only if stream 1 is
        /// MJPEG too.
        /// </summary>
        private void RadioButtonCodec2_1_Click(object sender, EventArgs e)
        {
            //Codec2-MJPEG
            if (radioButtonCodec1_1.Checked == true)
            {
                this.groupBoxRtsp.Enabled = false;
            }

            // Camera Codecラジオボタンをクリック
            textBoxCGI2.Text = GetCamCgi2();
        }

        private void RadioButtonCodec2_2_Click(object sender, EventArgs e)
        {
            //Codec2-H.264
            this.groupBoxRtsp.Enabled = true;

            // Camera Codecラジオボタンをクリック
            textBoxCGI2.Text = GetCamCgi2();
        }

        private void RadioButtonCodec2_3_Click(object sender, EventArgs e)
        {
            //Codec2-H.265
            this.groupBoxRtsp.Enabled = true;

            // Camera Codecラジオボタンをクリック
            textBoxCGI2.Text = GetCamCgi2();
        }

        /// <summary>
        /// Saves the selected multi-window entry. It reads the name, type and camera-ID boxes,
        /// clamps the IDs, and builds a hyphen-joined camera list. Image effects are kept for slots
        /// whose camera stayed the same and reset for the others. Then it updates GlobalVar, the
        /// INI entry and the list row, and tells the main form. It returns without saving when no
        /// row is selected.
        /// </summary>
        private void SaveMwData()
        {
            //リミットチェック
            if (listBoxMultiWindow.SelectedIndex < 0 ) { return; } //何も選択されていなければ抜ける
            
            int n = listBoxMultiWindow.SelectedIndex;

            //テキストボックスの表示情報を、共有変数に格納

            //多層ウィンドウの名称
            string mwName = GlobalVar.RemoveCtrlCharacter(textBoxMwName.Text);
            textBoxMwName.Text = mwName;

            //多層ウィンドウの型
            string mwType = textBoxMwType.Text;

            //カメラ接続情報

            string cameraList = "";
            for (int i=0; i < GlobalVar.PicBoxMax; i++)
            {
                // Only the visible boxes count. An empty box adds an empty slot between hyphens.
                if (textBoxCamID[i].Visible == false ) { break; }

                string s = "";
                if (textBoxCamID[i].Text != "")
                {
                    int camIdNow;
                    // Out-of-range IDs are clamped. For example, "abc" and "0" become 1, and "99"
                    // with CamMax 8 becomes 8. The box is rewritten with the clamped value.
                    if ( !(Int32.TryParse(textBoxCamID[i].Text, out camIdNow)) ) { camIdNow = 1; } //パース失敗→１
                    if (camIdNow < 1) { camIdNow = 1; }
                    if (camIdNow > GlobalVar.CamMax) { camIdNow = GlobalVar.CamMax; }
                    s = camIdNow.ToString();
                    textBoxCamID[i].Text = s;
                }
                cameraList += s;
                cameraList += "-";
            }

            //「2-1-2-4--------------」のように、後ろにハイフンだけ長く残る可能性があるので、後ろのハイフンだけ整理
            if (cameraList.Length > 0)
            {
                // Only trailing hyphens are removed. For example, boxes "2","","3" give "2--3-",
                // which becomes "2--3" and keeps the middle gap.
                for (int i = cameraList.Length - 1; i >= 0; i--)
                {
                    if ( (cameraList.Substring(i, 1) != "-")) { break; }
                    cameraList = cameraList.Substring(0, i);
                }
            }
            textBoxCamIdList.Text = cameraList;


            //カメラを取り換えた位置の確認
            bool[] slotChanged = new bool[GlobalVar.PicBoxMax]; //すべてのメモリが存在していれば、最悪このサイズ

            // A slot counts as unchanged only if its old and new IDs are the same string at the
            // same position. Old "1-2-3" and new "1-4" give slot 0 unchanged, while slots 1, 2 and
            // later count as changed.
            string[] oldIds = GlobalVar.MultiWindowList[n].CameraList.Split(new char[] {'-'});
            string[] newIds = cameraList.Split(new char[] { '-' });

            for (int i = 0; i < GlobalVar.PicBoxMax; i++)
            {
                slotChanged[i] = true; //取り換えた可能性高、に設定
                
                if (i < oldIds.Length && i < newIds.Length)
                {
                    if (oldIds[i] == newIds[i])
                    {
                        slotChanged[i] = false; //変えていないので同じ物のまま、に設定
                    }
                }
            }

            //多層フォームの情報を配列に反映
            GlobalVar.MultiWindowList[n].MultiWindowType = mwType;
            GlobalVar.MultiWindowList[n].CameraList = cameraList;
            GlobalVar.MultiWindowList[n].Name = mwName;


            //補正データ
            var effects = GlobalVar.MultiWindowList[n].ImageEffect;

            //INIファイルへの設定値格納　--------------------------------------------------
            string displayInfo;//ディスプレイ情報
            
            displayInfo = "";
            for (int i = 0; i < GlobalVar.PicBoxMax; i++)
            {
                // Changed slots get their effects zeroed. An unchanged slot is written only if its
                // brightness, contrast or zoom is non-zero. For example, slot 2 with brightness 10
                // and the rest zero writes "PIC=2&BR=10&CT=0&ZM=0&ZX=0&ZY=0".
                if (slotChanged[i])
                {
                    //いったん初期化
                    effects[i].Brightness = 0;
                    effects[i].Contrast = 0;
                    effects[i].ZoomMagnification = 0;
                    effects[i].ZoomBaseX = 0;
                    effects[i].ZoomBaseY = 0;
                }
                else
                {
                    if ((effects[i].Brightness != 0) || (effects[i].Contrast != 0) || (effects[i].ZoomMagnification != 0))
                    {
                        displayInfo += "PIC=" + i;
                        displayInfo += "&BR=" + effects[i].Brightness;
                        displayInfo += "&CT=" + effects[i].Contrast;
                        displayInfo += "&ZM=" + effects[i].ZoomMagnification;
                        displayInfo += "&ZX=" + effects[i].ZoomBaseX;
                        displayInfo += "&ZY=" + effects[i].ZoomBaseY;
                        displayInfo += ":";
                    }
                }
            }
            // Entries are joined by ":", and the trailing separator is removed.
            if (displayInfo.Length > 0)
            {
                if (displayInfo.Substring(displayInfo.Length - 1, 1) == ":")
                {
                    displayInfo = displayInfo.Substring(0, displayInfo.Length - 1);
                }
            }

            // The stored value is "type,cameraList,name", with the effects string added only when
            // it is non-empty, for example "2x2,1-2-3-4,Hall". The key uses the 0-based row index,
            // so row <01> is MULTIWINDOW0.
            string iniValue = mwType + "," + cameraList; //モードとマルチウィンドウのみ
            iniValue = iniValue + "," + mwName;
            if (displayInfo.Length > 0)
            {
                iniValue = iniValue + "," + displayInfo; // ディスプレイ情報
            }
            iniSub["MULTIWINDOW", "MULTIWINDOW" + n] = iniValue;


            string s0;
            s0 = "<" + (n + 1).ToString("00") + "> ";
            string s1 = string.Format("{0,-5}", GlobalVar.MultiWindowList[n].MultiWindowType) + GlobalVar.PaddingInBytes(GlobalVar.MultiWindowList[n].Name, 24);
            if (GlobalVar.MultiWindowList[n].MultiWindowType == null || GlobalVar.MultiWindowList[n].MultiWindowType == "") { s1 = "（未登録）"; }
            // Only the saved row is replaced, using the same format as at load.
            listBoxMultiWindow.Items[n] = s0 + s1;
            // Set before ChangeMultiWindow is called, so that call sees the saved entry's index.
            FM.selectedMultiWindow = n;

            FM.ChangeMultiWindow("", "");

        }
    }
}

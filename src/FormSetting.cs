/*
 * Edits the per-camera connection settings held in the shared GlobalVar.CamList array, one camera
 * at a time, chosen by selectedCamID. DisplayForm copies the selected record into the controls.
 * SaveData reads the controls back, corrects ports, frame rates and codec choices, fills the CGI
 * templates, and by default calls IniWriteCamList to write every camera to the INI store with its
 * password encrypted. DisplayCamButton lays out a strip of numbered camera buttons around the
 * selected ID. Because SaveData and DisplayForm both address CamList[selectedCamID], the current
 * camera must be saved before selectedCamID changes, or its edits land in the wrong record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElveLia
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Index of the camera being edited in GlobalVar.CamList, which is used from index 1
        /// (IniWriteCamList loops from 1). SaveData and DisplayForm both read and write this entry,
        /// and DisplayCamButton places the button strip around it.
        /// </summary>
        private int selectedCamID = 1;

        /// <summary>
        /// How many entries of buttonsCam DisplayCamButton fills, so buttonsCam needs at least this
        /// many elements. The offset of 4 in DisplayCamButton puts the selected camera in the
        /// middle of these nine slots.
        /// </summary>
        private int camButtonMax = 9;

        /// <summary>
        /// Main form passed in by the constructor.
        /// </summary>
        private FormMain FM;

        private string iniPath;

        private IniFile iniSub;

        /// <summary>
        /// Store that IniWriteCamList fills with every camera's keys under the GENERAL section.
        /// </summary>
        private IniFile iniSubCamList;

        /// <summary>
        /// Encrypts each camera password to Base64 before IniWriteCamList stores it.
        /// </summary>
        private Crypto CryptoSub;

        /// <summary>
        /// Numbered camera buttons. DisplayCamButton relabels, recolours and shows or hides each
        /// one.
        /// </summary>
        private System.Windows.Forms.Button[] buttonsCam;

        private System.Windows.Forms.TextBox[] textBoxCamID;

        private Point mouseDownPoint = Point.Empty;

        private int dragTargtID = -1;

        private bool multiWindowChanged;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button buttonOK;

        private System.Windows.Forms.Button buttonCancel;

        private System.Windows.Forms.Button buttonSave;

        private System.Windows.Forms.PictureBox pictureBox2;

        private System.Windows.Forms.TabControl tabControlSetting;

        private System.Windows.Forms.TabPage tabPage1;

        private System.Windows.Forms.Label label19;

        private System.Windows.Forms.GroupBox groupBox4;

        private System.Windows.Forms.Label label29;

        private System.Windows.Forms.GroupBox groupBox5;

        /// <summary>
        /// The second-stream codec buttons (_1 MJPEG, _2 H.264, _3 H.265) map to Codec2 in SaveData
        /// and DisplayForm, just as the radioButtonCodec1_ set maps to Codec.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonCodec2_2;

        private System.Windows.Forms.RadioButton radioButtonCodec2_1;

        private System.Windows.Forms.Label label28;

        private System.Windows.Forms.Label label26;

        private System.Windows.Forms.TextBox textBoxStream2;

        private System.Windows.Forms.Label label27;

        private System.Windows.Forms.Label label23;

        private System.Windows.Forms.TextBox textBoxFps2;

        private System.Windows.Forms.Label label24;

        private System.Windows.Forms.ComboBox comboBoxRes2;

        private System.Windows.Forms.Label label25;

        private System.Windows.Forms.Label label22;

        private System.Windows.Forms.Label label21;

        private System.Windows.Forms.GroupBox groupBox3;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.RadioButton radioButtonCodec1_2;

        private System.Windows.Forms.RadioButton radioButtonCodec1_1;

        private System.Windows.Forms.Label label11;

        private System.Windows.Forms.Label label10;

        private System.Windows.Forms.TextBox textBoxFps;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.ComboBox comboBoxRes;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.TextBox textBoxPass;

        private System.Windows.Forms.Label label17;

        private System.Windows.Forms.TextBox textBoxUser;

        private System.Windows.Forms.Label label16;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.TextBox textBoxPort;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.TextBox textBoxURL;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.ComboBox comboBoxCamType;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label labelCam;

        private System.Windows.Forms.TabPage tabPage2;

        private System.Windows.Forms.Label label30;

        private System.Windows.Forms.TextBox textBoxTitle;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label label35;

        private System.Windows.Forms.Label label34;

        private System.Windows.Forms.Button buttonCopyPrev;

        private System.Windows.Forms.Button buttonCopyCam1;

        private System.Windows.Forms.Button buttonCopyClear;

        private System.Windows.Forms.NumericUpDown numericUpDownCamID;

        private System.Windows.Forms.Button buttonPaste;

        private System.Windows.Forms.Button buttonCopy;

        private System.Windows.Forms.TabPage tabPage8;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label36;

        private System.Windows.Forms.ListView listViewMwType;

        private System.Windows.Forms.Label label31;

        private System.Windows.Forms.ListBox listBoxCam;

        private System.Windows.Forms.Label label37;

        private System.Windows.Forms.Label label38;

        private System.Windows.Forms.Label label39;

        private System.Windows.Forms.TextBox textBoxCamIdList;

        private System.Windows.Forms.TextBox textBoxMwName;

        private System.Windows.Forms.Label label40;

        private System.Windows.Forms.Label label43;

        private System.Windows.Forms.Label label42;

        private System.Windows.Forms.ImageList imageListMw;

        private System.Windows.Forms.PictureBox pictureBoxMwThumbnail;

        private System.Windows.Forms.Label label44;

        private System.Windows.Forms.TextBox textBoxMwType;

        private System.Windows.Forms.Button buttonRemoveMultiWindow;

        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.Button buttonDown;

        private System.Windows.Forms.Button buttonUp;

        private System.Windows.Forms.TabPage tabPage3;

        private System.Windows.Forms.ListBox listBoxSeqMultiWindow;

        private System.Windows.Forms.Label label41;

        private System.Windows.Forms.Label label45;

        private System.Windows.Forms.Label label47;

        private System.Windows.Forms.Label label46;

        private System.Windows.Forms.Button buttonSeqDown;

        private System.Windows.Forms.Button buttonSeqUp;

        private System.Windows.Forms.ListBox listBoxSeqList;

        private System.Windows.Forms.TextBox textBoxSeqSec;

        private System.Windows.Forms.Button buttonRemoveSeq;

        private System.Windows.Forms.Label label48;

        private System.Windows.Forms.Label label50;

        private System.Windows.Forms.TabPage tabPage4;

        private System.Windows.Forms.GroupBox groupBoxCustomButton;

        private System.Windows.Forms.Label label51;

        private System.Windows.Forms.Label label18;

        private System.Windows.Forms.RadioButton radioButtonCustomButton2;

        private System.Windows.Forms.RadioButton radioButtonCustomButton1;

        private System.Windows.Forms.RadioButton radioButtonCodec2_3;

        /// <summary>
        /// Holds the RTSP transport choice. DisplayForm disables it when both streams use MJPEG.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxRtsp;

        /// <summary>
        /// In order, radioButtonRtsp1 to 4 map to the stored Rtsp values TCP, UDP, UDP_MULTICAST
        /// and HTTP.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonRtsp4;

        private System.Windows.Forms.RadioButton radioButtonRtsp3;

        private System.Windows.Forms.RadioButton radioButtonRtsp2;

        private System.Windows.Forms.RadioButton radioButtonRtsp1;

        private System.Windows.Forms.RadioButton radioButtonCodec1_3;

        private System.Windows.Forms.Label label20;

        private System.Windows.Forms.Label label52;

        private System.Windows.Forms.TextBox textBoxPortRtsp;

        private System.Windows.Forms.Label labelPort;

        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.Label label13;

        private System.Windows.Forms.TextBox textBoxStream;

        private System.Windows.Forms.TextBox textBoxCGI2;

        private System.Windows.Forms.Label label33;

        private System.Windows.Forms.Label label32;

        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.Button buttonStandardCGI;

        /// <summary>
        /// CGI path template for the first stream. SaveData replaces the &lt;RES&gt;, &lt;FPS&gt;
        /// and &lt;STR&gt; placeholders in it with the form values.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCGI;

        private System.Windows.Forms.Label label14;

        private System.Windows.Forms.Label label49;

        private System.Windows.Forms.Label label53;

        private System.Windows.Forms.Label label58;

        private System.Windows.Forms.Label label57;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.RadioButton radioButtonInterpolation2;

        private System.Windows.Forms.RadioButton radioButtonInterpolation1;

        private System.Windows.Forms.Button buttonSeqRegist;

        private System.Windows.Forms.Label label59;

        private System.Windows.Forms.GroupBox groupBox6;

        private System.Windows.Forms.RadioButton radioButtonStartDispPosition2;

        private System.Windows.Forms.RadioButton radioButtonStartDispPosition1;

        private System.Windows.Forms.Label label60;

        private System.Windows.Forms.Label label61;

        private System.Windows.Forms.GroupBox groupBoxDispPosition;

        private System.Windows.Forms.TextBox textBoxStartDispPosH;

        private System.Windows.Forms.TextBox textBoxStartDispPosW;

        private System.Windows.Forms.TextBox textBoxStartDispPosY;

        private System.Windows.Forms.TextBox textBoxStartDispPosX;

        private System.Windows.Forms.Label label65;

        private System.Windows.Forms.Label label64;

        private System.Windows.Forms.Label label63;

        private System.Windows.Forms.Label label62;

        private System.Windows.Forms.RadioButton radioButtonStartDispPosition3;

        private System.Windows.Forms.Label label69;

        private System.Windows.Forms.Label label68;

        private System.Windows.Forms.Label label67;

        private System.Windows.Forms.Label label66;

        private System.Windows.Forms.Label label72;

        private System.Windows.Forms.Label label71;

        private System.Windows.Forms.Label label70;

        private System.Windows.Forms.Label label73;

        internal System.Windows.Forms.Label labelMyPosition;

        private System.Windows.Forms.GroupBox groupBox8;

        private System.Windows.Forms.GroupBox groupBox7;

        private System.Windows.Forms.Label label78;

        private System.Windows.Forms.Label labelVersion;

        private System.Windows.Forms.Label label77;

        private System.Windows.Forms.Label label76;

        private System.Windows.Forms.Label label75;

        private System.Windows.Forms.Label labelGrade;

        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.Label label74;

        private System.Windows.Forms.Button buttonRegistLicense;

        private System.Windows.Forms.TextBox textBoxLicense;

        private System.Windows.Forms.Button buttonRemoveLicense;

        private System.Windows.Forms.LinkLabel linkLabelHome;

        private System.Windows.Forms.GroupBox groupBoxBorder;

        private System.Windows.Forms.TextBox textBoxBorderColor;

        private System.Windows.Forms.Label label82;

        private System.Windows.Forms.Label label81;

        private System.Windows.Forms.Label label80;

        private System.Windows.Forms.Label label79;

        private System.Windows.Forms.TextBox textBoxBorderSize;

        private System.Windows.Forms.Button buttonOpenCustomButtonIniFile;

        private System.Windows.Forms.Label label55;

        private System.Windows.Forms.Label label54;

        private System.Windows.Forms.Label label56;

        private System.Windows.Forms.Label labelCustomButtonIni;

        private System.Windows.Forms.PictureBox pictureBoxBorderColor;

        private System.Windows.Forms.Button buttonOpenFreeDesign;

        internal System.Windows.Forms.ListBox listBoxMultiWindow;

        private System.Windows.Forms.Label label83;

        /// <summary>
        /// Cuts a resolution label at its first "(", so "640x480(VGA)" becomes "640x480". A "(" at
        /// position 0 is not cut, because IndexOf must be greater than 0, so "(x)" comes back
        /// unchanged. Empty input returns empty, and str must not be null because IndexOf is called
        /// on it.
        /// </summary>
        private string RemoveParenthesisFromRes(string str)
        {
            if (str == "")
            {
                return "";
            }
            if (str.IndexOf("(") > 0)
            {
                str = str.Substring(0, str.IndexOf("("));
            }
            return str;
        }

        /// <summary>
        /// Picks the codec from the first-stream radio buttons, MJPEG if neither of the others is
        /// checked. It then returns the matching CGI template from the first CamTypeList entry
        /// whose CamType equals the camera-type combo text. If no entry matches, the result is "",
        /// and SaveData then stores an empty CGI.
        /// </summary>
        private string GetCamCgi()
        {
            string codecStr = "MJPEG";
            if (radioButtonCodec1_2.Checked)
            {
                codecStr = "H.264";
            }
            if (radioButtonCodec1_3.Checked)
            {
                codecStr = "H.265";
            }
            string cgi = "";
            // The loop stops at the first matching camera type, so a duplicate CamType later in
            // the list is never used.
            for (int i = 0; i < GlobalVar.CamTypeList.Length; i++)
            {
                if (GlobalVar.CamTypeList[i].CamType != null && GlobalVar.CamTypeList[i].CamType == comboBoxCamType.Text)
                {
                    if (codecStr == "MJPEG")
                    {
                        cgi = GlobalVar.CamTypeList[i].MJpegCGI;
                        break;
                    }
                    if (codecStr == "H.264")
                    {
                        cgi = GlobalVar.CamTypeList[i].H264CGI;
                        break;
                    }
                    if (codecStr != "H.265")
                    {
                        break;
                    }
                    cgi = GlobalVar.CamTypeList[i].H265CGI;
                    break;
                }
            }
            return cgi;
        }

        /// <summary>
        /// Same lookup as GetCamCgi, but the codec comes from the second-stream radio buttons. The
        /// camera type is still matched against the same combo box, so both streams share one
        /// CamTypeList entry.
        /// </summary>
        private string GetCamCgi2()
        {
            string codecStr = "MJPEG";
            if (radioButtonCodec2_2.Checked)
            {
                codecStr = "H.264";
            }
            if (radioButtonCodec2_3.Checked)
            {
                codecStr = "H.265";
            }
            string cgi = "";
            for (int i = 0; i < GlobalVar.CamTypeList.Length; i++)
            {
                if (GlobalVar.CamTypeList[i].CamType != null && GlobalVar.CamTypeList[i].CamType == comboBoxCamType.Text)
                {
                    if (codecStr == "MJPEG")
                    {
                        cgi = GlobalVar.CamTypeList[i].MJpegCGI;
                        break;
                    }
                    if (codecStr == "H.264")
                    {
                        cgi = GlobalVar.CamTypeList[i].H264CGI;
                        break;
                    }
                    if (codecStr != "H.265")
                    {
                        break;
                    }
                    cgi = GlobalVar.CamTypeList[i].H265CGI;
                    break;
                }
            }
            return cgi;
        }

        private void IniLoad()
        {
        }

        /// <summary>
        /// Writes five keys for every ID from 1 to CamMaxMax, not only up to CamMax, so unused
        /// slots are written too and CamList needs at least CamMaxMax + 1 entries. CAMn packs the
        /// fields as NAME=value&amp; pairs. CAMnPASS, CAMnTITLE, CAMnCGI and CAMnCGI2 each hold a
        /// single value.
        /// </summary>
        private void IniWriteCamList()
        {

            for (int i = 1; i <= GlobalVar.CamMaxMax; i++)
            {
                string key = "CAM" + i;
                string value = "";
                // Builds a value such as "CAMTYPE=X&URL=host&PORT=80&...&USER=u&". Each pair, the
                // last one too, ends in "&".
                value += "CAMTYPE=" + GlobalVar.CamList[i].CamType + "&";
                value += "URL=" + GlobalVar.CamList[i].URL + "&";
                value += "PORT=" + GlobalVar.CamList[i].Port + "&";
                value += "RES=" + GlobalVar.CamList[i].Res + "&";
                value += "RES2=" + GlobalVar.CamList[i].Res2 + "&";
                value += "FPS=" + GlobalVar.CamList[i].Fps + "&";
                value += "FPS2=" + GlobalVar.CamList[i].Fps2 + "&";
                value += "STREAM=" + GlobalVar.CamList[i].Stream + "&";
                value += "STREAM2=" + GlobalVar.CamList[i].Stream2 + "&";
                value += "CODEC=" + GlobalVar.CamList[i].Codec + "&";
                value += "CODEC2=" + GlobalVar.CamList[i].Codec2 + "&";
                value += "RTSP=" + GlobalVar.CamList[i].Rtsp + "&";
                value += "PORTRTSP=" + GlobalVar.CamList[i].PortRtsp + "&";
                value += "USER=" + GlobalVar.CamList[i].User + "&";
                iniSubCamList["GENERAL", key] = value;

                key = "CAM" + i + "PASS";
                // Pass must be non-null because its Length is read. An empty password is stored as
                // "" instead of the encrypted form of an empty string.
                value = CryptoSub.EncryptToBase64(GlobalVar.CamList[i].Pass);
                if (GlobalVar.CamList[i].Pass.Length == 0)
                {
                    value = "";
                }
                iniSubCamList["GENERAL", key] = value;

                key = "CAM" + i + "TITLE";
                value = GlobalVar.CamList[i].Title;
                iniSubCamList["GENERAL", key] = value;

                key = "CAM" + i + "CGI";
                value = GlobalVar.CamList[i].CGI;
                iniSubCamList["GENERAL", key] = value;

                key = "CAM" + i + "CGI2";
                value = GlobalVar.CamList[i].CGI2;
                iniSubCamList["GENERAL", key] = value;
            }
        }

        /// <summary>
        /// Copies the controls into CamList[selectedCamID], corrects numeric fields and writes the
        /// corrected values back into their controls, so the user sees what was stored. With
        /// saveToIniFile false, only the in-memory list changes. Port, Fps and PortRtsp are stored
        /// only when a URL is present. The second stream's Fps2 and CGI2 depend on Res2 being
        /// non-empty.
        /// </summary>
        private void SaveData(bool saveToIniFile = true)
        {
            GlobalVar.CamList[selectedCamID].CamType = GlobalVar.RemoveCtrlAndSomeCharacters(comboBoxCamType.Text);
            GlobalVar.CamList[selectedCamID].URL = GlobalVar.RemoveCtrlAndSomeCharacters(textBoxURL.Text);

            int tmpInt;
            // TryParse leaves 0 when the text is not a number, so non-numeric text falls into the
            // default below. For example, "abc" and "70000" both become 80, while "8080" is kept.
            int.TryParse(textBoxPort.Text, out tmpInt);
            if (tmpInt <= 0 || tmpInt > 0xFFFF)
            {
                tmpInt = 80;
            }
            // Without a URL the port is stored as "", and the text box keeps whatever the user
            // typed.
            if (textBoxURL.Text.Length > 0)
            {
                GlobalVar.CamList[selectedCamID].Port = tmpInt.ToString();
                textBoxPort.Text = GlobalVar.CamList[selectedCamID].Port;
            }
            else
            {
                GlobalVar.CamList[selectedCamID].Port = "";
            }

            string tmpStr = GlobalVar.RemoveCtrlAndSomeCharacters(comboBoxRes.Text);
            GlobalVar.CamList[selectedCamID].Res = tmpStr;
            comboBoxRes.Text = tmpStr;

            // Frame rate is limited to 1–30. Below 1 it becomes 1 for MJPEG and 5 for other
            // codecs. For example, "" with H.264 gives 5 and "60" gives 30.
            int.TryParse(textBoxFps.Text, out tmpInt);
            if (tmpInt < 1)
            {
                tmpInt = 1;
                if (!radioButtonCodec1_1.Checked)
                {
                    tmpInt = 5;
                }
            }
            if (tmpInt > 30)
            {
                tmpInt = 30;
            }
            if (textBoxURL.Text.Length > 0)
            {
                GlobalVar.CamList[selectedCamID].Fps = tmpInt.ToString();
                textBoxFps.Text = GlobalVar.CamList[selectedCamID].Fps;
            }
            else
            {
                GlobalVar.CamList[selectedCamID].Fps = "";
            }
            GlobalVar.CamList[selectedCamID].Stream = GlobalVar.RemoveCtrlAndSomeCharacters(textBoxStream.Text);
            // Turns the codec radio buttons into the stored codec string. Codec is set before the
            // RTSP port block below, which reads it.
            if (radioButtonCodec1_1.Checked)
            {
                tmpStr = "MJPEG";
            }
            else if (radioButtonCodec1_2.Checked)
            {
                tmpStr = "H.264";
            }
            else if (radioButtonCodec1_3.Checked)
            {
                tmpStr = "H.265";
            }
            GlobalVar.CamList[selectedCamID].Codec = tmpStr;
            // tmpStr holds the transport name until it is assigned to Rtsp after the port block,
            // which only changes tmpInt.
            if (radioButtonRtsp1.Checked)
            {
                tmpStr = "TCP";
            }
            else if (radioButtonRtsp2.Checked)
            {
                tmpStr = "UDP";
            }
            else if (radioButtonRtsp3.Checked)
            {
                tmpStr = "UDP_MULTICAST";
            }
            else if (radioButtonRtsp4.Checked)
            {
                tmpStr = "HTTP";
            }
            // The RTSP port is limited to 1–65535 and defaults to 554. It is kept only when a URL
            // is set and the first codec is not MJPEG, so an MJPEG camera stores "".
            int.TryParse(textBoxPortRtsp.Text, out tmpInt);
            if (tmpInt <= 0 || tmpInt > 0xFFFF)
            {
                tmpInt = 554;
            }
            if (textBoxURL.Text.Length > 0 && GlobalVar.CamList[selectedCamID].Codec != "MJPEG")
            {
                GlobalVar.CamList[selectedCamID].PortRtsp = tmpInt.ToString();
                textBoxPortRtsp.Text = GlobalVar.CamList[selectedCamID].PortRtsp;
            }
            else
            {
                GlobalVar.CamList[selectedCamID].PortRtsp = "";
            }
            GlobalVar.CamList[selectedCamID].Rtsp = tmpStr;

            tmpStr = GlobalVar.RemoveCtrlAndSomeCharacters(comboBoxRes2.Text);
            GlobalVar.CamList[selectedCamID].Res2 = tmpStr;
            comboBoxRes2.Text = tmpStr;
            // Same 1–30 limit as the first stream, based on the second codec.
            int.TryParse(textBoxFps2.Text, out tmpInt);
            if (tmpInt < 1)
            {
                tmpInt = 1;
                if (!radioButtonCodec2_1.Checked)
                {
                    tmpInt = 5;
                }
            }
            if (tmpInt > 30)
            {
                tmpInt = 30;
            }
            // Fps2 depends on Res2 being set, not on the URL, so an empty Res2 marks the second
            // stream as unused.
            if (comboBoxRes2.Text.Length > 0)
            {
                GlobalVar.CamList[selectedCamID].Fps2 = tmpInt.ToString();
                textBoxFps2.Text = GlobalVar.CamList[selectedCamID].Fps2;
            }
            else
            {
                GlobalVar.CamList[selectedCamID].Fps2 = "";
            }
            GlobalVar.CamList[selectedCamID].Stream2 = GlobalVar.RemoveCtrlAndSomeCharacters(textBoxStream2.Text);
            if (radioButtonCodec2_1.Checked)
            {
                tmpStr = "MJPEG";
            }
            else if (radioButtonCodec2_2.Checked)
            {
                tmpStr = "H.264";
            }
            else if (radioButtonCodec2_3.Checked)
            {
                tmpStr = "H.265";
            }
            GlobalVar.CamList[selectedCamID].Codec2 = tmpStr;
            GlobalVar.CamList[selectedCamID].User = GlobalVar.RemoveCtrlAndSomeCharacters(textBoxUser.Text);
            GlobalVar.CamList[selectedCamID].Pass = GlobalVar.RemoveCtrlAndSomeCharacters(textBoxPass.Text);
            GlobalVar.CamList[selectedCamID].Title = GlobalVar.RemoveCtrlAndSomeCharacters(textBoxTitle.Text);

            // Fills the CGI boxes from the camera-type table only when a URL is present and the
            // first CGI box is empty, so a CGI the user typed is never replaced. CGI2 is filled
            // only when Res2 is set.
            if (textBoxURL.Text.Length > 0 && textBoxCGI.Text == "")
            {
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
            // The placeholder checks use IndexOf > 0, so a placeholder at the very start of the
            // template is left unreplaced. Replace changes every occurrence. For example,
            // "/v.cgi?a=1&resolution=<RES>&fps=<FPS>" with Res "640x480(VGA)" and Fps "10" becomes
            // "/v.cgi?a=1&resolution=640x480&fps=10".
            tmpStr = GlobalVar.RemoveCtrlCharacter(textBoxCGI.Text);
            if (tmpStr.IndexOf("<RES>") > 0 && comboBoxRes.Text.Length > 0)
            {
                // For the 自動 resolution, the whole "&resolution=<RES>" parameter is removed
                // instead of filled. A <RES> written without a leading "&" stays in the string.
                if (comboBoxRes.Text != "" && comboBoxRes.Text != "自動")
                {
                    tmpStr = tmpStr.Replace("<RES>", RemoveParenthesisFromRes(comboBoxRes.Text));
                }
                else
                {
                    tmpStr = tmpStr.Replace("&resolution=<RES>", "");
                }
            }
            // This uses the Fps text box, which was already corrected above whenever a URL is
            // present.
            if (tmpStr.IndexOf("<FPS>") > 0 && textBoxFps.Text.Length > 0)
            {
                tmpStr = tmpStr.Replace("<FPS>", textBoxFps.Text);
            }
            // An empty stream field puts "1" in place of <STR>.
            if (tmpStr.IndexOf("<STR>") > 0)
            {
                if (textBoxStream.Text.Length > 0)
                {
                    tmpStr = tmpStr.Replace("<STR>", textBoxStream.Text);
                }
                else
                {
                    tmpStr = tmpStr.Replace("<STR>", "1");
                }
            }
            GlobalVar.CamList[selectedCamID].CGI = tmpStr;
            textBoxCGI.Text = tmpStr;

            // Same substitution for the second stream, using the second set of controls.
            tmpStr = GlobalVar.RemoveCtrlCharacter(textBoxCGI2.Text);
            if (tmpStr.IndexOf("<RES>") > 0 && comboBoxRes2.Text.Length > 0)
            {
                if (comboBoxRes2.Text != "" && comboBoxRes2.Text != "自動")
                {
                    tmpStr = tmpStr.Replace("<RES>", RemoveParenthesisFromRes(comboBoxRes2.Text));
                }
                else
                {
                    tmpStr = tmpStr.Replace("&resolution=<RES>", "");
                }
            }
            if (tmpStr.IndexOf("<FPS>") > 0 && textBoxFps2.Text.Length > 0)
            {
                tmpStr = tmpStr.Replace("<FPS>", textBoxFps2.Text);
            }
            if (tmpStr.IndexOf("<STR>") > 0)
            {
                if (textBoxStream2.Text.Length > 0)
                {
                    tmpStr = tmpStr.Replace("<STR>", textBoxStream2.Text);
                }
                else
                {
                    tmpStr = tmpStr.Replace("<STR>", "1");
                }
            }
            // An empty Res2 clears CGI2 whatever the template held, so the stored CGI2 and the
            // text box both become "".
            if (comboBoxRes2.Text.Length == 0)
            {
                tmpStr = "";
            }
            GlobalVar.CamList[selectedCamID].CGI2 = tmpStr;
            textBoxCGI2.Text = tmpStr;

            if (saveToIniFile)
            {
                IniWriteCamList();
            }
        }

        /// <summary>
        /// Loads CamList[selectedCamID] into the controls. It does not save the previously shown
        /// camera, so SaveData must run first if those edits are to be kept.
        /// </summary>
        private void DisplayForm()
        {
            comboBoxCamType.Text = GlobalVar.CamList[selectedCamID].CamType;
            textBoxURL.Text = GlobalVar.CamList[selectedCamID].URL;
            textBoxPort.Text = GlobalVar.CamList[selectedCamID].Port;
            textBoxTitle.Text = GlobalVar.CamList[selectedCamID].Title;
            comboBoxRes.Text = GlobalVar.CamList[selectedCamID].Res;
            textBoxFps.Text = GlobalVar.CamList[selectedCamID].Fps;
            textBoxStream.Text = GlobalVar.CamList[selectedCamID].Stream;
            // If the stored Codec matches none of the three names, no button is set here and the
            // previous selection stays checked. The same holds for Codec2 below.
            if (GlobalVar.CamList[selectedCamID].Codec == "MJPEG")
            {
                radioButtonCodec1_1.Checked = true;
            }
            else if (GlobalVar.CamList[selectedCamID].Codec == "H.264")
            {
                radioButtonCodec1_2.Checked = true;
            }
            else if (GlobalVar.CamList[selectedCamID].Codec == "H.265")
            {
                radioButtonCodec1_3.Checked = true;
            }
            // TCP is checked first as the default, so an empty or unknown Rtsp value shows as TCP.
            radioButtonRtsp1.Checked = true;
            if (GlobalVar.CamList[selectedCamID].Rtsp == "TCP")
            {
                radioButtonRtsp1.Checked = true;
            }
            else if (GlobalVar.CamList[selectedCamID].Rtsp == "UDP")
            {
                radioButtonRtsp2.Checked = true;
            }
            else if (GlobalVar.CamList[selectedCamID].Rtsp == "UDP_MULTICAST")
            {
                radioButtonRtsp3.Checked = true;
            }
            else if (GlobalVar.CamList[selectedCamID].Rtsp == "HTTP")
            {
                radioButtonRtsp4.Checked = true;
            }
            textBoxPortRtsp.Text = GlobalVar.CamList[selectedCamID].PortRtsp;
            comboBoxRes2.Text = GlobalVar.CamList[selectedCamID].Res2;
            textBoxFps2.Text = GlobalVar.CamList[selectedCamID].Fps2;
            textBoxStream2.Text = GlobalVar.CamList[selectedCamID].Stream2;
            if (GlobalVar.CamList[selectedCamID].Codec2 == "MJPEG")
            {
                radioButtonCodec2_1.Checked = true;
            }
            else if (GlobalVar.CamList[selectedCamID].Codec2 == "H.264")
            {
                radioButtonCodec2_2.Checked = true;
            }
            else if (GlobalVar.CamList[selectedCamID].Codec2 == "H.265")
            {
                radioButtonCodec2_3.Checked = true;
            }
            textBoxUser.Text = GlobalVar.CamList[selectedCamID].User;
            textBoxPass.Text = GlobalVar.CamList[selectedCamID].Pass;
            textBoxCGI.Text = GlobalVar.CamList[selectedCamID].CGI;
            textBoxCGI2.Text = GlobalVar.CamList[selectedCamID].CGI2;
            // RTSP transport only matters when at least one stream is not MJPEG, so the group is
            // enabled exactly then.
            if (radioButtonCodec1_1.Checked && radioButtonCodec2_1.Checked)
            {
                groupBoxRtsp.Enabled = false;
            }
            else
            {
                groupBoxRtsp.Enabled = true;
            }
        }

        /// <summary>
        /// Shows camButtonMax consecutive camera IDs around the selected one. The selected ID goes
        /// in the fifth slot when there is room. Otherwise the window is pushed back from CamMax or
        /// forward to 1.
        /// </summary>
        private void DisplayCamButton()
        {
            // Example with CamMax 20 and selected 19: the start is 15, and 15 + 8 = 23 > 20, so
            // the start becomes 12 and the buttons show 12 to 20. With CamMax 5, the start would
            // be -3 and is raised to 1.
            int firstCamID = selectedCamID - 4;
            if (firstCamID + camButtonMax - 1 > GlobalVar.CamMax)
            {
                firstCamID = GlobalVar.CamMax - camButtonMax + 1;
                if (firstCamID < 1)
                {
                    firstCamID = 1;
                }
            }
            if (firstCamID < 1)
            {
                firstCamID = 1;
            }
            for (int j = 0; j < camButtonMax; j++)
            {
                int camID = firstCamID + j;
                // Slots past CamMax are hidden. For example, with CamMax 5, buttons 6 to 9 of the
                // strip are not shown.
                if (camID <= GlobalVar.CamMax)
                {
                    buttonsCam[j].Text = camID.ToString();
                    // IDs of 100 and above get a 9-point font instead of 12-point.
                    if (camID < 100)
                    {
                        buttonsCam[j].Font = new Font("MS UI Gothic", 12f, FontStyle.Bold);
                    }
                    else
                    {
                        buttonsCam[j].Font = new Font("MS UI Gothic", 9f, FontStyle.Bold);
                    }
                    // Colour code: the selected camera is LightSkyBlue, a camera with a non-empty
                    // URL is White, and an unconfigured one is WhiteSmoke.
                    if (camID == selectedCamID)
                    {
                        buttonsCam[j].BackColor = Color.LightSkyBlue;
                    }
                    else
                    {
                        buttonsCam[j].BackColor = Color.WhiteSmoke;
                        if (GlobalVar.CamList[camID].URL != null && GlobalVar.CamList[camID].URL.Length > 0)
                        {
                            buttonsCam[j].BackColor = Color.White;
                        }
                    }
                    buttonsCam[j].Visible = true;
                }
                else
                {
                    buttonsCam[j].Visible = false;
                }
            }
            // Camera 1 has no camera before it and is itself camera 1, so both copy buttons are
            // hidden for it.
            if (selectedCamID == 1)
            {
                buttonCopyPrev.Visible = false;
                buttonCopyCam1.Visible = false;
            }
            else
            {
                buttonCopyPrev.Visible = true;
                buttonCopyCam1.Visible = true;
            }
        }

        /// <summary>
        /// Keeps the main form reference, then builds the designer controls.
        /// </summary>
        public FormSetting(FormMain f)
        {
            FM = f;
            InitializeComponent();
        }
    }
}

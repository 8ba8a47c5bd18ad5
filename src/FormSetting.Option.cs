/*
 * Applies, validates and saves the settings dialog's display options, and handles the dialog's
 * helper buttons, license display and cleanup. SaveOption reads the text boxes and radio buttons,
 * clamps the values, pushes them onto FM and GlobalVar, writes them as strings to iniSub's GENERAL
 * section, and finally calls FM.ChangeLayout so the main form redraws with them. The color picker
 * keeps pictureBoxBorderColor and textBoxBorderColor in step, and SaveOption later reads that text
 * box. DispLicenseInfo builds the license text from GlobalVar. The remove-license handler deletes
 * the license file and exits the application.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ElveLia
{
    public partial class FormSetting : Form
    {
        private void SaveOption()
        {
            // Falls back to 2 when the text is not a number, then clamps to 0..10: "abc" gives 2,
            // "-3" gives 0, "15" gives 10.
            GlobalVar.BorderSize = 2;
            if (int.TryParse(textBoxBorderSize.Text, out int borderSize)) { GlobalVar.BorderSize = borderSize; }
            if (GlobalVar.BorderSize < 0)
            {
                GlobalVar.BorderSize = 0;
            }
            if (GlobalVar.BorderSize > 10)
            {
                GlobalVar.BorderSize = 10;
            }

            // A text that is not valid hex throws here and is ignored, so the panel keeps its
            // previous color, and that color is what gets saved below.
            try
            {
                FM.panelCamMain.BackColor = ColorTranslator.FromHtml("#" + textBoxBorderColor.Text);
            }
            catch
            {
            }
            if (radioButtonCustomButton1.Checked)
            {
                FM.useCustomButton = true;
            }
            else
            {
                FM.useCustomButton = false;
            }
            if (radioButtonInterpolation1.Checked)
            {
                FM.interpolationMode = "NEARESTNEIGHBOR";
            }
            else
            {
                FM.interpolationMode = "BILINEAR";
            }
            // If no start-position radio button is checked, startDisplayMode keeps its previous
            // value.
            if (radioButtonStartDispPosition1.Checked)
            {
                FM.startDisplayMode = "AUTO";
            }
            else if (radioButtonStartDispPosition2.Checked)
            {
                FM.startDisplayMode = "FIX";
            }
            else if (radioButtonStartDispPosition3.Checked)
            {
                FM.startDisplayMode = "FIXFORCE";
            }

            int x = 0;
            int y = 0;
            int width = 640;
            int height = 480;
            // TryParse writes 0 into its out variable on failure, so a blank field becomes 0;
            // width and height are then raised to FM's minimum size.
            int.TryParse(textBoxStartDispPosX.Text, out x);
            int.TryParse(textBoxStartDispPosY.Text, out y);
            int.TryParse(textBoxStartDispPosW.Text, out width);
            int.TryParse(textBoxStartDispPosH.Text, out height);
            if (width < FM.MinimumSize.Width)
            {
                width = FM.MinimumSize.Width;
            }
            if (height < FM.MinimumSize.Height)
            {
                height = FM.MinimumSize.Height;
            }

            // Writes the normalized numbers back so the dialog shows exactly what was stored.
            textBoxStartDispPosX.Text = x.ToString();
            textBoxStartDispPosY.Text = y.ToString();
            textBoxStartDispPosW.Text = width.ToString();
            textBoxStartDispPosH.Text = height.ToString();
            GlobalVar.StartPosition.X = x;
            GlobalVar.StartPosition.Y = y;
            GlobalVar.StartPosition.Width = width;
            GlobalVar.StartPosition.Height = height;

            iniSub["GENERAL", "BORDERSIZE"] = GlobalVar.BorderSize.ToString();
            // ToArgb formatted as X8 is AARRGGBB, and dropping the first two characters removes
            // alpha: opaque red FFFF0000 is stored as FF0000, the same six-digit form the text box
            // uses.
            iniSub["GENERAL", "BORDERCOLOR"] = FM.panelCamMain.BackColor.ToArgb().ToString("X8").Substring(2);
            // bool.ToString gives "True" or "False", so this stores TRUE or FALSE.
            iniSub["GENERAL", "USECUSTOMBUTTON"] = radioButtonCustomButton1.Checked.ToString().ToUpper();
            iniSub["GENERAL", "INTERPOLATIONMODE"] = FM.interpolationMode;
            iniSub["GENERAL", "STARTDISPLAYMODE"] = FM.startDisplayMode;
            iniSub["GENERAL", "STARTPOSITION"] = x.ToString() + ","+ y.ToString();
            iniSub["GENERAL", "STARTSIZE"] = width.ToString() + "," + height.ToString();
            // Runs last so the layout is rebuilt from the values set above.
            FM.ChangeLayout();
        }

        private void PictureBoxBorderColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = pictureBoxBorderColor.BackColor;
            // Seeds one custom color slot in the dialog.
            cd.CustomColors = new int[] {
                        0xA9A9A9
            };

            //表示する
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pictureBoxBorderColor.BackColor = cd.Color;
                // Uses the same six-digit form that SaveOption parses and saves.
                textBoxBorderColor.Text = cd.Color.ToArgb().ToString("X8").Substring(2);
            }
        }

        private void ButtonOpenCustomButtonIniFile_Click(object sender, EventArgs e)
        {
            //設定ファイルがない場合
            string customButtonIniPath = iniPath + @"\custom_button.ini";
            // A missing file is first recreated from the embedded resource in shift-jis, so the
            // editor always has something to open.
            if (!File.Exists(customButtonIniPath))
            {
                //ソースにバックアップしてあるファイルを復元
                string iniSource = Properties.Resources.custom_button;

                try
                {
                    using (StreamWriter sw = new StreamWriter(customButtonIniPath, false, Encoding.GetEncoding("shift-jis")))
                    {
                        sw.Write(iniSource);
                    }
                }
                catch (Exception)
                {
                }
            }
            try
            {
                // Opens the file through the shell with its associated program; any failure here,
                // or in the restore above, is ignored silently.
                Process.Start(customButtonIniPath);
            }
            catch (Exception)
            {
            }
            
        }

        private void RadioButtonStartDispPosition1_CheckedChanged(object sender, EventArgs e)
        {
            // AUTO disables the manual position and size fields; FIX and FIXFORCE enable them.
            groupBoxDispPosition.Enabled = false;
        }

        private void RadioButtonStartDispPosition2_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxDispPosition.Enabled = true;
        }

        private void RadioButtonStartDispPosition3_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxDispPosition.Enabled = true;
        }

        private void DispLicenseInfo()
        {
            //グレードを表示
            labelGrade.Text = GlobalVar.Grade;

            //ライセンス欄
            string licenseInfo = "";
            string userName = GlobalVar.UserName;

            //フリーの場合
            if (GlobalVar.Grade == "Free")
            {
                licenseInfo = "フリーグレード（無料版）です。使用許諾契約の範囲内でご自由にお使いいただけます。\r\n\r\n";
                // Free grade has no license to remove, so the remove button is disabled.
                buttonRemoveLicense.Enabled = false;
            }
            else
            {
                //ユーザー名を整形。止むを得ず翻訳する。
                userName = userName.Replace("Personal User:","個人ユーザー：").Replace("Company User:","法人ユーザー：");

                licenseInfo = "この製品は次の方にライセンスされています。\r\n\r\n";
                licenseInfo += userName + "\r\n";
                licenseInfo += "ライセンス番号：" + GlobalVar.LicenseNum + "  シングルユーザーライセンス\r\n";
                licenseInfo += "上記ユーザーが1台のマシンにインストールできます。\r\n\r\n";
                buttonRemoveLicense.Enabled = true;
            }

            //カメラ登録数を表示
            licenseInfo += "最大カメラ登録数：" + GlobalVar.CamMax.ToString() + "台\r\n";
            licenseInfo += "最大分割コマ数："+ GlobalVar.PicBoxMax.ToString() + "分割\r\n";
            licenseInfo += "最大分割画面登録数：" + GlobalVar.MultiWindowMax.ToString() + "枚\r\n";
            licenseInfo += "最大カスタマイズボタン数：" + GlobalVar.CustomButtonMax.ToString() + "個\r\n";
            textBoxLicense.Text = licenseInfo;
        }

        private void buttonRegist_Click(object sender, EventArgs e)
        {
            FormLicense fl = new FormLicense(this);
            // Modal with this form as owner; a form shown with ShowDialog is not disposed on
            // close, hence the explicit Dispose.
            fl.ShowDialog(this);
            fl.Dispose();
        }

        private void buttonRemoveLicense_Click(object sender, EventArgs e)
        {
            // Proceeds only on Yes, and the default button is the second one, so pressing Enter
            // does not delete.
            if (MessageBox.Show("ライセンスを削除しますか？", "本当に？", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {

                string LicensePath = Application.LocalUserAppDataPath;
                // Goes up one folder from LocalUserAppDataPath, which ends in a version folder, so
                // the license file is shared across versions.
                LicensePath = Path.GetDirectoryName(LicensePath);
                LicensePath = LicensePath + @"\" + "License.txt";
                try
                {
                    // File.Delete does not throw when the file is absent, so the success path also
                    // runs if no license file existed.
                    File.Delete(LicensePath);
                    MessageBox.Show("ライセンスを削除しました。再起動してください。", "ライセンス削除完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                }
                catch (Exception)
                {
                    MessageBox.Show("ライセンスを削除できませんでした。", "ライセンス削除エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void linkLabelHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the product home page in the default browser through the shell.
            Process.Start("https://product-home.example");
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: managed components are released only on an explicit
            // dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

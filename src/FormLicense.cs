using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ElveLia
{
    /// <summary>
    /// Registers a pasted licence. GlobalVar.CheckLicense decides; only a licence it accepts is
    /// written to License.txt, where CheckLicense reads it on the next start.
    /// </summary>
    public partial class FormLicense : Form
    {
        public FormLicense(FormSetting fs)
        {
            InitializeComponent();
        }

        private void ButtonRegist_Click(object sender, EventArgs e)
        {
            // CheckLicense splits the text at "\r\n", as the saved file has it. A pasted text can
            // come with bare "\n" (the Mono TextBox, other editors), so line ends are made "\r\n"
            // before it is checked and saved.
            string license = textBoxLicense.Text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");

            // An empty text would make CheckLicense read the installed file instead, so it is refused.
            if (license.Trim().Length == 0 || GlobalVar.CheckLicense(license) == "Invalid")
            {
                // CheckLicense reset the limits before refusing, so the installed licence is read
                // again to put them back.
                GlobalVar.CheckLicense();
                MessageBox.Show("ライセンスが正しくありません。", "ライセンス登録エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The same file CheckLicense reads: License.txt in the folder above the version folder
            // of LocalUserAppDataPath, shared by every version.
            string licensePath = Path.Combine(Path.GetDirectoryName(Application.LocalUserAppDataPath), "License.txt");
            try
            {
                using (StreamWriter sw = new StreamWriter(licensePath, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write(license);
                }
            }
            catch (Exception)
            {
                GlobalVar.CheckLicense();
                MessageBox.Show("ライセンスを登録できませんでした。", "ライセンス登録エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("ライセンスを登録しました。再起動してください。", "ライセンス登録完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            // As after removing a licence, the app exits so it starts again with the new one.
            Application.Exit();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

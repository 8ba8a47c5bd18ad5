using System;
using System.Windows.Forms;

namespace ElveLia
{
    /// <summary>
    /// Brightness and contrast of the selected box. The values live in
    /// GlobalVar.MultiWindowList[..].ImageEffect[..]; FormMainProc.BrightContrast applies them
    /// and FormMain.IniWrite saves them. Changes are shown while the slider moves.
    /// </summary>
    public partial class FormBright : Form
    {
        private FormMain FM;

        // The box being edited, taken when the dialog opens (the box menu needs a selected box).
        private int multiWindowIndex;
        private int picBoxIndex;

        /// <summary>
        /// Set while the sliders are filled in from the stored values, so opening the dialog
        /// does not write anything back.
        /// </summary>
        private bool loading;

        public FormBright(FormMain fm)
        {
            InitializeComponent();
            FM = fm;
        }

        private void FormBright_Load(object sender, EventArgs e)
        {
            multiWindowIndex = FM.selectedMultiWindow;
            picBoxIndex = FM.selectedPictureBox;

            loading = true;
            trackBarBright.Value = GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Brightness;
            trackBarContrast.Value = GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Contrast;
            loading = false;

            ShowValues();
        }

        private void TrackBarBright_ValueChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            // ImageEffect is an array, so the element is changed in place.
            GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Brightness = trackBarBright.Value;
            ApplyEffect();
        }

        private void TrackBarContrast_ValueChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Contrast = trackBarContrast.Value;
            ApplyEffect();
        }

        private void ButtonReset_Click(object sender, EventArgs e)
        {
            // Setting the sliders to 0 writes both values through their handlers.
            trackBarBright.Value = 0;
            trackBarContrast.Value = 0;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Redraws the box with the new values, as FormMain does after its own effect changes.
        /// </summary>
        private void ApplyEffect()
        {
            ShowValues();
            FM.formMainProc.MakeEffectedPictureAsync(picBoxIndex + 1);
            FM.pictureBoxs[picBoxIndex].Invalidate();
        }

        private void ShowValues()
        {
            labelBrightValue.Text = GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Brightness.ToString();
            labelContrastValue.Text = GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Contrast.ToString();
        }
    }
}

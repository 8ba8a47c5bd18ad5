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
        // BrightContrast squares (100 + contrast) / 100, so -100 is flat grey and 100 is four
        // times the contrast. Brightness is added to each 0..255 channel; the same range is used.
        private const int EffectMin = -100;
        private const int EffectMax = 100;

        private FormMain FM;

        /// <summary>
        /// The box being edited, taken when the dialog opens, so a later change of selection
        /// (the sequence timer keeps running) does not move the edit to another box.
        /// -1 means there is nothing to edit.
        /// </summary>
        private int multiWindowIndex = -1;
        private int picBoxIndex = -1;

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
            int mw = FM.selectedMultiWindow;
            int pb = FM.selectedPictureBox;
            if (mw < 0 || mw >= GlobalVar.MultiWindowList.Length || pb < 0
                || GlobalVar.MultiWindowList[mw].ImageEffect == null
                || pb >= GlobalVar.MultiWindowList[mw].ImageEffect.Length)
            {
                trackBarBright.Enabled = false;
                trackBarContrast.Enabled = false;
                buttonReset.Enabled = false;
                return;
            }
            multiWindowIndex = mw;
            picBoxIndex = pb;

            loading = true;
            // A stored value outside the slider range (edited ini) is shown at the nearest end;
            // it is left as it is until the slider is moved.
            trackBarBright.Value = Clamp(GlobalVar.MultiWindowList[mw].ImageEffect[pb].Brightness);
            trackBarContrast.Value = Clamp(GlobalVar.MultiWindowList[mw].ImageEffect[pb].Contrast);
            loading = false;

            ShowValues();
        }

        private void TrackBarBright_ValueChanged(object sender, EventArgs e)
        {
            if (loading || picBoxIndex < 0)
            {
                return;
            }
            // ImageEffect is an array, so the element is changed in place.
            GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Brightness = trackBarBright.Value;
            ApplyEffect();
        }

        private void TrackBarContrast_ValueChanged(object sender, EventArgs e)
        {
            if (loading || picBoxIndex < 0)
            {
                return;
            }
            GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Contrast = trackBarContrast.Value;
            ApplyEffect();
        }

        private void ButtonReset_Click(object sender, EventArgs e)
        {
            if (picBoxIndex < 0)
            {
                return;
            }
            GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Brightness = 0;
            GlobalVar.MultiWindowList[multiWindowIndex].ImageEffect[picBoxIndex].Contrast = 0;

            loading = true;
            trackBarBright.Value = 0;
            trackBarContrast.Value = 0;
            loading = false;

            ApplyEffect();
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

        private static int Clamp(int value)
        {
            if (value < EffectMin)
            {
                return EffectMin;
            }
            if (value > EffectMax)
            {
                return EffectMax;
            }
            return value;
        }
    }
}

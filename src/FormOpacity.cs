using System;
using System.Windows.Forms;

namespace ElveLia
{
    /// <summary>
    /// Opacity of the main window, 20 to 100 %. The slider sets FM.Opacity at once; FormMain.IniWrite
    /// saves it and FormMain.IniLoad takes anything under 20 % as 100 %.
    /// </summary>
    public partial class FormOpacity : Form
    {
        private FormMain FM;

        /// <summary>
        /// Set while the slider is filled in from the current opacity, so opening the dialog does
        /// not change the window.
        /// </summary>
        private bool loading;

        public FormOpacity(FormMain fm)
        {
            InitializeComponent();
            FM = fm;
        }

        private void FormOpacity_Load(object sender, EventArgs e)
        {
            int percent = (int)Math.Round(FM.Opacity * 100.0);
            if (percent < trackBarOpacity.Minimum)
            {
                percent = trackBarOpacity.Minimum;
            }
            if (percent > trackBarOpacity.Maximum)
            {
                percent = trackBarOpacity.Maximum;
            }

            loading = true;
            trackBarOpacity.Value = percent;
            loading = false;

            labelOpacityValue.Text = percent.ToString() + "%";
        }

        private void TrackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            labelOpacityValue.Text = trackBarOpacity.Value.ToString() + "%";
            if (loading)
            {
                return;
            }
            FM.Opacity = trackBarOpacity.Value / 100.0;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

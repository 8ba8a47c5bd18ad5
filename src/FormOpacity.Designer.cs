namespace ElveLia
{
    partial class FormOpacity
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelOpacity = new System.Windows.Forms.Label();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.labelOpacityValue = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOpacity
            // 
            this.labelOpacity.AutoSize = true;
            this.labelOpacity.Location = new System.Drawing.Point(18, 30);
            this.labelOpacity.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelOpacity.Name = "labelOpacity";
            this.labelOpacity.Size = new System.Drawing.Size(94, 21);
            this.labelOpacity.TabIndex = 0;
            this.labelOpacity.Text = "不透明度";
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.LargeChange = 10;
            this.trackBarOpacity.Location = new System.Drawing.Point(130, 18);
            this.trackBarOpacity.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.trackBarOpacity.Maximum = 100;
            this.trackBarOpacity.Minimum = 20;
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.Size = new System.Drawing.Size(320, 80);
            this.trackBarOpacity.TabIndex = 1;
            this.trackBarOpacity.TickFrequency = 10;
            this.trackBarOpacity.Value = 100;
            this.trackBarOpacity.ValueChanged += new System.EventHandler(this.TrackBarOpacity_ValueChanged);
            // 
            // labelOpacityValue
            // 
            this.labelOpacityValue.Location = new System.Drawing.Point(455, 26);
            this.labelOpacityValue.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelOpacityValue.Name = "labelOpacityValue";
            this.labelOpacityValue.Size = new System.Drawing.Size(80, 30);
            this.labelOpacityValue.TabIndex = 2;
            this.labelOpacityValue.Text = "100%";
            this.labelOpacityValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(388, 115);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(147, 42);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // FormOpacity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(168F, 168F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(553, 175);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelOpacityValue);
            this.Controls.Add(this.trackBarOpacity);
            this.Controls.Add(this.labelOpacity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOpacity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "不透明度を変更";
            this.Load += new System.EventHandler(this.FormOpacity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelOpacity;
        private System.Windows.Forms.TrackBar trackBarOpacity;
        private System.Windows.Forms.Label labelOpacityValue;
        private System.Windows.Forms.Button buttonClose;
    }
}

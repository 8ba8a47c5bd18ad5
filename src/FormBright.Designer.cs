namespace ElveLia
{
    partial class FormBright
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
            this.labelBright = new System.Windows.Forms.Label();
            this.trackBarBright = new System.Windows.Forms.TrackBar();
            this.labelBrightValue = new System.Windows.Forms.Label();
            this.labelContrast = new System.Windows.Forms.Label();
            this.trackBarContrast = new System.Windows.Forms.TrackBar();
            this.labelContrastValue = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBright
            // 
            this.labelBright.AutoSize = true;
            this.labelBright.Location = new System.Drawing.Point(18, 30);
            this.labelBright.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelBright.Name = "labelBright";
            this.labelBright.Size = new System.Drawing.Size(73, 21);
            this.labelBright.TabIndex = 0;
            this.labelBright.Text = "明るさ";
            // 
            // trackBarBright
            // 
            this.trackBarBright.LargeChange = 10;
            this.trackBarBright.Location = new System.Drawing.Point(165, 18);
            this.trackBarBright.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.trackBarBright.Maximum = 100;
            this.trackBarBright.Minimum = -100;
            this.trackBarBright.Name = "trackBarBright";
            this.trackBarBright.Size = new System.Drawing.Size(300, 80);
            this.trackBarBright.TabIndex = 1;
            this.trackBarBright.TickFrequency = 20;
            this.trackBarBright.ValueChanged += new System.EventHandler(this.TrackBarBright_ValueChanged);
            // 
            // labelBrightValue
            // 
            this.labelBrightValue.Location = new System.Drawing.Point(475, 26);
            this.labelBrightValue.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelBrightValue.Name = "labelBrightValue";
            this.labelBrightValue.Size = new System.Drawing.Size(60, 30);
            this.labelBrightValue.TabIndex = 2;
            this.labelBrightValue.Text = "0";
            this.labelBrightValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelContrast
            // 
            this.labelContrast.AutoSize = true;
            this.labelContrast.Location = new System.Drawing.Point(18, 120);
            this.labelContrast.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Size = new System.Drawing.Size(136, 21);
            this.labelContrast.TabIndex = 3;
            this.labelContrast.Text = "コントラスト";
            // 
            // trackBarContrast
            // 
            this.trackBarContrast.LargeChange = 10;
            this.trackBarContrast.Location = new System.Drawing.Point(165, 108);
            this.trackBarContrast.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.trackBarContrast.Maximum = 100;
            this.trackBarContrast.Minimum = -100;
            this.trackBarContrast.Name = "trackBarContrast";
            this.trackBarContrast.Size = new System.Drawing.Size(300, 80);
            this.trackBarContrast.TabIndex = 4;
            this.trackBarContrast.TickFrequency = 20;
            this.trackBarContrast.ValueChanged += new System.EventHandler(this.TrackBarContrast_ValueChanged);
            // 
            // labelContrastValue
            // 
            this.labelContrastValue.Location = new System.Drawing.Point(475, 116);
            this.labelContrastValue.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelContrastValue.Name = "labelContrastValue";
            this.labelContrastValue.Size = new System.Drawing.Size(60, 30);
            this.labelContrastValue.TabIndex = 5;
            this.labelContrastValue.Text = "0";
            this.labelContrastValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(18, 210);
            this.buttonReset.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(147, 42);
            this.buttonReset.TabIndex = 6;
            this.buttonReset.Text = "リセット";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(388, 210);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(147, 42);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // FormBright
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(168F, 168F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(553, 270);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.labelContrastValue);
            this.Controls.Add(this.trackBarContrast);
            this.Controls.Add(this.labelContrast);
            this.Controls.Add(this.labelBrightValue);
            this.Controls.Add(this.trackBarBright);
            this.Controls.Add(this.labelBright);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBright";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "コントラスト輝度調整";
            this.Load += new System.EventHandler(this.FormBright_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelBright;
        private System.Windows.Forms.TrackBar trackBarBright;
        private System.Windows.Forms.Label labelBrightValue;
        private System.Windows.Forms.Label labelContrast;
        private System.Windows.Forms.TrackBar trackBarContrast;
        private System.Windows.Forms.Label labelContrastValue;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonClose;
    }
}

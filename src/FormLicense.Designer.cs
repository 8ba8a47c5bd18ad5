namespace ElveLia
{
    partial class FormLicense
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
            this.labelLicense = new System.Windows.Forms.Label();
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.buttonRegist = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLicense
            // 
            this.labelLicense.AutoSize = true;
            this.labelLicense.Location = new System.Drawing.Point(18, 18);
            this.labelLicense.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(556, 21);
            this.labelLicense.TabIndex = 0;
            this.labelLicense.Text = "ライセンスを貼り付けて、登録ボタンを押してください。";
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.AcceptsReturn = true;
            this.textBoxLicense.Location = new System.Drawing.Point(18, 52);
            this.textBoxLicense.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.textBoxLicense.Multiline = true;
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLicense.Size = new System.Drawing.Size(664, 340);
            this.textBoxLicense.TabIndex = 1;
            this.textBoxLicense.WordWrap = false;
            // 
            // buttonRegist
            // 
            this.buttonRegist.Location = new System.Drawing.Point(378, 410);
            this.buttonRegist.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.Size = new System.Drawing.Size(147, 42);
            this.buttonRegist.TabIndex = 2;
            this.buttonRegist.Text = "登録";
            this.buttonRegist.UseVisualStyleBackColor = true;
            this.buttonRegist.Click += new System.EventHandler(this.ButtonRegist_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(535, 410);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(147, 42);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(168F, 168F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(700, 470);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRegist);
            this.Controls.Add(this.textBoxLicense);
            this.Controls.Add(this.labelLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライセンス登録";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLicense;
        private System.Windows.Forms.TextBox textBoxLicense;
        private System.Windows.Forms.Button buttonRegist;
        private System.Windows.Forms.Button buttonCancel;
    }
}

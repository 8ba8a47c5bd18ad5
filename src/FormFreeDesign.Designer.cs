namespace ElveLia
{
    partial class FormFreeDesign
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFreeDesign));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelTool = new System.Windows.Forms.Panel();
            this.groupBoxBackGround = new System.Windows.Forms.GroupBox();
            this.groupBoxFreeLayout = new System.Windows.Forms.GroupBox();
            this.radioButtonLayout2 = new System.Windows.Forms.RadioButton();
            this.radioButtonLayout1 = new System.Windows.Forms.RadioButton();
            this.buttonDeleteBackImage = new System.Windows.Forms.Button();
            this.textBoxBackColor = new System.Windows.Forms.TextBox();
            this.pictureBoxBackColor = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonLoadBackImage = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.listBoxFreeTool = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStripCam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTool.SuspendLayout();
            this.groupBoxBackGround.SuspendLayout();
            this.groupBoxFreeLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackColor)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStripCam.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AllowDrop = true;
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelMain.Location = new System.Drawing.Point(275, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1153, 794);
            this.panelMain.TabIndex = 1;
            this.panelMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.PanelMain_DragDrop);
            this.panelMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.PanelMain_DragEnter);
            this.panelMain.Resize += new System.EventHandler(this.PanelMain_Resize);
            // 
            // panelTool
            // 
            this.panelTool.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTool.Controls.Add(this.groupBoxBackGround);
            this.panelTool.Controls.Add(this.groupBox1);
            this.panelTool.Location = new System.Drawing.Point(0, 0);
            this.panelTool.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(273, 793);
            this.panelTool.TabIndex = 0;
            // 
            // groupBoxBackGround
            // 
            this.groupBoxBackGround.Controls.Add(this.groupBoxFreeLayout);
            this.groupBoxBackGround.Controls.Add(this.buttonDeleteBackImage);
            this.groupBoxBackGround.Controls.Add(this.textBoxBackColor);
            this.groupBoxBackGround.Controls.Add(this.pictureBoxBackColor);
            this.groupBoxBackGround.Controls.Add(this.label1);
            this.groupBoxBackGround.Controls.Add(this.buttonLoadBackImage);
            this.groupBoxBackGround.Location = new System.Drawing.Point(4, 273);
            this.groupBoxBackGround.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBoxBackGround.Name = "groupBoxBackGround";
            this.groupBoxBackGround.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBoxBackGround.Size = new System.Drawing.Size(268, 287);
            this.groupBoxBackGround.TabIndex = 4;
            this.groupBoxBackGround.TabStop = false;
            this.groupBoxBackGround.Text = "背景設定";
            // 
            // groupBoxFreeLayout
            // 
            this.groupBoxFreeLayout.Controls.Add(this.radioButtonLayout2);
            this.groupBoxFreeLayout.Controls.Add(this.radioButtonLayout1);
            this.groupBoxFreeLayout.Location = new System.Drawing.Point(13, 152);
            this.groupBoxFreeLayout.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBoxFreeLayout.Name = "groupBoxFreeLayout";
            this.groupBoxFreeLayout.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBoxFreeLayout.Size = new System.Drawing.Size(242, 122);
            this.groupBoxFreeLayout.TabIndex = 104;
            this.groupBoxFreeLayout.TabStop = false;
            this.groupBoxFreeLayout.Text = "画像レイアウト設定";
            // 
            // radioButtonLayout2
            // 
            this.radioButtonLayout2.AutoSize = true;
            this.radioButtonLayout2.Location = new System.Drawing.Point(18, 74);
            this.radioButtonLayout2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.radioButtonLayout2.Name = "radioButtonLayout2";
            this.radioButtonLayout2.Size = new System.Drawing.Size(110, 25);
            this.radioButtonLayout2.TabIndex = 1;
            this.radioButtonLayout2.TabStop = true;
            this.radioButtonLayout2.Text = "ストレッチ";
            this.radioButtonLayout2.UseVisualStyleBackColor = true;
            this.radioButtonLayout2.Click += new System.EventHandler(this.RadioButtonLayout2_CheckedChanged);
            // 
            // radioButtonLayout1
            // 
            this.radioButtonLayout1.AutoSize = true;
            this.radioButtonLayout1.Location = new System.Drawing.Point(18, 35);
            this.radioButtonLayout1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.radioButtonLayout1.Name = "radioButtonLayout1";
            this.radioButtonLayout1.Size = new System.Drawing.Size(77, 25);
            this.radioButtonLayout1.TabIndex = 0;
            this.radioButtonLayout1.TabStop = true;
            this.radioButtonLayout1.Text = "固定";
            this.radioButtonLayout1.UseVisualStyleBackColor = true;
            this.radioButtonLayout1.Click += new System.EventHandler(this.RadioButtonLayout1_CheckedChanged);
            // 
            // buttonDeleteBackImage
            // 
            this.buttonDeleteBackImage.Location = new System.Drawing.Point(167, 32);
            this.buttonDeleteBackImage.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonDeleteBackImage.Name = "buttonDeleteBackImage";
            this.buttonDeleteBackImage.Size = new System.Drawing.Size(84, 42);
            this.buttonDeleteBackImage.TabIndex = 2;
            this.buttonDeleteBackImage.Text = "削除";
            this.buttonDeleteBackImage.UseVisualStyleBackColor = true;
            this.buttonDeleteBackImage.Click += new System.EventHandler(this.ButtonDeleteBackImage_Click);
            // 
            // textBoxBackColor
            // 
            this.textBoxBackColor.Location = new System.Drawing.Point(84, 93);
            this.textBoxBackColor.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.textBoxBackColor.Name = "textBoxBackColor";
            this.textBoxBackColor.Size = new System.Drawing.Size(110, 28);
            this.textBoxBackColor.TabIndex = 3;
            // 
            // pictureBoxBackColor
            // 
            this.pictureBoxBackColor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBoxBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxBackColor.Location = new System.Drawing.Point(204, 91);
            this.pictureBoxBackColor.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.pictureBoxBackColor.Name = "pictureBoxBackColor";
            this.pictureBoxBackColor.Size = new System.Drawing.Size(48, 35);
            this.pictureBoxBackColor.TabIndex = 103;
            this.pictureBoxBackColor.TabStop = false;
            this.pictureBoxBackColor.Click += new System.EventHandler(this.PictureBoxBackColor_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 100);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "背景色";
            // 
            // buttonLoadBackImage
            // 
            this.buttonLoadBackImage.Location = new System.Drawing.Point(9, 32);
            this.buttonLoadBackImage.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonLoadBackImage.Name = "buttonLoadBackImage";
            this.buttonLoadBackImage.Size = new System.Drawing.Size(147, 42);
            this.buttonLoadBackImage.TabIndex = 1;
            this.buttonLoadBackImage.Text = "画像登録";
            this.buttonLoadBackImage.UseVisualStyleBackColor = true;
            this.buttonLoadBackImage.Click += new System.EventHandler(this.ButtonLoadBackImage_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.listBoxFreeTool);
            this.groupBox1.Location = new System.Drawing.Point(4, 19);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupBox1.Size = new System.Drawing.Size(268, 192);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ツールボックス";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.label21.Location = new System.Drawing.Point(15, 150);
            this.label21.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(227, 21);
            this.label21.TabIndex = 19;
            this.label21.Text = "右にドラッグして配置します";
            // 
            // listBoxFreeTool
            // 
            this.listBoxFreeTool.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBoxFreeTool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxFreeTool.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxFreeTool.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxFreeTool.FormattingEnabled = true;
            this.listBoxFreeTool.ItemHeight = 22;
            this.listBoxFreeTool.Location = new System.Drawing.Point(9, 32);
            this.listBoxFreeTool.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.listBoxFreeTool.Name = "listBoxFreeTool";
            this.listBoxFreeTool.Size = new System.Drawing.Size(244, 156);
            this.listBoxFreeTool.TabIndex = 0;
            this.listBoxFreeTool.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBoxFreeTool_DrawItem);
            this.listBoxFreeTool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBoxFreeTool_MouseDown);
            // 
            // contextMenuStripCam
            // 
            this.contextMenuStripCam.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStripCam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDelete});
            this.contextMenuStripCam.Name = "contextMenuStripCam";
            this.contextMenuStripCam.Size = new System.Drawing.Size(162, 38);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(161, 34);
            this.menuItemDelete.Text = "削除する";
            this.menuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // FormFreeDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(168F, 168F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1443, 810);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTool);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(713, 390);
            this.Name = "FormFreeDesign";
            this.Text = "フリーレイアウト作成画面";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFreeDesign_FormClosing);
            this.Load += new System.EventHandler(this.FormFreeDesign_Load);
            this.ResizeEnd += new System.EventHandler(this.FormFreeDesign_ResizeEnd);
            this.panelTool.ResumeLayout(false);
            this.groupBoxBackGround.ResumeLayout(false);
            this.groupBoxBackGround.PerformLayout();
            this.groupBoxFreeLayout.ResumeLayout(false);
            this.groupBoxFreeLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackColor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStripCam.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelTool;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBoxFreeTool;
        private System.Windows.Forms.GroupBox groupBoxBackGround;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonLoadBackImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox pictureBoxBackColor;
        private System.Windows.Forms.TextBox textBoxBackColor;
        private System.Windows.Forms.Button buttonDeleteBackImage;
        private System.Windows.Forms.GroupBox groupBoxFreeLayout;
        private System.Windows.Forms.RadioButton radioButtonLayout2;
        private System.Windows.Forms.RadioButton radioButtonLayout1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCam;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
    }
}

/*
 * Edits one free-layout entry of GlobalVar.MultiWindowFree. The user drags camera frames from the
 * tool list onto the main panel, moves and resizes them, and sets a background image and colour.
 * Each frame is a pre-built hidden PictureBox, shown in index order. Its geometry is copied into
 * FreeCam by SaveToVirtualCoordinate on every move or resize, and copied back by
 * LoadFromVirtualCoordinate when the panel resizes or the layout mode changes. The background
 * image lives as a PNG in an img folder beside the ini file, and iniSave writes the entry to the
 * ini when the form closes. Load must run first, because it picks the entry index and creates the
 * frames every other handler indexes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElveLia
{
    public partial class FormFreeDesign : Form
    {
        /// <summary>
        /// Frames created in Load, PicBoxMaxMax of them; only the first ptCamNum are shown, and
        /// each frame's Tag holds its own index as a string.
        /// </summary>
        PictureBox[] pictureBoxs = null;

        /// <summary>
        /// Owner form, read only in Load to find which multi-window entry is being edited.
        /// </summary>
        private FormSetting FS;
        private string iniPath;
        private IniFile iniSub;

        /// <summary>
        /// Index into GlobalVar.MultiWindowFree and suffix of both the ini key and the background
        /// file name; it comes from the owner's list selection, so it must be a valid entry index.
        /// </summary>
        int multiWindowIndex = 0;
        /// <summary>
        /// Count of placed frames; frames 0..ptCamNum-1 are visible and have FreeCam data, and this
        /// value is mirrored into CamAmount after each add or delete.
        /// </summary>
        int ptCamNum = 0;

        /// <summary>
        /// While true, the frames' Resize and LocationChanged handlers do not write back, because
        /// setting Left, Top, Width and Height one at a time would otherwise save half-updated
        /// geometry mid-load.
        /// </summary>
        bool savePenfingFlag = false;   //Form読み込み時にジェネレートされるリサイズイベントをブロックする

        /// <summary>
        /// Builds one comma-separated value: frame count, layout mode, colour hex, then one
        /// "PIC=i&amp;X=..&amp;Y=..&amp;W=..&amp;H=.." group per frame, with groups joined by ":".
        /// For example, two frames give "2,STRETCH,F5F5F5,PIC=0&amp;X=..:PIC=1&amp;X=..". With zero
        /// frames the last field is empty.
        /// </summary>
        private void iniSave()
        {
            string sqBox;
            string sqLayoutMode;
            string sqBackColor;
            string sqBoxSet = "";


            sqBox = ptCamNum.ToString();
            sqLayoutMode = GlobalVar.MultiWindowFree[multiWindowIndex].LayoutMode;
            sqBackColor = GlobalVar.MultiWindowFree[multiWindowIndex].BackColor;

            for (int i = 0; i < ptCamNum; i++)
            {
                sqBoxSet = sqBoxSet + "PIC=" + i.ToString() + "&X=" + GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[i].X.ToString() + "&Y=" + GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[i].Y.ToString();
                sqBoxSet = sqBoxSet + "&W=" + GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[i].W.ToString() + "&H=" + GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[i].H.ToString();

                // The separator is skipped after the last frame so the list has no trailing colon.
                if (i < ptCamNum - 1)
                {
                    sqBoxSet = sqBoxSet + ":";
                }
            }

            string inival;

            inival = sqBox + "," + sqLayoutMode + "," + sqBackColor + "," + sqBoxSet;

            // Stored under section MULTIWINDOW with one key per entry, so each entry overwrites
            // only its own line.
            iniSub["MULTIWINDOW", "MULTIWINDOWFREE" + multiWindowIndex.ToString()] = inival;

        }


        /// <summary>
        /// Positions one frame from its stored FreeCam values. In FIX mode the values are pixels.
        /// In any other mode they are thousandths of the panel size: X=500 on a 1153-pixel-wide
        /// panel gives Left=(int)576.5=576.
        /// </summary>
        private void LoadFromVirtualCoordinate(int camIndex)
        {
            // Raised for the whole call so the Resize and LocationChanged events fired by these
            // four assignments do not save partly moved geometry back.
            savePenfingFlag = true;

            if (GlobalVar.MultiWindowFree[multiWindowIndex].LayoutMode == "FIX")
            {
                //原寸モード
                pictureBoxs[camIndex].Left = (int)GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].X;
                pictureBoxs[camIndex].Top = (int)GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].Y;
                pictureBoxs[camIndex].Width = (int)GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].W;
                pictureBoxs[camIndex].Height = (int)GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].H;
            }
            else
            {
                //潰しモード
                pictureBoxs[camIndex].Left = (int)(GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].X * panelMain.Width / 1000f);
                pictureBoxs[camIndex].Top = (int)(GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].Y * panelMain.Height / 1000f);
                pictureBoxs[camIndex].Width = (int)(GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].W * panelMain.Width / 1000f);
                pictureBoxs[camIndex].Height = (int)(GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].H * panelMain.Height / 1000f);

            }

            savePenfingFlag = false;

        }

        /// <summary>
        /// The inverse of LoadFromVirtualCoordinate. It saves pixels in FIX mode and thousandths of
        /// the panel size otherwise: Left 576 on a 1153-pixel panel stores about 499.6. The float
        /// result keeps a round trip close to the original pixel, and only the int cast on load
        /// truncates.
        /// </summary>
        private void SaveToVirtualCoordinate(int camIndex)
        {
            
            if (GlobalVar.MultiWindowFree[multiWindowIndex].LayoutMode == "FIX")
            {
                //原寸モード
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].X = pictureBoxs[camIndex].Left ;
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].Y = pictureBoxs[camIndex].Top;
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].W = pictureBoxs[camIndex].Width;
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].H = pictureBoxs[camIndex].Height;
            }
            else
            {
                //潰しモード
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].X = pictureBoxs[camIndex].Left * 1000f / panelMain.Width;
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].Y = pictureBoxs[camIndex].Top * 1000f / panelMain.Height;
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].W = pictureBoxs[camIndex].Width * 1000f / panelMain.Width;
                GlobalVar.MultiWindowFree[multiWindowIndex].FreeCam[camIndex].H = pictureBoxs[camIndex].Height * 1000f / panelMain.Height;
            }

        }

        /// <summary>
        /// Only stores the owner and builds the controls; all state that depends on the entry is
        /// set up later in Load.
        /// </summary>
        public FormFreeDesign(FormSetting f)
        {
            FS = f;

            InitializeComponent();

            //ちらつき対策
            GlobalVar.EnableDoubleBuffering(panelMain);
            GlobalVar.EnableDoubleBuffering(panelTool);

        }

        private void FormFreeDesign_Load(object sender, EventArgs e)
        {
            // The entry being edited is the one selected on the owner form when this form loads.
            multiWindowIndex = FS.listBoxMultiWindow.SelectedIndex;

            //ツールバー幅固定
            panelTool.Height = ClientSize.Height;

            panelMain.Height = ClientSize.Height;
            panelMain.Width = ClientSize.Width - panelTool.Width;

            // The ini file and img folder sit in the parent of the per-user application data path,
            // not in the versioned folder itself.
            iniPath = Application.LocalUserAppDataPath;
            iniPath = System.IO.Path.GetDirectoryName(iniPath);
            iniSub = new IniFile(iniPath + "\\ElveLia.ini");

            //ツールボックス
            listBoxFreeTool.BorderStyle = BorderStyle.None;
            // The only tool offered; PanelMain_DragDrop matches on this exact text.
            string[] bufToolList = { "カメラ画像枠" };
            foreach (string s in bufToolList)
            {
                listBoxFreeTool.Items.Add(s);
            }

            //画像レイアウト選択
            if (GlobalVar.MultiWindowFree[multiWindowIndex].LayoutMode == "FIX")
            {
                panelMain.BackgroundImageLayout = ImageLayout.None;
                radioButtonLayout1.Checked = true;
            }
            else
            {
                panelMain.BackgroundImageLayout = ImageLayout.Stretch;
                radioButtonLayout2.Checked = true;
                GlobalVar.MultiWindowFree[multiWindowIndex].LayoutMode = "STRETCH";
            }

            //背景画像設定
            string bufImgPath = System.IO.Path.Combine(iniPath, "img") + System.IO.Path.DirectorySeparatorChar;
            string fileName = "free-back-" + multiWindowIndex.ToString() + ".png";
            string backImagePath = bufImgPath + fileName;

            //画像判断
            if (System.IO.File.Exists(backImagePath))
            {
                // The image is cloned before the stream and source image are disposed, so the
                // panel keeps its own bitmap. A failed read is only logged, and the panel stays
                // without an image.
                try
                {
                    using (System.IO.FileStream stream = new System.IO.FileStream(backImagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        using (Image image = Image.FromStream(stream))
                        {
                            panelMain.BackgroundImage = (Bitmap)image.Clone();
                        }
                    }

                }
                catch (Exception bufEx)
                {
                    Console.WriteLine(bufEx.ToString());
                }
            }
            else if (!System.IO.Directory.Exists(bufImgPath))
            {
                Image bufImage = ElveLia.Properties.Resources.sample_free_back;

                panelMain.BackgroundImage = (Bitmap)bufImage.Clone();
                if (!System.IO.Directory.Exists(bufImgPath))
                {
                    System.IO.Directory.CreateDirectory(bufImgPath);
                }
                // Saving the sample means the next load finds the file and takes the first branch.
                bufImage.Save(backImagePath);
                bufImage.Dispose();
            }

            //背景色設定
            try
            {
                // A stored value shorter than six characters, or one that ColorTranslator cannot
                // parse, falls back to F5F5F5. The text box, the panel and the swatch always end
                // up showing the same colour.
                if (GlobalVar.MultiWindowFree[multiWindowIndex].BackColor.Length >= 6)
                {
                    textBoxBackColor.Text = GlobalVar.MultiWindowFree[multiWindowIndex].BackColor;

                    panelMain.BackColor = ColorTranslator.FromHtml("#" + GlobalVar.MultiWindowFree[multiWindowIndex].BackColor);
                    pictureBoxBackColor.BackColor = panelMain.BackColor;
                }
                else
                {
                    GlobalVar.MultiWindowFree[multiWindowIndex].BackColor = "F5F5F5";
                    textBoxBackColor.Text = GlobalVar.MultiWindowFree[multiWindowIndex].BackColor;

                    panelMain.BackColor = ColorTranslator.FromHtml("#" + GlobalVar.MultiWindowFree[multiWindowIndex].BackColor);
                    pictureBoxBackColor.BackColor = panelMain.BackColor;
                }
            }
            catch
            {
                GlobalVar.MultiWindowFree[multiWindowIndex].BackColor = "F5F5F5";
                textBoxBackColor.Text = GlobalVar.MultiWindowFree[multiWindowIndex].BackColor;

                panelMain.BackColor = ColorTranslator.FromHtml("#" + GlobalVar.MultiWindowFree[multiWindowIndex].BackColor);
                pictureBoxBackColor.BackColor = panelMain.BackColor;

            }


            //カメラ枠
            pictureBoxs = new PictureBox[GlobalVar.PicBoxMaxMax];
            // Every frame is created up front and kept hidden, so adding a frame only reveals the
            // next one instead of creating a control.
            for (int i = 0; i < pictureBoxs.Length; i++)
            {
                pictureBoxs[i] = new PictureBox();
                pictureBoxs[i].Name = "PictureBox" + i.ToString();
                pictureBoxs[i].Tag = i.ToString();
                pictureBoxs[i].BackColor = Color.Silver;
                pictureBoxs[i].SizeMode = PictureBoxSizeMode.Normal;
                pictureBoxs[i].BorderStyle = BorderStyle.FixedSingle;
                pictureBoxs[i].Location = new Point(0, 0);
                pictureBoxs[i].Size = new Size(140, 90);
                pictureBoxs[i].Visible = false;
                // All frames share one context menu, and MenuItemDelete_Click uses its
                // SourceControl to tell which frame was right-clicked.
                pictureBoxs[i].ContextMenuStrip = contextMenuStripCam;

                pictureBoxs[i].Resize += PictureBoxs_Resize;
                pictureBoxs[i].LocationChanged += PictureBoxs_LocationChanged;

                // The helper is built for each frame and not kept in a field.
                new ControlDragableResizable(pictureBoxs[i], 40, 30);

            }

            panelMain.Controls.AddRange(pictureBoxs);

            //ptCamNum変数にセットされているカメラ枠数を描画

            ptCamNum = GlobalVar.MultiWindowFree[multiWindowIndex].CamAmount;
            // Restores the saved frames in index order; frames from CamAmount up stay hidden.
            for (int i = 0; i < ptCamNum; i++)
            {
                //位置をセットして
                LoadFromVirtualCoordinate(i);
                //表示する
                pictureBoxs[i].Visible = true;
            }


            //枠に番号を振る
            for (int i = 0; i < GlobalVar.PicBoxMax; i++)
            {
                Bitmap bmp = new Bitmap(60, 60);
                Graphics gr = Graphics.FromImage(bmp);

                Font fnt = new Font("MS UI Gothic", 24f, FontStyle.Regular, GraphicsUnit.Pixel);
                gr.DrawString((i + 1).ToString(), fnt, Brushes.Blue, 0f, 0f);
                pictureBoxs[i].Image = bmp;
                fnt.Dispose();
                gr.Dispose();
            }


        }

        private void FormFreeDesign_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Saving happens only here, so FreeCam and colour changes reach the ini file only when
            // the form closes.
            iniSave();


        }

        /// <summary>
        /// Keeps the tool panel at full height and lets the main panel fill the rest. Resizing
        /// panelMain fires PanelMain_Resize, which repositions the frames.
        /// </summary>
        private void FormFreeDesign_ResizeEnd(object sender, EventArgs e)
        {
            panelTool.Height = ClientSize.Height;

            panelMain.Height = ClientSize.Height;
            panelMain.Width = ClientSize.Width - panelTool.Width;

        }

        /// <summary>
        /// Dragging or resizing a frame updates its stored geometry on every event, unless a load
        /// is running.
        /// </summary>
        private void PictureBoxs_Resize(object sender, EventArgs e)
        {
            int camIndex = int.Parse(((PictureBox)sender).Tag.ToString());

            if (savePenfingFlag == false)
            {
                SaveToVirtualCoordinate(camIndex);
            }
           }

        private void PictureBoxs_LocationChanged(object sender, EventArgs e)
        {
            int camIndex = int.Parse(((PictureBox)sender).Tag.ToString());

            if (savePenfingFlag == false)
            {
                SaveToVirtualCoordinate(camIndex);
            }

        }

        /// <summary>
        /// Owner-draw for the tool list. At 168 DPI the factor is 1.75, so a selected row's black
        /// fill is 1.75 times the item height and the text starts 35 pixels right of the 20x20
        /// icon's left edge.
        /// </summary>
        private void ListBoxFreeTool_DrawItem(object sender, DrawItemEventArgs e)
        {
            //範囲外を触れていた場合は処理しない。
            if (e.Index == -1)
            {
                return;
            }
            //背景描画
            e.DrawBackground();
            float bufDPI = e.Graphics.DpiX / 96;

            //表示文字調整
            if (e.Index > -1)
            {
                Brush forecolorBrush = null;

                // Unselected rows get black text on the default background; the selected row gets
                // white text on a black fill.
                if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
                {
                    forecolorBrush = new SolidBrush(Color.Black);
                }
                else
                {
                    forecolorBrush = new SolidBrush(Color.White);
                    Brush backBrush = new SolidBrush(Color.Black);
                    int iHeight = (int)(e.Bounds.Height * bufDPI);
                    e.Graphics.FillRectangle(backBrush, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, iHeight));
                    backBrush.Dispose();
                }

                string itemText = ((ListBox)sender).Items[e.Index].ToString();
                //画像表示
                if (e.Index == 0) e.Graphics.DrawImage(ElveLia.Properties.Resources.picF_20x20, e.Bounds.X, e.Bounds.Y);
                e.Graphics.DrawString(itemText, e.Font, forecolorBrush, e.Bounds.X + 20 * bufDPI, e.Bounds.Y + 1);

                forecolorBrush.Dispose();

            }

            e.DrawFocusRectangle();
        }

        private void ListBoxFreeTool_MouseDown(object sender, MouseEventArgs e)
        {
            var control = (ListBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                // Clicking below the last item gives -1, and no drag starts.
                int index = control.IndexFromPoint(e.X, e.Y);
                if (index < 0)
                {
                    return;
                }

                string bufItem = (string)control.Items[index];
                // The item text is the drag payload; PanelMain_DragEnter accepts only string data.
                control.DoDragDrop(bufItem, DragDropEffects.All);
            }


        }

        private void PanelMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// A dropped camera frame reveals the next hidden frame at the drop point and counts it as
        /// placed.
        /// </summary>
        private void PanelMain_DragDrop(object sender, DragEventArgs e)
        {
            string s;
            if (e.Data.GetDataPresent(typeof(string)))
            {
                s = (string)e.Data.GetData(typeof(string));
                //メニューを移動して離したところ
                Point p = this.PointToClient(new Point(e.X - panelMain.Left, e.Y));
                if (s == "カメラ画像枠")
                {
                    // No more frames can be added once PicBoxMax are placed, even though more
                    // frames exist in the array.
                    if (ptCamNum >= GlobalVar.PicBoxMax)
                    {
                        MessageBox.Show("これ以上は配置できません。", "最大値超過", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    pictureBoxs[ptCamNum].Visible = true;
                    pictureBoxs[ptCamNum].BringToFront();
                    pictureBoxs[ptCamNum].Location = p;

                    // Saved at index ptCamNum before the increment, because that index is the
                    // frame just revealed.
                    SaveToVirtualCoordinate(ptCamNum);

                    ptCamNum++;
                    GlobalVar.MultiWindowFree[multiWindowIndex].CamAmount = ptCamNum;
                }

                // Clearing the selection removes the highlight left by the drag's mouse-down.
                listBoxFreeTool.SelectedIndex = -1;

            }
        }

        /// <summary>
        /// Reapplies the stored geometry to the visible frames. In FIX mode they stay put; in
        /// STRETCH mode they scale with the panel.
        /// </summary>
        private void PanelMain_Resize(object sender, EventArgs e)
        {
            if (ptCamNum > 0)
            {
                for (int i = 0; i < ptCamNum; i++)
                {
                    if (pictureBoxs[i].Visible == true)
                    {
                        LoadFromVirtualCoordinate(i);

                    }
                }
            }
        }

        /// <summary>
        /// Wired to Click, not CheckedChanged. Stored values are reused as they are, so X=500 in
        /// STRETCH mode becomes Left=500 pixels in FIX mode.
        /// </summary>
        private void RadioButtonLayout1_CheckedChanged(object sender, EventArgs e)
        {

            GlobalVar.MultiWindowFree[multiWindowIndex].LayoutMode = "FIX";

            panelMain.BackgroundImageLayout = ImageLayout.None;
            for (int i = 0; i < ptCamNum; i++)
            {
                LoadFromVirtualCoordinate(i);
            }
        }

        /// <summary>
        /// Same as RadioButtonLayout1_CheckedChanged, but the stored values are now read as
        /// thousandths of the panel size.
        /// </summary>
        private void RadioButtonLayout2_CheckedChanged(object sender, EventArgs e)
        {
            GlobalVar.MultiWindowFree[multiWindowIndex].LayoutMode = "STRETCH";

            panelMain.BackgroundImageLayout = ImageLayout.Stretch;
            for (int i = 0; i < ptCamNum; i++)
            {
                LoadFromVirtualCoordinate(i);
            }
        }

        private void ButtonLoadBackImage_Click(object sender, EventArgs e)
        {
            // The extra filter entries narrow the list to a single format; the first entry shows
            // all four.
            openFileDialog1.Filter = "Image File(*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif|Bitmap(*.bmp)|*.bmp|Jpeg(*.jpg)|*.jpg|PNG(*.png)|*.png";

            //「ファイルを開く」ダイアログを表示する
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき

                //選択したファイル名を変数にセット 
                string fileName = openFileDialog1.FileName;
                try
                {
                    using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        using (Image image = Image.FromStream(stream))
                        {
                            Bitmap bmp = (Bitmap)image.Clone();

                            int imgWidth = bmp.Width;
                            int imgHeight = bmp.Height;
                            //画像サイズ縮小チェック
                            if (bmp.Width > 4096 || bmp.Height > 4096)
                            {
                                //縦横の比率を算出
                                float aspectRatio = (float)bmp.Width / (float)bmp.Height;
                                //横が大きい場合
                                if (bmp.Width > bmp.Height)
                                {
                                    imgWidth = 4096;
                                    imgHeight = (int)(4096 / aspectRatio);
                                }
                                else
                                {
                                    imgWidth = (int)(4096 * aspectRatio);
                                    imgHeight = 4096;
                                }

                            }
                            //作り直し
                            Bitmap bmp2 = new Bitmap(imgWidth, imgHeight);
                            Graphics gs = Graphics.FromImage(bmp2);
                            gs.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                            gs.DrawImage(bmp, 0, 0, imgWidth, imgHeight);
                            gs.Dispose();
                            bmp.Dispose();
                            panelMain.BackgroundImage = (Bitmap)bmp2.Clone();

                            //ファイル名を作成
                            string bufPath = System.IO.Path.Combine(iniPath, "img") + System.IO.Path.DirectorySeparatorChar;
                            string bufName = "free-back-" + multiWindowIndex.ToString() + ".png";
                            string bufFilePath = bufPath + bufName;


                            //フォルダチェック
                            if (!System.IO.Directory.Exists(bufPath))
                            {
                                System.IO.Directory.CreateDirectory(bufPath);
                            }

                            // Overwrites this entry's background file, which Load reads on the
                            // next opening.
                            bmp2.Save(bufFilePath);
                            bmp2.Dispose();
                        }
                    }
                }
                catch (Exception bufEx)
                {
                    Console.WriteLine(bufEx.ToString());
                    MessageBox.Show("読み込めない画像形式です。", "これは無理です", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }

        }

        private void ButtonDeleteBackImage_Click(object sender, EventArgs e)
        {
            // Clears both the panel and the saved file. Because the img folder still exists, Load
            // will not bring back the sample image afterwards.
            panelMain.BackgroundImage = null;

            //ファイル名を作成
            string bufPath = iniPath + "\\img\\";
            string bufName = "free-back-" + multiWindowIndex.ToString() + ".png";
            string bufFilePath = bufPath + bufName;

            //ファイルチェック
            if (System.IO.File.Exists(bufFilePath))
            {
                try
                {
                    System.IO.File.Delete(bufFilePath);
                }
                catch
                {

                }
            }

        }

        private void PictureBoxBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog bufcolorDialog = new ColorDialog();
            bufcolorDialog.Color = this.pictureBoxBackColor.BackColor;
            // Offers F5F5F5, the same default Load falls back to, as a custom colour.
            bufcolorDialog.CustomColors = new int[] { 0xF5F5F5 };

            //カラーダイアログ開始
            if (bufcolorDialog.ShowDialog() == DialogResult.OK)
            {
                //カラー選択した色をセットする
                this.pictureBoxBackColor.BackColor = bufcolorDialog.Color;

                //カラーコードを表示する場合（#がつかない）
                this.textBoxBackColor.Text = bufcolorDialog.Color.ToArgb().ToString("X8").Substring(2);

                panelMain.BackColor = bufcolorDialog.Color;

                GlobalVar.MultiWindowFree[multiWindowIndex].BackColor = textBoxBackColor.Text ;

            }
        }

        /// <summary>
        /// Deletes the right-clicked frame by shifting every later frame's geometry down one index
        /// and hiding the last visible frame. With four frames, deleting index 1 moves frame 2's
        /// geometry into 1 and frame 3's into 2, hides 3 and leaves three frames. The visible
        /// numbers stay 1..n in order.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {

            Control c = contextMenuStripCam.SourceControl;
            if (c != null)
            {
                int camIndex = int.Parse(c.Tag.ToString());

                    if(camIndex < ptCamNum - 1)
                    {
                        for (int i=camIndex; i< ptCamNum - 1; i++)
                        {
                            // Location and Size assignments also fire the save handlers; the
                            // explicit save below stores the final geometry once both have been
                            // copied.
                            pictureBoxs[i].Location = pictureBoxs[i + 1].Location;
                            pictureBoxs[i].Size = pictureBoxs[i + 1].Size;

                            SaveToVirtualCoordinate(i);
                        }
                    }

                    pictureBoxs[ptCamNum - 1].Visible = false;

                   ptCamNum--;

                GlobalVar.MultiWindowFree[multiWindowIndex].CamAmount = ptCamNum;


            }
        }

    }
}

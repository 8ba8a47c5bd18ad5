/*
 * Drives the multi-window part of the settings form: choosing a saved layout slot or a layout type
 * redraws a thumbnail of camera cells, with one camera-ID text box over each cell, and a camera
 * entry dragged from a list onto the thumbnail fills the box of the cell under the pointer.
 * DispMwLayout is the one drawing routine, and the selection, drag-over, drag-leave and drop
 * handlers all call it. It shares two fields with them: multiWindowChanged, which makes it refill
 * the boxes from the dash-separated ID list, and dragTargtID, the cell under the pointer or -1.
 * Slot edits go through iniSub and are reloaded with LoadIniMultiWindow. The timed sequence list
 * lives in GlobalVar.SeqList, where the handlers keep filled entries packed at the front so that
 * list row i shows SeqList[i], and each change is saved with WriteIniSeq.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElveLia
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Draws the thumbnail for a layout type and positions the ID boxes. When mX and mY are
        /// given in thumbnail client coordinates, it also highlights the cell containing that point
        /// and stores its index in dragTargtID; otherwise dragTargtID ends at -1. Fixed types
        /// become cells on a gridX by gridY grid, and "Free" reads rectangles from the selected
        /// MultiWindowFree slot. Any other type string leaves size at 0, so no cell is drawn and
        /// every box is hidden.
        /// </summary>
        void DispMwLayout(string type, int mX=-1, int mY=-1)
        {
            // idx is the selected saved-layout slot; it indexes MultiWindowFree only for "Free",
            // so a free layout with no slot selected is drawn like an empty type.
            int idx = listBoxMultiWindow.SelectedIndex;
            if (type == "Free" && idx < 0) { type = ""; }

            // x and y hold each cell's column and row in grid units, and w and h hold its span;
            // positions start at column 0, row 0.
            int[] x = new int[GlobalVar.PicBoxMax];
            int[] y = new int[GlobalVar.PicBoxMax];
            int[] w = new int[GlobalVar.PicBoxMax];
            int[] h = new int[GlobalVar.PicBoxMax];
            int size, gridX, gridY;
            Bitmap imgFreeBg = null;

            // Every cell spans one grid unit unless a layout overrides it, which only "1+5" does.
            for (int i=0; i<GlobalVar.PicBoxMax; i++)
            {
                w[i] = 1;
                h[i] = 1;
            }

            size = 0;
            gridX = 1;
            gridY = 1;

            if( type=="1x1"){
                size = 1;
                gridX = 1;
                gridY = 1;
                x[0] = 0;
                y[0] = 0;
            }
            else if (type=="2x1"){
                size = 2;
                gridX = 2;
                gridY = 2;
                x[0] = 0;
                x[1] = 1;
                y[0] = 0;
                y[1] = 0;
            }
            else if (type=="1x2"){
                size = 2;
                gridX = 2;
                gridY = 2;
                x[0] = 0;
                x[1] = 0;
                y[0] = 0;
                y[1] = 1;
            }
            else if (type=="2x2"){
                size = 4;
                gridX = 2;
                gridY = 2;
                x[0] = 0;
                x[1] = 1;
                x[2] = 0;
                x[3] = 1;
                y[0] = 0;
                y[1] = 0;
                y[2] = 1;
                y[3] = 1;
            }
            else if (type=="3x3"){
                size = 9;
                gridX = 3;
                gridY = 3;
                for (int i = 0; i < GlobalVar.PicBoxMax; i++) {
                    x[i] = i % 3;
                    y[i] = i / 3;
                }
            }
            else if (type=="4x4"){
                size = 16;
                gridX = 4;
                gridY = 4;
                for (int i = 0; i < GlobalVar.PicBoxMax; i++) {
                    x[i] = i % 4;
                    y[i] = i / 4;
                }
            }
            else if (type=="1+5"){
                size = 6;
                gridX = 3;
                gridY = 3;
                x[0] = 0;
                x[1] = 2;
                x[2] = 2;
                x[3] = 0;
                x[4] = 1;
                x[5] = 2;
                y[0] = 0;
                y[1] = 0;
                y[2] = 1;
                y[3] = 2;
                y[4] = 2;
                y[5] = 2;
                w[0] = 2;
                h[0] = 2;
            }
            else if (type == "Free")
            {
                // For "Free" the cell count comes from the slot; idx is valid here because a free
                // type with no selected slot was turned into the empty type above.
                size = GlobalVar.MultiWindowFree[idx].CamAmount;
            }
            // The optional background is read through a stream and cloned, so the Bitmap no longer
            // depends on the file or stream once they are closed. A missing or unreadable file
            // leaves imgFreeBg null, and only the plain fill is used.
            if (type == "Free")
            {
                string str_path = iniPath + "\\img\\";
                string str_filename = "free-back-" + idx + ".png";
                string str_filepath = str_path + str_filename;
                if (System.IO.File.Exists(str_filepath))
                {
                    try
                    {
                        using (System.IO.FileStream fs = new System.IO.FileStream(str_filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs)) {
                            imgFreeBg = (Bitmap)img.Clone();
                        }
                    }
                    catch (System.Exception) { }
                }
            }
            //サムネイル表示領域の画像を削除
            Image oldThumbnail = pictureBoxMwThumbnail.Image;
            // The old thumbnail is detached before it is disposed, so the picture box never holds
            // a disposed image.
            pictureBoxMwThumbnail.Image = null;
            if (oldThumbnail != null) { oldThumbnail.Dispose(); }

            // The division is done in integers before the float conversion, so cell sizes are
            // whole pixels; for example, a client width of 301 with gridX 2 gives itemW 150.
            float itemW = pictureBoxMwThumbnail.ClientSize.Width / gridX;
            float itemH = pictureBoxMwThumbnail.ClientSize.Height / gridY;
            Bitmap img2 = new Bitmap(pictureBoxMwThumbnail.ClientSize.Width, pictureBoxMwThumbnail.ClientSize.Height);
            System.Drawing.Graphics grp = System.Drawing.Graphics.FromImage(img2);
            Pen pen1 = new Pen(Color.Black, 1);
            int fontSize = (int)(itemW * 0.2);
            Font font = new System.Drawing.Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel);
            // The ID list is dash-separated; "3-7-12", for example, gives three entries that go
            // into the first three boxes when multiWindowChanged is set.
            String[] camIdList = textBoxCamIdList.Text.Split('-');
            
            if (type == "Free")
            {
                //レイアウトの描画
                //  ビューワ形状を取得
                //  残りの処理で使用するためここで座標変換を行う
                SolidBrush sb = new SolidBrush(Color.WhiteSmoke);
                // BackColor is stored as hex digits without the '#', so "FF0000" becomes
                // "#FF0000".
                if (GlobalVar.MultiWindowFree[idx].BackColor != null)
                {
                    sb.Dispose();
                    sb = new SolidBrush(ColorTranslator.FromHtml("#" + GlobalVar.MultiWindowFree[idx].BackColor));
                }
                grp.FillRectangle(sb, 0, 0, pictureBoxMwThumbnail.ClientSize.Width, pictureBoxMwThumbnail.ClientSize.Height);
                // refW and refH are the reference size that non-STRETCH coordinates are scaled
                // from. They are the background image's pixel size when one loaded; otherwise, for
                // "FIX", they are the bounding extent of all the cameras.
                int refW = 0;
                int refH = 0;
                if (imgFreeBg != null )
                {
                    grp.DrawImage(imgFreeBg, 0, 0, pictureBoxMwThumbnail.ClientSize.Width, pictureBoxMwThumbnail.ClientSize.Height);
                    refW = imgFreeBg.Width;
                    refH = imgFreeBg.Height;
                    imgFreeBg.Dispose();
                }
                else if (GlobalVar.MultiWindowFree[idx].LayoutMode == "FIX")
                {
                    float tmpWidth = 0;
                    float tmpHeight = 0;
                    // For example, cameras at (0,0,640,480) and (640,0,640,480) give refW 1280 and
                    // refH 480.
                    for (int i=0; i < GlobalVar.MultiWindowFree[idx].CamAmount; i++)
                    {
                        if ((GlobalVar.MultiWindowFree[idx].FreeCam[i].X + GlobalVar.MultiWindowFree[idx].FreeCam[i].W) > tmpWidth)
                        {
                            tmpWidth = GlobalVar.MultiWindowFree[idx].FreeCam[i].X + GlobalVar.MultiWindowFree[idx].FreeCam[i].W;
                        }
                        if ((GlobalVar.MultiWindowFree[idx].FreeCam[i].Y + GlobalVar.MultiWindowFree[idx].FreeCam[i].H) > tmpHeight)
                        {
                            tmpHeight = GlobalVar.MultiWindowFree[idx].FreeCam[i].Y + GlobalVar.MultiWindowFree[idx].FreeCam[i].H;
                        }
                    }
                    refW = (int)tmpWidth;
                    refH = (int)tmpHeight;
                }


                for (int i = 0; i < GlobalVar.MultiWindowFree[idx].CamAmount; i++)
                {
                    int xPos;
                    int yPos;
                    int wSize;
                    int hSize;

                    // In STRETCH mode, coordinates are thousandths of the thumbnail; for example,
                    // X 250 on a 400-pixel-wide box gives xPos 100. Other modes scale by the
                    // thumbnail size over refW and refH.
                    if (GlobalVar.MultiWindowFree[idx].LayoutMode == "STRETCH") {
                        xPos = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].X / 1000f * pictureBoxMwThumbnail.ClientSize.Width);
                        yPos = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].Y / 1000f * pictureBoxMwThumbnail.ClientSize.Height);
                        wSize = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].W / 1000f * pictureBoxMwThumbnail.ClientSize.Width);
                        hSize = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].H / 1000f * pictureBoxMwThumbnail.ClientSize.Height);
                    }
                    else
                    {
                        xPos = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].X / refW * pictureBoxMwThumbnail.ClientSize.Width);
                        yPos = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].Y / refH * pictureBoxMwThumbnail.ClientSize.Height);
                        wSize = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].W / refW * pictureBoxMwThumbnail.ClientSize.Width);
                        hSize = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].H / refH * pictureBoxMwThumbnail.ClientSize.Height);
                    }

                    // The cell-number font is 30% of the cell width and is recreated for each
                    // cell, because free cells differ in size.
                    fontSize = (int)(wSize * 0.3f);
                    font.Dispose();
                    font = new Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel);
                    sb.Dispose();
                    sb = new SolidBrush(Color.Silver);
                    grp.FillRectangle(sb, xPos, yPos, wSize, hSize);

                    grp.DrawRectangle(pen1, xPos, yPos, wSize, hSize);
                    grp.DrawString((i+1).ToString(), font, Brushes.Blue, xPos, yPos);

                    fontSize = (int)(wSize * 0.5f);
                    // Free-layout boxes are 65% of the cell width and 90% of its height. Offsets
                    // of boxW*0.4 and boxH*0.1 place them 26% of the width in from the left and 9%
                    // of the height down.
                    int boxW = (int)(wSize * 0.65f);
                    int boxH = (int)(hSize * 0.9f);
                    // Only the first CamAmount boxes are refilled here; boxes past that count keep
                    // their text and are hidden below.
                    if (multiWindowChanged)
                    {
                        if (i < camIdList.Length)
                        {
                            textBoxCamID[i].Text = camIdList[i];
                        }
                        else
                        {
                            textBoxCamID[i].Text = "";
                        }
                    }
                    textBoxCamID[i].Size = new Size(boxW, boxH);
                    textBoxCamID[i].Location = new Point((int)(xPos + boxW * 0.4f), (int)(yPos + boxH * 0.1f));
                    // With pixel units, Font.Size equals the requested size, so a new Font is made
                    // only when the size actually changes.
                    if (textBoxCamID[i].Font.Size != fontSize) { textBoxCamID[i].Font = new Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel); }
                    textBoxCamID[i].Visible = true;
                    textBoxCamID[i].BackColor = Color.White;
                } // end draw layout
                sb.Dispose();
                // Clearing the flag lets later redraws during a drag keep whatever was typed or
                // dropped into the boxes.
                multiWindowChanged = false;

                pictureBoxMwThumbnail.Image = img2;

                //残りのtextBoxは非表示にする
                for (int i = GlobalVar.MultiWindowFree[idx].CamAmount; i < GlobalVar.PicBoxMax; i++)
                {
                    textBoxCamID[i].Visible = false;
                }
                //ドラッグ先ターゲットを取得

                dragTargtID = -1;
                // Cell rectangles are recomputed with the same formulas the drawing loop uses. The
                // tests are strict, so a point exactly on a cell edge matches nothing. Because the
                // loop does not stop at a hit, overlapping free cells resolve to the highest
                // index.
                for (int i=0; i<size; i++)
                {
                    int xPos1;
                    int xPos2;
                    int yPos1;
                    int yPos2;
                    if (GlobalVar.MultiWindowFree[idx].LayoutMode == "STRETCH")
                    {
                        xPos1 = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].X / 1000f * pictureBoxMwThumbnail.ClientSize.Width);
                        yPos1 = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].Y / 1000f * pictureBoxMwThumbnail.ClientSize.Height);
                        xPos2 = xPos1 + (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].W / 1000f * pictureBoxMwThumbnail.ClientSize.Width);
                        yPos2 = yPos1 + (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].H / 1000f * pictureBoxMwThumbnail.ClientSize.Height);
                    }
                    else
                    {
                        xPos1 = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].X / refW * pictureBoxMwThumbnail.ClientSize.Width);
                        yPos1 = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].Y / refH * pictureBoxMwThumbnail.ClientSize.Height);
                        xPos2 = xPos1 + (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].W / refW * pictureBoxMwThumbnail.ClientSize.Width);
                        yPos2 = yPos1 + (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].H / refH * pictureBoxMwThumbnail.ClientSize.Height);
                    }

                    if (xPos1 < mX && mX < xPos2 && yPos1 < mY && mY < yPos2)
                    {
                        // The highlight is painted onto the bitmap already assigned to the picture
                        // box, covering the cell and redrawing its number, and the matching box
                        // turns AliceBlue.
                        img2 = (Bitmap)pictureBoxMwThumbnail.Image;
                        System.Drawing.Graphics grp2 = System.Drawing.Graphics.FromImage(img2);
                        fontSize = (int)(GlobalVar.MultiWindowFree[idx].FreeCam[i].W * 0.1);
                        font.Dispose();
                        font = new Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel);
                        grp2.FillRectangle(Brushes.AliceBlue, xPos1, yPos1, xPos2 - xPos1, yPos2 - yPos1);
                        grp2.DrawString((i + 1).ToString(), font, Brushes.Blue, xPos1, yPos1);
                        textBoxCamID[i].BackColor = Color.AliceBlue;
                        pictureBoxMwThumbnail.Image = img2;
                        font.Dispose();
                        grp2.Dispose();
                        dragTargtID = i;
                    } // end drag detector
                }
            }
            else
            {

                // Grid cell numbers use 20% of the cell width; for example, itemW 150 gives a
                // 30-pixel font.
                fontSize = (int)(itemW * 0.2);
                font.Dispose();
                font = new Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel);

                // Outlines are one pixel narrower and shorter than the cell so that the right and
                // bottom edges stay inside the bitmap; cell 0 of "1+5" is outlined across its 2 by
                // 2 units.
                for (int i = 0; i < size; i++)
                {
                    int xPos = (int)(x[i] * itemW);
                    int yPos = (int)(y[i] * itemH);
                    // カメラ外枠を描画
                    grp.DrawRectangle(pen1, xPos, yPos, itemW * w[i] - 1, itemH * h[i] - 1);
                    //カメラ添字（置換されるが、一応描画しておく）
                    grp.DrawString((i+1).ToString(), font, Brushes.Blue, xPos, yPos);
                } //end size

                /*** カメラIDテキストボックス表示 ***/
                for (int i = 0; i < GlobalVar.PicBoxMax; i++)
                {
                    // Positions are computed for all slots because each box is either placed or
                    // hidden. For example, itemW 100 with w 1 gives a 30-pixel font and a 50 by 36
                    // box set 25 pixels in, which centres it horizontally, with its top at 60% of
                    // the cell's spare height.
                    int xPos = (int)(x[i] * itemW);
                    int yPos = (int)(y[i] * itemH);
                    fontSize = (int)(itemW * w[i] * 0.3);
                    int boxW = (int)(itemW * w[i] /2);
                    int boxH = (int)(fontSize*1.2);
                    // Unlike the free branch, this loop refills every box, including boxes beyond
                    // size that stay hidden.
                    if (multiWindowChanged)
                    {
                        if (i < camIdList.Length)
                        {
                            textBoxCamID[i].Text = camIdList[i];
                        }
                        else
                        {
                            textBoxCamID[i].Text = "";
                        }
                    }

                    if(i < size)
                    {
                        textBoxCamID[i].Size = new Size(boxW, boxH);
                        textBoxCamID[i].Location = new Point(xPos +boxW / 2, (int)(yPos + (itemH * h[i] - boxH )*0.6f));
                        if (textBoxCamID[i].Font.Size != fontSize) { textBoxCamID[i].Font = new Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel); }
                        textBoxCamID[i].Visible = true;
                        textBoxCamID[i].BackColor = Color.White;
                    }
                    else
                    {
                        textBoxCamID[i].Visible = false;
                    }
                }
                // The change flag is cleared once the boxes are refilled, as in the free branch, so
                // later redraws keep the IDs typed or dropped since.
                multiWindowChanged = false;
                pictureBoxMwThumbnail.Image = img2;
                //ドラッグ先ターゲットを取得
                dragTargtID = -1;
                // This uses the same strict hit test as the free branch but on grid rectangles.
                // The default -1 coordinates match no grid cell, since every cell starts at or
                // beyond 0. The highlight is inset one pixel so the outline stays visible.
                for (int i = 0; i < size; i++)
                {
                    int xPos1 = (int)(x[i] * itemW);
                    int yPos1 = (int)(y[i] * itemH);
                    int xPos2 = xPos1 + (int)(itemW * w[i]);
                    int yPos2 = yPos1 + (int)(itemH * h[i]);
                    if (xPos1 < mX && mX < xPos2 && yPos1 < mY && mY < yPos2)
                    {
                        img2 = (Bitmap)pictureBoxMwThumbnail.Image;
                        System.Drawing.Graphics grp2 = System.Drawing.Graphics.FromImage(img2);
                        fontSize = (int)(itemW * 0.2);
                        font.Dispose();
                        font = new Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel);
                        grp2.FillRectangle(Brushes.AliceBlue, xPos1 + 1, yPos1 + 1, (itemW * w[i] - 2), (itemH * h[i] -2));
                        grp2.DrawString((i + 1).ToString(), font, Brushes.Blue, xPos1, yPos1);
                        textBoxCamID[i].BackColor = Color.AliceBlue;
                        pictureBoxMwThumbnail.Image = img2;
                        font.Dispose();
                        grp2.Dispose();
                        dragTargtID = i;
                    } // end drag detector
                }
            }

            // The drawing objects are released here but img2 is not, because the picture box now
            // holds it and the next call disposes it.
            font.Dispose();
            grp.Dispose();
            pen1.Dispose();
        }

        //マルチウィンドウ登録リストボックスの選択アイテム変更イベントハンドラ
        private void ListBoxMultiWindow_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            //選択されているアイテムのインデックスを取得
            int index = listBoxMultiWindow.SelectedIndex;
            // With no slot selected there is nothing to show.
            if (index < 0) { return; }

            //選択されているアイテムを対応フォーム領域に転記
            textBoxCamIdList.Text = GlobalVar.MultiWindowList[index].CameraList;
            textBoxMwName.Text = GlobalVar.MultiWindowList[index].Name;
            string type = GlobalVar.MultiWindowList[index].MultiWindowType;
            int j;
            // Selecting the matching type raises the list view's SelectedIndexChanged, which sets
            // multiWindowChanged and redraws, so the boxes are refilled from the ID list copied
            // just above. If no item text matches, the thumbnail is left as it was.
            if (type != "")
            {
                for (j = 0; j < listViewMwType.Items.Count; j++)
                {
                    if (listViewMwType.Items[j].Text == type)
                    {
                        listViewMwType.SelectedItems.Clear();
                        listViewMwType.Items[j].Selected = true;
                        listViewMwType.Focus();
                        break;
                    }
                }
            }
            else
            {
                // An unregistered slot is drawn as the empty type, which hides every ID box.
                type = "";
                DispMwLayout(type);
                textBoxMwType.Text = type;
                listViewMwType.SelectedItems.Clear();
            }
        } //END-ListBoxMultiWindow_SelectedIndexChanged()

        //マルチウィンドウ形状リストボックスの選択アイテム変更イベントハンドラ
        private void ListViewMwType_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            int index = 0;
            if (listViewMwType.SelectedItems.Count > 0)
            {
                // The flag is set before drawing so DispMwLayout refills the boxes from
                // textBoxCamIdList; when the selection is cleared, Count is 0 and nothing happens.
                multiWindowChanged = true;
                index = listViewMwType.SelectedItems[0].Index;

                listViewMwType.EnsureVisible(index);
                string type = listViewMwType.Items[index].Text;
                DispMwLayout(type);
                textBoxMwType.Text = type;
                // The free-design button needs a selected slot, because free layout data is kept
                // per slot.
                if (type == "Free" && listBoxMultiWindow.SelectedIndex >= 0)
                {
                    buttonOpenFreeDesign.Visible = true;
                }
                else
                {
                    buttonOpenFreeDesign.Visible = false;
                }
            }
        } //END-ListViewMwType_SelectedIndexChanged()
        /// <summary>
        /// Records where a left press landed on an item; MouseMove starts the drag once the pointer
        /// leaves the system drag rectangle around that point. Point.Empty means there is no
        /// pending press.
        /// </summary>
        private void ListBoxCam_MouseDown(object sender, MouseEventArgs e)
        {
            //マウスの左ボタンが押されたとき
            if (e.Button == MouseButtons.Left)
            {
                //マウスのあるアイテムのインデックスを取得、マウスが押されたときの位置を記憶
                if (((ListBox)sender).IndexFromPoint(e.X, e.Y) >= 0)
                {
                    mouseDownPoint = new Point(e.X, e.Y);
                }
            }
            else
            {
                mouseDownPoint = Point.Empty;
            }
        } //END-ListBoxCam_MouseDown()

        private void ListBoxCam_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPoint = Point.Empty;
        } //END-ListBoxCam_MouseUp()

        private void ListBoxCam_MouseMove(object sender, MouseEventArgs e)
        {
            // The rectangle is DragSize centred on the press point, so small movements during a
            // click do not start a drag.
            if (mouseDownPoint != Point.Empty)
            {
                //ドラッグの前に移動するマウスの移動する距離を考慮し、ドラッグ開始とするサイズを取得
                Rectangle rec = new Rectangle(
                    mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
                    mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
                    SystemInformation.DragSize.Width,
                    SystemInformation.DragSize.Height);
                // マウスが左ボタンを押しながら移動し、
                // かつマウスの現在位置がドラッグ開始と判断する範囲外にあるとき
                if(!rec.Contains(e.X, e.Y))
                {
                    ListBox lst = (ListBox)sender;
                    //マウスが押された位置にあるアイテムのインデックスを取得
                    int index = lst.IndexFromPoint(mouseDownPoint);
                    if(index < 0)
                    {
                        return;
                    }
                    //ドラッグの効果を指定して、ドラッグ開始
                    string itemText = (string)lst.Items[index];
                    // DoDragDrop blocks until the drop completes or is cancelled, and then the
                    // press point is cleared.
                    lst.DoDragDrop(itemText, DragDropEffects.Copy);
                    //マウスの押された位置を初期化する
                    mouseDownPoint = Point.Empty;
                }
            }
        } //END-ListBoxCam_MouseMove()

        /// <summary>
        /// Each DragOver converts the screen position to thumbnail client coordinates and redraws
        /// with that point, which moves the highlight and updates dragTargtID; data that is not a
        /// string gets the no-drop effect.
        /// </summary>
        private void PictureBoxMwThumbnail_DragOver(object sender, DragEventArgs e)
        {
            //ドラッグされているデータが文字列か調べる
            if (e.Data.GetDataPresent(typeof(string)))
            {
                //ドラッグされているデータが文字列ならばドラッグ中のカーソルをコピーのアイコンに変更する
                e.Effect = DragDropEffects.Copy;
                //TargetFormのドラッグ中のカーソルの位置より、PictureBoxのクライアント領域のカーソルの位置に変更
                Point sourcePoint = pictureBoxMwThumbnail.PointToClient(new Point(e.X, e.Y));
                // ドラッグ中のカーソルの位置のX座標を取得
                int xPos = sourcePoint.X;
                // ドラッグ中のカーソルの位置のY座標を取得
                int yPos = sourcePoint.Y;
                string type = textBoxMwType.Text;
                if (type != "")
                {
                    DispMwLayout(type, xPos, yPos);
                }

            }
            else
            {
                //ドラッグされているデータが文字列ではなかったら、ドラッグ中のカーソルを利用不可のアイコンへ変更
                e.Effect = DragDropEffects.None;
            }

        } //END-PictureBoxMwThumbnail_DragOver()

        /// <summary>
        /// Redrawing without a point removes the highlight and sets dragTargtID back to -1.
        /// </summary>
        private void PictureBoxMwThumbnail_DragLeave(object sender, EventArgs e)
        {
            string type = textBoxMwType.Text;
            if (type != "")
            {
                DispMwLayout(type);
            }
        } //END-PictureBoxMwThumbnail_DragLeave()

        /// <summary>
        /// The drop goes to the cell found by the last DragOver.
        /// </summary>
        private void PictureBoxMwThumbnail_DragDrop(object sender, DragEventArgs e)
        {
            //ドラッグされたデータが文字列か調べる
            if (e.Data.GetDataPresent(typeof(string)) && dragTargtID >= 0)
            {
                //ドロップされたデータ(文字列)を取得
                string droppedText = (string)e.Data.GetData(typeof(string));
                // List items start with "[id]"; text without a ']' is taken whole.
                string cameraID = droppedText.Split(']')[0].Replace("[","");

                System.Console.WriteLine("CamID=" + cameraID + " targetID=" + dragTargtID);

                // For example, "[12] Lobby" splits to "[12", becomes "12" and parses as 12; text
                // that does not parse as a number writes nothing.
                int camIdBuf;
                bool parseResult = int.TryParse(cameraID, out camIdBuf);
                // The target is copied first because the redraw below resets dragTargtID to -1.
                int j = dragTargtID;

                string type = textBoxMwType.Text;
                if (type != "")
                {
                    // The redraw clears the highlight and returns the box to white; writing the ID
                    // after it means a refill during the redraw cannot replace the dropped value.
                    DispMwLayout(type);
                }
                if(parseResult)
                {
                    // The parsed number is written back, so an ID like "007" becomes "7".
                    textBoxCamID[j].Text = camIdBuf.ToString();
                }
            }

        } //END-PictureBoxMwThumbnail_DragDrop()

        //マルチウィンドウ登録リストエントリ　解除ボタンプレスイベントハンドラ
        private void ButtonRemoveMultiWindow_Click(
            object sender, EventArgs e)
        {
            //選択されているアイテムが無ければ何もしないで戻る
            if (listBoxMultiWindow.SelectedIndex < 0) { return; }

            //選択されているアイテムのインデックスを取得
            int index = listBoxMultiWindow.SelectedIndex;

            //削除したCS_MultiWindow型クラス変数配列の要素をデフォルトにする
            //  1.フォーム領域クリア
            //  2.CS_MultiWindow型クラス変数配列の要素クリア

            textBoxMwName.Text = "";
            textBoxCamIdList.Text = "";
            // The slot is reset in memory, in the settings file and in its list label, and its
            // ImageEffect values are cleared for every cell index up to PicBoxMax.
            GlobalVar.MultiWindowList[index].MultiWindowType = "";
            GlobalVar.MultiWindowList[index].CameraList = "";
            GlobalVar.MultiWindowList[index].Name = "";

            for (int i = 0; i < GlobalVar.PicBoxMax; i++)
            {
                GlobalVar.MultiWindowList[index].ImageEffect[i].Brightness = 0;
                GlobalVar.MultiWindowList[index].ImageEffect[i].Contrast = 0;
                GlobalVar.MultiWindowList[index].ImageEffect[i].ZoomMagnification = 0;
                GlobalVar.MultiWindowList[index].ImageEffect[i].ZoomBaseX = 0;
                GlobalVar.MultiWindowList[index].ImageEffect[i].ZoomBaseY = 0;
            }

            //設定ファイルの該当エントリを空にする
            iniSub["MULTIWINDOW", "MULTIWINDOW" + index] = "";

            //編集したリストエントリを編集結果出力領域に再組み立て
            string mwKey = "<" + (index + 1).ToString("00") + "> ";
            string mwValue = "（未登録）";
            listBoxMultiWindow.Items[index] = mwKey + mwValue;

            // If the main form is showing the removed slot, it is switched to an empty layout.
            if (FM.selectedMultiWindow == index)
            {
                FM.ChangeMultiWindow("", "");
            }
        } //END-ButtonRemoveMultiWindow_Click()

        private void ButtonUp_Click(object sender, EventArgs e)
        {
            //選択されているアイテムのインデックスを取得
            int index = listBoxMultiWindow.SelectedIndex;
            // The first slot cannot move up.
            if (index < 1) { return; }//枠が1つのみ、もしくは未着手は何もしない。

            // The two settings entries are swapped and every slot is reloaded from the file, so
            // the in-memory list follows the new order.
            string iniUp = iniSub["MULTIWINDOW", "MULTIWINDOW" + (index - 1)];
            string iniDown = iniSub["MULTIWINDOW", "MULTIWINDOW" + index];
            iniSub["MULTIWINDOW", "MULTIWINDOW" + (index - 1)] = iniDown;
            iniSub["MULTIWINDOW", "MULTIWINDOW" + index] = iniUp;

            FM.formMainProc.LoadIniMultiWindow();

            for (int i = index - 1; i <= index; i++) {
                //編集したリストエントリを編集結果出力領域に再組み立て
                string mwKey = "<" + (i + 1).ToString("00") + "> ";
                // A label is "<nn> " with the two-digit 1-based slot number, then the type
                // left-aligned in 5 characters, then the name padded by PaddingInBytes to 24. For
                // example, slot index 2 of type "2x2" starts "<03> 2x2  ". A null or empty type
                // shows the unregistered placeholder instead.
                string mwValue = string.Format("{0,-5}", GlobalVar.MultiWindowList[i].MultiWindowType)
                    + GlobalVar.PaddingInBytes(GlobalVar.MultiWindowList[i].Name, 24);
                if (GlobalVar.MultiWindowList[i].MultiWindowType == null || GlobalVar.MultiWindowList[i].MultiWindowType == ""){
                    mwValue = "（未登録）";
                }
                listBoxMultiWindow.Items[i] = mwKey + mwValue;
            }
            // Moving the selection with the entry raises the list box's SelectedIndexChanged,
            // which reloads the form fields for that entry.
            listBoxMultiWindow.SelectedIndex = (index - 1);

        } //END-buttonUp_Click()

        private void ButtonDown_Click(object sender, EventArgs e)
        {
            //選択されているアイテムのインデックスを取得
            int index = listBoxMultiWindow.SelectedIndex;
            if (index < 0) { return; }//リストが1つのみ、もしくは未着手は何もしない。
            // The last slot has no slot below it to swap with.
            if (index >= GlobalVar.MultiWindowMax - 1) { return; }//最後の枠は変更できない。

            string iniUp = iniSub["MULTIWINDOW", "MULTIWINDOW" + index];
            string iniDown = iniSub["MULTIWINDOW", "MULTIWINDOW" + (index + 1)];
            iniSub["MULTIWINDOW", "MULTIWINDOW" + index] = iniDown;
            iniSub["MULTIWINDOW", "MULTIWINDOW" + (index + 1)] = iniUp;

            FM.formMainProc.LoadIniMultiWindow();

            for (int i = index; i <= index + 1; i++)
            {
                //編集したリストエントリを編集結果出力領域に再組み立て
                string mwKey = "<" + (i + 1).ToString("00") + "> ";
                // Uses the same label format as ButtonUp_Click, built for the two swapped slots.
                string mwValue = string.Format("{0,-5}", GlobalVar.MultiWindowList[i].MultiWindowType)
                    + GlobalVar.PaddingInBytes(GlobalVar.MultiWindowList[i].Name, 24);
                if (GlobalVar.MultiWindowList[i].MultiWindowType == null || GlobalVar.MultiWindowList[i].MultiWindowType == "")
                {
                    mwValue = "（未登録）";
                }
                listBoxMultiWindow.Items[i] = mwKey + mwValue;
            }
            listBoxMultiWindow.SelectedIndex = (index + 1);

        } //END-buttonDown_Click()

        void ButtonOpenFreeDesign_Click(object sender, EventArgs e)
        {
            // ApplicationAbortFlag stays set while the modal design dialog is open and is cleared
            // when it closes; the dialog is disposed explicitly because forms shown with
            // ShowDialog are not disposed on close.
            FM.ApplicationAbortFlag = true;
            FormFreeDesign FFD = new FormFreeDesign(this);
            FFD.ShowDialog(this);
            FFD.Dispose();
            FM.ApplicationAbortFlag = false;
        }

        private void listBoxSeqList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBoxSeqList.SelectedIndex;
            if (index < 0) { return; }
            // MultiWindowIndex is 1-based, with 0 meaning an empty entry; for example, 3 selects
            // row index 2 of listBoxSeqMultiWindow. An empty entry clears that selection and shows
            // the default of 5 seconds.
            int mw_id = GlobalVar.SeqList[index].MultiWindowIndex - 1;
            if (mw_id >= 0)
            {
                listBoxSeqMultiWindow.SelectedIndex = mw_id;
                textBoxSeqSec.Text = GlobalVar.SeqList[index].SeqSec.ToString();
            }
            else
            {
                listBoxSeqMultiWindow.SelectedIndex = -1;
                textBoxSeqSec.Text = "5";
            }
        }

        private void SaveSeq()
        {
            int index = listBoxSeqList.SelectedIndex;
            if (index < 0) { return; }
            // Converts the chosen row back to the 1-based index; saving needs both a selected
            // entry and a selected layout.
            int mw_id = listBoxSeqMultiWindow.SelectedIndex + 1;
            if (mw_id < 1) { return; }
            int parsedSec;
            int nextSec;
            // Seconds are clamped to the range 5 to 60: "3" becomes 5, "90" becomes 60 and
            // non-numeric text becomes 5. The clamped value is then written back to the box.
            if (int.TryParse(textBoxSeqSec.Text, out parsedSec))
            {
                nextSec = parsedSec;
                if (nextSec < 5) { nextSec = 5; }
                if (nextSec > 60) { nextSec = 60; }
            }
            else
            {
                nextSec = 5;
            }
            textBoxSeqSec.Text = nextSec.ToString();

            GlobalVar.SeqList[index].MultiWindowIndex = mw_id;
            GlobalVar.SeqList[index].SeqSec = nextSec;

            //シーケンスリストのエントリ
            listBoxSeqList.Items.Clear();
            // The list is rebuilt from SeqList. Each entry with seconds shows its seconds, slot
            // number, type and name, and empty entries are skipped. Only the last loop index adds
            // the new-entry placeholder, so it appears once after the filled entries and is
            // missing when every entry is filled.
            for (int i = 0; i < GlobalVar.MultiWindowMax; i++)
            {
                if (GlobalVar.SeqList[i].SeqSec > 0)
                {
                    int idx = GlobalVar.SeqList[i].MultiWindowIndex - 1;
                    string mwVal = GlobalVar.SeqList[i].SeqSec.ToString() + "秒 ";
                    mwVal = mwVal + "<" + (idx+1).ToString() + "> "
                        + GlobalVar.MultiWindowList[idx].MultiWindowType + " " + GlobalVar.MultiWindowList[idx].Name;
                    listBoxSeqList.Items.Add(mwVal);
                }
                else if (i == GlobalVar.MultiWindowMax - 1)
                {
                    listBoxSeqList.Items.Add("（新規登録枠）");
                }
            }
            // After the rebuild nothing is selected, so setting the index raises
            // SelectedIndexChanged, which reloads the fields from the saved entry.
            listBoxSeqList.SelectedIndex = index;

            FM.formMainProc.WriteIniSeq();
        }

        private void ButtonRemoveSeq_Click(object sender, EventArgs e)
        {
            int index = listBoxSeqList.SelectedIndex;
            if (index < 0) { return; }
            // The placeholder row, with 0 seconds, cannot be removed.
            if (GlobalVar.SeqList[index].SeqSec == 0) { return; }   // 新規登録枠は削除しない
            //選択されているアイテム以降を前にずらし、末尾を空にする
            if (index == GlobalVar.MultiWindowMax - 1)
            {
                GlobalVar.SeqList[index].MultiWindowIndex = 0;
                GlobalVar.SeqList[index].SeqSec = 0;
            }
            else
            {
                // Later entries shift forward one place and the last entry is emptied, which keeps
                // filled entries packed at the front; for example, removing entry 1 of
                // [A,B,C,empty] gives [A,C,empty,empty].
                for (int i = index; i < GlobalVar.MultiWindowMax - 1; i++)
                {
                    GlobalVar.SeqList[i].MultiWindowIndex = GlobalVar.SeqList[i + 1].MultiWindowIndex;
                    GlobalVar.SeqList[i].SeqSec = GlobalVar.SeqList[i + 1].SeqSec;

                }
                GlobalVar.SeqList[GlobalVar.MultiWindowMax - 1].MultiWindowIndex = 0;
                GlobalVar.SeqList[GlobalVar.MultiWindowMax - 1].SeqSec = 0;

            }

            //シーケンスリストのエントリ
            listBoxSeqList.Items.Clear();
            for (int i = 0; i < GlobalVar.MultiWindowMax; i++)
            {
                if (GlobalVar.SeqList[i].SeqSec > 0)
                {
                    int idx = GlobalVar.SeqList[i].MultiWindowIndex - 1;
                    string mwVal = GlobalVar.SeqList[i].SeqSec.ToString() + "秒 ";
                    mwVal = mwVal + "<" + (idx + 1).ToString() + "> "
                        + GlobalVar.MultiWindowList[idx].MultiWindowType + " "
                        + GlobalVar.MultiWindowList[idx].Name;
                    listBoxSeqList.Items.Add(mwVal);
                }
                else if (i == GlobalVar.MultiWindowMax - 1)
                {
                    listBoxSeqList.Items.Add("（新規登録枠）");
                }
            }
            // The same row now shows the entry that moved up, or the placeholder if the removed
            // entry was the last filled one.
            listBoxSeqList.SelectedIndex = index;

            FM.formMainProc.WriteIniSeq();

        } //END-ButtonRemoveSeq_Click()


        private void ButtonSeqUp_Click(object sender, EventArgs e)
        {
            int index = listBoxSeqList.SelectedIndex;
            // The top entry cannot move up, and the placeholder row cannot be moved in among the
            // filled entries.
            if (index < 1) { return; }
            if (GlobalVar.SeqList[index].SeqSec == 0) { return; }

            // The entries are swapped field by field, and the two row labels are swapped as
            // strings instead of rebuilding the list, since each label depends only on its own
            // entry.
            int tmpMultiWindowIndex = GlobalVar.SeqList[index-1].MultiWindowIndex;
            int tmpSeqSec = GlobalVar.SeqList[index-1].SeqSec;

            GlobalVar.SeqList[index-1].MultiWindowIndex = GlobalVar.SeqList[index].MultiWindowIndex;
            GlobalVar.SeqList[index-1].SeqSec = GlobalVar.SeqList[index].SeqSec;

            GlobalVar.SeqList[index].MultiWindowIndex = tmpMultiWindowIndex;
            GlobalVar.SeqList[index].SeqSec = tmpSeqSec;

            string a = listBoxSeqList.Items[index - 1].ToString();
            string b = listBoxSeqList.Items[index].ToString();
            listBoxSeqList.Items[index-1] = b;
            listBoxSeqList.Items[index] = a;
            listBoxSeqList.SelectedIndex = index - 1;

            FM.formMainProc.WriteIniSeq();

        } //END-buttonUp_Click()

        private void ButtonSeqDown_Click(object sender, EventArgs e)
        {
            //選択されているアイテムのインデックスを取得
            int index = listBoxSeqList.SelectedIndex;
            if (index < 0) { return; }
            // The last entry has nothing below it, and both entries must be filled, so a filled
            // entry is never swapped behind the placeholder.
            if (index > GlobalVar.MultiWindowMax - 2) { return; }  //最後の枠は変更できない。
            if (GlobalVar.SeqList[index].SeqSec == 0) { return; }
            if (GlobalVar.SeqList[index+1].SeqSec == 0) { return; }

            int tmpMultiWindowIndex = GlobalVar.SeqList[index].MultiWindowIndex;
            int tmpSeqSec = GlobalVar.SeqList[index].SeqSec;

            GlobalVar.SeqList[index].MultiWindowIndex = GlobalVar.SeqList[index+1].MultiWindowIndex;
            GlobalVar.SeqList[index].SeqSec = GlobalVar.SeqList[index + 1].SeqSec;

            GlobalVar.SeqList[index + 1].MultiWindowIndex = tmpMultiWindowIndex;
            GlobalVar.SeqList[index + 1].SeqSec = tmpSeqSec;

            string a = listBoxSeqList.Items[index].ToString();
            string b = listBoxSeqList.Items[index+1].ToString();
            listBoxSeqList.Items[index] = b;
            listBoxSeqList.Items[index+1] = a;
            listBoxSeqList.SelectedIndex = index + 1;

            FM.formMainProc.WriteIniSeq();

        } //END-buttonDown_Click()

        private void buttonSeqRegist_Click(object sender, EventArgs e)
        {
            // Saves the selected entry's layout and seconds and refreshes the sequence list.
            SaveSeq();

        }

    } //END-FormSetting
} //END-ElveLia

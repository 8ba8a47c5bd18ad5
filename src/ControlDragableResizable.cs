/*
 * Lets the user move a control by dragging its body, or resize it by dragging within 4 pixels of
 * its right or bottom edge, always staying inside the parent's client area. MouseDown picks the
 * mode from the cursor that GetCursor returns. MouseMove applies a drag or a resize and writes all
 * four bounds back on every move. MouseUp ends both modes. The cursor field keeps the chosen
 * cursor, which also decides which dimensions a resize changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElveLia
{
	public class ControlDragableResizable
	{
		// ドラック(貼付け)フラグ
		private bool isDragging = false;

		// リサイズフラグ
		private bool isResizing = false;

		// 現在のカーソル
		private Cursor cursor;

		// マウス位置、移動、リサイズ計算用
		private Point point;

		// 親の矩形情報
		private Rectangle parentRect;

		public ControlDragableResizable(Control ctr, int MinWidth = 40, int MinHeight = 30)
		{

			ctr.MouseDown += (s, mouseDownArg) =>
			{
				if ((mouseDownArg.Button & MouseButtons.Left) == MouseButtons.Left)
				{
					Cursor.Current = GetCursor(mouseDownArg.X, mouseDownArg.Y, ctr);
					cursor = Cursor.Current;

					// ドラック開始処理
					isDragging = (cursor == Cursors.Default);
					// A resize starts only when the press lands on an edge band. Any other
					// position gives the default cursor and starts a drag, which is then shown
					// with the move cursor.
					isResizing = (cursor == Cursors.SizeNWSE || cursor == Cursors.SizeWE || cursor == Cursors.SizeNS);
					if (isDragging == true)
					{
						Cursor.Current = Cursors.SizeAll;
						cursor = Cursor.Current;
					}

					point.X = mouseDownArg.X;
					point.Y = mouseDownArg.Y;

				}
			};

			ctr.MouseMove += (s, mouseMoveArg) =>
			{
				Cursor.Current = GetCursor(mouseMoveArg.X, mouseMoveArg.Y, ctr);

				int left = ctr.Left;
				int top = ctr.Top;
				int width = ctr.Width;
				int height = ctr.Height;
				parentRect = ctr.Parent.ClientRectangle;

				{
					if (isResizing == true)
					{
						// リサイズ処理
						if (cursor == Cursors.SizeNS || cursor == Cursors.SizeNWSE)
						{
							height += (mouseMoveArg.Y - point.Y);
							if (height < MinHeight)
								height = MinHeight;
						}

						if (cursor == Cursors.SizeWE || cursor == Cursors.SizeNWSE)
						{
							width += (mouseMoveArg.X - point.X);
							if (width < MinWidth)
								width = MinWidth;
						}

						// 移動後の値が親コントロール矩形からはみ出ないようにする
						if (left + width > parentRect.Width) { width = parentRect.Width - left; }
						if (height + top > parentRect.Height) { height = parentRect.Height - top; }

						// Resizing moves the grab point along with the pointer, so each event adds
						// only the new delta. For example, grabbed at X 100 with the pointer at
						// 103 and then 105, the width grows by 3 and then by 2.
						point.X = mouseMoveArg.X;
						point.Y = mouseMoveArg.Y;

					}
					else
					{
						if (isDragging == true)
						{
							// ドラッグ処理
							left += (mouseMoveArg.X - point.X);
							top += (mouseMoveArg.Y - point.Y);

							// 移動後の値が親コントロール矩形からはみ出ないようにする
							if (left + width > parentRect.Right) { left = parentRect.Right - width; }
							if (left < parentRect.Left) { left = parentRect.Left; }
							if (top + height > parentRect.Bottom) { top = parentRect.Bottom - height; }
							if (top < parentRect.Top) { top = parentRect.Top; }
						}
					}

					ctr.Left = left;
					ctr.Top = top;
					ctr.Width = width;
					ctr.Height = height;
				}
			};

			//マウスアップ
			ctr.MouseUp += (s, mouseUpArg) =>
			{
				{
					isDragging = false;
					isResizing = false;
				}
			};
		}
		private Cursor GetCursor(int x, int y, Control ctr)
		{
			bool onRightEdge = false;
			bool onBottomEdge = false;

			// While resizing, the stored cursor is returned unchanged, so the resize direction
			// stays fixed even when the pointer leaves the edge band.
			if (isResizing == true)
				return cursor;

			// The band spans 4 pixels on either side of the edge. For a width of 100, X values
			// from 96 to 104 count as the right edge.
			onRightEdge = ( x >= ctr.Size.Width - 4 && x <= ctr.Size.Width + 4);
			onBottomEdge = (y >= ctr.Size.Height - 4 && y <= ctr.Size.Height + 4);

			if (onRightEdge && onBottomEdge)
				return Cursors.SizeNWSE;
			else if (onRightEdge)
				return Cursors.SizeWE;
			else if (onBottomEdge)
				return Cursors.SizeNS;
			else if (isDragging)
				return cursor;
			else
				return Cursors.Default;

		}


	}
}

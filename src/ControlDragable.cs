/*
 * Lets the user drag a control with the mouse while keeping it inside its parent's client area.
 * MouseDown records the grab point in the control's own coordinates and sets the drag flag.
 * MouseMove shifts the control by the pointer's distance from that point and then clamps it.
 * MouseUp clears the flag.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElveLia
{
	public class ControlDragable
	{
		// ドラックフラグ
		private bool isDragging = false;

		// マウス位置、移動計算用
		private Point point;

		// 親の矩形情報
		private Rectangle parentRect;

		public ControlDragable(Control ctr)
		{
			// マウスダウン時
			ctr.MouseDown += (s, mouseDownArg) =>
			{
				// ドラック開始フラグをたてる
				isDragging = true;
				// The grab point stays fixed during the drag because the control moves under the
				// pointer. For example, grabbed at (10, 5) with the pointer now at (15, 5), the
				// control moves 5 pixels right.
				point.X = mouseDownArg.X;
				point.Y = mouseDownArg.Y;
			};

			// マウス移動時
			ctr.MouseMove += (s, mouseMoveArg) =>
			{
				// ドラッグ中じゃなければ抜ける（ドラック中のみ実行したい処理）
				if (!isDragging) { return; }

				// 移動後のbutton位置の計算
				int leftNew = ctr.Left + mouseMoveArg.X - point.X;
				int topNew = ctr.Top + mouseMoveArg.Y - point.Y;

				// 親の矩形情報を取得（親コントロール内でのみ移動させたかった）
				parentRect = ctr.Parent.ClientRectangle;

				// 移動後の値が親コントロール矩形からはみ出ないようにする
				if (leftNew + ctr.Width > parentRect.Right) { leftNew = parentRect.Right - ctr.Width; }
				// This runs after the right-edge clamp, so a control wider than its parent ends up
				// pinned to the left edge.
				if (leftNew < parentRect.Left) { leftNew = parentRect.Left; }
				if (topNew + ctr.Height > parentRect.Bottom) { topNew = parentRect.Bottom - ctr.Height; }
				if (topNew < parentRect.Top) { topNew = parentRect.Top; }

				// Buttonの移動
				ctr.Left = leftNew;
				ctr.Top = topNew;
			};
			// マウスアップ時
			ctr.MouseUp += (s, mouseUpArg) =>
			{
				// ドラック終了フラグをたおす
				isDragging = false;
			};
		}
	}
}

/*
 * Turns a vertical drag that starts on a cell into row scrolling. OnMouseDown records the start
 * point and the first shown row, OnMouseMove scrolls once the pointer passes the threshold, and
 * OnCellMouseClick drops the click that ends such a drag. It also raises the column-header
 * double-click itself when the base class has not, using a flag set in
 * OnColumnHeaderMouseDoubleClick.
 */
namespace SolmeLor.UI
{
    /// <summary>
    /// タッチパネル用の DataGridView。セル上を縦にドラッグすると行がスクロールし、
    /// 短い押下は通常のクリックのまま扱う。
    /// </summary>
    public class TouchScrollDataGridView : DataGridView
    {
        private const int DragThreshold = 10; // この距離(px)を超えたらドラッグとみなす

        private bool mouseDown;
        private bool dragging;
        private int startY;
        private int startRow;
        private bool headerDoubleClickRaised;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a left press on a cell arms scrolling; presses on headers or scroll bars keep
            // their normal behavior.
            mouseDown = e.Button == MouseButtons.Left && HitTest(e.X, e.Y).Type == DataGridViewHitTestType.Cell;
            dragging = false;
            startY = e.Y;
            startRow = FirstDisplayedScrollingRowIndex;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (mouseDown && RowCount > 0 && startRow >= 0)
            {
                int delta = startY - e.Y;
                if (!dragging && Math.Abs(delta) > DragThreshold)
                {
                    dragging = true;
                }
                if (dragging)
                {
                    int rowHeight = Math.Max(1, RowTemplate.Height);
                    // Rows move by whole template heights and clamp to the list: dragging up 55
                    // pixels with 22-pixel rows from first row 10 shows row 12 first.
                    int row = Math.Max(0, Math.Min(RowCount - 1, startRow + delta / rowHeight));
                    if (row != FirstDisplayedScrollingRowIndex)
                    {
                        FirstDisplayedScrollingRowIndex = row;
                    }
                    return; // ドラッグ中は範囲選択をしない
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // dragging is left set here so the cell click raised during this release still sees
            // it; the next press clears it.
            mouseDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Mono の DataGridView は ColumnHeaderMouseDoubleClick を発生させないため、基底が発生させなかったときだけここで発生させる
            headerDoubleClickRaised = false;
            // The base call runs first, so the flag then shows whether it already raised the
            // header event.
            base.OnMouseDoubleClick(e);
            var hit = HitTest(e.X, e.Y);
            if (!headerDoubleClickRaised && e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                OnColumnHeaderMouseDoubleClick(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, -1, e.X - hit.ColumnX, e.Y - hit.RowY, e));
            }
        }

        protected override void OnColumnHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            headerDoubleClickRaised = true;
            base.OnColumnHeaderMouseDoubleClick(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // ドラッグでスクロールした後の指離しはクリックとして扱わない
            if (!dragging) base.OnCellMouseClick(e);
        }
    }
}

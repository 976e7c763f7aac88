/*
 * A picker control that draws five rows, with the selected item in the highlighted middle band.
 * Wheel, drag, click and arrow keys all go through SelectIndex, which clamps to the list and
 * repaints. Replacing Items sets the selection to 0, or -1 for an empty list. Adding to the list
 * in place keeps -1 until the first input, which SelectIndex clamps to 0.
 */
using System.ComponentModel;

namespace SolmeLor.UI
{
    /// <summary>
    /// ドラムロール式の選択コントロール。中央の行が選択中の項目。
    /// ホイール、ドラッグ、隣の項目のクリック、上下キーで回す。
    /// </summary>
    public class DrumRollSelector : Control
    {
        private const int VisibleRows = 5;

        private BindingList<string> items = new();
        private int selectedIndex = -1;
        private int dragStartY;
        private int dragStartIndex;
        private bool dragged;

        public DrumRollSelector()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            TabStop = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<string> Items
        {
            get => items;
            set
            {
                items = value ?? new BindingList<string>();
                selectedIndex = items.Count > 0 ? 0 : -1;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedItem
        {
            // Returns an empty string when nothing is selected, such as at -1 or when the list was
            // shortened in place below the index.
            get => selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex] : string.Empty;
            set
            {
                int index = items.IndexOf(value);
                if (index >= 0) SelectIndex(index);
            }
        }

        /// <summary>
        /// Floor division, at least 1 so the mouse code never divides by zero: a 100-pixel-high
        /// control gives 20, a 3-pixel one gives 1.
        /// </summary>
        private int RowHeight => Math.Max(1, ClientSize.Height / VisibleRows);

        private void SelectIndex(int index)
        {
            if (items.Count == 0) return;
            selectedIndex = Math.Max(0, Math.Min(items.Count - 1, index));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int rowHeight = RowHeight;
            int center = VisibleRows / 2;
            var band = new Rectangle(0, center * rowHeight, ClientSize.Width, rowHeight);
            using (var bandBrush = new SolidBrush(SystemColors.Highlight))
                g.FillRectangle(bandBrush, band);
            for (int row = 0; row < VisibleRows; row++)
            {
                // Row 2 shows the selected item; with selectedIndex 0, rows 0 and 1 map to -2 and
                // -1 and stay blank.
                int index = selectedIndex - center + row;
                if (index < 0 || index >= items.Count) continue;
                var rect = new Rectangle(0, row * rowHeight, ClientSize.Width, rowHeight);
                Color color = row == center ? SystemColors.HighlightText : (Math.Abs(row - center) == 1 ? ForeColor : SystemColors.GrayText);
                TextRenderer.DrawText(g, items[index], Font, rect, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SelectIndex(selectedIndex - Math.Sign(e.Delta));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            dragStartY = e.Y;
            dragStartIndex = selectedIndex;
            dragged = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left) return;
            // Integer division truncates, so the selection moves only after a full row of travel:
            // dragging up 45 pixels with 20-pixel rows gives 2 steps forward. Once set, dragged
            // stays true for the gesture, so the release is not taken as a click.
            int steps = (dragStartY - e.Y) / RowHeight;
            if (steps != 0) dragged = true;
            if (dragged) SelectIndex(dragStartIndex + steps);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A click moves by the clicked row's distance from the center: with 20-pixel rows, a
            // release at y=75 is row 3, one item forward.
            if (!dragged)
            {
                // 隣の項目をクリックしたらその項目へ回す
                SelectIndex(selectedIndex + e.Y / RowHeight - VisibleRows / 2);
            }
        }

        /// <summary>
        /// Up and Down must count as input keys, or the form would use them to move focus and
        /// OnKeyDown would not see them.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) =>
            keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Up) SelectIndex(selectedIndex - 1);
            else if (e.KeyCode == Keys.Down) SelectIndex(selectedIndex + 1);
        }
    }
}

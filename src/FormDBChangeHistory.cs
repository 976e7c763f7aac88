/*
 * Shows database change-history rows in a read-only grid, with every row loaded highest Id first
 * when the form loads, and returns to the history menu when the button is pressed. Load suspends
 * the BindingSource, swaps in the loaded list, then resumes and resets it so the grid rebinds
 * once. Scroll events restart a timer whose tick repaints only the visible cells. CellFormatting
 * cuts long values to ten characters, while hovering over four of the columns shows the full value
 * in a tooltip, which Locking hides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolmeLor
{
    public partial class FormDBChangeHistory : CustomForm
    {
        public FormDBChangeHistory(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            // Must run before RegisterControlEvents so that the controls it walks already exist.
            InitializeComponent();

            //子画面のコントロールにCustomFormで定義したイベントをハンドルします
            RegisterControlEvents(this);
        }

        private void FormDBChangeHistory_Load(object sender, EventArgs e)
        {
            // With no formBase nothing is loaded, and the count label keeps its designer text
            // "888888888".
            if (formBase == null) return  ;

            // Computed outside the try so the catch can use it in the dialog caption.
            string AppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);//表示用

            try
            {
                // カラーモードの設定
                Program.ColorMode.ApplyTheme(this);


                // データソースのRaiseListChangedEventsプロパティをfalseに設定
                changeHistoryBindingSource.RaiseListChangedEvents = false;

                // データソースのSuspendBindingメソッドを呼び出し
                changeHistoryBindingSource.SuspendBinding();

                //時間短縮のため、履歴テーブルは常時全件表示とする
                using (var db = new YourDBContext())
                {
                    // ToList loads every row while the context is still open, because the context
                    // is disposed at the end of the using block.
                    var histories = db.ChangeHistories
                        .OrderByDescending(e => e.Id).ToList();

                    // When there are no rows, a fresh empty list is bound so the grid still has a
                    // ChangeHistory-typed source.
                    if (histories.Count() > 0)
                    {
                        changeHistoryBindingSource.DataSource = histories;

                        //レコード数を表示
                        labelNumberOfRecords.Text = $"{histories.Count}";

                    }
                    else
                    {
                        changeHistoryBindingSource.DataSource = new List<ChangeHistory>();
                        labelNumberOfRecords.Text = "0";
                    }

                }

                // データソースのRaiseListChangedEventsプロパティをtrueに設定
                changeHistoryBindingSource.RaiseListChangedEvents = true;


                // データソースのResumeBindingメソッドを呼び出し
                changeHistoryBindingSource.ResumeBinding();

                // List-change events were off while DataSource changed, so this makes the grid
                // reread the whole list; false means the columns are unchanged.
                changeHistoryBindingSource.ResetBindings(false);


                // ダブルバッファリングを有効にして描画を滑らかにする
                typeof(SolmeLor.UI.TouchScrollDataGridView)
                    .GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    ?.SetValue(dataGridView2, true, null);

            }
            catch (Exception ex)
            {
                // 呼出し元フォームを基準にモーダル表示
                DialogKeeper.Instance.ShowDialog(
                    this,
                    () => new FormMessageBox($"DBエラー : {ex.Message}",
                                             $"{AppName} エラー",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Error)
                );
            }

        }

        private void FormDBChangeHistory_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {

            // Logs the click under the logged-in staff name and this form's Name before leaving
            // the form.
            if (formBase == null) return;
            // 記録: 履歴ボタンをクリック
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");

            formBase.SwitchForm(FormKind.eHISTORY_MENU, new EventArgs());

        }


        private void dataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
            // Restarting the timer on every scroll event delays the tick until scrolling pauses
            // for one Interval. The designer sets no Interval, so the default of 100 ms applies.
            timerScroll.Stop();
            timerScroll.Start();
        }

        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Having a handler attached stops the grid from showing its default error dialog. The
            // exception is read and then discarded.
            _ = e.Exception;
        }

        private void timerScroll_Tick(object sender, EventArgs e)
        {
            // Stopped first so that each pause in scrolling gives a single refresh.
            timerScroll.Stop();

            // Counts partly visible rows too, and includes the hidden Id column. For example, 12
            // rows × 9 columns gives 108 cells.
            int displayedCellCount = dataGridView2.DisplayedRowCount(true) * dataGridView2.ColumnCount;
            var displayedCell = dataGridView2.FirstDisplayedCell;
            // No displayed cell means nothing is visible, and returning here also avoids a modulo
            // by a RowCount of zero.
            if (displayedCell == null) { return; }
            for (int index = 0; index < displayedCellCount; index++)
            {
                // Walks the cells row by row from the first displayed cell. index / ColumnCount is
                // the row offset and index % ColumnCount is the column offset, and the modulo
                // wraps past the last row or column back to 0. For example, starting at (row 40,
                // col 2) with 9 columns, index 10 gives row 41, col 3.
                int targetRow = (displayedCell.RowIndex + index / dataGridView2.ColumnCount) % dataGridView2.RowCount;
                int targetCol = (displayedCell.ColumnIndex + index % dataGridView2.ColumnCount) % dataGridView2.ColumnCount;
                dataGridView2.UpdateCellValue(targetCol, targetRow);
            }
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //表示上では10文字にカットして表示。
            if (e.Value != null)
            {
                string cellValue = e.Value.ToString();
                // ToString can return null for some types, hence the check. The rule applies to
                // every column: "ABCDEFGHIJKL" becomes "ABCDEFGHIJ...", and a value of exactly 10
                // characters is left unchanged.
                if (cellValue != null && cellValue.Length > 10)
                {
                    e.Value = cellValue.Substring(0, 10) + "...";
                    // Tells the grid this value is final, so it applies no further formatting.
                    e.FormattingApplied = true;
                }
            }
        }

        private void dataGridView2_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

            // 列インデックスを取得
            int changeDateColumn = dataGridView2.Columns["ChangeDate"].Index;
            // A RowIndex of -1 is the header row. Columns are looked up by their designer Name, so
            // renaming one would break the lookup. The tooltip reads the raw cell Value, so it
            // shows the full text that CellFormatting cut short.
            if (e.RowIndex >= 0 && e.ColumnIndex == changeDateColumn)
            {
                string cellValue = dataGridView2.Rows[e.RowIndex].Cells[changeDateColumn].Value?.ToString() ?? string.Empty;
                Rectangle cellBounds = dataGridView2.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // The tooltip is placed centred under the cell; the coordinates are relative to
                // the grid, since the grid is passed as the window.
                Point tooltipLocation = new Point(cellBounds.X + cellBounds.Width / 2, cellBounds.Y + cellBounds.Height);
                toolTip1.Show(cellValue, dataGridView2, tooltipLocation, 5000); // 5秒間表示
                // Each branch returns, so at most one tooltip is shown per mouse entry.
                return;
            }

            // 列インデックスを取得
            int oldValueColumn = dataGridView2.Columns["OldValue"].Index;
            if (e.RowIndex >= 0 && e.ColumnIndex == oldValueColumn)
            {
                string cellValue = dataGridView2.Rows[e.RowIndex].Cells[oldValueColumn].Value?.ToString() ?? string.Empty;
                Rectangle cellBounds = dataGridView2.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point tooltipLocation = new Point(cellBounds.X + cellBounds.Width / 2, cellBounds.Y + cellBounds.Height);
                toolTip1.Show(cellValue, dataGridView2, tooltipLocation, 5000); // 5秒間表示
                return;
            }

            // 列インデックスを取得
            int newValueColumn = dataGridView2.Columns["NewValue"].Index;
            if (e.RowIndex >= 0 && e.ColumnIndex == newValueColumn)
            {
                string cellValue = dataGridView2.Rows[e.RowIndex].Cells[newValueColumn].Value?.ToString() ?? string.Empty;
                Rectangle cellBounds = dataGridView2.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point tooltipLocation = new Point(cellBounds.X + cellBounds.Width / 2, cellBounds.Y + cellBounds.Height);
                toolTip1.Show(cellValue, dataGridView2, tooltipLocation, 5000); // 5秒間表示
                return;
            }

            // 列インデックスを取得
            int fieldNameColumn = dataGridView2.Columns["FieldName"].Index;
            if (e.RowIndex >= 0 && e.ColumnIndex == fieldNameColumn)
            {
                string cellValue = dataGridView2.Rows[e.RowIndex].Cells[fieldNameColumn].Value?.ToString() ?? string.Empty;
                Rectangle cellBounds = dataGridView2.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point tooltipLocation = new Point(cellBounds.X + cellBounds.Width / 2, cellBounds.Y + cellBounds.Height);
                toolTip1.Show(cellValue, dataGridView2, tooltipLocation, 5000); // 5秒間表示
                return;
            }

        }

        //子画面ロック時に呼び出し
        public override void Locking()
        {
            // Removes any tooltip still showing over the grid, since tooltips otherwise stay up
            // for up to five seconds.
            toolTip1.Hide(dataGridView2);
        }

        //子画面ロック解除時に呼び出し
        public override void Unlocking() { }

    }
}

/*
 * Shows point-history records in a read-only grid. On load it applies the color theme, calls
 * PointRecorder.ExpirePoints with the test clock's date, then loads every CardFelicePoint row,
 * newest Id first, into the binding source and shows the row count. CellFormatting turns Subject
 * codes into Japanese labels and rewrites the expiry cell of grant rows. After scrolling, a
 * restartable timer redraws the visible cells. The back button logs the operation and switches to
 * the history menu.
 */
using ClosedXML.Excel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.DataFormats;

namespace SolmeLor
{
    /// <summary>
    /// Load and the back button both return at once when the inherited formBase is null.
    /// </summary>
    public class FormCallaVoPointHistory : CustomForm
    {
        private IContainer components;

        private Panel panel3;
        private Panel panel4;
        private Button buttonMenu;
        
        private Label labelNumberOfRecords;
        private DateTimePicker dateTimePickerTail;
        private DateTimePicker dateTimePickerHead;
        private Label label2;
        private Label label1;
        /// <summary>
        /// CellFormatting finds columns by Name ("Subject", "RemainingPoints", "ExpiryDateTime"),
        /// so renaming any of those columns breaks formatting.
        /// </summary>
        private SolmeLor.UI.TouchScrollDataGridView dataGridView2;
        private DataGridViewTextBoxColumn IssueDateTime;
        private DataGridViewTextBoxColumn MembershipId;
        private DataGridViewTextBoxColumn Subject;
        private DataGridViewTextBoxColumn Biko;
        private DataGridViewTextBoxColumn GrantPoints;
        private DataGridViewTextBoxColumn ConsumePoints;
        private DataGridViewTextBoxColumn ExpiryDateTime;
        private DataGridViewTextBoxColumn ChangedBy;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        /// <summary>
        /// This column is hidden but stays bound so that CellFormatting can read each row's
        /// remaining points.
        /// </summary>
        private DataGridViewTextBoxColumn RemainingPoints;
        private BindingSource callaVoPointBindingSource;
        /// <summary>
        /// Interval is never set, so the Windows Forms default of 100 ms applies.
        /// </summary>
        private System.Windows.Forms.Timer timerScroll;

        public FormCallaVoPointHistory(FormBase formBase, DbService dbService)
          : base(formBase, dbService)
        {
            InitializeComponent();
            RegisterControlEvents(this);
        }

        private void FormCallaVoPointHistory_Load(object sender, EventArgs e)
        {
            if (this.formBase == null) return;

            string AppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            try
            {
                //●カラーモード更新
                Program.ColorMode.ApplyTheme(this);

                //●bindingSource.DataSource
                this.callaVoPointBindingSource.RaiseListChangedEvents = false;
                // Binding is suspended and list events are muted while the data source is
                // replaced, so the grid does not rebind part-way through.
                this.callaVoPointBindingSource.SuspendBinding();
                using (var db = new YourDBContext())
                {
                    // ExpirePoints runs on the same context before the query and takes its date
                    // from TestClock rather than from the system clock.
                    TestClock tclock = TestClock.GetClock();
                    PointRecorder.ExpirePoints(db, tclock.Today);

                    // Sorting by descending Id lists the newest inserted records first; the whole
                    // table is read into memory.
                    var atalist = db.CardFelicePoints.OrderByDescending(e => e.Id).ToList();
                    int cnt = atalist.Count();
                    // Both branches bind a List<CardFelicePoint>, so column bindings stay valid;
                    // an empty table shows "0" in the count label.
                    if (cnt > 0)
                    {
                        this.callaVoPointBindingSource.DataSource = atalist;
                        this.labelNumberOfRecords.Text = $"{cnt}";
                    }
                    else
                    {
                        this.callaVoPointBindingSource.DataSource = new System.Collections.Generic.List<CardFelicePoint>();
                        this.labelNumberOfRecords.Text = "0";
                    }
                }
                this.callaVoPointBindingSource.RaiseListChangedEvents = true;
                this.callaVoPointBindingSource.ResumeBinding();
                // List events were muted during the swap, so ResetBindings(false) makes the grid
                // reread the list and rebuild its rows.
                this.callaVoPointBindingSource.ResetBindings(false);

                // DoubleBuffered is a protected Control property, so it is set through reflection
                // to cut flicker when the grid repaints.
                var prop = typeof(SolmeLor.UI.TouchScrollDataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (prop != null) prop.SetValue(this.dataGridView2, true, null);
            }
            catch (Exception ex)
            {
                // Any exception from the theme, ExpirePoints or the query lands here and is shown
                // as a DB error dialog.
                DialogKeeper.Instance.ShowDialog(this, () =>
                {
                    return new FormMessageBox(
                        "DBエラー : " + ex.Message, AppName + " エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                });
            }
        }

        private void FormCallaVoPointHistory_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
            // nullチェック //
            if (this.formBase == null) return;

            //▽--登録:戻るボタン
            OperationRecorder.InsertHistory(
                this.formBase.LoginStaff.Name,
                this.Name, //画面ID
                nameof(this.buttonMenu_Click)//メソッド名
                );
            // The operation history row (staff name, form Name, method name) is written before the
            // form switches.
            this.formBase.SwitchForm(FormKind.eHISTORY_MENU, new EventArgs());

        }

        private void dataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
            //datagridviewのセルを再描画させるのはやっかい。
            //⇒スクロールが終わった時点の再描画関数を呼び出す
            timerScroll.Stop();
            // Stopping and then starting resets the countdown, so Tick fires only after scrolling
            // has paused for one full interval.
            timerScroll.Start();
        }

        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            var error = e.Exception;
            return;
        }

        private void timerScroll_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each scroll pause cause exactly one redraw pass.
            timerScroll.Stop();

            //単一セルを再描画
            int cc = dataGridView2.DisplayedRowCount(true) * dataGridView2.ColumnCount;
            var cell1 = dataGridView2.FirstDisplayedCell;
            // An empty grid has no displayed cell, so nothing is redrawn.
            if (cell1 == null) return;

            // The cell count is displayed rows times all columns, hidden ones included. With the
            // first displayed cell at row 20, col 0 and 10 columns, ii=13 gives row 21, col 3; the
            // modulo wraps indices past the last row or column.
            for (int ii = 0; ii < cc; ii++)
            {
                int irow = (ii / dataGridView2.ColumnCount + cell1.RowIndex) % dataGridView2.RowCount;
                int icol = (ii % dataGridView2.ColumnCount + cell1.ColumnIndex) % dataGridView2.ColumnCount;

                dataGridView2.UpdateCellValue(icol, irow);
            }
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //付与履歴、消費履歴の項目を翻訳
            //を他のタイミングで行ったらどうなるかはっきりしなかったので、ここで実行
            if (dataGridView2.Columns[e.ColumnIndex].Name == "Subject")
            {
                // A null Subject is left to default formatting. Setting FormattingApplied stops
                // the grid from converting the label again; unknown codes clear it, so the raw
                // code is shown.
                if (e.Value != null)
                {
                    e.FormattingApplied = true;
                    switch (e.Value.ToString()) {
                        case "GRANT":
                            e.Value = "付与";
                            break;
                        case "GRANT-EXPIRABLE":
                            e.Value = "期限付付与";
                            break;
                        case "GRANT-NOEXPIRING":
                            e.Value = "通常付与";
                            break;
                        case "CONSUME":
                            e.Value = "消費";
                            break;
                        case "REFUND":
                            e.Value = "返戻";
                            break;
                        case "CANCEL":
                            e.Value = "取消";
                            break;
                        case "EXPIRY":
                            e.Value = "抹消";
                            break;
                        case "CORRECT":
                            e.Value = "修正";
                            break;
                        default:
                            e.FormattingApplied = false;
                            break;
                    }
                }
            }

            //有効期限が9999年12月31日はおかしく感じるので、無期限に変更
            //期限到来分のポイントは、すでに消費したので、消費済みに変更
            string subject;
            // Looking up a missing column name throws here, on every formatted cell.
            int grantIndx = dataGridView2.Columns["Subject"].Index;
            int remainingIndx = dataGridView2.Columns["RemainingPoints"].Index;
            int expiryDateTimeIndx = dataGridView2.Columns["ExpiryDateTime"].Index;
            if (e.ColumnIndex == expiryDateTimeIndx)
            {
                // This reads the raw cell value, not the translated text, so the English codes are
                // compared. Value.ToString() needs a non-null Subject.
                subject = dataGridView2.Rows[e.RowIndex].Cells[grantIndx].Value.ToString();
                if ( subject == "GRANT" ||
                     subject == "GRANT-NOEXPIRING" ||
                     subject == "GRANT-EXPIRABLE")
                {
                    if (e.Value != null)
                    {
                        // The comparison works on ToString output in the current culture, so it
                        // matches only when the bound value stringifies exactly like
                        // DateTime.MaxValue.
                        if (e.Value.ToString() == DateTime.MaxValue.ToString())
                        {
                            e.Value = "無期限";
                        }
                    }
                    int remaining;
                    // This check runs after the unlimited check, so a grant with zero remaining
                    // shows "消費済み" even when its expiry is DateTime.MaxValue.
                    if (int.TryParse(dataGridView2.Rows[e.RowIndex].Cells[remainingIndx].Value.ToString(), out remaining))
                    {
                        if (remaining == 0)
                        {
                            e.Value = "消費済み";
                            e.FormattingApplied = true;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This screen has nothing to lock or unlock, so both overrides are empty.
        /// </summary>
        public override void Locking()
        {
        }

        public override void Unlocking()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // The components container owns the binding source and the scroll timer, so
                // disposing it releases both.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the ten declared columns appear, each bound
        /// through DataPropertyName to a CardFelicePoint property. The grid's event handlers are
        /// attached here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerTail = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerHead = new System.Windows.Forms.DateTimePicker();
            this.labelNumberOfRecords = new System.Windows.Forms.Label();
            this.buttonMenu = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridView2 = new SolmeLor.UI.TouchScrollDataGridView();
            this.IssueDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MembershipId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Biko = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrantPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConsumePoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpiryDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainingPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callaVoPointBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timerScroll = new System.Windows.Forms.Timer(this.components);

            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callaVoPointBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.dateTimePickerTail);
            this.panel3.Controls.Add(this.dateTimePickerHead);
            this.panel3.Controls.Add(this.labelNumberOfRecords);
            this.panel3.Controls.Add(this.buttonMenu);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(752, 110);
            this.panel3.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(370, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 32);
            this.label2.TabIndex = 4;
            this.label2.Text = "～";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(7, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "期間：";
            // 
            // dateTimePickerTail
            // 
            this.dateTimePickerTail.Enabled = false;
            this.dateTimePickerTail.Location = new System.Drawing.Point(414, 60);
            this.dateTimePickerTail.Name = "dateTimePickerTail";
            this.dateTimePickerTail.Size = new System.Drawing.Size(265, 39);
            this.dateTimePickerTail.TabIndex = 5;
            // 
            // dateTimePickerHead
            // 
            this.dateTimePickerHead.Enabled = false;
            this.dateTimePickerHead.Location = new System.Drawing.Point(99, 60);
            this.dateTimePickerHead.Name = "dateTimePickerHead";
            this.dateTimePickerHead.Size = new System.Drawing.Size(265, 39);
            this.dateTimePickerHead.TabIndex = 3;
            // 
            // labelNumberOfRecords
            // 
            this.labelNumberOfRecords.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelNumberOfRecords.AutoSize = true;
            this.labelNumberOfRecords.Location = new System.Drawing.Point(609, 15);
            this.labelNumberOfRecords.Name = "labelNumberOfRecords";
            this.labelNumberOfRecords.Size = new System.Drawing.Size(131, 32);
            this.labelNumberOfRecords.TabIndex = 1;
            this.labelNumberOfRecords.Text = "888888888";
            this.labelNumberOfRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonMenu
            // 
            this.buttonMenu.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMenu.Location = new System.Drawing.Point(7, 8);
            this.buttonMenu.Name = "buttonMenu";
            this.buttonMenu.Size = new System.Drawing.Size(157, 46);
            this.buttonMenu.TabIndex = 0;
            this.buttonMenu.Text = "戻る";
            this.buttonMenu.UseVisualStyleBackColor = true;
            this.buttonMenu.Click += new System.EventHandler(this.buttonMenu_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dataGridView2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 110);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(752, 303);
            this.panel4.TabIndex = 1;

            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
                this.IssueDateTime,
                this.MembershipId,
                this.Subject,
                this.Biko,
                this.GrantPoints,
                this.ConsumePoints,
                this.ExpiryDateTime,
                this.ChangedBy,
                this.idDataGridViewTextBoxColumn,
                this.RemainingPoints});
            this.dataGridView2.DataSource = this.callaVoPointBindingSource;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(0, 0);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.ShowCellToolTips = false;
            this.dataGridView2.Size = new Size(752, 303);
            this.dataGridView2.TabIndex = 0;

            dataGridView2.CellFormatting += dataGridView2_CellFormatting;
            dataGridView2.DataError += dataGridView2_DataError;
            dataGridView2.Scroll += dataGridView2_Scroll;
            dataGridView2.SelectionChanged += dataGridView2_SelectionChanged;


            // 
            // IssueDateTime
            // 
            this.IssueDateTime.DataPropertyName = "IssueDateTime";
            this.IssueDateTime.HeaderText = "日付";
            this.IssueDateTime.Name = "IssueDateTime";
            this.IssueDateTime.ReadOnly = true;
            this.IssueDateTime.Width = 61;
            // 
            // MembershipId
            // 
            this.MembershipId.DataPropertyName = "MembershipId";
            dataGridViewCellStyle3.NullValue = null;
            this.MembershipId.DefaultCellStyle = dataGridViewCellStyle3;
            this.MembershipId.HeaderText = "会員番号";
            this.MembershipId.Name = "MembershipId";
            this.MembershipId.ReadOnly = true;
            this.MembershipId.Width = 89;
            // 
            // Subject
            // 
            this.Subject.DataPropertyName = "Subject";
            this.Subject.HeaderText = "項目";
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            this.Subject.Width = 61;
            // 
            // Biko
            // 
            this.Biko.DataPropertyName = "Biko";
            this.Biko.HeaderText = "詳細";
            this.Biko.Name = "Biko";
            this.Biko.ReadOnly = true;
            this.Biko.Width = 61;
            // 
            // GrantPoints
            // 
            this.GrantPoints.DataPropertyName = "GrantPoints";
            this.GrantPoints.HeaderText = "付与P";
            this.GrantPoints.Name = "GrantPoints";
            this.GrantPoints.ReadOnly = true;
            this.GrantPoints.Width = 70;
            // 
            // ConsumePoints
            // 
            this.ConsumePoints.DataPropertyName = "ConsumePoints";
            this.ConsumePoints.HeaderText = "消費P";
            this.ConsumePoints.Name = "ConsumePoints";
            this.ConsumePoints.ReadOnly = true;
            this.ConsumePoints.Width = 70;
            // 
            // ExpiryDateTime
            // 
            this.ExpiryDateTime.DataPropertyName = "ExpiryDateTime";
            this.ExpiryDateTime.HeaderText = "有効期限";
            this.ExpiryDateTime.Name = "ExpiryDateTime";
            this.ExpiryDateTime.ReadOnly = true;
            this.ExpiryDateTime.Width = 89;
            // 
            // ChangedBy
            // 
            this.ChangedBy.DataPropertyName = "ChangedBy";
            this.ChangedBy.HeaderText = "担当者";
            this.ChangedBy.Name = "ChangedBy";
            this.ChangedBy.ReadOnly = true;
            this.ChangedBy.Width = 75;

            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 51;
            // 
            // RemainingPoints
            // 
            this.RemainingPoints.DataPropertyName = "RemainingPoints";
            this.RemainingPoints.HeaderText = "RemainingPoints";
            this.RemainingPoints.Name = "RemainingPoints";
            this.RemainingPoints.ReadOnly = true;
            this.RemainingPoints.Visible = false;
            this.RemainingPoints.Width = 168;
            // 
            // callaVoPointBindingSource
            // 
            this.callaVoPointBindingSource.DataSource = typeof(SolmeLor.CardFelicePoint);
            //
            // timerScroll
            // 
            this.timerScroll.Tick += new EventHandler(this.timerScroll_Tick);

            // 
            // FormCallaVoPointHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(752, 413);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCallaVoPointHistory";
            this.Text = "ポイント履歴";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCallaVoPointHistory_FormClosed);
            this.Load += new System.EventHandler(this.FormCallaVoPointHistory_Load);


            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callaVoPointBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

/*
 * Lists every operation history row, newest first by Id, with the record count beside the back
 * button. After binding, it relabels four columns and moves Id to the last display position. Any
 * exception raised while theming, loading or relabeling is shown in an error box captioned with
 * the executable's name.
 */
namespace SolmeLor
{
    /// <summary>
    /// 操作履歴（新しい順）
    /// </summary>
    public class FormOperationHistory : CustomForm
    {
        private UI.TouchScrollDataGridView dataGridViewHistory;
        private Label labelNumberOfRecords;
        private Button buttonMenu;

        public FormOperationHistory(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);
        }

        private void FormOperationHistory_Load(object sender, EventArgs e)
        {
            string AppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            try
            {
                Program.ColorMode.ApplyTheme(this);
                using (var db = new YourDBContext())
                {
                    var histories = db.OperationHistories.OrderByDescending(h => h.Id).ToList();
                    dataGridViewHistory.DataSource = histories;
                    labelNumberOfRecords.Text = $"{histories.Count}";
                }
                // Columns are looked up by the property names of the bound history type; if a name
                // is missing, the lookup fails and the error box is shown.
                dataGridViewHistory.Columns["OperationTimestamp"].HeaderText = "日時";
                dataGridViewHistory.Columns["ChangedBy"].HeaderText = "操作者";
                dataGridViewHistory.Columns["OperationType"].HeaderText = "画面";
                dataGridViewHistory.Columns["Details"].HeaderText = "操作";
                // Count minus one is the last display position; for example, with 5 columns, Id
                // moves to position 4.
                dataGridViewHistory.Columns["Id"].DisplayIndex = dataGridViewHistory.Columns.Count - 1;
            }
            catch (Exception ex)
            {
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox($"DBエラー : {ex.Message}", $"{AppName} エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
            }
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            formBase.SwitchForm(FormKind.eHISTORY_MENU, new EventArgs());
        }

        private void InitializeComponent()
        {
            dataGridViewHistory = new UI.TouchScrollDataGridView();
            labelNumberOfRecords = new Label();
            buttonMenu = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewHistory).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewHistory
            // 
            dataGridViewHistory.AllowUserToAddRows = false;
            dataGridViewHistory.AllowUserToDeleteRows = false;
            dataGridViewHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewHistory.Location = new Point(12, 72);
            dataGridViewHistory.Name = "dataGridViewHistory";
            dataGridViewHistory.ReadOnly = true;
            dataGridViewHistory.RowHeadersVisible = false;
            dataGridViewHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewHistory.Size = new Size(876, 416);
            // 
            // labelNumberOfRecords
            // 
            labelNumberOfRecords.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelNumberOfRecords.Location = new Point(688, 20);
            labelNumberOfRecords.Name = "labelNumberOfRecords";
            labelNumberOfRecords.Size = new Size(200, 34);
            labelNumberOfRecords.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buttonMenu
            // 
            buttonMenu.Location = new Point(12, 12);
            buttonMenu.Name = "buttonMenu";
            buttonMenu.Size = new Size(157, 46);
            buttonMenu.Text = "戻る";
            buttonMenu.Click += buttonMenu_Click;
            // 
            // FormOperationHistory
            // 
            ClientSize = new Size(900, 500);
            Controls.Add(dataGridViewHistory);
            Controls.Add(labelNumberOfRecords);
            Controls.Add(buttonMenu);
            Font = new Font("Yu Gothic UI", 15F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormOperationHistory";
            Text = "操作履歴";
            Load += FormOperationHistory_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridViewHistory).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Shows every staff record in a read-only grid ordered by id, with the access level turned into a
 * display word. Double-clicking a row passes that row's card ID and name to the staff detail
 * screen, and the back button returns to the staff menu. Load fills the grid from a new database
 * context and then renames the column headers by key.
 */
namespace SolmeLor
{
    /// <summary>
    /// スタッフ一覧。行を選ぶとスタッフ詳細を開く。
    /// </summary>
    public class FormStaffList : CustomForm
    {
        private UI.TouchScrollDataGridView dataGridViewStaff;
        private Button buttonMenu;

        public FormStaffList(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);
        }

        private void FormStaffList_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);

            using (var context = new YourDBContext())
            {
                // The first ToList runs the query, so the projection runs in memory. Any access
                // level other than Owners shows as staff. The second ToList gives the grid a list
                // it can bind to.
                dataGridViewStaff.DataSource = context.Staffs.OrderBy(s => s.Id).ToList()
                    .Select(s => new { s.Name, s.CardId, Level = s.AccessLevel == eAccessLevel.Owners ? "オーナー" : "スタッフ" })
                    .ToList();
            }
            // These keys are the anonymous property names Name, CardId and Level, so renaming a
            // property in the projection breaks these lookups.
            dataGridViewStaff.Columns["Name"].HeaderText = "スタッフ名";
            dataGridViewStaff.Columns["CardId"].HeaderText = "カードID";
            dataGridViewStaff.Columns["Level"].HeaderText = "権限";
        }

        private void dataGridViewStaff_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row arrives with RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "dataGridViewStaff_CellDoubleClick");

            var row = dataGridViewStaff.Rows[e.RowIndex];
            formBase.SwitchForm(FormKind.eSTAFF_DETAIL, new StaffDetailArgs
            {
                CardId = (string)row.Cells["CardId"].Value,
                Name = (string)row.Cells["Name"].Value,
                fromForm = FormKind.eSTAFF_LIST,
            });
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            formBase.SwitchForm(FormKind.eSTAFF_MENU, new EventArgs());
        }

        private void InitializeComponent()
        {
            dataGridViewStaff = new UI.TouchScrollDataGridView();
            buttonMenu = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewStaff).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewStaff
            // 
            dataGridViewStaff.AllowUserToAddRows = false;
            dataGridViewStaff.AllowUserToDeleteRows = false;
            dataGridViewStaff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewStaff.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewStaff.Location = new Point(12, 72);
            dataGridViewStaff.MultiSelect = false;
            dataGridViewStaff.Name = "dataGridViewStaff";
            dataGridViewStaff.ReadOnly = true;
            dataGridViewStaff.RowHeadersVisible = false;
            dataGridViewStaff.RowTemplate.Height = 40;
            dataGridViewStaff.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewStaff.Size = new Size(876, 416);
            dataGridViewStaff.CellDoubleClick += dataGridViewStaff_CellDoubleClick;
            // 
            // buttonMenu
            // 
            buttonMenu.Location = new Point(12, 12);
            buttonMenu.Name = "buttonMenu";
            buttonMenu.Size = new Size(157, 46);
            buttonMenu.Text = "戻る";
            buttonMenu.Click += buttonMenu_Click;
            // 
            // FormStaffList
            // 
            ClientSize = new Size(900, 500);
            Controls.Add(dataGridViewStaff);
            Controls.Add(buttonMenu);
            Font = new Font("Yu Gothic UI", 15F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormStaffList";
            Text = "スタッフ一覧";
            Load += FormStaffList_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridViewStaff).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Shows the test clock's current time, marked when it is fixed, and lets the user either pin the
 * clock to the picker value or release the pin. Both actions write an operation history entry
 * under the logged-in staff name and close with OK. Cancel closes without touching the clock.
 */
namespace SolmeLor
{
    /// <summary>
    /// テスト用時刻設定。TestClock の時刻を固定、または固定を解除する。
    /// </summary>
    public class DlgTestClock : CustomDialog
    {
        private Label labelNow;
        private DateTimePicker dateTimePicker1;
        private Button buttonSet;
        private Button buttonReset;
        private Button buttonCancel;

        public DlgTestClock(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);
            SetProperty("Text", Text);
        }

        private void DlgTestClock_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);
            TestClock clock = TestClock.GetClock();
            labelNow.Text = $"現在の時刻：{clock.Now}" + (clock.isFixedTime ? "（固定中）" : string.Empty);
            // The picker starts at the clock's current value, so pressing Set without editing pins
            // the time shown at load.
            dateTimePicker1.Value = clock.Now;
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            // The picker's custom format includes seconds, so the pinned value carries them too.
            TestClock.GetClock().SetFixedTime(dateTimePicker1.Value);
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, $"TestClock SetFixedTime({dateTimePicker1.Value})");
            DialogResult = DialogResult.OK;
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            TestClock.GetClock().Reset();
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "TestClock Reset");
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            labelNow = new Label();
            dateTimePicker1 = new DateTimePicker();
            buttonSet = new Button();
            buttonReset = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // labelNow
            // 
            labelNow.Location = new Point(20, 20);
            labelNow.Name = "labelNow";
            labelNow.Size = new Size(500, 40);
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.Location = new Point(20, 80);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(300, 39);
            // 
            // buttonSet
            // 
            buttonSet.Location = new Point(20, 150);
            buttonSet.Name = "buttonSet";
            buttonSet.Size = new Size(150, 46);
            buttonSet.Text = "設定";
            buttonSet.Click += buttonSet_Click;
            // 
            // buttonReset
            // 
            buttonReset.Location = new Point(185, 150);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new Size(150, 46);
            buttonReset.Text = "解除";
            buttonReset.Click += buttonReset_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(350, 150);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(150, 46);
            buttonCancel.Text = "キャンセル";
            // 
            // DlgTestClock
            // 
            CancelButton = buttonCancel;
            ClientSize = new Size(530, 220);
            Controls.AddRange(new Control[] { labelNow, dateTimePicker1, buttonSet, buttonReset, buttonCancel });
            Font = new Font("Yu Gothic UI", 14F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgTestClock";
            Text = "テスト用時刻設定";
            Load += DlgTestClock_Load;
            ResumeLayout(false);
        }
    }
}

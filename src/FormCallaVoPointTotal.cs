/*
 * Totals point movements across all members for a chosen fiscal year or for all time. On load, it
 * first expires overdue points, reads the fiscal start month from the first Config row, and fills
 * the combo with every fiscal year that has a point record. Choosing an entry sums everything
 * before the period as carry-over and the grant, consume and expiry totals inside it. It then
 * shows the balance as carry-over plus grants minus both deductions.
 */
namespace SolmeLor
{
    /// <summary>
    /// ポイント集計（全会員）。会員詳細のポイント集計タブと同じ計算を全会員について行う。
    /// </summary>
    public class FormCallaVoPointTotal : CustomForm
    {
        /// <summary>
        /// Month in which a fiscal year begins; it is 4 until load reads Config, and 4 is also the
        /// fallback when Config has no row.
        /// </summary>
        private int fiscalStartMonth = 4;

        private ComboBox comboBoxFiscalYear;
        private Label labelPointsCarryOver;
        private Label labelPointsGrant;
        private Label labelPointsConsume;
        private Label labelPointsExpiry;
        private Label labelPointsRemains;
        private Button buttonMenu;

        public FormCallaVoPointTotal(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);
        }

        private void FormCallaVoPointTotal_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);

            comboBoxFiscalYear.Items.Clear();
            comboBoxFiscalYear.Items.Add("全期間");
            using (YourDBContext db = new())
            {
                // 集計の前に、期限切れのポイントを失効させる
                PointRecorder.ExpirePoints(db, TestClock.GetClock().Today);

                fiscalStartMonth = db.Config.FirstOrDefault()?.FiscalStartMonth ?? 4;
                // A record counts toward the fiscal year in which that year starts: with start
                // month 4, an issue in March 2024 maps to 2023 and one in April 2024 maps to 2024.
                foreach (int year in db.CardFelicePoints
                    .Select(p => p.IssueDateTime.Month >= fiscalStartMonth ? p.IssueDateTime.Year : p.IssueDateTime.Year - 1)
                    .Distinct()
                    .OrderBy(year => year).ToList())
                {
                    comboBoxFiscalYear.Items.Add($"{year}");
                }
            }
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, so the all-period
            // totals appear as soon as the form loads.
            comboBoxFiscalYear.SelectedIndex = 0;
        }

        /// <summary>
        /// from 以上 to 未満に発行された (付与, 消費, 抹消) の合計
        /// </summary>
        private static (int grant, int consume, int expiry) Sums(YourDBContext db, DateTime from, DateTime to)
        {
            // The range is half-open, so a record issued exactly on a period boundary falls only
            // in the later period and is never counted twice.
            var rows = db.CardFelicePoints.Where(p => from <= p.IssueDateTime && p.IssueDateTime < to);
            // Three grant subjects all count as grants; rows whose subject matches none of the
            // five checked values are left out of every sum.
            int grant = rows.Where(p => p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "GRANT-NOEXPIRING").Sum(p => p.GrantPoints);
            int consume = rows.Where(p => p.Subject == "CONSUME").Sum(p => p.ConsumePoints);
            int expiry = rows.Where(p => p.Subject == "EXPIRY").Sum(p => p.ConsumePoints);
            return (grant, consume, expiry);
        }

        private void comboBoxFiscalYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MaxValue;
            // Index 0 is the all-period entry: the period spans MinValue to MaxValue and the
            // carry-over range is empty, so carry-over comes out as 0.
            if (comboBoxFiscalYear.SelectedIndex > 0)
            {
                startDate = new DateTime(int.Parse(comboBoxFiscalYear.SelectedItem.ToString()), fiscalStartMonth, 1);
                endDate = startDate.CalculateNextYearDate(1);
            }

            using (YourDBContext db = new())
            {
                var carry = Sums(db, DateTime.MinValue, startDate);
                var period = Sums(db, startDate, endDate);
                // Example: 1000 granted, 300 consumed and 100 expired before the period give a
                // carry-over of 600.
                int totalCarryover = carry.grant - carry.consume - carry.expiry;

                // PadLeft(5) pads shorter values with leading spaces to five characters; longer
                // numbers are shown unpadded.
                labelPointsCarryOver.Text = totalCarryover.ToString().PadLeft(5);
                labelPointsGrant.Text = period.grant.ToString().PadLeft(5);
                labelPointsConsume.Text = period.consume.ToString().PadLeft(5);
                labelPointsExpiry.Text = period.expiry.ToString().PadLeft(5);
                labelPointsRemains.Text = (totalCarryover + period.grant - period.consume - period.expiry).ToString().PadLeft(5);
            }
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            formBase.SwitchForm(FormKind.eHISTORY_MENU, new EventArgs());
        }

        private Label AddRow(string caption, int y)
        {
            // Naming the value label after its row position gives each row a distinct control
            // name.
            var value = new Label { Location = new Point(260, y), Size = new Size(200, 40), TextAlign = ContentAlignment.MiddleRight, Name = "labelPoints" + y };
            Controls.Add(new Label { Text = caption, Location = new Point(60, y), Size = new Size(180, 40), TextAlign = ContentAlignment.MiddleLeft });
            Controls.Add(value);
            return value;
        }

        private void InitializeComponent()
        {
            comboBoxFiscalYear = new ComboBox();
            buttonMenu = new Button();
            SuspendLayout();
            // 
            // comboBoxFiscalYear
            // 
            comboBoxFiscalYear.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFiscalYear.Location = new Point(260, 80);
            comboBoxFiscalYear.Name = "comboBoxFiscalYear";
            comboBoxFiscalYear.Size = new Size(200, 40);
            comboBoxFiscalYear.SelectedIndexChanged += comboBoxFiscalYear_SelectedIndexChanged;
            // 
            // buttonMenu
            // 
            buttonMenu.Location = new Point(12, 12);
            buttonMenu.Name = "buttonMenu";
            buttonMenu.Size = new Size(157, 46);
            buttonMenu.Text = "戻る";
            buttonMenu.Click += buttonMenu_Click;
            // 
            // FormCallaVoPointTotal
            // 
            Font = new Font("Yu Gothic UI", 15F, FontStyle.Regular, GraphicsUnit.Point, 128);
            Controls.Add(buttonMenu);
            Controls.Add(new Label { Text = "年度", Location = new Point(60, 83), Size = new Size(180, 40) });
            Controls.Add(comboBoxFiscalYear);
            labelPointsCarryOver = AddRow("繰越", 140);
            labelPointsGrant = AddRow("付与", 190);
            labelPointsConsume = AddRow("消費", 240);
            labelPointsExpiry = AddRow("抹消", 290);
            labelPointsRemains = AddRow("残高", 340);
            ClientSize = new Size(900, 500);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormCallaVoPointTotal";
            Text = "ポイント集計";
            Load += FormCallaVoPointTotal_Load;
            ResumeLayout(false);
        }
    }
}

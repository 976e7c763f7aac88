/*
 * Records the amount, note, consumed points and granted points for one visit, or shows them
 * read-only. A host sets currentMember, currentVisit and bReadOnly and then calls Clean, which
 * reloads Config, fills the fields from the stored visit and its linked point rows, rebuilds the
 * preset buttons and enables or disables editing. OK validates the input, checks the balance,
 * consumes before granting, links both point rows to the visit and marks it done. Both OK and
 * Cancel report back through DataSentToParent with the screen title.
 */
namespace SolmeLor
{
    /// <summary>
    /// 来店ごとの金額・ポイント入力画面（FormBase のパネル上に表示される）
    /// </summary>
    public class FormPayInput : CustomForm
    {
        /// <summary>
        /// 結果 (OK / Cancel) と、この画面の表題
        /// </summary>
        public event Action<DialogResult, string> DataSentToParent;

        public Membership currentMember;
        public Visit currentVisit;
        public bool bReadOnly;

        /// <summary>
        /// Replaced in Clean by the first Config row; until then, presets and expiry rules come
        /// from a default AppConfig.
        /// </summary>
        private AppConfig config = new AppConfig();

        private Label labelMember;
        private Label labelTotalPoints;
        private TextBox textBoxAmount;
        private TextBox textBoxBiko;
        private TextBox textBoxConsume;
        private TextBox textBoxGrant;
        private RadioButton radioButtonRegular;
        private RadioButton radioButtonExpirable;
        private FlowLayoutPanel panelConsumePreset;
        private FlowLayoutPanel panelGrantPreset;
        private Label labelStatus;
        private Button buttonOK;
        private Button buttonCancel;

        public FormPayInput(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);
        }

        private void FormPayInput_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);
        }

        /// <summary>
        /// 表示のたびに currentMember / currentVisit / bReadOnly から画面を作り直す
        /// </summary>
        public void Clean()
        {
            labelStatus.Text = string.Empty;
            // Without both a member and a visit, only the status is cleared, and fields and
            // presets keep whatever the previous display left.
            if (currentMember == null || currentVisit == null) return;

            using (var context = new YourDBContext())
            {
                config = context.Config.FirstOrDefault() ?? new AppConfig();
                // Falls back to the in-memory visit when no database row has its Id.
                var visit = context.Visits.FirstOrDefault(v => v.Id == currentVisit.Id) ?? currentVisit;
                // A null link id matches no row, which leaves grant or consume null, so the
                // read-only boxes show 0.
                var grant = context.CardFelicePoints.FirstOrDefault(p => p.Id == visit.CardSolbenoGrantPointId);
                var consume = context.CardFelicePoints.FirstOrDefault(p => p.Id == visit.CardSolbenoConsumePointId);

                labelMember.Text = $"会員番号 {currentMember.MemberId}　{currentMember.NameKanji} 様";
                labelTotalPoints.Text = $"保有ポイント {PointRecorder.GetTotalPoints(currentMember, TestClock.GetClock().Today).Item1} P";
                textBoxAmount.Text = bReadOnly ? visit.CurrencyAmount.ToString() : string.Empty;
                textBoxBiko.Text = bReadOnly ? visit.Biko : string.Empty;
                textBoxConsume.Text = bReadOnly ? (consume?.ConsumePoints ?? 0).ToString() : "0";
                textBoxGrant.Text = bReadOnly ? (grant?.GrantPoints ?? 0).ToString() : "0";
                // Expirable is selected only when showing a stored grant whose subject is
                // GRANT-EXPIRABLE; editing always starts on regular points.
                radioButtonRegular.Checked = !(bReadOnly && grant?.Subject == "GRANT-EXPIRABLE");
                radioButtonExpirable.Checked = !radioButtonRegular.Checked;
            }

            FillPresets(panelConsumePreset, textBoxConsume, config.ConsumePointPreset01, config.ConsumePointPreset02, config.ConsumePointPreset03, config.ConsumePointPreset04);
            ShowGrantPresets();

            // buttonCancel is left out so it stays usable as the Close button in read-only mode.
            foreach (Control control in new Control[] { textBoxAmount, textBoxBiko, textBoxConsume, textBoxGrant, radioButtonRegular, radioButtonExpirable, panelConsumePreset, panelGrantPreset, buttonOK })
            {
                control.Enabled = !bReadOnly;
            }
            buttonCancel.Text = bReadOnly ? "閉じる" : "キャンセル";
        }

        private void ShowGrantPresets()
        {
            if (radioButtonRegular.Checked)
                FillPresets(panelGrantPreset, textBoxGrant, config.RegularPointPreset01, config.RegularPointPreset02, config.RegularPointPreset03, config.RegularPointPreset04);
            else
                FillPresets(panelGrantPreset, textBoxGrant, config.ExpirablePointPreset01, config.ExpirablePointPreset02, config.ExpirablePointPreset03, config.ExpirablePointPreset04);
        }

        private void FillPresets(FlowLayoutPanel panel, TextBox target, params int[] presets)
        {
            // Old buttons are removed first, so switching grant type replaces the presets instead
            // of adding to them.
            panel.Controls.Clear();
            foreach (int preset in presets)
            {
                var button = new Button { Text = $"{preset} P", Size = new Size(95, 40), Font = Font };
                // Each lambda captures its own loop value, so a button labelled "500 P" writes 500
                // into its target box.
                button.Click += (s, e) => target.Text = preset.ToString();
                panel.Controls.Add(button);
            }
        }

        /// <summary>
        /// Fires on both check and uncheck of the regular button, so toggling either radio button
        /// refreshes the grant presets.
        /// </summary>
        private void radioButtonRegular_CheckedChanged(object sender, EventArgs e)
        {
            ShowGrantPresets();
        }

        /// <summary>
        /// 期限付ポイントの有効期限（会員登録時の初期ポイントと同じ決め方）
        /// </summary>
        private DateTime ExpirableLimit(DateTime today)
        {
            // Relative adds the configured years and months to today and can move the result to
            // the last day of that month, for example any February 2025 limit becomes 2025-02-28.
            // Absolute returns the fixed configured date, and any other setting means no limit.
            switch (config.ExpirablePointRangeSelection)
            {
                case AppConfig.eExpirablePointRangeSelection.Relative:
                    DateTime limit = today.CalculateNextYearDate(config.ExpirablePointRangeRelativeYear, config.ExpirablePointRangeRelativeMonth);
                    return config.isSupportExpirablePointRangeRelativeEndMonth
                        ? new DateTime(limit.Year, limit.Month, DateTime.DaysInMonth(limit.Year, limit.Month))
                        : limit;
                case AppConfig.eExpirablePointRangeSelection.Absolute:
                    return config.ExpirablePointRangeAbsoluteDate;
                default:
                    return DateTime.MaxValue;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonOK_Click");

            int amount = 0;
            // An empty amount is accepted as 0, but consume and grant must parse as non-negative
            // integers. KeyPress filtering covers only typed keys, and values too large for int
            // also fail here.
            if ((textBoxAmount.Text != string.Empty && !int.TryParse(textBoxAmount.Text, out amount))
                || !int.TryParse(textBoxConsume.Text, out int consumeValue) || consumeValue < 0
                || !int.TryParse(textBoxGrant.Text, out int grantValue) || grantValue < 0)
            {
                labelStatus.Text = "金額・ポイントは0以上の整数で入力してください";
                return;
            }

            DateTime today = TestClock.GetClock().Today;
            // The balance is checked before anything is written, so a shortfall leaves no point
            // rows and no visit changes.
            if (!PointRecorder.CheckConsumePoints(currentMember, consumeValue, today))
            {
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox(
                    "ポイント残高が不足しています。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning));
                return;
            }

            // 消費を先に行い、今回付与したポイントを同じ来店で使えないようにする
            CardFelicePoint consume = PointRecorder.ConsumePoints(currentMember, consumeValue, textBoxBiko.Text, today);
            // The selected type decides the call: a regular grant takes no limit, while an
            // expirable grant gets ExpirableLimit(today).
            CardFelicePoint grant = radioButtonRegular.Checked
                ? PointRecorder.GrantRegularPoints(currentMember, grantValue, textBoxBiko.Text, today)
                : PointRecorder.GrantExpirablePoints(currentMember, grantValue, textBoxBiko.Text, ExpirableLimit(today), today);

            using (var context = new YourDBContext())
            {
                var visit = context.Visits.First(v => v.Id == currentVisit.Id);
                visit.CurrencyAmount = amount;
                visit.Biko = textBoxBiko.Text;
                // The null-conditional leaves a link unset when the recorder returns no record.
                visit.CardSolbenoGrantPointId = grant?.Id;
                visit.CardSolbenoConsumePointId = consume?.Id;
                visit.IsDoneCardSolbenoPointInput = 1;
                context.SaveChanges();
            }

            // Raised only after the visit row has been saved.
            DataSentToParent?.Invoke(DialogResult.OK, Text);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonCancel_Click");
            DataSentToParent?.Invoke(DialogResult.Cancel, Text);
        }

        private void textBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass so entries can still be edited; every
            // other non-digit key is discarded.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private static Label NewLabel(string text, int x, int y) =>
            new Label { Text = text, Location = new Point(x, y), AutoSize = true };

        private TextBox NewNumberBox(int x, int y)
        {
            var box = new TextBox { Location = new Point(x, y), Size = new Size(150, 39), TextAlign = HorizontalAlignment.Right };
            box.KeyPress += textBoxNumber_KeyPress;
            return box;
        }

        private void InitializeComponent()
        {
            labelMember = NewLabel(string.Empty, 30, 20);
            labelTotalPoints = NewLabel(string.Empty, 30, 65);
            textBoxAmount = NewNumberBox(170, 115);
            textBoxBiko = new TextBox { Location = new Point(170, 165), Size = new Size(540, 39) };
            textBoxConsume = NewNumberBox(170, 215);
            panelConsumePreset = new FlowLayoutPanel { Location = new Point(330, 210), Size = new Size(420, 48) };
            radioButtonRegular = new RadioButton { Text = "通常ポイント", Location = new Point(170, 270), AutoSize = true };
            radioButtonExpirable = new RadioButton { Text = "期限付ポイント", Location = new Point(370, 270), AutoSize = true };
            radioButtonRegular.CheckedChanged += radioButtonRegular_CheckedChanged;
            textBoxGrant = NewNumberBox(170, 320);
            panelGrantPreset = new FlowLayoutPanel { Location = new Point(330, 315), Size = new Size(420, 48) };
            labelStatus = NewLabel(string.Empty, 30, 380);
            buttonOK = new Button { Text = "OK", Location = new Point(30, 430), Size = new Size(160, 50), Name = "buttonOK" };
            buttonOK.Click += buttonOK_Click;
            buttonCancel = new Button { Text = "キャンセル", Location = new Point(210, 430), Size = new Size(160, 50), Name = "buttonCancel" };
            buttonCancel.Click += buttonCancel_Click;

            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                labelMember, labelTotalPoints,
                NewLabel("金額", 30, 118), textBoxAmount,
                NewLabel("備考", 30, 168), textBoxBiko,
                NewLabel("消費ポイント", 30, 218), textBoxConsume, panelConsumePreset,
                NewLabel("付与の種類", 30, 270), radioButtonRegular, radioButtonExpirable,
                NewLabel("付与ポイント", 30, 323), textBoxGrant, panelGrantPreset,
                labelStatus, buttonOK, buttonCancel,
            });
            AutoScroll = true;
            ClientSize = new Size(760, 500);
            Font = new Font("Yu Gothic UI", 15F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormPayInput";
            Text = "ポイント入力";
            Load += FormPayInput_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

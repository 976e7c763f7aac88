/*
 * Greets a member on arrival with the member's name and a visit count. The count's period comes
 * from the first config row. Buttons lead to member detail or back to card waiting. A protected
 * constructor takes the member id, visit id, own arguments and own screen kind, so a subclass can
 * reuse the screen and member detail can return to that subclass. RefreshMember is virtual so
 * subclasses can add to what is shown after Load.
 */
namespace SolmeLor
{
    /// <summary>
    /// ようこそ画面。来店した会員の名前と来店回数を表示する。
    /// </summary>
    public class FormWelcome : CustomForm
    {
        protected readonly int memberId;
        protected readonly int visitId;
        /// <summary>
        /// Passed on to member detail so it can rebuild this screen for the same visit.
        /// </summary>
        private readonly EventArgs ownArgs;
        private readonly FormKind ownKind;

        protected Label labelName;
        protected Label labelVisits;
        protected FlowLayoutPanel panelButtons;
        private Button buttonDetail;
        private Button buttonBack;

        public FormWelcome(FormBase formBase, DbService dbService, WelcomeArgs args)
            : this(formBase, dbService, args.memberId, args.visitId, args, FormKind.eWELCOME)
        {
        }

        protected FormWelcome(FormBase formBase, DbService dbService, int memberId, int visitId, EventArgs ownArgs, FormKind ownKind) : base(formBase, dbService)
        {
            // The fields are set before InitializeComponent, so nothing built there sees them
            // unset.
            this.memberId = memberId;
            this.visitId = visitId;
            this.ownArgs = ownArgs;
            this.ownKind = ownKind;

            InitializeComponent();

            RegisterControlEvents(this);
        }

        private void FormWelcome_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);
            RefreshMember();
        }

        /// <summary>
        /// 会員の名前と、設定された期間の来店回数を表示する
        /// </summary>
        protected virtual void RefreshMember()
        {
            using (var context = new YourDBContext())
            {
                // First throws if no membership has this id.
                var member = context.Memberships.First(m => m.MemberId == memberId);
                DateTime now = TestClock.GetClock().Now;
                // If there is no config row, or the period is None or any other value, the
                // member's stored NumberOfVisits is used. Otherwise visits are counted from the
                // last six months or year; a visit exactly at the boundary counts.
                long visits = (context.Config.FirstOrDefault()?.WelcomeVisitNumberPeriod ?? AppConfig.eWelcomeVisitNumberPeriod.None) switch
                {
                    AppConfig.eWelcomeVisitNumberPeriod.PastAHalfYear => context.Visits.Count(v => v.MemberId == memberId && v.DateTime >= now.AddMonths(-6)),
                    AppConfig.eWelcomeVisitNumberPeriod.PastAYear => context.Visits.Count(v => v.MemberId == memberId && v.DateTime >= now.AddYears(-1)),
                    _ => member.NumberOfVisits,
                };
                labelName.Text = $"{member.NameKanji} 様 ようこそ";
                labelVisits.Text = $"来店回数 {visits} 回";
            }
        }

        private void buttonDetail_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonDetail_Click");
            // 会員詳細の「戻る」で、この画面を同じ来店のまま作り直せるように自分の引数を渡す
            formBase.SwitchForm(FormKind.eMEMBER_DETAIL, new MemberDetailArgs { memberId = memberId, fromForm = ownKind, fromArgs = ownArgs });
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonBack_Click");
            // Back always leads to card waiting, whichever screen came before.
            formBase.SwitchForm(FormKind.eCARDWAIT, new EventArgs());
        }

        /// <summary>
        /// The form's Name is taken from GetType, so a subclass instance records its own class name
        /// in the operation history.
        /// </summary>
        private void InitializeComponent()
        {
            labelName = new Label();
            labelVisits = new Label();
            panelButtons = new FlowLayoutPanel();
            buttonBack = new Button();
            buttonDetail = new Button();
            SuspendLayout();
            // 
            // labelName
            // 
            labelName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelName.Font = new Font("Yu Gothic UI", 28F, FontStyle.Bold, GraphicsUnit.Point, 128);
            labelName.Location = new Point(12, 90);
            labelName.Name = "labelName";
            labelName.Size = new Size(736, 70);
            labelName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelVisits
            // 
            labelVisits.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelVisits.Location = new Point(12, 180);
            labelVisits.Name = "labelVisits";
            labelVisits.Size = new Size(736, 50);
            labelVisits.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelButtons
            // 
            panelButtons.Dock = DockStyle.Top;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(900, 70);
            // 
            // buttonBack
            // 
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(157, 50);
            buttonBack.Text = "戻る";
            buttonBack.Click += buttonBack_Click;
            // 
            // buttonDetail
            // 
            buttonDetail.Name = "buttonDetail";
            buttonDetail.Size = new Size(200, 50);
            buttonDetail.Text = "会員詳細";
            buttonDetail.Click += buttonDetail_Click;
            panelButtons.Controls.Add(buttonBack);
            panelButtons.Controls.Add(buttonDetail);
            // 
            // FormWelcome
            // 
            ClientSize = new Size(760, 500);
            Controls.Add(labelName);
            Controls.Add(labelVisits);
            Controls.Add(panelButtons);
            Font = new Font("Yu Gothic UI", 20F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Name = GetType().Name;
            Text = "ようこそ画面";
            Load += FormWelcome_Load;
            ResumeLayout(false);
        }
    }
}

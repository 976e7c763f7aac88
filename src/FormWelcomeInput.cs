/*
 * Extends the welcome screen with a point balance and a point input button, added after the base
 * constructor has built its layout. On Shown it opens point input automatically when the config
 * enables this and the visit has no point input yet. ReceiveDataFromPayInput logs how input ended
 * and refreshes the name, visits and balance.
 */
namespace SolmeLor
{
    /// <summary>
    /// ようこそ画面(入力)。ようこそ画面にポイント残高とポイント入力を加えたもの。
    /// </summary>
    public class FormWelcomeInput : FormWelcome
    {
        private Label labelTotalPoints;
        private Button buttonPayInput;

        public FormWelcomeInput(FormBase formBase, DbService dbService, WelcomeInputArgs args)
            : base(formBase, dbService, args.memberId, args.visitId, args, FormKind.eWELCOME_INPUT)
        {
            labelTotalPoints = new Label { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(12, 240), Size = new Size(736, 50), TextAlign = ContentAlignment.MiddleCenter, Name = "labelTotalPoints" };
            buttonPayInput = new Button { Size = new Size(200, 50), Text = "ポイント入力", Name = "buttonPayInput" };
            buttonPayInput.Click += buttonPayInput_Click;
            Controls.Add(labelTotalPoints);
            // The button joins the base panel after the back and detail buttons, so it appears
            // last.
            panelButtons.Controls.Add(buttonPayInput);
            Text = "ようこそ画面(入力)";
            Shown += FormWelcomeInput_Shown;

            // The base constructor registered its controls before this button existed; this call
            // runs after the button is in the panel.
            RegisterControlEvents(panelButtons);
        }

        protected override void RefreshMember()
        {
            // The base fills name and visits first; the balance then uses a separate context.
            base.RefreshMember();
            using (var context = new YourDBContext())
            {
                var member = context.Memberships.First(m => m.MemberId == memberId);
                // Only the first tuple item is shown as the balance.
                labelTotalPoints.Text = $"ポイント残高 {PointRecorder.GetTotalPoints(member, TestClock.GetClock().Today).Item1} P";
            }
        }

        private void FormWelcomeInput_Shown(object sender, EventArgs e)
        {
            using (var context = new YourDBContext())
            {
                var visit = context.Visits.First(v => v.Id == visitId);
                // The == true test treats a missing config row as off. Auto-open happens only when
                // the visit's point-input flag is 0.
                if (context.Config.FirstOrDefault()?.IsPointInputAutoOpenON == true && visit.IsDoneCardSolbenoPointInput == 0)
                {
                    OpenPayInput();
                }
            }
        }

        private void buttonPayInput_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonPayInput_Click");
            OpenPayInput();
        }

        private void OpenPayInput()
        {
            using (var context = new YourDBContext())
            {
                var member = context.Memberships.First(m => m.MemberId == memberId);
                var visit = context.Visits.First(v => v.Id == visitId);
                // The third argument is true when point input was already done for this visit.
                formBase.PayInputSendInitialData(member, visit, visit.IsDoneCardSolbenoPointInput != 0);
            }
        }

        public override void ReceiveDataFromPayInput(DialogResult result, string data)
        {
            Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{data} Closed with {result}"));
            RefreshMember();
        }
    }
}

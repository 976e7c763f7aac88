/*
 * Waits for a member card and turns each successful read into a visit. A read of an active
 * member's card increments the visit count, stamps the last visit time, stores a Visit and moves
 * to the welcome screen, choosing the input variant when points are switched on in Config. Failed
 * reads and unknown cards show a message, disable the back button and start a timer that restores
 * the idle prompt once its tick count passes 30.
 */
namespace SolmeLor
{
    /// <summary>
    /// 待受画面。会員カードをかざすと来店を記録し、ようこそ画面を開く。
    /// </summary>
    public class FormCardWait : CustomForm
    {
        /// <summary>
        /// Counts timer ticks since the last message or card event and decides when the idle prompt
        /// returns.
        /// </summary>
        private int counter = 0;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Label labelCaution;
        private Label labelStatus;
        private Button buttonMenu;
        private System.Windows.Forms.Timer timer1;

        public FormCardWait(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);

            // ロック画面はスタッフカードしか受け付けないので、来店受付の画面はロックしない
            this.Lockable = false;
        }

        private void FormCardWait_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);
        }

        public override void DetectCard(string cardId, string errStr)
        {
            // Restarting the count on every read while a message is up, even an empty one, keeps
            // that message visible until 31 ticks pass with no further reads.
            if (timer1.Enabled == true)
            {
                counter = 0;
            }

            // An empty id with no error text is ignored silently; with error text, that text is
            // shown through the timed message.
            if (cardId == string.Empty)
            {
                if (!string.IsNullOrEmpty(errStr))
                {
                    ShowMessage(errStr);
                }
                return;
            }

            Visit visit;
            bool isPointOn;
            using (var context = new YourDBContext())
            {
                // Cards flagged Invalid are handled exactly like cards with no membership.
                var member = context.Memberships.FirstOrDefault(p => p.CardId == cardId && p.Invalid == false);
                if (member == null)
                {
                    ShowMessage("会員カードではありません");
                    return;
                }

                DateTime now = TestClock.GetClock().Now;
                member.NumberOfVisits++;
                member.LastDateTime = now;
                visit = new Visit { MemberId = member.MemberId, CardId = cardId, DateTime = now, NumberOfVisits = member.NumberOfVisits };
                context.Visits.Add(visit);
                // Saving before switching screens gives the Visit its Id, which is passed on to
                // the welcome screen.
                context.SaveChanges();
                // Points count as on only when a Config row exists and IsPointON is true.
                isPointOn = context.Config.FirstOrDefault()?.IsPointON == true;
            }

            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, $"DetectCard: Visit {visit.MemberId}");
            if (isPointOn)
                formBase.SwitchForm(FormKind.eWELCOME_INPUT, new WelcomeInputArgs { memberId = visit.MemberId, visitId = visit.Id });
            else
                formBase.SwitchForm(FormKind.eWELCOME, new WelcomeArgs { memberId = visit.MemberId, visitId = visit.Id });
        }

        private void ShowMessage(string text)
        {
            labelStatus.Text = text;
            labelCaution.Text = "カードをリーダーから離してください";
            buttonMenu.Enabled = false;
            counter = 0;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            counter++;
            // Interval is never set here, so the Timer default of 100 ms applies: 31 ticks, about
            // 3.1 seconds, before the prompt resets.
            if (counter > 30)
            {
                timer1.Enabled = false;
                labelStatus.Text = string.Empty;
                labelCaution.Text = "会員カードをかざしてください";
                buttonMenu.Enabled = true;
            }
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            formBase.SwitchForm(FormKind.eMENU, new EventArgs());
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pictureBox1 = new PictureBox();
            labelCaution = new Label();
            labelStatus = new Label();
            buttonMenu = new Button();
            timer1 = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.None;
            pictureBox1.Image = Properties.Resources.rfid_card_reader_touch;
            pictureBox1.Location = new Point(300, 70);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(300, 250);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // labelCaution
            // 
            labelCaution.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelCaution.Location = new Point(12, 340);
            labelCaution.Name = "labelCaution";
            labelCaution.Size = new Size(876, 50);
            labelCaution.Text = "会員カードをかざしてください";
            labelCaution.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelStatus
            // 
            labelStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelStatus.Location = new Point(12, 400);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(876, 50);
            labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonMenu
            // 
            buttonMenu.Location = new Point(12, 12);
            buttonMenu.Name = "buttonMenu";
            buttonMenu.Size = new Size(157, 46);
            buttonMenu.Text = "戻る";
            buttonMenu.Click += buttonMenu_Click;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // FormCardWait
            // 
            ClientSize = new Size(900, 500);
            Controls.Add(pictureBox1);
            Controls.Add(labelCaution);
            Controls.Add(labelStatus);
            Controls.Add(buttonMenu);
            Font = new Font("Yu Gothic UI", 20F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormCardWait";
            Text = "待受画面";
            Load += FormCardWait_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

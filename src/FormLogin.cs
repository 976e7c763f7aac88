/*
 * Staff login screen: it waits for the card reader to report a card, looks the ID up among staff
 * records, and on a match logs that staff in through the shared form base and opens the menu. A
 * read error or an unknown card shows a message, disables Exit and starts the timer, whose ticks
 * restore the prompt.
 */
using System.Windows.Forms.VisualStyles;

namespace SolmeLor
{
    public partial class FormLogin : CustomForm
    {
        /// <summary>
        /// Timer ticks counted since the current error message was shown.
        /// </summary>
        int counter = 0;

        public FormLogin(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);

            this.Lockable = false;

        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            this.panel1.Left = (this.ClientSize.Width - this.panel1.Width) / 2;
            this.panel1.Top = (this.ClientSize.Height - this.panel1.Height) / 2;

            Program.ColorMode.ApplyTheme(this);
        }

        private void FormLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public override void DetectCard(string cardId, string errStr)
        {
            if (this.formBase == null) return;

            // A card presented while the message is showing restarts the count, so the message
            // stays up longer.
            if (this.timer1.Enabled == true)
            {
                counter = 0;
            }

            // An empty ID with no error text is ignored; with error text, that text is shown and
            // the timed reset starts.
            if (cardId == string.Empty)
            {
                if (!string.IsNullOrEmpty(errStr))
                {
                    this.labelStatus.Text = errStr;
                    this.labelCaution.Text = "カードをリーダーから離してください";
                    this.buttonExit.Enabled = false;
                    counter = 0;
                    this.timer1.Enabled = true;
                }

                return;
            }

            //  DBからcardIdを検索、対象となるスタッフをログインさせる。　スタッフでなければNG

            using (YourDBContext dbc = new())
            {
                var staff =
                    dbc.Staffs
                        .Where(p => p.CardId == cardId);

                if (staff.Any())
                {
                    // The history entry is written under the current login's name, because it runs
                    // before Login switches to the new staff.
                    OperationRecorder.InsertHistory(this.formBase.LoginStaff.Name, this.Name, "DetectCard: MainMenu");

                    Staff newStaff = staff.First();
                    this.formBase.Login(newStaff);

                    this.formBase.SwitchForm(FormKind.eMENU, new EventArgs());

                    return;
                }

                this.labelStatus.Text = "スタッフカードではありません";
                this.labelCaution.Text = "カードをリーダーから離してください";
                this.buttonExit.Enabled = false;
                counter = 0;
                this.timer1.Enabled = true;
            }
        }

        private void FormLogin_DockChanged(object sender, EventArgs e)
        {
            this.panel1.Left = (this.ClientSize.Width - this.panel1.Width) / 2;
            this.panel1.Top = (this.ClientSize.Height - this.panel1.Height) / 2;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.counter++;
            // With the default 100 ms interval, the 31st tick (about 3.1 s) restores the prompt
            // and re-enables Exit.
            if (this.counter > 30)
            {
                this.timer1.Enabled = false;
                this.labelStatus.Text = string.Empty;
                this.labelCaution.Text = "スタッフカードをかざしてください";
                this.buttonExit.Enabled = true;
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            if (this.formBase == null) return;

            this.formBase.Close();
        }

        private void FormLogin_ResizeEnd(object sender, EventArgs e)
        {
        }
    }
}

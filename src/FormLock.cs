/*
 * Lock screen that a staff card ends. DetectCard looks the card up in Staffs and calls
 * formBase.Unlock for System-level staff or the logged-in staff's card. Other cards show a message
 * and start timer1, whose ticks, counted in the shared counter, restore the prompt. Several
 * handlers keep the fixed-size panel centred.
 */
namespace SolmeLor
{
    public partial class FormLock : CustomForm
    {
        /// <summary>
        /// Ticks of timer1 since the last message or card detection; it is reset to 0 each time a
        /// message is shown.
        /// </summary>
        private int counter;

        public FormLock(FormBase? formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();
        }

        private void FormLock_Load(object sender, EventArgs e)
        {
            // Integer centring: a 1024x768 client area gives Left (1024-578)/2 = 223 and Top
            // (768-429)/2 = 169.
            panel1.Left = (ClientSize.Width - panel1.Width) / 2;
            panel1.Top = (ClientSize.Height - panel1.Height) / 2;
            var colorMode = Program.ColorMode;
            colorMode.ApplyTheme(this);
            var warningColor = colorMode.warningColor;
            labelLockStatus.BackColor = warningColor;
            labelLockStatus.ForeColor = colorMode.GetReadableTextColor(warningColor);
        }

        private void FormLock_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        public override void DetectCard(string cardId, string errStr)
        {
            if (formBase == null) return;

            // 操作可能状態に戻すのを遅らせるためのタイマーをリセット
            if (timer1.Enabled)
                counter = 0;

            // An empty id means no card was read: with an error text, the error is shown and the
            // timer starts; without one, nothing changes.
            if (cardId == string.Empty)
            {
                // 入力カードなしの場合
                if (!string.IsNullOrEmpty(errStr))
                {
                    labelStatus.Text = errStr;
                    labelCaution.Text = "カードをリーダーから離してください";
                    counter = 0;
                    timer1.Enabled = true;
                }

                return; // キャンセル
            }

            using (var context = new YourDBContext())
            {
                var staffQuery = context.Staffs.Where(p => p.CardId == cardId);
                // If several staff share the card id, whichever row First returns is the one
                // checked.
                if (staffQuery.Any())
                {
                    var staff = staffQuery.First();
                    if (staff.AccessLevel == eAccessLevel.System || staff.CardId == formBase.LoginStaff.CardId)
                    {
                        // メンテナンス権限、またはログインしたスタッフのカードの場合
                        formBase.Unlock();
                    }
                    else
                    {
                        labelStatus.Text = "ログインしたスタッフのカードが必要です";
                        labelCaution.Text = "カードをリーダーから離してください";
                        counter = 0;
                        timer1.Enabled = true;
                    }
                }
                else
                {
                    labelStatus.Text = "スタッフカードではありません";
                    labelCaution.Text = "カードをリーダーから離してください";
                    counter = 0;
                    timer1.Enabled = true;
                }
            }
        }

        private void FormLock_DockChanged(object sender, EventArgs e)
        {
            panel1.Left = (ClientSize.Width - panel1.Width) / 2;
            panel1.Top = (ClientSize.Height - panel1.Height) / 2;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            counter += 1;

            // timer1 sets no Interval, so the 100 ms Windows Forms default applies and the prompt
            // returns about 3.1 seconds (31 ticks) after the last reset.
            if (counter > 30)
            {
                timer1.Enabled = false;

                labelStatus.Text = string.Empty;
                labelCaution.Text = "スタッフカードをかざしてください";
            }
        }

        private void FormLock_Resize(object sender, EventArgs e)
        {
            panel1.Left = (ClientSize.Width - panel1.Width) / 2;
            panel1.Top = (ClientSize.Height - panel1.Height) / 2;
        }
    }
}

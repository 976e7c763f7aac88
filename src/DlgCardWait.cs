/*
 * Modal dialog that waits for a member card and returns its ID only if no membership or staff
 * record already uses it. DetectCard receives either a card ID or an error text. A rejected read
 * shows a message, disables Cancel and starts timer1, whose ticks count up in counter until the
 * prompt returns. An accepted ID is stored in CardId and passed to SetProperty, and the dialog
 * closes with OK.
 */
using System.Drawing.Design;

namespace SolmeLor
{
    public partial class DlgCardWait : CustomDialog
    {
        /// <summary>
        /// Ticks of timer1 since the last rejected read.
        /// </summary>
        private int counter = 0;
        /// <summary>
        /// Stays empty until DetectCard accepts an unused ID.
        /// </summary>
        public string CardId = string.Empty;

        #region "構築"
        public DlgCardWait(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            // 全てのコントロールに共通のイベントを割り当てる
            RegisterControlEvents(this);
        }
        #endregion

        #region "フォーム イベント"
        private void DlgCardWait_Load(object? sender, EventArgs e)
        {
            // ロード時にカレントモードの配色を適用する。
            Program.ColorMode.ApplyTheme(this);

            // 配置調整
            pictureBox1.Left = (panel1.Width - pictureBox1.Width) / 2;
            // Centers the image in the space above labelCaution. At the designer sizes this gives
            // (293 - 0 - 163) / 2 = 65, and the line above gives (445 - 170) / 2 = 137.
            pictureBox1.Top = (labelCaution.Top - panel1.Top - pictureBox1.Height)/2;
            labelCaution.Left = (panel1.Width - labelCaution.Width) / 2;
            labelStatus.Left = (panel1.Width - labelStatus.Width) / 2;
        }

        private void DlgCardWait_FormClosed(object? sender, FormClosedEventArgs e)
        {
        }

        // Windowsの「最大化ボタンクリック」「タイトル部分でダブルクリック」「右クリック」などに
        // よるフォームサイズ変更は [WM_SYSCOMMANE:ScreenSize]メッセージが、最大化ボタンハンドル
        // の無いダイアログでは0xF030を、システムメニューにより最大化した時は0xF130が渡される
        // ので、ここでメッセージを握りつぶす。
        protected override void WndProc(ref Message m)
        {
            // The low four bits of WM_SYSCOMMAND's WParam are used by Windows itself, so they are
            // masked off before the test; every other message reaches base.WndProc.
            if (m.Msg == 0x0112)
            {
                // WM_SYSCOMMANDメッセージ(0x112)
                if ((m.WParam.ToInt64() & 0xFFF0) == 0xF030)
                {
                    // 最大化を抑制する。
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region "その他"
        public override void DetectCard(string cardId, string errStr)
        {
            // A read that arrives during the lockout restarts its count, so a card held on the
            // reader keeps Cancel disabled.
            if(timer1.Enabled)
            {
                counter = 0;
            }

            // An empty ID with an empty errStr is ignored and leaves the dialog unchanged.
            if (cardId == string.Empty)
            {
                // 失敗した場合
                if (!string.IsNullOrEmpty(errStr))
                {
                    labelStatus.Text = errStr;
                    labelCaution.Text = "カードをリーダーから離してください";
                    buttonBack.Enabled = false;

                    counter = 0;
                    timer1.Enabled = true ;
                }
                return;
            }

            // カードDBを作っていない場合は素通りする
            if (dbService == null)
            {
                // Without a DbService the dialog stays open and CardId is not set.
                return;
            }

            // 他の会員または他の従業員が使っているカードIDの場合はエラー
            using (var databaseContext = new YourDBContext())
            {
                var membersWithCard = from p in databaseContext.Memberships
                                  where p.CardId == cardId
                                  select p;

                var staffsWithCard = from p in databaseContext.Staffs
                                  where p.CardId == cardId
                                  select p;

                // A match in either table rejects the card.
                if(membersWithCard.Any() || staffsWithCard.Any())
                {
                    labelStatus.Text = "このカードは既に使われています";
                    labelCaution.Text = "カードをリーダーから離してください";
                    buttonBack.Enabled = false;

                    // カウンターを0に
                    counter = 0;
                    timer1.Enabled = true ;
                    return;
                }
            }

            // カードIDを保存して終了
            CardId = cardId;

            DialogResult = DialogResult.OK;
            SetProperty("CardId", CardId);

            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            counter++;
            // The lockout ends on the 31st tick after the last reset, which restores the prompt
            // and enables Cancel.
            if(counter > 30)
            {
                timer1.Enabled = false ;

                labelStatus.Text = string.Empty;
                labelCaution.Text = "会員カードをかざしてください";
                buttonBack.Enabled = true ;
            }
        }
        #endregion

    }
}

/*
 * Runs the new-member registration screen: the operator types or fetches a member number, taps a
 * card on the reader, and applying stores a Membership with that number and card and, when the
 * config enables it, grants the configured expirable initial points. Card reads arrive through
 * DetectCard, which validates the card and keeps its ID in labelCardIdBuffer's text, and doApply
 * later reads the card ID back from that label, so the label serves as the form's card buffer. A
 * rejected read starts timer1, whose ticks, counted in counter, later restore the prompt and the
 * Back button. With auto-assign checked, each accepted card is applied at once and the next free
 * number is fetched, so members can be registered one after another without pressing Apply.
 */
using System.Globalization;

namespace SolmeLor
{
    public partial class FormMemberNew : CustomForm
    {
        /// <summary>
        /// Number of timer1 ticks since the latest rejected card read; DetectCard resets it to 0
        /// and timer1_Tick stops the timer once it passes 30.
        /// </summary>
        private int counter;
        public FormMemberNew(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            // InitializeComponent runs first so the designer's controls exist before the form is
            // handed to RegisterControlEvents.
            InitializeComponent();
            RegisterControlEvents(this);
        }
        /// <summary>フォーム開始時</summary>
        private void FormMemberNew_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);

            // Clearing this label matters beyond looks: doApply treats empty text here as no card
            // read yet.
            labelCardIdBuffer.Text = string.Empty;

            labelCaution.Text = "会員カードにするカードをかざしてください";

            labelCardReadStatus.Text = string.Empty;
            labelMemberIdStatus.Text = string.Empty;
            labelAutoNumberingStatus.Text = string.Empty;

            // Only the first config row is read; if there is none, the initial-point labels keep
            // their designer text.
            using (YourDBContext context = new YourDBContext())
            {
                AppConfig? config = context.Config.FirstOrDefault();
                if (config != null)
                {
                    if (config.EnabledExpirableInitialPoint == true)
                    {
                        this.labelExpirableInitialPointPreset01.Text = config.ExpirableInitialPointPreset01.ToString();
                        switch (config.ExpirableInitialPointRangeSelection)
                        {
                            case AppConfig.eExpirablePointRangeSelection.Relative:
                                {
                                    // This is only a preview, computed from today on the same
                                    // clock doApply uses for Joinday, so it matches the stored
                                    // limit when applying on the same day.
                                    DateTime limit = DateTimeExtensions.CalculateNextYearDate(TestClock.GetClock().Today, config.ExpirableInitialPointRangeRelativeYear, config.ExpirableInitialPointRangeRelativeMonth);
                                    DateTime nextDateTime;
                                    // 月末指定かどうかで処理を分岐
                                    if (config.isSupportExpirableInitialPointRangeRelativeEndOfMonth == true)
                                    {
                                        // End-of-month mode keeps the year and month of the
                                        // computed limit and moves the day to that month's last
                                        // day, e.g. a limit on the 10th of a 30-day month becomes
                                        // the 30th.
                                        nextDateTime = new DateTime(limit.Year, limit.Month, DateTime.DaysInMonth(limit.Year, limit.Month));
                                    }
                                    else
                                    {
                                        nextDateTime = limit;
                                    }
                                    this.labelExpirableInitialPointRangeAbsoluteDate.Text = "期限　" + nextDateTime.ToString("yyyy年MM月dd日");
                                    break;
                                }
                            case AppConfig.eExpirablePointRangeSelection.Absolute:
                                {
                                    if (config.ExpirableInitialPointRangeAbsoluteCalendarType == "西暦")
                                    {
                                        this.labelExpirableInitialPointRangeAbsoluteDate.Text = "期限　" + config.ExpirableInitialPointRangeAbsoluteDate.ToString("yyyy年MM月dd日");
                                    }
                                    else
                                    {
                                        // For the non-Western calendar type, a ja-JP culture
                                        // switched to JapaneseCalendar makes gg give the era name
                                        // and yy the year within that era, while MM and dd give
                                        // the month and day.
                                        JapaneseCalendar jCalendar = new JapaneseCalendar();
                                        CultureInfo culture = new CultureInfo("ja-JP");
                                        culture.DateTimeFormat.Calendar = jCalendar;

                                        // If any of the formatting calls throws, the exception is
                                        // swallowed and the label keeps whatever text it had.
                                        try
                                        {
                                            string era = config.ExpirableInitialPointRangeAbsoluteDate.ToString("gg", culture);
                                            string year = config.ExpirableInitialPointRangeAbsoluteDate.ToString("yy", culture);
                                            string month = config.ExpirableInitialPointRangeAbsoluteDate.ToString("MM", culture);
                                            string day = config.ExpirableInitialPointRangeAbsoluteDate.ToString("dd", culture);
                                            this.labelExpirableInitialPointRangeAbsoluteDate.Text = $"期限　{era}{year}年{month}月{day}日";
                                        }
                                        catch { }
                                    }
                                    break;
                                }
                            // Infinite and any unlisted selection both show no expiry here.
                            case AppConfig.eExpirablePointRangeSelection.Infinite:
                            default:
                                {
                                    this.labelExpirableInitialPointRangeAbsoluteDate.Text = "無期限";
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // With initial points disabled, all three point labels are blanked so no
                        // grant is shown.
                        this.labelExpirableInitialPoint.Text = string.Empty;
                        this.labelExpirableInitialPointPreset01.Text = string.Empty;
                        this.labelExpirableInitialPointRangeAbsoluteDate.Text = string.Empty;
                    }
                }
            }
        }
        /// <summary>フォーム終了時</summary>
        private void FormMemberNew_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (formBase == null)
            {
                return;
            }
            // The click is logged before asking; the switch to the menu happens only when
            // AskToSaveChanges returns true.
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            if (AskToSaveChanges("メニューに戻ります。\n未保存のデータがありますが\n保存しますか？") == true)
            {
                formBase.SwitchForm(FormKind.eMENU, new EventArgs());
            }
        }
        private void buttonApply_Click(object sender, EventArgs e)
        {
            doApply();
        }
        private void buttonMemberIdAssign_Click(object sender, EventArgs e)
        {
            if (formBase == null)
            {
                return;
            }
            // The fetched number is only written into the text box; nothing is reserved until
            // doApply inserts the member.
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMemberIdAssign_Click");
            MemberIdAssign();
        }
        private void textBoxMemberId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only the digits 0 to 9 and backspace (character 8); every other key,
            // including other control characters, is marked handled and dropped. Together with
            // MaxLength 8 this keeps typed numbers at or below 99999999.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // 制御文字 (BackSpace など) 以外なら Handled = 真
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }
        private void checkBoxAutoAssign_CheckedChanged(object sender, EventArgs e)
        {
            // Auto mode disables the manual number button and Apply and locks the text box, so
            // applying only happens from DetectCard after a valid card; unchecking restores manual
            // entry.
            if (this.checkBoxAutoAssign.Checked)
            {
                buttonMemberIdAssign.Enabled = false;
                buttonApply.Enabled = false;
                textBoxMemberId.ReadOnly = true;
                MemberIdAssign();
                // Shows the number MemberIdAssign has just written into the text box.
                labelAutoNumberingStatus.Text = "新規会員番号" + textBoxMemberId.Text + "のためのカードを読み取りしてください";
            }
            else
            {
                buttonMemberIdAssign.Enabled = true;
                buttonApply.Enabled = true;
                textBoxMemberId.ReadOnly = false;
                labelAutoNumberingStatus.Text = string.Empty;
            }
        }
        /// <summary>
        /// Receives either a card ID or an empty ID with possibly an error text. An empty ID
        /// without error does nothing; with an error, or with a card already held by a valid member
        /// or any staff, the message is shown, Back is disabled and timer1 runs the cooldown.
        /// </summary>
        public override void DetectCard(string cardId, string errStr)
        {
            if (formBase == null)
            {
                return;
            }
            // A new read during the cooldown restarts the count, so the message stays for the full
            // period after the latest read.
            if (timer1.Enabled == true)
            {
                counter = 0;
            }

            if (cardId == string.Empty)
            {
                if (string.IsNullOrEmpty(errStr) == false)
                {
                    labelCardReadStatus.Text = errStr;
                    labelCaution.Text = "カードをリーダーから離してください";
                    buttonBack.Enabled = false;
                    counter = 0;
                    timer1.Enabled = true;
                }
                return;
            }
            if (dbService == null)
            {
                return;
            }

            using (var context = new YourDBContext())
            {
                // Memberships marked Invalid do not block reuse of their card, but any staff
                // record with the same card does.
                var memberships = context.Memberships.Where(p => p.CardId == cardId && p.Invalid == false);
                var staffs = context.Staffs.Where(p => p.CardId == cardId);
                if (memberships.Any() || staffs.Any())
                {
                    labelCardReadStatus.Text = "このカードは既に使われています";
                    labelCaution.Text = "カードをリーダーから離してください";
                    buttonBack.Enabled = false;
                    counter = 0;
                    timer1.Enabled = true;
                    return;
                }
            }
            labelCardReadStatus.Text = "カードを正常に読み取りました";
            // The accepted card ID is kept in this label's text, which is where doApply reads it
            // from.
            labelCardIdBuffer.Text = cardId;

            if (checkBoxAutoAssign.Checked == true)
            {
                // In auto mode an accepted card is applied at once with the number already in the
                // text box.
                doApply();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            counter++;
            // The reset comes on the 31st tick, so the cooldown lasts 31 times timer1's interval.
            if (counter > 30)
            {
                timer1.Enabled = false;
                labelCardReadStatus.Text = string.Empty;
                labelCaution.Text = "会員カードにするカードをかざしてください";
                buttonBack.Enabled = true;
            }
        }
        /// <summary>
        /// Validation runs in order and stops at the first failure, each writing its own message:
        /// the number must parse as a non-zero uint, must not belong to any membership (invalid
        /// ones included), a card must have been buffered, and that card must still be unused. The
        /// card check repeats DetectCard's because the database can change between the read and the
        /// apply.
        /// </summary>
        private void doApply()
        {
            if (formBase == null)
            {
                return;
            }
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonApply_Click");
            uint uintValue = 0;
            // TryParse fails on empty text, so an empty box is rejected here as well.
            if (UInt32.TryParse(textBoxMemberId.Text, out uintValue) == false || uintValue == 0)
            {
                labelMemberIdStatus.Text = "会員番号は0以上で入力してください";
                return;
            }

            using (var context = new YourDBContext())
            {
                if (context.Memberships.Where(p => p.MemberId == uintValue).Any())
                {
                    labelMemberIdStatus.Text = "会員番号が既に使われています";
                    return;
                }
            }
            if (this.labelCardIdBuffer.Text.Length == 0)
            {
                labelCardReadStatus.Text = "会員カードの読み取りが必要です";
                return;
            }
            using (var context = new YourDBContext())
            {
                var memberships = context.Memberships.Where(p => p.CardId == labelCardIdBuffer.Text && p.Invalid == false);
                var staffs = context.Staffs.Where(p => p.CardId == labelCardIdBuffer.Text);

                if (memberships.Any() || staffs.Any())
                {
                    labelCardReadStatus.Text = "このカードは既に使われています";
                    return;
                }
            }

            TestClock nowClock = TestClock.GetClock();

            Membership member = new Membership()
            {
                MemberId = (int)uintValue,
                CardId = labelCardIdBuffer.Text,
                Joinday = nowClock.Today
            };
            // The member is saved in its own context before the points step, so the membership
            // stays stored even if the grant that follows fails.
            using (var context = new YourDBContext())
            {
                context.Memberships.Add(member);
                context.SaveChanges();
            }

            // DBにデータを書き込み後、DBからデータを取得し、会員初期特別ポイントが有効な場合は、特別ポイントを付与する
            using (YourDBContext context = new YourDBContext())
            {
                AppConfig? config = context.Config.FirstOrDefault();
                if (config != null && config.EnabledExpirableInitialPoint == true)
                {
                    int grantPoint = config.ExpirableInitialPointPreset01;
                    // MaxValue is passed as the limit when no case sets it, which covers Infinite
                    // and any selection without a case.
                    DateTime point_Limit = DateTime.MaxValue;
                    switch (config.ExpirableInitialPointRangeSelection)
                    {
                        case AppConfig.eExpirablePointRangeSelection.Relative:
                            {
                                {
                                    // The relative limit is counted from the member's Joinday, the
                                    // same clock date the Load preview used.
                                    DateTime limit = DateTimeExtensions.CalculateNextYearDate(member.Joinday, config.ExpirableInitialPointRangeRelativeYear, config.ExpirableInitialPointRangeRelativeMonth);

                                    // 月末指定かどうかで処理を分岐
                                    if (config.isSupportExpirableInitialPointRangeRelativeEndOfMonth == true)
                                    {
                                        point_Limit = new DateTime(limit.Year, limit.Month, DateTime.DaysInMonth(limit.Year, limit.Month));
                                    }
                                    else
                                    {
                                        point_Limit = limit;
                                    }
                                    break;
                                }
                            }
                        case AppConfig.eExpirablePointRangeSelection.Absolute:
                            {
                                point_Limit = config.ExpirableInitialPointRangeAbsoluteDate;
                                break;
                            }
                        case AppConfig.eExpirablePointRangeSelection.Infinite:
                            {
                                break;
                            }
                    }
                    // The grant is dated at Joinday and is given the member object that was just
                    // saved.
                    PointRecorder.GrantExpirablePoints(member, grantPoint, "新規会員付与", point_Limit, member.Joinday);

                }
            }

            labelMemberIdStatus.Text = $"会員番号{uintValue}で会員データを割り当てました";
            labelCardReadStatus.Text = $"会員番号{uintValue}のカードIDが上記に決定しました";

            // The buffered card ID is left in place, but applying it again would fail the
            // already-used card check.
            if (checkBoxAutoAssign.Checked == true)
            {
                MemberIdAssign();
                labelAutoNumberingStatus.Text = "新規会員番号" + textBoxMemberId.Text + "のためのカードを読み取りしてください";
            }
        }

        private void MemberIdAssign()
        {
            using (YourDBContext context = new YourDBContext())
            {
                // Picks the smallest number that is one above an existing ID and not itself taken:
                // IDs 1, 2, 4 give candidates 2, 3, 5, and removing existing IDs leaves 3. Numbers
                // below the lowest existing ID are never chosen, so IDs 2, 3 give 4.
                var sortedExistMemberIds = context.Memberships.Select(m => m.MemberId).OrderBy(x => x);
                int first = sortedExistMemberIds.Select(x => x + 1).Except(sortedExistMemberIds).OrderBy(x => x).FirstOrDefault();
                // An empty table makes FirstOrDefault return 0, which is replaced by 1 as the
                // first number.
                if (first == 0)
                {
                    first = 1;
                }
                textBoxMemberId.Text = first.ToString();
            }
        }
        private void labelCardIdBuffer_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, since the designer creates the timer with that container, so
            // disposing it disposes the timer too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

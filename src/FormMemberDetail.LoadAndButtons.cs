/*
 * Fills the member detail screen from the database and handles its Back, Apply and Deactivate
 * buttons. On load it reads one Membership row by MemberId, caches a clone, and copies its fields
 * into the controls. Birthdays for the member and three family entries appear either as Gregorian
 * digits or as a Japanese era plus era year. Visits and point history are bound to grids, and a
 * deactivated member gets a read-only screen. The buttons log the action under the logged-in staff
 * name, then save, deactivate or ask about unsaved changes before returning to the form named in
 * detailArgs.
 */
using ClosedXML.Excel;
using Humanizer;
using Microsoft.EntityFrameworkCore;
using PCSC;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.AxHost;

namespace SolmeLor
{
    public partial class FormMemberDetail : CustomForm
    {
        /// <summary>
        /// Runs once when the form loads and fills every control inside one database context:
        /// member fields, family entries, the two grids, the fiscal start month and the combo box
        /// choices. If no Membership row matches MemberId, the member controls keep their designer
        /// values while the grids and config are still loaded. It also widens each child of
        /// flowLayoutPanel1 to the panel's client width minus that child's left and right margins,
        /// so an 800-pixel panel and 3+3 margins give 794. Finally it clears Loading and clones the
        /// cached original into currentData.
        /// </summary>
        private void FormMemberDetail_Load(object sender, EventArgs e)
        {
            // Every handler returns early when no menu host is set, because navigation and the
            // staff name for the operation log both come from formBase.
            if (formBase == null)
            {
                return;
            }
            // Cleared before the lookup, so the buffer stays an empty string when no member row is
            // found.
            CardIdBuffer = string.Empty;

            // Scale the tab item size to the screen DPI
            float factor = AutoScaleDimensions.Width / 96;
            // AutoScaleDimensions.Width is a float, so the division is floating point. If it is
            // 120, the factor is 1.25, and a 100×30 tab item becomes 125×37 because the int cast
            // drops the .5 of 37.5.
            Size scaledItemSize = new Size(
                (int)(tabControl.ItemSize.Width * factor),
                (int)(tabControl.ItemSize.Height * factor)
            );
            tabControl.ItemSize = scaledItemSize;

            // The delete button colours are set after the theme pass, so they are not overwritten
            // by it; the text colour is picked to stay readable on the warning background.
            Program.ColorMode.ApplyTheme(this);
            buttonDeleteMember.BackColor = Program.ColorMode.warningColor;
            buttonDeleteMember.ForeColor = Program.ColorMode.GetReadableTextColor(Program.ColorMode.warningColor);

            // Loading is true for the whole fill below and goes back to false only after every
            // control has been populated.
            Loading = true;

            // The context is disposed at the end of this block, so every query, including the
            // grids and config, has to run inside it.
            using (var context = new YourDBContext())
            {
                // 会員IDから会員情報が取得できたら表示
                var members = context.Memberships
                                    .Where(p => p.MemberId == MemberId);

                // Any and First each send a query. When no row matches, the whole member section
                // is skipped, originalData is not assigned here, and control falls through to the
                // grid loading.
                if (members.Any())
                {
                    // The clone is taken from the tracked entity straight after reading, so
                    // originalData holds the values as stored before the user edits anything.
                    Membership membership = members.First();

                    // データのキャッシュ
                    originalData = (Membership)membership.Clone();

                    // 会員ID
                    labelMemberId.Text = MemberId.ToString();

                    // CardIdBuffer comes from the stored card ID; buttonApply_Click refuses to
                    // save while it is empty.
                    CardIdBuffer = membership.CardId;
                    labelCardIdBuffer.Text = membership.CardId;
                    textBoxNameKanji.Text = membership.NameKanji;
                    textBoxNameRubi.Text = membership.NameRubi;
                    // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored rank
                    // lies outside the control's Minimum–Maximum range.
                    numericUpDownRank.Value = Convert.ToDecimal(membership.Rank);
                    textBoxPhoneNumber.Text = membership.PhoneNumber;
                    textBoxEmail.Text = membership.Email;

                    // カレンダー判定
                    if (membership.CalendarType == "西暦")
                    {
                        // 西暦の場合
                        comboBoxCalendarType.SelectedItem = "西暦";
                        comboBoxEra.Visible = false;
                        // The Gregorian path pads to fixed widths: 1985-03-07 shows as "1985",
                        // "03", "07". The era combo is hidden because it has no meaning for 西暦.
                        textBoxYear.Text = membership.Birthday.Year.ToString("D4");
                        textBoxMonth.Text = membership.Birthday.Month.ToString("D2");
                        textBoxDay.Text = membership.Birthday.Day.ToString("D2");
                    }
                    else
                    {
                        // DateTime を和暦形式の文字列に変換

                        // 誕生日が和暦の場合は、和暦変換を実行する
                        // 日本語の和暦カレンダーをセットアップ
                        System.Globalization.JapaneseCalendar japaneseCalendar = new System.Globalization.JapaneseCalendar();
                        // Any CalendarType other than exactly "西暦", including null or an empty
                        // string, takes this path. A ja-JP culture with JapaneseCalendar makes
                        // "gg" produce the era name and "yy" the year within that era.
                        CultureInfo japaneseCulture = new System.Globalization.CultureInfo("ja-JP");
                        japaneseCulture.DateTimeFormat.Calendar = japaneseCalendar;
                        try
                        {
                            // For a birthday of 1990-03-15 this yields era 平成, year "02", month
                            // "03", day "15". Formatting throws for dates before the range
                            // JapaneseCalendar supports, which begins in the Meiji era, for
                            // example a default DateTime.
                            var eraString = membership.Birthday.ToString("gg", japaneseCulture);
                            var yearString = membership.Birthday.ToString("yy", japaneseCulture);
                            var monthString = membership.Birthday.ToString("MM", japaneseCulture);
                            var dayString = membership.Birthday.ToString("dd", japaneseCulture);
                            comboBoxCalendarType.SelectedItem = "和暦";
                            comboBoxEra.SelectedItem = eraString;
                            textBoxYear.Text = yearString;
                            textBoxMonth.Text = monthString;
                            textBoxDay.Text = dayString;

                        }
                        catch
                        {
                            // If any of the four formats throws, the controls show era 令和 with
                            // year 01, month 12 and day 31 instead of the stored date. The cached
                            // originalData still holds the real birthday.
                            comboBoxCalendarType.SelectedItem = "和暦";
                            comboBoxEra.SelectedItem = "令和";
                            textBoxYear.Text = "01";
                            textBoxMonth.Text = "12";
                            textBoxDay.Text = "31";
                        }
                    }
                    // The join year is written unpadded while the month and day are padded to two
                    // digits, so 2023-04-05 shows as "2023", "04", "05".
                    textBoxJoinYear.Text = membership.Joinday.Year.ToString();
                    textBoxJoinMonth.Text = membership.Joinday.Month.ToString("D2");
                    textBoxJoinDay.Text = membership.Joinday.Day.ToString("D2");

                    // 更新日時
                    labelUpdateDateTime.Text = membership.UpdateDateTime.ToString("G");

                    textBoxPostalCode.Text = membership.PostalCode.FormatWith("D7");
                    textBoxResidence.Text = membership.Residence;  // 居住地
                    // PadLeft(3) right-aligns the visit count in three characters, so 7 becomes "
                    // 7". Larger counts are not cut.
                    labelVisitNumber.Text = membership.NumberOfVisits.ToString().PadLeft(3); // 訪問回数
                    textBoxBiko.Text = membership.Biko;  // 備考

                    // 現在持っているポイント計算
                    var clk = TestClock.GetClock();
                    // The point total is computed for TestClock's today rather than DateTime.Now,
                    // so the shown total follows whatever date that clock returns. Only Item1 of
                    // the returned tuple is shown, right-aligned in four characters, so 42 becomes
                    // "  42".
                    var entTotalPoints = PointRecorder.GetTotalPoints(membership, clk.Today);
                    labelTotalPoints.Text = entTotalPoints.Item1.ToString().PadLeft(4);   // 累計来店ポイント


                    // ジェンダー
                    var gender = membership.Gender;
                    // Only the three known values check a radio button. Any other value leaves all
                    // three as they were, so none may be checked.
                    switch (gender)
                    {
                        case Membership.eGender.Woman:
                            radioButtonWoman.Checked = true;
                            break;
                        case Membership.eGender.Man:
                            radioButtonMan.Checked = true;
                            break;
                        case Membership.eGender.Others:
                            radioButtonOthers.Checked = true;
                            break;
                        default:
                            break;
                    }

                    // 家族１
                    textBoxNameKanjiFamily01.Text = membership.NameKanjiFamily01;
                    textBoxNameRubiFamily01.Text = membership.NameRubiFamily01;

                    // 家族１カレンダー判定
                    if (membership.CalendarTypeFamily01 == "西暦")
                    {
                        // 西暦の場合
                        comboBoxCalendarTypeFamily01.SelectedItem = "西暦";
                        // The family 1 date fields follow the same rules as the member's birthday:
                        // exactly "西暦" selects Gregorian digits, and anything else selects era
                        // formatting with the same fallback on failure.
                        comboBoxEraFamily01.Visible = false;
                        textBoxYearFamily01.Text = membership.BirthdayFamily01.Year.ToString("D4");
                        textBoxMonthFamily01.Text = membership.BirthdayFamily01.Month.ToString("D2");
                        textBoxDayFamily01.Text = membership.BirthdayFamily01.Day.ToString("D2");
                    }
                    else
                    {
                        // DateTime を和暦形式の文字列に変換

                        // 誕生日が和暦の場合は、和暦変換を実行する
                        // 日本語の和暦カレンダーをセットアップ
                        System.Globalization.JapaneseCalendar japaneseCalendar = new System.Globalization.JapaneseCalendar();
                        CultureInfo japaneseCulture = new System.Globalization.CultureInfo("ja-JP");
                        japaneseCulture.DateTimeFormat.Calendar = japaneseCalendar;
                        try
                        {
                            var eraString = membership.BirthdayFamily01.ToString("gg", japaneseCulture);
                            var yearString = membership.BirthdayFamily01.ToString("yy", japaneseCulture);
                            var monthString = membership.BirthdayFamily01.ToString("MM", japaneseCulture);
                            var dayString = membership.BirthdayFamily01.ToString("dd", japaneseCulture);
                            comboBoxCalendarTypeFamily01.SelectedItem = "和暦";
                            comboBoxEraFamily01.SelectedItem = eraString;
                            textBoxYearFamily01.Text = yearString;
                            textBoxMonthFamily01.Text = monthString;
                            textBoxDayFamily01.Text = dayString;

                        }
                        catch
                        {
                            // Family 1 uses the same fallback date as the member when era
                            // formatting throws.
                            comboBoxCalendarTypeFamily01.SelectedItem = "和暦";
                            comboBoxEraFamily01.SelectedItem = "令和";
                            textBoxYearFamily01.Text = "01";
                            textBoxMonthFamily01.Text = "12";
                            textBoxDayFamily01.Text = "31";
                        }
                    }

                    // ジェンダー
                    gender = membership.GenderFamily01;
                    switch (gender)
                    {
                        case Membership.eGender.Woman:
                            radioButtonWomanFamily01.Checked = true;
                            break;
                        case Membership.eGender.Man:
                            radioButtonManFamily01.Checked = true;
                            break;
                        case Membership.eGender.Others:
                            radioButtonOthersFamily01.Checked = true;
                            break;
                        default:
                            break;
                    }

                    // 続柄
                    var relationship = membership.RelationshipFamily01;
                    // Maps the stored relationship enum to the combo box item text. An unlisted
                    // value leaves the combo selection unchanged.
                    switch (relationship)
                    {
                        case Membership.eRelationship.Children:
                            comboBoxRelationshipFamily01.SelectedItem = "子";
                            break;
                        case Membership.eRelationship.Spouse:
                            comboBoxRelationshipFamily01.SelectedItem = "配偶者";
                            break;
                        case Membership.eRelationship.GrandParents:
                            comboBoxRelationshipFamily01.SelectedItem = "祖父母";
                            break;
                        case Membership.eRelationship.Others:
                            comboBoxRelationshipFamily01.SelectedItem = "その他";
                            break;
                        default:
                            break;
                    }

                    // 家族２
                    textBoxNameKanjiFamily02.Text = membership.NameKanjiFamily02;
                    textBoxNameRubiFamily02.Text = membership.NameRubiFamily02;

                    // Family 2 first receives the Gregorian fields here, before its calendar
                    // check. The 西暦 branch below writes the same values again, and the era branch
                    // replaces all of them.
                    comboBoxCalendarTypeFamily02.SelectedItem = "西暦";
                    textBoxYearFamily02.Text = membership.BirthdayFamily02.Year.ToString("D4");
                    textBoxMonthFamily02.Text = membership.BirthdayFamily02.Month.ToString("D2");
                    textBoxDayFamily02.Text = membership.BirthdayFamily02.Day.ToString("D2");

                    // 家族２カレンダー判定
                    if (membership.CalendarTypeFamily02 == "西暦")
                    {
                        // 西暦の場合
                        comboBoxCalendarTypeFamily02.SelectedItem = "西暦";
                        comboBoxEraFamily02.Visible = false;
                        textBoxYearFamily02.Text = membership.BirthdayFamily02.Year.ToString("D4");
                        textBoxMonthFamily02.Text = membership.BirthdayFamily02.Month.ToString("D2");
                        textBoxDayFamily02.Text = membership.BirthdayFamily02.Day.ToString("D2");
                    }
                    else
                    {
                        // DateTime を和暦形式の文字列に変換

                        // 誕生日が和暦の場合は、和暦変換を実行する
                        // 日本語の和暦カレンダーをセットアップ
                        System.Globalization.JapaneseCalendar japaneseCalendar = new System.Globalization.JapaneseCalendar();
                        CultureInfo japaneseCulture = new System.Globalization.CultureInfo("ja-JP");
                        japaneseCulture.DateTimeFormat.Calendar = japaneseCalendar;
                        try
                        {
                            var eraString = membership.BirthdayFamily02.ToString("gg", japaneseCulture);
                            var yearString = membership.BirthdayFamily02.ToString("yy", japaneseCulture);
                            var monthString = membership.BirthdayFamily02.ToString("MM", japaneseCulture);
                            var dayString = membership.BirthdayFamily02.ToString("dd", japaneseCulture);
                            comboBoxCalendarTypeFamily02.SelectedItem = "和暦";
                            comboBoxEraFamily02.SelectedItem = eraString;
                            textBoxYearFamily02.Text = yearString;
                            textBoxMonthFamily02.Text = monthString;
                            textBoxDayFamily02.Text = dayString;

                        }
                        catch
                        {
                            comboBoxCalendarTypeFamily02.SelectedItem = "和暦";
                            comboBoxEraFamily02.SelectedItem = "令和";
                            textBoxYearFamily02.Text = "01";
                            textBoxMonthFamily02.Text = "12";
                            textBoxDayFamily02.Text = "31";
                        }
                    }

                    // ジェンダー
                    gender = membership.GenderFamily02;
                    // Family 2 gender and relationship use the same mapping as family 1, so
                    // unmatched values leave the controls untouched.
                    switch (gender)
                    {
                        case Membership.eGender.Woman:
                            radioButtonWomanFamily02.Checked = true;
                            break;
                        case Membership.eGender.Man:
                            radioButtonManFamily02.Checked = true;
                            break;
                        case Membership.eGender.Others:
                            radioButtonOthersFamily02.Checked = true;
                            break;
                        default:
                            break;
                    }

                    // 続柄
                    relationship = membership.RelationshipFamily02;
                    switch (relationship)
                    {
                        case Membership.eRelationship.Children:
                            comboBoxRelationshipFamily02.SelectedItem = "子";
                            break;
                        case Membership.eRelationship.Spouse:
                            comboBoxRelationshipFamily02.SelectedItem = "配偶者";
                            break;
                        case Membership.eRelationship.GrandParents:
                            comboBoxRelationshipFamily02.SelectedItem = "祖父母";
                            break;
                        case Membership.eRelationship.Others:
                            comboBoxRelationshipFamily02.SelectedItem = "その他";
                            break;
                        default:
                            break;
                    }

                    // 家族３
                    textBoxNameKanjiFamily03.Text = membership.NameKanjiFamily03;
                    textBoxNameRubiFamily03.Text = membership.NameRubiFamily03;

                    // 家族３カレンダー判定
                    if (membership.CalendarTypeFamily03 == "西暦")
                    {
                        // 西暦の場合
                        comboBoxCalendarTypeFamily03.SelectedItem = "西暦";
                        comboBoxEraFamily03.Visible = false;
                        textBoxYearFamily03.Text = membership.BirthdayFamily03.Year.ToString("D4");
                        textBoxMonthFamily03.Text = membership.BirthdayFamily03.Month.ToString("D2");
                        textBoxDayFamily03.Text = membership.BirthdayFamily03.Day.ToString("D2");
                    }
                    else
                    {
                        // DateTime を和暦形式の文字列に変換

                        // 誕生日が和暦の場合は、和暦変換を実行する
                        // 日本語の和暦カレンダーをセットアップ
                        System.Globalization.JapaneseCalendar japaneseCalendar = new System.Globalization.JapaneseCalendar();
                        CultureInfo japaneseCulture = new System.Globalization.CultureInfo("ja-JP");
                        japaneseCulture.DateTimeFormat.Calendar = japaneseCalendar;
                        try
                        {
                            var eraString = membership.BirthdayFamily03.ToString("gg", japaneseCulture);
                            var yearString = membership.BirthdayFamily03.ToString("yy", japaneseCulture);
                            var monthString = membership.BirthdayFamily03.ToString("MM", japaneseCulture);
                            var dayString = membership.BirthdayFamily03.ToString("dd", japaneseCulture);
                            comboBoxCalendarTypeFamily03.SelectedItem = "和暦";
                            comboBoxEraFamily03.SelectedItem = eraString;
                            textBoxYearFamily03.Text = yearString;
                            textBoxMonthFamily03.Text = monthString;
                            textBoxDayFamily03.Text = dayString;

                        }
                        catch
                        {
                            comboBoxCalendarTypeFamily03.SelectedItem = "和暦";
                            comboBoxEraFamily03.SelectedItem = "令和";
                            textBoxYearFamily03.Text = "01";
                            textBoxMonthFamily03.Text = "12";
                            textBoxDayFamily03.Text = "31";
                        }
                    }

                    // ジェンダー
                    gender = membership.GenderFamily03;
                    // Family 3 repeats the family 1 pattern: name fields, calendar-dependent
                    // birthday, gender radio buttons and relationship combo.
                    switch (gender)
                    {
                        case Membership.eGender.Woman:
                            radioButtonWomanFamily03.Checked = true;
                            break;
                        case Membership.eGender.Man:
                            radioButtonManFamily03.Checked = true;
                            break;
                        case Membership.eGender.Others:
                            radioButtonOthersFamily03.Checked = true;
                            break;
                        default:
                            break;
                    }

                    // 続柄
                    relationship = membership.RelationshipFamily03;
                    switch (relationship)
                    {
                        case Membership.eRelationship.Children:
                            comboBoxRelationshipFamily03.SelectedItem = "子";
                            break;
                        case Membership.eRelationship.Spouse:
                            comboBoxRelationshipFamily03.SelectedItem = "配偶者";
                            break;
                        case Membership.eRelationship.GrandParents:
                            comboBoxRelationshipFamily03.SelectedItem = "祖父母";
                            break;
                        case Membership.eRelationship.Others:
                            comboBoxRelationshipFamily03.SelectedItem = "その他";
                            break;
                        default:
                            break;
                    }

                    // A deactivated member gets a read-only screen: every editing control is
                    // disabled, the Deactivate button is hidden and Apply is disabled.
                    // invalidMember makes buttonBack_Click return without offering to save.
                    if (membership.Invalid)
                    {
                        //  画面をロックする

                        // 無効客
                        invalidMember = true;

                        // 会員ランク
                        numericUpDownRank.Enabled = false;

                        // FeliCa 再割付
                        buttonFeliCaRealloc.Enabled = false;

                        // 会員氏名(漢字)
                        textBoxNameKanji.Enabled = false;

                        // 会員氏名(カナ)
                        textBoxNameRubi.Enabled = false;

                        // 携帯
                        textBoxPhoneNumber.Enabled = false;

                        textBoxEmail.Enabled = false;

                        // カレンダー選択
                        comboBoxCalendarType.Enabled = false;

                        // 和暦選択
                        comboBoxEra.Enabled = false;

                        // 年
                        textBoxYear.Enabled = false;

                        // 月
                        textBoxMonth.Enabled = false;

                        // 日
                        textBoxDay.Enabled = false;

                        // 居住地
                        textBoxResidence.Enabled = false;

                        // 備考
                        textBoxBiko.Enabled = false;

                        // ジェンダー
                        panelGender.Enabled = false;

                        // 入会日(年)
                        textBoxJoinYear.Enabled = false;

                        // 入会日(月)
                        textBoxJoinMonth.Enabled = false;

                        // 入会日(日)
                        textBoxJoinDay.Enabled = false;

                        // 会員情報解除
                        buttonDeleteMember.Visible = false;

                        // 適用
                        buttonApply.Enabled = false;

                        // 家族１

                        // 会員氏名(漢字)
                        textBoxNameKanjiFamily01.Enabled = false;

                        // 会員氏名(カナ)
                        textBoxNameRubiFamily01.Enabled = false;

                        // カレンダー選択
                        comboBoxCalendarTypeFamily01.Enabled = false;

                        // 和暦選択
                        comboBoxEraFamily01.Enabled = false;

                        // 年
                        textBoxYearFamily01.Enabled = false;

                        // 月
                        textBoxMonthFamily01.Enabled = false;

                        // 日
                        textBoxDayFamily01.Enabled = false;

                        // ジェンダー
                        panelGenderFamily01.Enabled = false;

                        // 続柄
                        comboBoxRelationshipFamily01.Enabled = false;

                        // 家族２

                        // 会員氏名(漢字)
                        textBoxNameKanjiFamily02.Enabled = false;

                        // 会員氏名(カナ)
                        textBoxNameRubiFamily02.Enabled = false;

                        // カレンダー選択
                        comboBoxCalendarTypeFamily02.Enabled = false;

                        // 和暦選択
                        comboBoxEraFamily02.Enabled = false;

                        // 年
                        textBoxYearFamily02.Enabled = false;

                        // 月
                        textBoxMonthFamily02.Enabled = false;

                        // 日
                        textBoxDayFamily02.Enabled = false;

                        // ジェンダー
                        panelGenderFamily02.Enabled = false;

                        // 続柄
                        comboBoxRelationshipFamily02.Enabled = false;

                        // 家族３

                        // 会員氏名(漢字)
                        textBoxNameKanjiFamily03.Enabled = false;

                        // 会員氏名(カナ)
                        textBoxNameRubiFamily03.Enabled = false;

                        // カレンダー選択
                        comboBoxCalendarTypeFamily03.Enabled = false;

                        // 和暦選択
                        comboBoxEraFamily03.Enabled = false;

                        // 年
                        textBoxYearFamily03.Enabled = false;

                        // 月
                        textBoxMonthFamily03.Enabled = false;

                        // 日
                        textBoxDayFamily03.Enabled = false;

                        // ジェンダー
                        panelGenderFamily03.Enabled = false;

                        // 続柄
                        comboBoxRelationshipFamily03.Enabled = false;

                        // The grids, the point total panel and the postal code entry are locked
                        // too. With Apply disabled, nothing on this screen can start a save for a
                        // deactivated member.
                        dataGridViewMemberVisit.Enabled = false;
                        dataGridViewPointHist.Enabled = false;
                        panelPointTotal.Enabled = false;
                        textBoxPostalCode.Enabled = false;
                        buttonPostalToAddress.Enabled = false;
                    }
                }

                // データをDataGridViewに表示
                visitBindingSource.RaiseListChangedEvents = false;
                // Change notifications and binding are paused while DataSource is replaced. This
                // keeps the grid from reacting to the swap before the list is complete.
                visitBindingSource.SuspendBinding();
                // 対象MemberIdのVisitを取得してリストにセット
                var getVisits = context.Visits.Where(v => v.MemberId == MemberId);
                // The visits are materialized with ToList while the context is still open, highest
                // Id first.
                var visits = getVisits.OrderByDescending(e => e.Id).ToList();
                if (visits.Count() > 0)
                {
                    visitBindingSource.DataSource = visits;
                }
                else
                {
                    // With no visits, an empty typed List<Visit> is bound rather than leaving the
                    // source unset. The grid then shows zero rows against the Visit columns.
                    visitBindingSource.DataSource = new List<Visit>();
                }
                visitBindingSource.RaiseListChangedEvents = true;
                visitBindingSource.ResumeBinding(); // バインディングを再開
                // ResetBindings(false) tells bound controls to reread the values only. The false
                // argument means the item schema has not changed.
                visitBindingSource.ResetBindings(false); // 手動更新

                cardFelicePointBindingSource.RaiseListChangedEvents = false;
                cardFelicePointBindingSource.SuspendBinding();
                // 対象MemberIdのCardFelicePointを取得してリストにセット
                var getPoints = context.CardFelicePoints.Where(p => p.MembershipId == MemberId);
                // Point history is keyed by MembershipId, matched against MemberId, and listed
                // highest Id first. It uses the same suspend, swap, resume and reset sequence as
                // the visits grid.
                var points = getPoints.OrderByDescending(e => e.Id).ToList();
                if (points.Count > 0)
                {
                    cardFelicePointBindingSource.DataSource = points;
                }
                else
                {
                    cardFelicePointBindingSource.DataSource = new List<CardFelicePoint>();
                }
                cardFelicePointBindingSource.RaiseListChangedEvents = true;
                cardFelicePointBindingSource.ResumeBinding(); // バインディングを再開
                cardFelicePointBindingSource.ResetBindings(false); // 手動更新

                // 設定から期首月を取得
                AppConfig? config = context.Config.FirstOrDefault();
                // Only the first config row is read. If the table is empty, fiscalStartMonth keeps
                // whatever value it already held.
                if (config is not null)
                {
                    fiscalStartMonth = config.FiscalStartMonth;
                }

                // Runs after fiscalStartMonth has been read, while the context is still open.
                makeComboBoxChoices();

                // When the detail screen was opened from either welcome form, the Deactivate
                // button is hidden. This applies even for a valid member.
                if (detailArgs.fromForm == FormKind.eWELCOME_INPUT || detailArgs.fromForm == FormKind.eWELCOME)
                {
                    buttonDeleteMember.Visible = false;
                }
            }

            // 子コントロール幅を flowLayoutPanel1 のクライアント幅から余白を差し引いてセット
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                // Margin.Horizontal は左右マージンの合計
                control.Width = flowLayoutPanel1.ClientSize.Width - control.Margin.Horizontal;
            }

            // Cleared only after all controls, grids and widths are set. currentData is then
            // cloned from originalData, so it starts as a separate object with the same values.
            Loading = false;
            // 元データのコピー作成
            currentData = (Membership)originalData.Clone();
        }

        /// <summary>
        /// Logs the click, then returns to the form and arguments recorded in detailArgs. Unless
        /// the member is deactivated, it first lets AskToSaveChanges decide whether leaving may go
        /// ahead.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (formBase == null)
            {
                return;
            }
            // 操作記録
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonBack_Click");

            // A deactivated member's screen cannot be edited, so there is nothing to save and the
            // prompt is skipped.
            if (invalidMember)
            {
                // 無効な会員なので、前の画面に戻るだけ
                formBase.SwitchForm(this.detailArgs.fromForm, this.detailArgs.fromArgs);
                return;
            }

            // The screen is switched only when AskToSaveChanges returns true. On false the user
            // stays on this form with their edits.
            if (AskToSaveChanges("元の画面に戻ります。\n未保存のデータがありますが\n保存しますか？")) {
                formBase.SwitchForm(this.detailArgs.fromForm, this.detailArgs.fromArgs);
            }

        }

        /// <summary>
        /// Logs the click, requires a card ID, then saves. Navigation back happens only when
        /// SaveChanges reports success.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (formBase == null)
            {
                return;
            }
            // 操作記録
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonApply_Click");

            // The check is on the length of CardIdBuffer, so an empty buffer blocks the save. No
            // database work happens before this point.
            if (CardIdBuffer.Length == 0)
            {
                // FeliCa未登録
                var showFunc = () =>
                {
                    return new FormMessageBox(
                        "会員カードの読み取りが必要です",
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                };
                // The dialog is built by the lambda and shown through DialogKeeper with this form
                // as owner. The method then returns without saving or navigating.
                DialogKeeper.Instance.ShowDialog(this, showFunc);
                return;
            }

            // 変更点を保存
            if(SaveChanges())formBase.SwitchForm(this.detailArgs.fromForm, this.detailArgs.fromArgs);

        }

        /// <summary>
        /// Deactivates the member after a Yes/No confirmation by setting Invalid on the stored row,
        /// not by deleting it. Answering No leaves the data and the screen unchanged.
        /// </summary>
        private void buttonDeleteMember_Click(object sender, EventArgs e)
        {
            if (formBase == null)
            {
                return;
            }
            // 操作記録
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonDeleteMember_Click");

            // 確認画面
            var showFillAlert = () =>
            {
                return new FormMessageBox(
                    "無効化しますか？",
                    "警告",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning
                    );
            };
            // Only the DialogResult is used to decide; the second tuple element is not read here.
            var (result, param) = DialogKeeper.Instance.ShowDialog(this, showFillAlert);

            // Only Yes continues; any other result ends the handler with no change and no
            // navigation.
            if (result == DialogResult.Yes)
            {
                // The query matches only rows that are still valid, so pressing this for an
                // already deactivated member changes nothing. SaveChanges then has no modified
                // entity to write. The form switches back in either case, once the context has
                // been disposed.
                using (var context = new YourDBContext())
                {
                    // 会員テーブルを検索
                    var membership = context.Memberships.Where(p => p.MemberId == MemberId && p.Invalid == false);
                    // membershipが取得できたら無効化
                    if (membership.Any())
                    {
                        // 無効会員に更新
                        membership.First().Invalid = true;
                    }

                    // データベースに保存
                    context.SaveChanges();
                }

                // 前画面に戻る
                formBase.SwitchForm(this.detailArgs.fromForm, this.detailArgs.fromArgs);
            }
        }

    }
}

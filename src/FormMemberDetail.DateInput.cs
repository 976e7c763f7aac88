/*
 * Handles the date and rank inputs of the member detail form. Clicking a year, month or day box,
 * or pressing Enter in it, opens a drum-roll selector through DlgDrumRollSelectorLib and writes
 * the returned text back into the box; the rank box opens DlgDrumRollSelector directly with every
 * value in its allowed range. Year lists are built here: the last 101 Western years, or era years
 * counted up from 1 when the calendar combo shows 和暦. Changing an era combo clamps the typed year
 * to that era, rebuilds the birthday, stores it in currentData and shows a marker when it differs
 * from originalData. HasChangedData then compares those two objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Globalization;

namespace SolmeLor
{
    public partial class FormMemberDetail : CustomForm
    {
        #region イベントハンドラ
        /// <summary>
        /// Opens a selector listing every whole rank from the control's Minimum to Maximum, with
        /// the current value preselected. Nothing opens while formBase or dbService is null, since
        /// the dialog is built from both.
        /// </summary>
        private void numericUpDownRank_Click(object sender, EventArgs e)
        {
            if (formBase == null)
            {
                return;
            }

            if (dbService == null)
            {
                return;
            }

            // Items are strings, so with Minimum 1 and Maximum 5 the list is "1" through "5". The
            // chosen text is converted back to decimal on OK.
            var items = new List<string>();

            for (int i = (int)numericUpDownRank.Minimum; i <= (int)numericUpDownRank.Maximum; i++)
            {
                items.Add(i.ToString());
            }

            // DialogKeeper is given a factory, not a finished dialog, and returns the result
            // together with a dictionary whose "Value" and "Text" entries are read below.
            var (dialogResult, dic) = DialogKeeper.Instance.ShowDialog<DlgDrumRollSelector>(this,
                () => new DlgDrumRollSelector(formBase, dbService, "ランク", items, this.numericUpDownRank.Value.ToString()));

            switch (dialogResult)
            {
                // OK押下が行われていないときは何もしない
                case DialogResult.OK:

                    // A null Value leaves the rank unchanged even on OK, and only the log line is
                    // written.
                    if (dic["Value"] != null)
                    {
                        this.numericUpDownRank.Value = Convert.ToDecimal(dic["Value"]);
                    }
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Closed with OK"));

                    break;

                // キャンセルボタン押下時は何もしない
                case DialogResult.Cancel:
                // Cancel and every result other than OK and None share this branch. Case order
                // inside a switch does not affect matching, so None still reaches its own case
                // below.
                default:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Cancelled or others"));
                    break;

                // None is logged as a timeout and, like Cancel, leaves the rank as it was.
                case DialogResult.None:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Closed with Timeout"));
                    break;
            }
        }

        /// <summary>
        /// The current text is passed in as the starting choice, and the box is overwritten with
        /// whatever the selector returns. Every month and day box below follows the same pattern.
        /// </summary>
        private void textBoxMonth_Click(object sender, EventArgs e)
        {
            var name = textBoxMonth.Text;
            textBoxMonth.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, name);
        }

        private void textBoxDay_Click(object sender, EventArgs e)
        {
            var name = textBoxDay.Text;
            textBoxDay.Text = DlgDrumRollSelectorLib.DaySelect(formBase, dbService, this, name);
        }

        /// <summary>
        /// Builds the year list for one birthday row from that row's year box, calendar-type combo
        /// and era combo, so the main member and each family row share one routine. Western years
        /// use four digits and run from the current year back 100 years, 101 entries in all. With a
        /// current year Y the list reads Y, Y-1 … Y-100.
        /// </summary>
        private void SharedTextBoxYear_ClickHandler(TextBox textBoxYear1, EventArgs e, ComboBox comboBoxCalendarType1, ComboBox comboBoxEra1)
        {
            var name = textBoxYear1.Text;
            var format = "D4";
            var defaultYear = TestClock.GetClock().Today.Year - 100;
            var range = 101;

            // Any calendar text other than 和暦 keeps the Western settings.
            if (comboBoxCalendarType1.Text == "和暦")
            {
                var japaneseCalendar = new JapaneseCalendar();
                var japaneseCulture = new CultureInfo("ja-JP");
                japaneseCulture.DateTimeFormat.Calendar = japaneseCalendar;

                // Era years start at 1 and use two digits, so a 昭和 list reads "64" down to "01".
                format = "D2";
                defaultYear = 1;
                switch (comboBoxEra1.Text)
                {
                    case "昭和":
                        range = 64;
                        break;
                    case "平成":
                        range = 31;
                        break;
                    // 令和 and any unrecognised era take their length from today's JapaneseCalendar
                    // year, so the list ends at the current era year.
                    case "令和":
                    default:
                        range = japaneseCalendar.GetYear(TestClock.GetClock().Today);
                        break;
                }
            }

            // The list is reversed so the newest year comes first. The format is applied after the
            // range is built, so padding changes only how the numbers appear, not which numbers
            // are listed.
            var places = Enumerable.Range(defaultYear, range).Reverse().ToList().Select(i => i.ToString(format)).ToList();

            textBoxYear1.Text = DlgDrumRollSelectorLib.YearSelect(formBase, dbService, this, places, name);
        }

        /// <summary>
        /// Uses the sender rather than the field, so the Enter-key path, which forwards its own
        /// sender, also works. A sender that is not a TextBox does nothing.
        /// </summary>
        private void textBoxYear_Click(object sender, EventArgs e)
        {
            var textBoxYear = sender as TextBox;

            if (textBoxYear != null)
            {
                SharedTextBoxYear_ClickHandler(textBoxYear, e, this.comboBoxCalendarType, this.comboBoxEra);
            }
        }

        /// <summary>
        /// Enter opens the same selector as a click. EventArgs.Empty is enough because none of the
        /// click paths read their event arguments.
        /// </summary>
        private void textBoxYear_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxYear_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxMonth_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxMonth_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxDay_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxDay_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxYearFamily01_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxYearFamily01_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Family rows reuse the shared handler with their own calendar-type and era combos, so
        /// each row's list follows that row's era.
        /// </summary>
        private void textBoxYearFamily01_Click(object sender, EventArgs e)
        {
            var textBoxYearFamily01 = sender as TextBox;

            if (textBoxYearFamily01 != null)
            {
                SharedTextBoxYear_ClickHandler(textBoxYearFamily01, e, this.comboBoxCalendarTypeFamily01, this.comboBoxEraFamily01);
            }
        }

        private void textBoxMonthFamily01_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxMonthFamily01_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads and writes textBoxMonthFamily01 directly, so the sender forwarded by the KeyDown
        /// handler is not needed.
        /// </summary>
        private void textBoxMonthFamily01_Click(object sender, EventArgs e)
        {
            var name = textBoxMonthFamily01.Text;
            textBoxMonthFamily01.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, name);
        }

        private void textBoxDayFamily01_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxDayFamily01_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxDayFamily01_Click(object sender, EventArgs e)
        {
            var name = textBoxDayFamily01.Text;
            textBoxDayFamily01.Text = DlgDrumRollSelectorLib.DaySelect(formBase, dbService, this, name);
        }

        private void textBoxYearFamily02_Click(object sender, EventArgs e)
        {
            var textBoxYearFamily02 = sender as TextBox;

            if (textBoxYearFamily02 != null)
            {
                SharedTextBoxYear_ClickHandler(textBoxYearFamily02, e, this.comboBoxCalendarTypeFamily02, this.comboBoxEraFamily02);
            }
        }

        private void textBoxYearFamily02_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxYearFamily02_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxMonthFamily02_Click(object sender, EventArgs e)
        {
            var name = textBoxMonthFamily02.Text;
            textBoxMonthFamily02.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, name);
        }

        private void textBoxMonthFamily02_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxMonthFamily02_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxDayFamily02_Click(object sender, EventArgs e)
        {
            var name = textBoxDayFamily02.Text;
            textBoxDayFamily02.Text = DlgDrumRollSelectorLib.DaySelect(formBase, dbService, this, name);
        }

        private void textBoxDayFamily02_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxDayFamily02_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxYearFamily03_Click(object sender, EventArgs e)
        {
            var textBoxYearFamily03 = sender as TextBox;

            if (textBoxYearFamily03 != null)
            {
                SharedTextBoxYear_ClickHandler(textBoxYearFamily03, e, this.comboBoxCalendarTypeFamily03, this.comboBoxEraFamily03);
            }
        }

        private void textBoxYearFamily03_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxYearFamily03_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxMonthFamily03_Click(object sender, EventArgs e)
        {
            var name = textBoxMonthFamily03.Text;
            textBoxMonthFamily03.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, name);
        }

        private void textBoxMonthFamily03_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxMonthFamily03_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxDayFamily03_Click(object sender, EventArgs e)
        {
            var name = textBoxDayFamily03.Text;
            textBoxDayFamily03.Text = DlgDrumRollSelectorLib.DaySelect(formBase, dbService, this, name);
        }

        private void textBoxDayFamily03_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxDayFamily03_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clamps the year typed in the box into the range of the newly chosen era: 昭和 to 1–64, 平成
        /// to 1–31, and 令和 or anything else only to at least 1. For example, "45" under 平成 becomes
        /// "31", and "0" under 昭和 becomes "01".
        /// </summary>
        private void SharedcomboBoxEra_SelectedIndexChanged(ComboBox comboBoxEra, TextBox textBoxYear)
        {
            // Text that is not an integer, including an empty box, is left untouched and no clamp
            // happens.
            if (int.TryParse(textBoxYear.Text, out int year))
            {
                switch (comboBoxEra.Text)
                {
                    case "昭和":
                        if (year > 64)
                        {
                            year = 64;
                        }

                        if (year < 1)
                        {
                            year = 1;
                        }

                        break;

                    case "平成":
                        if (year > 31)
                        {
                            year = 31;
                        }

                        if (year < 1)
                        {
                            year = 1;
                        }

                        break;

                    case "令和":
                    default:
                        if (year < 1)
                        {
                            year = 1;
                        }

                        break;
                }


                // The year is always rewritten through D2, even when no clamp applied, so "7"
                // becomes "07". D2 only pads, so a four-digit value such as 1980 stays four digits
                // under 令和.
                textBoxYear.Text = string.Empty;
                textBoxYear.Text = year.ToString("D2");
            }
        }

        /// <summary>
        /// Builds the main member's birthday from the year, month and day boxes under the selected
        /// calendar type. Whenever the text does not form a valid date, DateTime.MinValue is
        /// returned, because a failed TryParseExact leaves its out value at the default.
        /// </summary>
        private DateTime GetBirthday()
        {
            // With no calendar type selected, the Western path is taken.
            var type = this.comboBoxCalendarType.SelectedItem?.ToString() ?? "西暦";

            DateTime birthdayValue = DateTime.MinValue;

            if (type == "西暦")
            {
                // Each part is zero-padded to the exact width the pattern demands, so month "3"
                // becomes "03". An empty year pads to "0000", which fails to parse and yields
                // MinValue.
                if (DateTime.TryParseExact($"{textBoxYear.Text.PadLeft(4, '0')}/{textBoxMonth.Text.PadLeft(2, '0')}/{textBoxDay.Text.PadLeft(2, '0')}",
                    "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birthdayValue))
                {

                }
            }
            else
            {
                // Japanese dates are parsed through a ja-JP culture whose calendar is replaced by
                // JapaneseCalendar, so the gg era name and the yy era year resolve to an ordinary
                // DateTime.
                var japaneseCalendar = new JapaneseCalendar();
                var japaneseCulture = new CultureInfo("ja-JP");
                japaneseCulture.DateTimeFormat.Calendar = japaneseCalendar;

                // Without a selected era nothing is parsed and MinValue is returned.
                if (this.comboBoxEra.SelectedItem != null)
                {
                    // The era name, the two-digit era year and the 年, 月 and 日 markers must all
                    // match the pattern exactly; a year of "5" is sent as "05".
                    if (DateTime.TryParseExact($"{this.comboBoxEra.SelectedItem.ToString()}{textBoxYear.Text.PadLeft(2, '0')}年{textBoxMonth.Text.PadLeft(2, '0')}月{textBoxDay.Text.PadLeft(2, '0')}日",
                        "ggyy年MM月dd日", japaneseCulture, DateTimeStyles.None, out birthdayValue))
                    {

                    }
                }
            }

            return birthdayValue;
        }

        /// <summary>
        /// Does nothing while Loading or when the selection is cleared, so programmatic filling
        /// does not touch currentData. Otherwise it clamps the year, rebuilds the birthday, stores
        /// it in currentData, and shows the marker panel whenever the result differs from
        /// originalData.
        /// </summary>
        private void comboBoxEra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            if (comboBoxEra.SelectedIndex==-1) return;

            var senderComboBox = sender as ComboBox;

            if (senderComboBox != null)
            {
                SharedcomboBoxEra_SelectedIndexChanged(senderComboBox, this.textBoxYear);
            }

            // 表示している生年月日を更新し判定
            DateTime birthdayValue = GetBirthday();
            // An unparseable date is stored as DateTime.MinValue and compared like any other
            // value.
            this.currentData.Birthday = birthdayValue;

            if (birthdayValue != this.originalData.Birthday)
            {
                this.panelChangedBirthdayEra.Visible = true;
            }
            else
            {
                this.panelChangedBirthdayEra.Visible = false;
            }
        }

        /// <summary>
        /// Follows the same sequence as the main era handler, for the first family row. The guard
        /// checks that row's own combo, and the birthday comes from GetBirthdayFamily01.
        /// </summary>
        private void comboBoxEraFamily01_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            if (comboBoxEraFamily01.SelectedIndex==-1) return;

            var comboBoxEra = sender as ComboBox;

            if (comboBoxEra != null)
            {
                SharedcomboBoxEra_SelectedIndexChanged(comboBoxEra, this.textBoxYearFamily01);
            }

            // 表示している生年月日を更新し判定
            DateTime birthdayFamily01Value = GetBirthdayFamily01();
            this.currentData.BirthdayFamily01 = birthdayFamily01Value;

            if (birthdayFamily01Value != this.originalData.BirthdayFamily01)
            {
                this.panelChangedBirthdayEraFamily01.Visible = true;
            }
            else
            {
                this.panelChangedBirthdayEraFamily01.Visible = false;
            }
        }

        /// <summary>
        /// Follows the same sequence for the second family row, using its own combo, year box,
        /// getter and marker panel.
        /// </summary>
        private void comboBoxEraFamily02_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            if (comboBoxEraFamily02.SelectedIndex==-1) return;

            var comboBoxEra = sender as ComboBox;

            if (comboBoxEra != null)
            {
                SharedcomboBoxEra_SelectedIndexChanged(comboBoxEra, this.textBoxYearFamily02);
            }

            // 表示している生年月日を更新し判定
            DateTime birthdayFamily02Value = GetBirthdayFamily02();
            this.currentData.BirthdayFamily02 = birthdayFamily02Value;

            if (birthdayFamily02Value != this.originalData.BirthdayFamily02)
            {
                this.panelChangedBirthdayEraFamily02.Visible = true;
            }
            else
            {
                this.panelChangedBirthdayEraFamily02.Visible = false;
            }
        }

        /// <summary>
        /// Follows the same sequence for the third family row, using its own combo, year box,
        /// getter and marker panel.
        /// </summary>
        private void comboBoxEraFamily03_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            if (comboBoxEraFamily03.SelectedIndex==-1) return;

            var comboBoxEra = sender as ComboBox;

            if (comboBoxEra != null)
            {
                SharedcomboBoxEra_SelectedIndexChanged(comboBoxEra, this.textBoxYearFamily03);
            }

            // 表示している生年月日を更新し判定
            DateTime birthdayFamily03Value = GetBirthdayFamily03();
            this.currentData.BirthdayFamily03 = birthdayFamily03Value;

            if (birthdayFamily03Value != this.originalData.BirthdayFamily03)
            {
                this.panelChangedBirthdayEraFamily03.Visible = true;
            }
            else
            {
                this.panelChangedBirthdayEraFamily03.Visible = false;
            }
        }

        /// <summary>
        /// Join day and month reuse the shared selectors, with the current text as the starting
        /// choice and the returned text written back.
        /// </summary>
        private void textBoxJoinDay_Click(object sender, EventArgs e)
        {
            var name = this.textBoxJoinDay.Text;
            this.textBoxJoinDay.Text = DlgDrumRollSelectorLib.DaySelect(formBase, dbService, this, name);
        }

        private void textBoxJoinDay_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxJoinDay_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxJoinMonth_Click(object sender, EventArgs e)
        {
            var name = this.textBoxJoinMonth.Text;
            this.textBoxJoinMonth.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, name);
        }

        private void textBoxJoinMonth_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxJoinMonth_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Join years are Western only: four digits, newest first, the current year and the 100
        /// before it, with no era handling.
        /// </summary>
        private void textBoxJoinYear_Click(object sender, EventArgs e)
        {
            var name = this.textBoxJoinYear.Text;
            var defaultYear = TestClock.GetClock().Today.Year - 100;
            var range = 101;
            string format = "D4";

            var places = Enumerable.Range(defaultYear, range).Reverse().ToList().Select(i => i.ToString(format)).ToList();

            this.textBoxJoinYear.Text = DlgDrumRollSelectorLib.YearSelect(formBase, dbService, this, places, name);
        }

        private void textBoxJoinYear_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxJoinYear_Click(sender, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Reports unsaved changes through the data object's Equals. The era handlers keep
        /// currentData's birthdays up to date, so an era change that moves a date counts as a
        /// change here.
        /// </summary>
        protected override bool HasChangedData()
        {
            // 変更があればtrue
            return !originalData.Equals(currentData);
        }


    }
}

/*
 * Lets staff view and edit the single application configuration row, and offers buttons that erase
 * database tables. On load, the first Config row becomes originalData (the baseline) and a clone
 * of it becomes currentData (the working copy). The controls are then filled from currentData
 * while Loading is true, so the change handlers stay silent. After that, each handler writes its
 * control's value into currentData and compares that field with originalData, then shows an edited
 * text colour or a change panel. Point boxes with bad input turn LightPink, and ValidateUI blocks
 * saving until none are pink. SaveChanges writes currentData onto the stored row and makes it the
 * new baseline.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Globalization;

using Microsoft.EntityFrameworkCore;

using PCSC;
using PCSC.Iso7816;


namespace SolmeLor
{
    public partial class FormMiscSettings : CustomForm
    {
        /// <summary>
        /// Builds the regular-point absolute date from the year, month and day boxes under the
        /// selected calendar. Each part is zero-padded so that the fixed parse pattern can match.
        /// For example, with the Gregorian choice, year "2024", month "4" and day "1" become
        /// "2024/04/01", which is parsed with yyyy/MM/dd under the invariant culture. When parsing
        /// fails, the result is DateTime.MinValue, and RegularPointRangeAbsoluteChanged then keeps
        /// the previously stored date.
        /// </summary>
        DateTime GetBoundaryDate_RegularPointRangeAbsolute()
        {
            var date = DateTime.MinValue;

            // A calendar combo with nothing selected is treated as "西暦", so the Gregorian branch
            // runs.
            string CalendarType = comboBoxRegularPointRangeAbsoluteCalendarType.SelectedItem?.ToString() ?? "西暦";

            if (CalendarType == "西暦")
            {
                // On failure, TryParseExact sets date to default(DateTime), which equals
                // DateTime.MinValue. For example, an empty year box pads to "0000", which is not a
                // valid year, so an empty field yields MinValue.
                DateTime.TryParseExact($"{textBoxRegularPointRangeAbsoluteYear.Text.PadLeft(4,'0')}/{textBoxRegularPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}/{textBoxRegularPointRangeAbsoluteDay.Text.PadLeft(2, '0')}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }
            else
            {
                // A ja-JP culture whose calendar is swapped to JapaneseCalendar makes "gg" read
                // the era name and "yy" read the year within that era, instead of the Gregorian
                // year.
                Calendar jpCal = new JapaneseCalendar();
                var culture = new CultureInfo("ja-JP");  // 日本語（和暦対応）
                culture.DateTimeFormat.Calendar = jpCal;

                // Without a selected era the string cannot be built, so date stays
                // DateTime.MinValue and the stored date is left as it was.
                if (comboBoxRegularPointRangeAbsoluteEra.SelectedItem != null)
                {
                    // The string is the era item's text followed by, for example, "05年04月01日". The
                    // year is padded to two digits because the pattern uses yy. A four-digit year
                    // left in the box from the Gregorian mode does not match yy, so parsing fails.
                    DateTime.TryParseExact($"{comboBoxRegularPointRangeAbsoluteEra.SelectedItem.ToString()}{textBoxRegularPointRangeAbsoluteYear.Text.PadLeft(2, '0')}年{textBoxRegularPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}月{textBoxRegularPointRangeAbsoluteDay.Text.PadLeft(2, '0')}日", "ggyy年MM月dd日", culture, DateTimeStyles.None, out date);
                }
            }

            return date;    // <-- DateTime.MinValue = 空文字列（未入力）
        }


        /// <summary>
        /// Same steps as GetBoundaryDate_RegularPointRangeAbsolute, but reading the
        /// expirable-initial-point calendar, era and date boxes. If the date format changes, both
        /// methods must be changed together.
        /// </summary>
        DateTime GetBoundaryDate_ExpirableInitialPointRangeAbsolute()
        {
            var date = DateTime.MinValue;

            string CalendarType = comboBoxExpirableInitialPointRangeAbsoluteCalendarType.SelectedItem?.ToString() ?? "西暦";

            if (CalendarType == "西暦")
            {

                DateTime.TryParseExact($"{textBoxExpirableInitialPointRangeAbsoluteYear.Text.PadLeft(4, '0')}/{textBoxExpirableInitialPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}/{textBoxExpirableInitialPointRangeAbsoluteDay.Text.PadLeft(2, '0')}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }
            else
            {
                Calendar jpCal = new JapaneseCalendar();
                var culture = new CultureInfo("ja-JP");  // 日本語（和暦対応）
                culture.DateTimeFormat.Calendar = jpCal;

                if (comboBoxExpirableInitialPointRangeAbsoluteEra.SelectedItem != null)
                {
                    DateTime.TryParseExact($"{comboBoxExpirableInitialPointRangeAbsoluteEra.SelectedItem.ToString()}{textBoxExpirableInitialPointRangeAbsoluteYear.Text.PadLeft(2, '0')}年{textBoxExpirableInitialPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}月{textBoxExpirableInitialPointRangeAbsoluteDay.Text.PadLeft(2, '0')}日", "ggyy年MM月dd日", culture, DateTimeStyles.None, out date);
                }
            }

            return date;    // <-- DateTime.MinValue = 空文字列（未入力）
        }


        /// <summary>
        /// Resets every change marker: ForeColor goes back to Color.Empty, so each control inherits
        /// its parent's colour again, and the change panels are hidden. It runs at the end of
        /// loading and after a successful save, when currentData equals originalData. It does not
        /// touch BackColor, so LightPink backgrounds set by PointTextChanged stay as they are.
        /// </summary>
        private void ClearChangeIndicators()
        {
            panelChangednumericUpDownLock.Visible = false;

			textBoxFiscalStartMonth.ForeColor = Color.Empty;

			panelChangedWelcomeVisitNumberPeroid.Visible = false;
            
			rBPointON.ForeColor = Color.Empty;

			rBPointOFF.ForeColor = Color.Empty;
            
			rBInputAutoOpenON.ForeColor = Color.Empty;
            
			rBInputAutoOpenOFF.ForeColor = Color.Empty;

			textBoxRegularPointPreset01.ForeColor = Color.Empty;
			textBoxRegularPointPreset02.ForeColor = Color.Empty;
			textBoxRegularPointPreset03.ForeColor = Color.Empty;
			textBoxRegularPointPreset04.ForeColor = Color.Empty;

			textBoxExpirablePointPreset01.ForeColor = Color.Empty;
			textBoxExpirablePointPreset02.ForeColor = Color.Empty;
			textBoxExpirablePointPreset03.ForeColor = Color.Empty;
			textBoxExpirablePointPreset04.ForeColor = Color.Empty;

			textBoxConsumePointPreset01.ForeColor = Color.Empty;
            textBoxConsumePointPreset02.ForeColor = Color.Empty;
            textBoxConsumePointPreset03.ForeColor = Color.Empty;
            textBoxConsumePointPreset04.ForeColor = Color.Empty;

			textBoxRegularPointRangeRelativeYear.ForeColor = Color.Empty;
			textBoxRegularPointRangeRelativeMonth.ForeColor = Color.Empty;

			checkBoxRegularPointRangeRelativeMonth.ForeColor = Color.Empty;

            panelChangedRegularPointRangeAbsoluteCalendarType.Visible = false;
            panelChangedRegularPointRangeAbsoluteEra.Visible = false;

			textBoxRegularPointRangeAbsoluteYear.ForeColor = Color.Empty;
			textBoxRegularPointRangeAbsoluteMonth.ForeColor = Color.Empty;
			textBoxRegularPointRangeAbsoluteDay.ForeColor = Color.Empty;

			checkBoxExpirableInitialPoint.ForeColor = Color.Empty;
			textBoxExpirableInitialPoint.ForeColor = Color.Empty;

            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.Visible = false;
            panelChangedExpirableInitialPointRangeAbsoluteEra.Visible = false;


			textBoxExpirableInitialPointRangeAbsoluteYear.ForeColor = Color.Empty;
			textBoxExpirableInitialPointRangeAbsoluteMonth.ForeColor = Color.Empty;
			textBoxExpirableInitialPointRangeAbsoluteDay.ForeColor = Color.Empty;


			radioButtonRegularPointRangeRelative.ForeColor = Color.Empty;
			radioButtonRegularPointRangeAbsolute.ForeColor = Color.Empty;
			radioButtonRegularPointRangeInfinite.ForeColor = Color.Empty;


			radioButtonExpirableInitialPointRangeRelative.ForeColor = Color.Empty;
			radioButtonExpirableInitialPointRangeAbsolute.ForeColor = Color.Empty;
			radioButtonExpirableInitialPointRangeInfinite.ForeColor = Color.Empty;



			textBoxExpirableInitialPointRangeRelativeYear.ForeColor = Color.Empty;
			textBoxExpirableInitialPointRangeRelativeMonth.ForeColor = Color.Empty;
			checkBoxExpirableInitialPointRangeRelativeMonth.ForeColor = Color.Empty;
		}



        /// <summary>
        /// The LightPink background set by PointTextChanged is the only record of invalid input.
        /// This method checks that colour on the twelve preset boxes and the initial-point box, and
        /// any one pink box blocks saving. If the error colour in PointTextChanged changes, these
        /// checks must change with it.
        /// </summary>
        protected override bool ValidateUI()
        {
            if (textBoxRegularPointPreset01.BackColor == Color.LightPink) return false;
            if (textBoxRegularPointPreset02.BackColor == Color.LightPink) return false;
            if (textBoxRegularPointPreset03.BackColor == Color.LightPink) return false;
            if (textBoxRegularPointPreset04.BackColor == Color.LightPink) return false;
            if (textBoxExpirablePointPreset01.BackColor == Color.LightPink) return false;
            if (textBoxExpirablePointPreset02.BackColor == Color.LightPink) return false;
            if (textBoxExpirablePointPreset03.BackColor == Color.LightPink) return false;
            if (textBoxExpirablePointPreset04.BackColor == Color.LightPink) return false;
            if (textBoxConsumePointPreset01.BackColor == Color.LightPink) return false;
            if (textBoxConsumePointPreset02.BackColor == Color.LightPink) return false;
            if (textBoxConsumePointPreset03.BackColor == Color.LightPink) return false;
            if (textBoxConsumePointPreset04.BackColor == Color.LightPink) return false;
            if (textBoxExpirableInitialPoint.BackColor == Color.LightPink) return false;

            return true;
        }


		//////////////////////////////////////////////////////////////////////////////////////
		// 有効期限付きポイント　初回付与期間ラジオボタン　相対日付選択　年 //
		//////////////////////////////////////////////////////////////////////////////////////
		
		private void textBoxExpirableInitialPointRangeRelativeYear_TextChanged(object sender, EventArgs e)
        {
            // While FormMiscSettings_Load fills the box, setting Text raises this event. Returning
            // here keeps currentData as loaded and shows no edited colour.
            if (Loading == true) return;

            // The text normally comes from the drum-roll selector in the Click handler below. The
            // parsed number replaces the field in currentData.
            int value = Convert.ToInt32(textBoxExpirableInitialPointRangeRelativeYear.Text);
            currentData.ExpirableInitialPointRangeRelativeYear = value;

            // Comparing against the baseline means that picking the original number again turns
            // the colour back to normal.
            if (currentData.ExpirableInitialPointRangeRelativeYear != originalData.ExpirableInitialPointRangeRelativeYear)
            {
                textBoxExpirableInitialPointRangeRelativeYear.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                textBoxExpirableInitialPointRangeRelativeYear.ForeColor = Color.Empty;
            }
        }


        /// <summary>
        /// Pressing Enter opens the same selector that a click opens, so the field can be changed
        /// from the keyboard.
        /// </summary>
        private void textBoxExpirableInitialPointRangeRelativeYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) //Enter
            {
                textBoxExpirableInitialPointRangeRelativeYear_Click(sender, EventArgs.Empty);
            }
        }


        /// <summary>
        /// The current text is passed as the selector's initial value. The chosen string replaces
        /// Text, which raises TextChanged, and that handler stores it in currentData.
        /// </summary>
        private void textBoxExpirableInitialPointRangeRelativeYear_Click(object sender, EventArgs e)
        {
            var dt = textBoxExpirableInitialPointRangeRelativeYear.Text;

			// 整数のリストを作る
			var wrk = Enumerable.Range(0, 20).ToList();
			// Enumerable.Range(0, 20) yields 0 through 19, so the offered year spans are "0" to
			// "19".
			var intList = wrk.Select(i => i.ToString()).ToList();

			textBoxExpirableInitialPointRangeRelativeYear.Text = DlgDrumRollSelectorLib.YearSelect(formBase, dbService, this, intList, dt);
        }


		//////////////////////////////////////////////////////////////////////////////////////
		// 有効期限付きポイント　初回付与期間ラジオボタン　相対日付選択　月 //
		//////////////////////////////////////////////////////////////////////////////////////

		private void textBoxExpirableInitialPointRangeRelativeMonth_TextChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;

            int value = Convert.ToInt32(textBoxExpirableInitialPointRangeRelativeMonth.Text);
            currentData.ExpirableInitialPointRangeRelativeMonth = value;

            if (currentData.ExpirableInitialPointRangeRelativeMonth != originalData.ExpirableInitialPointRangeRelativeMonth)
            {
                textBoxExpirableInitialPointRangeRelativeMonth.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                textBoxExpirableInitialPointRangeRelativeMonth.ForeColor = Color.Empty;
            }
        }


        /// <summary>
        /// The chosen month span is written to Text, and
        /// textBoxExpirableInitialPointRangeRelativeMonth_TextChanged then copies it into
        /// currentData.
        /// </summary>
        private void textBoxExpirableInitialPointRangeRelativeMonth_Click(object sender, EventArgs e)
        {
            var dt = textBoxExpirableInitialPointRangeRelativeMonth.Text;

			textBoxExpirableInitialPointRangeRelativeMonth.Text = DlgDrumRollSelectorLib.MonthSpanSelect(formBase, dbService, this, dt);
        }


        private void textBoxExpirableInitialPointRangeRelativeMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) //Enter
            {
                textBoxExpirableInitialPointRangeRelativeMonth_Click(sender, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Stores the checkbox state directly as the end-of-month flag for the expirable initial
        /// point's relative period.
        /// </summary>
        private void checkBoxExpirableInitialPointRangeRelativeMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;

            bool value = checkBoxExpirableInitialPointRangeRelativeMonth.Checked;
            currentData.isSupportExpirableInitialPointRangeRelativeEndOfMonth = value;

            if (currentData.isSupportExpirableInitialPointRangeRelativeEndOfMonth != originalData.isSupportExpirableInitialPointRangeRelativeEndOfMonth)
            {
                checkBoxExpirableInitialPointRangeRelativeMonth.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                checkBoxExpirableInitialPointRangeRelativeMonth.ForeColor = Color.Empty;
            }
        }


		//////////////////////////////////////////////////////////////////////////////////////
		// 有効期限付きポイント　初回付与期間ラジオボタン　相対日付選択 //
		//////////////////////////////////////////////////////////////////////////////////////
		
		private void radioButtonExpirableInitialPointRangeRelative_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the Absolute and Infinite buttons of this group, which go through
            // ExpirableInitialPointRangeChanged, the Relative button has its own handler that
            // follows the same rule.
            if (Loading == true) return;

            // Infinite is only a starting value. The flag is set to Relative when this button is
            // checked. When the button is being unchecked, the method returns and leaves the
            // recording to the newly checked button.
            AppConfig.eExpirablePointRangeSelection value = AppConfig.eExpirablePointRangeSelection.Infinite;

            if (radioButtonExpirableInitialPointRangeRelative.Checked)
            {
                value = AppConfig.eExpirablePointRangeSelection.Relative;
            }
            else
            {
                return;
            }


            currentData.ExpirableInitialPointRangeSelection = value;

            // All three radio buttons share one stored selection, so they are recoloured together,
            // whichever one changed.
            if (currentData.ExpirableInitialPointRangeSelection != originalData.ExpirableInitialPointRangeSelection)
            {
                radioButtonExpirableInitialPointRangeRelative.ForeColor = Program.ColorMode.GetEditedColor();

                radioButtonExpirableInitialPointRangeAbsolute.ForeColor = Program.ColorMode.GetEditedColor();

                radioButtonExpirableInitialPointRangeInfinite.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
				radioButtonExpirableInitialPointRangeRelative.ForeColor = Color.Empty;

				radioButtonExpirableInitialPointRangeAbsolute.ForeColor = Color.Empty;

				radioButtonExpirableInitialPointRangeInfinite.ForeColor = Color.Empty;
			}
        }




        /// <summary>
        /// True only while FormMiscSettings_Load fills the controls. Every change handler returns
        /// early while it is set, because filling controls in code raises the same events as user
        /// edits.
        /// </summary>
        private bool Loading;
        /// <summary>
        /// Baseline copy of the stored configuration, replaced only on load and after a successful
        /// save. HasChangedData and every edit marker compare against it.
        /// </summary>
        private AppConfig originalData = new AppConfig();
        /// <summary>
        /// Working copy that the handlers write into, and the object SaveChanges copies onto the
        /// database row.
        /// </summary>
        private AppConfig currentData = new AppConfig();

        /// <summary>
        /// RegisterControlEvents is given the form only after InitializeComponent, so the
        /// designer-created controls already exist.
        /// </summary>
        public FormMiscSettings(FormBase formBase, DbService dbService, MiscSettingArgs args) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);
        }

        private void FormMiscSettings_Load(object sender, EventArgs e)
        {
            // The theme is applied before values are loaded.
            Program.ColorMode.ApplyTheme(this);

            // Set before any control value is assigned, so none of the handlers triggered below
            // writes to currentData.
            Loading = true;
            comboBoxWelcomeVisitNumberPeroid.Items.Clear();
            // Items are added in a fixed order because SelectedIndex is cast to and from
            // eWelcomeVisitNumberPeriod: index i means enum value i.
            comboBoxWelcomeVisitNumberPeroid.Items.AddRange(new object[] { "全期間", "過去半年", "過去1年" });

            using (var context = new YourDBContext())
            {
                // The first Config row is the one that is edited. When the table has no row, a new
                // AppConfig supplies the values.
                originalData = (AppConfig)(context.Config.FirstOrDefault() ?? new AppConfig()).Clone();
            }
            // currentData starts as a clone of originalData, so the two compare equal until the
            // first edit.
            currentData = (AppConfig)originalData.Clone();
            var d = currentData;

            numericUpDownLock.Value = d.LockWaitTimeMin;
            // "D2" shows the month with two digits: month 4 appears as "04".
            textBoxFiscalStartMonth.Text = d.FiscalStartMonth.ToString("D2");
            // Both combos use the enum's numeric value as the list index, so their Items order
            // must follow the enum order.
            comboBoxWelcomeVisitNumberPeroid.SelectedIndex = (int)d.WelcomeVisitNumberPeriod;
            comboBoxPointPeroid.SelectedIndex = (int)d.ValidityPeriod;
            // Each ON/OFF pair is set from one bool, so exactly one button of the pair is checked.
            rBPointON.Checked = d.IsPointON;
            rBPointOFF.Checked = !d.IsPointON;
            rBInputAutoOpenON.Checked = d.IsPointInputAutoOpenON;
            rBInputAutoOpenOFF.Checked = !d.IsPointInputAutoOpenON;

            textBoxRegularPointPreset01.Text = d.RegularPointPreset01.ToString();
            textBoxRegularPointPreset02.Text = d.RegularPointPreset02.ToString();
            textBoxRegularPointPreset03.Text = d.RegularPointPreset03.ToString();
            textBoxRegularPointPreset04.Text = d.RegularPointPreset04.ToString();
            textBoxExpirablePointPreset01.Text = d.ExpirablePointPreset01.ToString();
            textBoxExpirablePointPreset02.Text = d.ExpirablePointPreset02.ToString();
            textBoxExpirablePointPreset03.Text = d.ExpirablePointPreset03.ToString();
            textBoxExpirablePointPreset04.Text = d.ExpirablePointPreset04.ToString();
            textBoxConsumePointPreset01.Text = d.ConsumePointPreset01.ToString();
            textBoxConsumePointPreset02.Text = d.ConsumePointPreset02.ToString();
            textBoxConsumePointPreset03.Text = d.ConsumePointPreset03.ToString();
            textBoxConsumePointPreset04.Text = d.ConsumePointPreset04.ToString();

            // Each radio button is checked only if the stored selection matches its value.
            radioButtonRegularPointRangeRelative.Checked = d.RegularPointRangeSelection == AppConfig.eRegularPointRangeSelection.Relative;
            radioButtonRegularPointRangeAbsolute.Checked = d.RegularPointRangeSelection == AppConfig.eRegularPointRangeSelection.Absolute;
            radioButtonRegularPointRangeInfinite.Checked = d.RegularPointRangeSelection == AppConfig.eRegularPointRangeSelection.Infinite;
            textBoxRegularPointRangeRelativeYear.Text = d.RegularPointRangeRelativeYear.ToString();
            textBoxRegularPointRangeRelativeMonth.Text = d.RegularPointRangeRelativeMonth.ToString();
            checkBoxRegularPointRangeRelativeMonth.Checked = d.isSupportRegularPointRangeRelativeMonthBeginning;
            // The stored absolute date is split into the calendar combo, era combo and the year,
            // month and day boxes.
            ShowAbsoluteDate(d.RegularPointRangeAbsoluteCalendarType, d.RegularPointRangeAbsoluteDate, comboBoxRegularPointRangeAbsoluteCalendarType,
                comboBoxRegularPointRangeAbsoluteEra, textBoxRegularPointRangeAbsoluteYear, textBoxRegularPointRangeAbsoluteMonth, textBoxRegularPointRangeAbsoluteDay);

            checkBoxExpirableInitialPoint.Checked = d.EnabledExpirableInitialPoint;
            textBoxExpirableInitialPoint.Text = d.ExpirableInitialPointPreset01.ToString();
            radioButtonExpirableInitialPointRangeRelative.Checked = d.ExpirableInitialPointRangeSelection == AppConfig.eExpirablePointRangeSelection.Relative;
            radioButtonExpirableInitialPointRangeAbsolute.Checked = d.ExpirableInitialPointRangeSelection == AppConfig.eExpirablePointRangeSelection.Absolute;
            radioButtonExpirableInitialPointRangeInfinite.Checked = d.ExpirableInitialPointRangeSelection == AppConfig.eExpirablePointRangeSelection.Infinite;
            textBoxExpirableInitialPointRangeRelativeYear.Text = d.ExpirableInitialPointRangeRelativeYear.ToString();
            textBoxExpirableInitialPointRangeRelativeMonth.Text = d.ExpirableInitialPointRangeRelativeMonth.ToString();
            checkBoxExpirableInitialPointRangeRelativeMonth.Checked = d.isSupportExpirableInitialPointRangeRelativeEndOfMonth;
            ShowAbsoluteDate(d.ExpirableInitialPointRangeAbsoluteCalendarType, d.ExpirableInitialPointRangeAbsoluteDate, comboBoxExpirableInitialPointRangeAbsoluteCalendarType,
                comboBoxExpirableInitialPointRangeAbsoluteEra, textBoxExpirableInitialPointRangeAbsoluteYear, textBoxExpirableInitialPointRangeAbsoluteMonth, textBoxExpirableInitialPointRangeAbsoluteDay);

            // Loading is cleared before the markers are reset, so the form opens with no field
            // shown as edited.
            Loading = false;
            ClearChangeIndicators();
        }

        /// <summary>
        /// 絶対指定の日付を、暦の種類に合わせて年・月・日（和暦なら元号も）に分けて表示する
        /// </summary>
        private static void ShowAbsoluteDate(string calendarType, DateTime date, ComboBox calendar, ComboBox era, TextBox year, TextBox month, TextBox day)
        {
            // Shows a stored date in the chosen calendar. The era combo is enabled only for "和暦".
            // In that mode, the era name comes from "gg" under ja-JP with JapaneseCalendar, and
            // the year is the year within that era. Otherwise the Gregorian year is shown with
            // four digits.
            calendar.SelectedItem = calendarType;
            era.Enabled = calendarType == "和暦";
            if (calendarType == "和暦")
            {
                var culture = new CultureInfo("ja-JP");
                culture.DateTimeFormat.Calendar = new JapaneseCalendar();
                era.SelectedItem = date.ToString("gg", culture);
                // GetYear gives the year inside the era; for example, era year 5 is shown as "05",
                // matching the yy part of the parse pattern.
                year.Text = culture.DateTimeFormat.Calendar.GetYear(date).ToString("D2");
            }
            else
            {
                year.Text = date.Year.ToString("D4");
            }
            // Months and days are the same in the Japanese and Gregorian calendars, so
            // DateTime.Month and Day serve both branches.
            month.Text = date.Month.ToString("D2");
            day.Text = date.Day.ToString("D2");
        }

        private void FormMiscSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// The form counts as changed exactly when AppConfig.Equals reports a difference between
        /// the baseline and the working copy.
        /// </summary>
        protected override bool HasChangedData()
        {
            return !originalData.Equals(currentData);
        }

        /// <summary>
        /// Writes currentData onto the stored Config row, keeping the stored card-reader name. On
        /// success, it makes the saved values the new baseline, clears the markers and shows a
        /// message. On any exception, it logs the message, shows an error and returns false.
        /// currentData is left as edited, so the user can try again.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                using (var context = new YourDBContext())
                {
                    // The row is located by currentData's Id. If no row has that Id, First throws
                    // and the catch below reports the failure.
                    var row = context.Config.First(c => c.Id == currentData.Id);
                    // カードリーダー名はこの画面では編集しないので、保存中の値を残す
                    currentData.PCSCDeviceName = row.PCSCDeviceName;
                    // SetValues copies each matching property of currentData onto the tracked row,
                    // so SaveChanges updates the columns whose values differ.
                    context.Entry(row).CurrentValues.SetValues(currentData);
                    context.SaveChanges();
                }
                // The baseline is replaced only after SaveChanges succeeds, so a failed save keeps
                // the edits counted as unsaved.
                originalData = (AppConfig)currentData.Clone();
                ClearChangeIndicators();
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("保存に成功しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information));
                return true;
            }
            catch (Exception ex)
            {
                Program.logger.WriteLog(new LogEventArgs($"【MiscSettings】Save Failed: {ex.Message}"));
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("保存に失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                return false;
            }
        }

        /// <summary>
        /// Records the button press, then leaves for the menu only when AskToSaveChanges returns
        /// true.
        /// </summary>
        private void buttonMenu_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            if (AskToSaveChanges())
            {
                formBase.SwitchForm(FormKind.eMENU, new EventArgs());
            }
        }

        /// <summary>
        /// Validation runs before saving. The result of SaveChanges is not used here because it
        /// shows its own success or error message.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonOK_Click");
            if (!ValidateUI())
            {
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("不正な入力が残っています。\n保存できません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information));
                return;
            }
            SaveChanges();
        }

        /// <summary>
        /// Shows a Yes/No warning and returns true only when Yes is chosen.
        /// </summary>
        private bool Confirm(string text)
        {
            var (result, _) = DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox(text, "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning));
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// After confirmation, the first context marks all Memberships, Visits, CardFelicePoints,
        /// Sites, Staffs and Config rows for removal and then calls RemoveData. ChangeHistories are
        /// cleared in a second context that calls SaveChanges itself. The operation history is then
        /// deleted, and the application restarts last.
        /// </summary>
        private void buttonDBClear_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonDBClear_Click");
            if (!Confirm("データベースの全てのデータを消去します。\nよろしいですか？")) return;

            using (var context = new YourDBContext())
            {
                context.Memberships.RemoveRange(context.Memberships);
                context.Visits.RemoveRange(context.Visits);
                context.CardFelicePoints.RemoveRange(context.CardFelicePoints);
                context.Sites.RemoveRange(context.Sites);
                context.Staffs.RemoveRange(context.Staffs);
                context.Config.RemoveRange(context.Config);
                context.RemoveData();
            }
            using (var context = new YourDBContext())
            {
                context.ChangeHistories.RemoveRange(context.ChangeHistories);
                context.SaveChanges();
            }
            OperationRecorder.DeleteAllHistory(formBase.LoginStaff.Name, this.Name, "buttonDBClear_Click");
            formBase.AppRestart();
        }

        /// <summary>
        /// After confirmation, removes every membership and visit row and saves. It then calls
        /// PointRecorder.DeleteAllMemberPoints on the same context. Configuration, staff and sites
        /// are not touched.
        /// </summary>
        private void button_ClearMembership_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "button_ClearMembership_Click");
            if (!Confirm("会員一覧と来店履歴を消去します。\nよろしいですか？")) return;

            using (var context = new YourDBContext())
            {
                context.Memberships.RemoveRange(context.Memberships);
                context.Visits.RemoveRange(context.Visits);
                context.SaveChanges();
                PointRecorder.DeleteAllMemberPoints(context);
            }
        }

        /// <summary>
        /// 変更された値の文字色を変える（元に戻れば元の色）
        /// </summary>
        private static void MarkEdited(bool changed, params Control[] controls)
        {
            // One flag is applied to every control passed, so a radio group or a date's three
            // boxes change colour together.
            foreach (var control in controls)
            {
                // Color.Empty makes the control inherit its parent's ForeColor again.
                control.ForeColor = changed ? Program.ColorMode.GetEditedColor() : Color.Empty;
            }
        }

        /// <summary>
        /// The lock time shows its change with a panel's visibility instead of a text colour.
        /// ClearChangeIndicators hides that panel again.
        /// </summary>
        private void numericUpDownLock_ValueChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            currentData.LockWaitTimeMin = (int)numericUpDownLock.Value;
            panelChangednumericUpDownLock.Visible = currentData.LockWaitTimeMin != originalData.LockWaitTimeMin;
        }

        private void numericUpDownLock_Click(object sender, EventArgs e)
        {
            // Offers every whole number from Minimum to Maximum inclusive; for example, Minimum 1
            // and Maximum 60 give 60 entries, "1" to "60". The chosen string is converted back to
            // decimal, and setting Value raises numericUpDownLock_ValueChanged.
            var items = Enumerable.Range((int)numericUpDownLock.Minimum, (int)(numericUpDownLock.Maximum - numericUpDownLock.Minimum) + 1).Select(i => i.ToString()).ToList();
            numericUpDownLock.Value = Convert.ToDecimal(DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, label1.Text, items, numericUpDownLock.Value.ToString()));
        }

        private void textBoxFiscalStartMonth_Click(object sender, EventArgs e)
        {
            // The chosen month replaces Text, and textBoxFiscalStartMonth_TextChanged stores it.
            textBoxFiscalStartMonth.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, textBoxFiscalStartMonth.Text);
        }

        private void textBoxFiscalStartMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) textBoxFiscalStartMonth_Click(sender, EventArgs.Empty);
        }

        private void textBoxFiscalStartMonth_TextChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // The month is stored as an int, so "04" and "4" both give 4 and a leading zero does
            // not count as a change.
            currentData.FiscalStartMonth = Convert.ToInt32(textBoxFiscalStartMonth.Text);
            MarkEdited(currentData.FiscalStartMonth != originalData.FiscalStartMonth, textBoxFiscalStartMonth);
        }

        private void comboBoxWelcomeVisitNumberPeroid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // The selected index is cast straight to the enum, matching the item order set in
            // FormMiscSettings_Load.
            currentData.WelcomeVisitNumberPeriod = (AppConfig.eWelcomeVisitNumberPeriod)comboBoxWelcomeVisitNumberPeroid.SelectedIndex;
            panelChangedWelcomeVisitNumberPeroid.Visible = currentData.WelcomeVisitNumberPeriod != originalData.WelcomeVisitNumberPeriod;
        }

        private void comboBoxPointPeroid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // Only currentData is updated and no marker is shown for this combo, but
            // HasChangedData still detects the difference.
            currentData.ValidityPeriod = (AppConfig.eValidityPeriod)comboBoxPointPeroid.SelectedIndex;
        }

        private void rBPointON_CheckedChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // The ON button's Checked state alone defines the flag, with OFF as its complement.
            // Both buttons of the pair are recoloured.
            currentData.IsPointON = rBPointON.Checked;
            MarkEdited(currentData.IsPointON != originalData.IsPointON, rBPointON, rBPointOFF);
        }

        private void rBInputAutoOpenON_CheckedChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // Same pattern as the point ON/OFF pair: the ON button's state is the stored flag.
            currentData.IsPointInputAutoOpenON = rBInputAutoOpenON.Checked;
            MarkEdited(currentData.IsPointInputAutoOpenON != originalData.IsPointInputAutoOpenON, rBInputAutoOpenON, rBInputAutoOpenOFF);
        }

        /// <summary>
        /// ポイント数の入力欄：0以上の整数でなければ背景を LightPink にして保存させない
        /// </summary>
        private void PointTextChanged(TextBox box, Func<AppConfig, int> get, Action<int> set)
        {
            if (Loading == true) return;
            // Empty text, non-digits, values beyond the int range and negative numbers all fail.
            // For example, "-5" parses but fails value < 0, while "12" passes. The box turns pink
            // and the method returns before set, so currentData keeps its last valid value.
            if (!int.TryParse(box.Text, out int value) || value < 0)
            {
                box.BackColor = Color.LightPink;
                return;
            }
            // Restoring the normal window background is what lets ValidateUI pass for this box
            // again.
            box.BackColor = SystemColors.Window;
            set(value);
            // get reads the same field from both copies for the comparison, while set writes only
            // to currentData.
            MarkEdited(get(currentData) != get(originalData), box);
        }

        /// <summary>
        /// Each preset box is bound to its own field by a getter and setter lambda pair. The
        /// initial-point box at the end maps to ExpirableInitialPointPreset01.
        /// </summary>
        private void textBoxRegularPointPreset01_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxRegularPointPreset01, c => c.RegularPointPreset01, v => currentData.RegularPointPreset01 = v);
        private void textBoxRegularPointPreset02_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxRegularPointPreset02, c => c.RegularPointPreset02, v => currentData.RegularPointPreset02 = v);
        private void textBoxRegularPointPreset03_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxRegularPointPreset03, c => c.RegularPointPreset03, v => currentData.RegularPointPreset03 = v);
        private void textBoxRegularPointPreset04_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxRegularPointPreset04, c => c.RegularPointPreset04, v => currentData.RegularPointPreset04 = v);
        private void textBoxExpirablePointPreset01_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxExpirablePointPreset01, c => c.ExpirablePointPreset01, v => currentData.ExpirablePointPreset01 = v);
        private void textBoxExpirablePointPreset02_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxExpirablePointPreset02, c => c.ExpirablePointPreset02, v => currentData.ExpirablePointPreset02 = v);
        private void textBoxExpirablePointPreset03_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxExpirablePointPreset03, c => c.ExpirablePointPreset03, v => currentData.ExpirablePointPreset03 = v);
        private void textBoxExpirablePointPreset04_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxExpirablePointPreset04, c => c.ExpirablePointPreset04, v => currentData.ExpirablePointPreset04 = v);
        private void textBoxConsumePointPreset01_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxConsumePointPreset01, c => c.ConsumePointPreset01, v => currentData.ConsumePointPreset01 = v);
        private void textBoxConsumePointPreset02_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxConsumePointPreset02, c => c.ConsumePointPreset02, v => currentData.ConsumePointPreset02 = v);
        private void textBoxConsumePointPreset03_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxConsumePointPreset03, c => c.ConsumePointPreset03, v => currentData.ConsumePointPreset03 = v);
        private void textBoxConsumePointPreset04_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxConsumePointPreset04, c => c.ConsumePointPreset04, v => currentData.ConsumePointPreset04 = v);
        private void textBoxExpirableInitialPoint_TextChanged(object sender, EventArgs e) => PointTextChanged(textBoxExpirableInitialPoint, c => c.ExpirableInitialPointPreset01, v => currentData.ExpirableInitialPointPreset01 = v);

        /// <summary>
        /// Control characters such as Backspace pass through, and any other non-digit key is
        /// discarded. KeyPress does not see pasted text, so PointTextChanged still checks each
        /// point box's content.
        /// </summary>
        private static void DigitsOnly(KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void textBoxRegularPointPreset_KeyPress(object sender, KeyPressEventArgs e) => DigitsOnly(e);
        private void textBoxExpirablePointPreset_KeyPress(object sender, KeyPressEventArgs e) => DigitsOnly(e);
        private void textBoxConsumePointPreset_KeyPress(object sender, KeyPressEventArgs e) => DigitsOnly(e);
        private void textBoxMisc_KeyPress(object sender, KeyPressEventArgs e) => DigitsOnly(e);

        /// <summary>
        /// Stores the on/off state of the expirable initial point and marks the checkbox when it
        /// differs from the baseline.
        /// </summary>
        private void checkBoxExpirableInitialPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            currentData.EnabledExpirableInitialPoint = checkBoxExpirableInitialPoint.Checked;
            MarkEdited(currentData.EnabledExpirableInitialPoint != originalData.EnabledExpirableInitialPoint, checkBoxExpirableInitialPoint);
        }

        /// <summary>
        /// Stores the month-beginning flag for the regular point's relative period.
        /// </summary>
        private void checkBoxRegularPointRangeRelativeMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            currentData.isSupportRegularPointRangeRelativeMonthBeginning = checkBoxRegularPointRangeRelativeMonth.Checked;
            MarkEdited(currentData.isSupportRegularPointRangeRelativeMonthBeginning != originalData.isSupportRegularPointRangeRelativeMonthBeginning, checkBoxRegularPointRangeRelativeMonth);
        }

        private void RegularPointRangeChanged(RadioButton radio, AppConfig.eRegularPointRangeSelection value)
        {
            // 選択が外れた側の通知は無視し、選択された側で記録する
            if (Loading == true || !radio.Checked) return;
            // The three regular-range buttons share one stored value, so all three are recoloured
            // whenever it changes.
            currentData.RegularPointRangeSelection = value;
            MarkEdited(currentData.RegularPointRangeSelection != originalData.RegularPointRangeSelection,
                radioButtonRegularPointRangeRelative, radioButtonRegularPointRangeAbsolute, radioButtonRegularPointRangeInfinite);
        }

        /// <summary>
        /// Each wrapper passes its own button and the enum value it stands for. The shared method
        /// ignores the notification from the button being unchecked.
        /// </summary>
        private void radioButtonRegularPointRangeRelative_CheckedChanged(object sender, EventArgs e) => RegularPointRangeChanged(radioButtonRegularPointRangeRelative, AppConfig.eRegularPointRangeSelection.Relative);
        private void radioButtonRegularPointRangeAbsolute_CheckedChanged(object sender, EventArgs e) => RegularPointRangeChanged(radioButtonRegularPointRangeAbsolute, AppConfig.eRegularPointRangeSelection.Absolute);
        private void radioButtonRegularPointRangeInfinite_CheckedChanged(object sender, EventArgs e) => RegularPointRangeChanged(radioButtonRegularPointRangeInfinite, AppConfig.eRegularPointRangeSelection.Infinite);

        private void ExpirableInitialPointRangeChanged(RadioButton radio, AppConfig.eExpirablePointRangeSelection value)
        {
            if (Loading == true || !radio.Checked) return;
            currentData.ExpirableInitialPointRangeSelection = value;
            MarkEdited(currentData.ExpirableInitialPointRangeSelection != originalData.ExpirableInitialPointRangeSelection,
                radioButtonExpirableInitialPointRangeRelative, radioButtonExpirableInitialPointRangeAbsolute, radioButtonExpirableInitialPointRangeInfinite);
        }

        /// <summary>
        /// For this group, the Relative button uses the standalone
        /// radioButtonExpirableInitialPointRangeRelative_CheckedChanged handler, which follows the
        /// same rule.
        /// </summary>
        private void radioButtonExpirableInitialPointRangeAbsolute_CheckedChanged(object sender, EventArgs e) => ExpirableInitialPointRangeChanged(radioButtonExpirableInitialPointRangeAbsolute, AppConfig.eExpirablePointRangeSelection.Absolute);
        private void radioButtonExpirableInitialPointRangeInfinite_CheckedChanged(object sender, EventArgs e) => ExpirableInitialPointRangeChanged(radioButtonExpirableInitialPointRangeInfinite, AppConfig.eExpirablePointRangeSelection.Infinite);

        private void textBoxRegularPointRangeRelativeYear_Click(object sender, EventArgs e)
        {
            // As with the expirable relative year, 0 to 19 years are offered.
            var items = Enumerable.Range(0, 20).Select(i => i.ToString()).ToList();
            textBoxRegularPointRangeRelativeYear.Text = DlgDrumRollSelectorLib.YearSelect(formBase, dbService, this, items, textBoxRegularPointRangeRelativeYear.Text);
        }

        private void textBoxRegularPointRangeRelativeYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) textBoxRegularPointRangeRelativeYear_Click(sender, EventArgs.Empty);
        }

        private void textBoxRegularPointRangeRelativeYear_TextChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // The text comes from the drum-roll selector and is stored as the regular relative
            // year span.
            currentData.RegularPointRangeRelativeYear = Convert.ToInt32(textBoxRegularPointRangeRelativeYear.Text);
            MarkEdited(currentData.RegularPointRangeRelativeYear != originalData.RegularPointRangeRelativeYear, textBoxRegularPointRangeRelativeYear);
        }

        private void textBoxRegularPointRangeRelativeMonth_Click(object sender, EventArgs e)
        {
            textBoxRegularPointRangeRelativeMonth.Text = DlgDrumRollSelectorLib.MonthSpanSelect(formBase, dbService, this, textBoxRegularPointRangeRelativeMonth.Text);
        }

        private void textBoxRegularPointRangeRelativeMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) textBoxRegularPointRangeRelativeMonth_Click(sender, EventArgs.Empty);
        }

        private void textBoxRegularPointRangeRelativeMonth_TextChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // Stores the month span chosen through textBoxRegularPointRangeRelativeMonth_Click.
            currentData.RegularPointRangeRelativeMonth = Convert.ToInt32(textBoxRegularPointRangeRelativeMonth.Text);
            MarkEdited(currentData.RegularPointRangeRelativeMonth != originalData.RegularPointRangeRelativeMonth, textBoxRegularPointRangeRelativeMonth);
        }

        /// <summary>
        /// 絶対指定の年の候補：西暦は今年の前後、和暦は選択中の元号の年
        /// </summary>
        private static List<string> AbsoluteYears(ComboBox calendar)
        {
            // In the Japanese calendar, the year choices run from 1 to today's year within the
            // current era plus 10, as two-digit strings; for example, era year 6 gives "01" to
            // "16". The era combo is not consulted for this range. In the Gregorian calendar, the
            // choices are 21 four-digit years from ten before the current year to ten after it.
            if (calendar.SelectedItem?.ToString() == "和暦")
            {
                int eraYear = new JapaneseCalendar().GetYear(TestClock.GetClock().Today);
                return Enumerable.Range(1, eraYear + 10).Select(i => i.ToString("D2")).ToList();
            }
            int year = TestClock.GetClock().Today.Year;
            return Enumerable.Range(year - 10, 21).Select(i => i.ToString("D4")).ToList();
        }

        private void textBoxRegularPointRangeAbsoluteYear_Click(object sender, EventArgs e)
        {
            // The year list is built at click time, so it follows whichever calendar is selected
            // at that moment.
            textBoxRegularPointRangeAbsoluteYear.Text = DlgDrumRollSelectorLib.YearSelect(formBase, dbService, this, AbsoluteYears(comboBoxRegularPointRangeAbsoluteCalendarType), textBoxRegularPointRangeAbsoluteYear.Text);
        }

        private void textBoxRegularPointRangeAbsoluteMonth_Click(object sender, EventArgs e)
        {
            textBoxRegularPointRangeAbsoluteMonth.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, textBoxRegularPointRangeAbsoluteMonth.Text);
        }

        private void textBoxRegularPointRangeAbsoluteDay_Click(object sender, EventArgs e)
        {
            // The chosen day is written to Text, and the TextChanged handler re-parses the whole
            // date.
            textBoxRegularPointRangeAbsoluteDay.Text = DlgDrumRollSelectorLib.DaySelect(formBase, dbService, this, textBoxRegularPointRangeAbsoluteDay.Text);
        }

        private void textBoxRegularPointRangeAbsoluteYear_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the same year selector as a click.
            if (e.KeyCode == Keys.Enter) textBoxRegularPointRangeAbsoluteYear_Click(sender, EventArgs.Empty);
        }

        private void textBoxRegularPointRangeAbsoluteMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) textBoxRegularPointRangeAbsoluteMonth_Click(sender, EventArgs.Empty);
        }

        private void textBoxRegularPointRangeAbsoluteDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) textBoxRegularPointRangeAbsoluteDay_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 通常ポイントの絶対指定日付が変わったとき（年・月・日・暦・元号の共通処理）
        /// </summary>
        private void RegularPointRangeAbsoluteChanged()
        {
            if (Loading == true) return;
            // If the date is incomplete or impossible (for example, month 02 with day 30), the
            // result is DateTime.MinValue. The stored date is then left unchanged, but the markers
            // are still recomputed against the baseline.
            DateTime date = GetBoundaryDate_RegularPointRangeAbsolute();
            if (date != DateTime.MinValue)
            {
                currentData.RegularPointRangeAbsoluteDate = date;
            }
            MarkEdited(currentData.RegularPointRangeAbsoluteDate != originalData.RegularPointRangeAbsoluteDate,
                textBoxRegularPointRangeAbsoluteYear, textBoxRegularPointRangeAbsoluteMonth, textBoxRegularPointRangeAbsoluteDay);
        }

        /// <summary>
        /// Year, month and day edits all re-parse the full date, because no single box forms a date
        /// on its own.
        /// </summary>
        private void textBoxRegularPointRangeAbsoluteYear_TextChanged(object sender, EventArgs e) => RegularPointRangeAbsoluteChanged();
        private void textBoxRegularPointRangeAbsoluteMonth_TextChanged(object sender, EventArgs e) => RegularPointRangeAbsoluteChanged();
        private void textBoxRegularPointRangeAbsoluteDay_TextChanged(object sender, EventArgs e) => RegularPointRangeAbsoluteChanged();

        private void comboBoxRegularPointRangeAbsoluteCalendarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // A combo with nothing selected is stored as "西暦". The era combo is usable only when
            // "和暦" is chosen.
            currentData.RegularPointRangeAbsoluteCalendarType = comboBoxRegularPointRangeAbsoluteCalendarType.SelectedItem?.ToString() ?? "西暦";
            comboBoxRegularPointRangeAbsoluteEra.Enabled = currentData.RegularPointRangeAbsoluteCalendarType == "和暦";
            panelChangedRegularPointRangeAbsoluteCalendarType.Visible = currentData.RegularPointRangeAbsoluteCalendarType != originalData.RegularPointRangeAbsoluteCalendarType;
            // The existing digits are re-read under the new calendar. If they do not fit the new
            // pattern, parsing fails and the stored date stays as it was.
            RegularPointRangeAbsoluteChanged();
        }

        private void comboBoxRegularPointRangeAbsoluteEra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // The era panel is shown on any era change after loading, without comparing against
            // the baseline. Only ClearChangeIndicators hides it again.
            panelChangedRegularPointRangeAbsoluteEra.Visible = true;
            RegularPointRangeAbsoluteChanged();
        }

        private void textBoxExpirableInitialPointRangeAbsoluteYear_Click(object sender, EventArgs e)
        {
            // The choices depend on the expirable group's calendar combo, as described for
            // AbsoluteYears.
            textBoxExpirableInitialPointRangeAbsoluteYear.Text = DlgDrumRollSelectorLib.YearSelect(formBase, dbService, this, AbsoluteYears(comboBoxExpirableInitialPointRangeAbsoluteCalendarType), textBoxExpirableInitialPointRangeAbsoluteYear.Text);
        }

        private void textBoxExpirableInitialPointRangeAbsoluteMonth_Click(object sender, EventArgs e)
        {
            textBoxExpirableInitialPointRangeAbsoluteMonth.Text = DlgDrumRollSelectorLib.MonthSelect(formBase, dbService, this, textBoxExpirableInitialPointRangeAbsoluteMonth.Text);
        }

        private void textBoxExpirableInitialPointRangeAbsoluteDay_Click(object sender, EventArgs e)
        {
            // The chosen day replaces Text, and ExpirableInitialPointRangeAbsoluteChanged then
            // re-reads the full date.
            textBoxExpirableInitialPointRangeAbsoluteDay.Text = DlgDrumRollSelectorLib.DaySelect(formBase, dbService, this, textBoxExpirableInitialPointRangeAbsoluteDay.Text);
        }

        private void textBoxExpirableInitialPointRangeAbsoluteYear_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the same selector as a click for each of the three date boxes.
            if (e.KeyCode == Keys.Enter) textBoxExpirableInitialPointRangeAbsoluteYear_Click(sender, EventArgs.Empty);
        }

        private void textBoxExpirableInitialPointRangeAbsoluteMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) textBoxExpirableInitialPointRangeAbsoluteMonth_Click(sender, EventArgs.Empty);
        }

        private void textBoxExpirableInitialPointRangeAbsoluteDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) textBoxExpirableInitialPointRangeAbsoluteDay_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 初期付与ポイントの絶対指定日付が変わったとき（年・月・日・暦・元号の共通処理）
        /// </summary>
        private void ExpirableInitialPointRangeAbsoluteChanged()
        {
            if (Loading == true) return;
            // Mirrors RegularPointRangeAbsoluteChanged for the expirable initial point: a failed
            // parse keeps the stored date, and the three boxes are marked together.
            DateTime date = GetBoundaryDate_ExpirableInitialPointRangeAbsolute();
            if (date != DateTime.MinValue)
            {
                currentData.ExpirableInitialPointRangeAbsoluteDate = date;
            }
            MarkEdited(currentData.ExpirableInitialPointRangeAbsoluteDate != originalData.ExpirableInitialPointRangeAbsoluteDate,
                textBoxExpirableInitialPointRangeAbsoluteYear, textBoxExpirableInitialPointRangeAbsoluteMonth, textBoxExpirableInitialPointRangeAbsoluteDay);
        }

        /// <summary>
        /// Each date box triggers a full re-parse of the expirable initial-point date.
        /// </summary>
        private void textBoxExpirableInitialPointRangeAbsoluteYear_TextChanged(object sender, EventArgs e) => ExpirableInitialPointRangeAbsoluteChanged();
        private void textBoxExpirableInitialPointRangeAbsoluteMonth_TextChanged(object sender, EventArgs e) => ExpirableInitialPointRangeAbsoluteChanged();
        private void textBoxExpirableInitialPointRangeAbsoluteDay_TextChanged(object sender, EventArgs e) => ExpirableInitialPointRangeAbsoluteChanged();

        private void comboBoxExpirableInitialPointRangeAbsoluteCalendarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // Same handling as the regular calendar combo: the type is stored, the era combo is
            // enabled only for "和暦", and the date is re-parsed.
            currentData.ExpirableInitialPointRangeAbsoluteCalendarType = comboBoxExpirableInitialPointRangeAbsoluteCalendarType.SelectedItem?.ToString() ?? "西暦";
            comboBoxExpirableInitialPointRangeAbsoluteEra.Enabled = currentData.ExpirableInitialPointRangeAbsoluteCalendarType == "和暦";
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.Visible = currentData.ExpirableInitialPointRangeAbsoluteCalendarType != originalData.ExpirableInitialPointRangeAbsoluteCalendarType;
            ExpirableInitialPointRangeAbsoluteChanged();
        }

        private void comboBoxExpirableInitialPointRangeAbsoluteEra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading == true) return;
            // As with the regular era combo, the panel is shown on any change after loading, and
            // the date is re-parsed under the new era.
            panelChangedExpirableInitialPointRangeAbsoluteEra.Visible = true;
            ExpirableInitialPointRangeAbsoluteChanged();
        }

        /// <summary>
        /// Designer-style disposal: components holds the designer-created non-control components
        /// and is disposed only when disposing is true, before the base form is disposed.
        /// </summary>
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

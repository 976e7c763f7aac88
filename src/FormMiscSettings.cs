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
using PCSC.Interop;
using PCSC.Utils;


namespace SolmeLor
{
    public partial class FormMiscSettings : CustomForm1
    {
        /// <summary>
        /// Reads the fixed expiry date for regular points from the year, month and day boxes, in
        /// either the Western or Japanese era calendar. The result is DateTime.MinValue when the
        /// fields are empty or do not form a valid date.
        /// </summary>
        DateTime GetBoundaryDate_RegularPointRangeAbsolute()
        {
            // TryParseExact also leaves default(DateTime), which equals MinValue, on failure, so
            // callers cannot tell an empty entry from an invalid one.
            var date = DateTime.MinValue;

            // With no calendar selected, the Western calendar is assumed.
            string CalendarType = comboBoxRegularPointRangeAbsoluteCalendarType.SelectedItem?.ToString() ?? "西暦";

            if (CalendarType == "西暦")
            {
                // Padding builds a fixed-width string, e.g. year "2025", month "4", day "1" gives
                // "2025/04/01". The invariant culture keeps "/" literal whatever the user's
                // locale.
                DateTime.TryParseExact($"{textBoxRegularPointRangeAbsoluteYear.Text.PadLeft(4,'0')}/{textBoxRegularPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}/{textBoxRegularPointRangeAbsoluteDay.Text.PadLeft(2, '0')}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }
            else
            {
                Calendar jpCal = new JapaneseCalendar();
                var culture = new CultureInfo("ja-JP");  // 日本語（和暦対応）
                // Setting JapaneseCalendar makes "gg" match an era name and "yy" the year within
                // that era. Without it, ja-JP parses Gregorian years.
                culture.DateTimeFormat.Calendar = jpCal;

                // With no era chosen, the Japanese branch parses nothing and the result stays
                // MinValue.
                if (comboBoxRegularPointRangeAbsoluteEra.SelectedItem != null)
                {
                    // The era text from the combo box is prepended, and the year is padded to two
                    // digits to fit "yy", e.g. era year "5", month "4", day "1" gives
                    // "…05年04月01日".
                    DateTime.TryParseExact($"{comboBoxRegularPointRangeAbsoluteEra.SelectedItem.ToString()}{textBoxRegularPointRangeAbsoluteYear.Text.PadLeft(2, '0')}年{textBoxRegularPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}月{textBoxRegularPointRangeAbsoluteDay.Text.PadLeft(2, '0')}日", "ggyy年MM月dd日", culture, DateTimeStyles.None, out date);
                }
            }

            return date;    // <-- DateTime.MinValue = 空文字列（未入力）
        }


        /// <summary>
        /// Same as the regular-point version, but reads the controls for the initial grant of
        /// expirable points.
        /// </summary>
        DateTime GetBoundaryDate_ExpirableInitialPointRangeAbsolute()
        {
            var date = DateTime.MinValue;

            // With no calendar selected, the Western calendar is assumed.
            string CalendarType = comboBoxExpirableInitialPointRangeAbsoluteCalendarType.SelectedItem?.ToString() ?? "西暦";

            if (CalendarType == "西暦")
            {

                // Pads to "yyyy/MM/dd", e.g. "2025", "4", "1" gives "2025/04/01". Parsing uses the
                // invariant culture.
                DateTime.TryParseExact($"{textBoxExpirableInitialPointRangeAbsoluteYear.Text.PadLeft(4, '0')}/{textBoxExpirableInitialPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}/{textBoxExpirableInitialPointRangeAbsoluteDay.Text.PadLeft(2, '0')}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }
            else
            {
                Calendar jpCal = new JapaneseCalendar();
                var culture = new CultureInfo("ja-JP");  // 日本語（和暦対応）
                // The Japanese calendar lets "gg"/"yy" read the era and era year.
                culture.DateTimeFormat.Calendar = jpCal;

                if (comboBoxExpirableInitialPointRangeAbsoluteEra.SelectedItem != null)
                {
                    // Era name plus a two-digit era year, as in the regular-point version.
                    DateTime.TryParseExact($"{comboBoxExpirableInitialPointRangeAbsoluteEra.SelectedItem.ToString()}{textBoxExpirableInitialPointRangeAbsoluteYear.Text.PadLeft(2, '0')}年{textBoxExpirableInitialPointRangeAbsoluteMonth.Text.PadLeft(2, '0')}月{textBoxExpirableInitialPointRangeAbsoluteDay.Text.PadLeft(2, '0')}日", "ggyy年MM月dd日", culture, DateTimeStyles.None, out date);
                }
            }

            return date;    // <-- DateTime.MinValue = 空文字列（未入力）
        }


        /// <summary>
        /// Resets every "changed" marker. ForeColor Color.Empty makes a control fall back to its
        /// inherited color. Combo boxes are marked by a separate panel, so here that panel is
        /// hidden instead.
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
        /// Saving is blocked while any preset or initial-point box shows the LightPink invalid
        /// background. The check depends on that exact color being the one the input handlers set.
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
            // Skips change tracking while the form is being filled, so loaded values are not
            // highlighted as edits.
            if (Loading == true) return;

            // currentData follows each edit. The highlight compares against originalData, so
            // returning to the loaded value clears it.
            int value = Convert.ToInt32(textBoxExpirableInitialPointRangeRelativeYear.Text);
            currentData.ExpirableInitialPointRangeRelativeYear = value;

            if (currentData.ExpirableInitialPointRangeRelativeYear != originalData.ExpirableInitialPointRangeRelativeYear)
            {
                textBoxExpirableInitialPointRangeRelativeYear.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                textBoxExpirableInitialPointRangeRelativeYear.ForeColor = Color.Empty;
            }
        }


        private void textBoxExpirableInitialPointRangeRelativeYear_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the same picker as a click, for keyboard use.
            if (e.KeyCode == Keys.Enter) //Enter
            {
                textBoxExpirableInitialPointRangeRelativeYear_Click(sender, EventArgs.Empty);
            }
        }


        private void textBoxExpirableInitialPointRangeRelativeYear_Click(object sender, EventArgs e)
        {
            var dt = textBoxExpirableInitialPointRangeRelativeYear.Text;

			// 整数のリストを作る
			var wrk = Enumerable.Range(0, 20).ToList();
			var intList = wrk.Select(i => i.ToString()).ToList();

			// The picker receives the current text so it can start at that value. Its result
			// replaces the text, which fires TextChanged.
			textBoxExpirableInitialPointRangeRelativeYear.Text = DlgDrumRollSelectorLib.YearSelect(baseMenu1, dbServiceClass1, this, intList, dt);
        }


		//////////////////////////////////////////////////////////////////////////////////////
		// 有効期限付きポイント　初回付与期間ラジオボタン　相対日付選択　月 //
		//////////////////////////////////////////////////////////////////////////////////////

		private void textBoxExpirableInitialPointRangeRelativeMonth_TextChanged(object sender, EventArgs e)
        {
            // Skips change tracking while the form is being filled.
            if (Loading == true) return;

            // Stores the month span in currentData, then marks the box if it differs from the
            // loaded value.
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


        private void textBoxExpirableInitialPointRangeRelativeMonth_Click(object sender, EventArgs e)
        {
            var dt = textBoxExpirableInitialPointRangeRelativeMonth.Text;

			// The returned value replaces the text and triggers TextChanged, which records it.
			textBoxExpirableInitialPointRangeRelativeMonth.Text = DlgDrumRollSelectorLib.MonthSpanSelect(baseMenu1, dbServiceClass1, this, dt);
        }


        private void textBoxExpirableInitialPointRangeRelativeMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) //Enter
            {
                textBoxExpirableInitialPointRangeRelativeMonth_Click(sender, EventArgs.Empty);
            }
        }


        private void checkBoxExpirableInitialPointRangeRelativeMonth_CheckedChanged(object sender, EventArgs e)
        {
            // Skips change tracking while the form is being filled.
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
            // Skips change tracking while the form is being filled.
            if (Loading == true) return;

            AppConfig.eExpirablePointRangeSelection value = AppConfig.eExpirablePointRangeSelection.Infinite;

            if (radioButtonExpirableInitialPointRangeRelative.Checked)
            {
                value = AppConfig.eExpirablePointRangeSelection.Relative;
            }
            else
            {
                // CheckedChanged also fires on the button being cleared. Returning here leaves the
                // update to the handler of the newly checked button.
                return;
            }


            currentData.ExpirableInitialPointRangeSelection = value;

            if (currentData.ExpirableInitialPointRangeSelection != originalData.ExpirableInitialPointRangeSelection)
            {
                // All three buttons are recolored together because they represent one setting.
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




        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is only disposed on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

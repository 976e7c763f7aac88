/*
 * Edits one set of membership search conditions held in mParameter. On Load, Clean sizes the rows
 * and LoadParam copies mParameter into the controls. Each condition checkbox enables or disables
 * its own inputs, and the read-only numeric boxes are filled from a drum-roll selector on click or
 * Enter. OK checks the numeric and phone inputs, writes them back with SaveParam, raises
 * DataSentToParent with OK and closes. Cancel also saves, then raises the event with Cancel.
 * WndProc drops the system close command, so the buttons are the only way to close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Management;
using static SolmeLor.FormSearchParam;
using System.ComponentModel.DataAnnotations;

namespace SolmeLor
{
    public partial class FormSearchParam : CustomForm
    {
        /// <summary>
        /// Raised by OK and Cancel with the button's result, mParameter as just saved, and the
        /// form's Text, so the parent can tell the two outcomes apart.
        /// </summary>
        public event Action<DialogResult, MembershipNarrowDownParameter, string> DataSentToParent;

        /// <summary>
        /// Working copy of the conditions: LoadParam reads it in Clean, and SaveParam overwrites it
        /// on OK and Cancel. It is public so a caller can replace it before the dialog loads.
        /// </summary>
        public MembershipNarrowDownParameter mParameter = new();

        public FormSearchParam(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);

            // Taking the size the layout code produced as the minimum means the window can grow
            // but never shrink below its designed size.
            MinimumSize = Size;
        }

        private void DlgSearchParam_Load(object sender, EventArgs e)
        {
            // The theme is applied before Clean fills the controls, so the rows are sized and
            // populated inside an already themed form.
            Program.ColorMode.ApplyTheme(this);

            Clean();
        }

        private void DlgSearchParam_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Intercepts window messages to block closing from outside the dialog's own buttons.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112) // WM_SYSCOMMAND
            {
                // The low four bits of wParam for WM_SYSCOMMAND are used by the system, so they
                // are masked off before comparing with SC_CLOSE. Swallowing it ignores Alt+F4 and
                // the system menu's close, so only OK and Cancel end the dialog.
                if ((m.WParam.ToInt64() & 0xFFF0) == 0xF060) // SC_CLOSE
                {
                    return;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Each of these handlers mirrors one condition checkbox into the Enabled state of its
        /// inputs. CheckedChanged only fires when the value actually changes, so assignments in
        /// LoadParam and the check-all buttons update the inputs only when they flip a box.
        /// </summary>
        private void checkBoxName_CheckedChanged(object sender, EventArgs e)
        {
            textBoxName1.Enabled = checkBoxName.Checked;
            textBoxName2.Enabled = checkBoxName.Checked;
            textBoxName3.Enabled = checkBoxName.Checked;
        }

        private void checkBoxAge_CheckedChanged(object sender, EventArgs e)
        {
            textBoxAgeLower.Enabled = checkBoxAge.Checked;
            textBoxAgeHigher.Enabled = checkBoxAge.Checked;
        }

        private void checkBoxJoin_CheckedChanged(object sender, EventArgs e)
        {
            textBoxJoin.Enabled = checkBoxJoin.Checked;
        }

        private void checkBoxMonth_CheckedChanged(object sender, EventArgs e)
        {
            textBoxMonth.Enabled = checkBoxMonth.Checked;
        }

        private void checkBoxDay_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDay.Enabled = checkBoxDay.Checked;
        }

        private void checkBoxResidence_CheckedChanged(object sender, EventArgs e)
        {
            textBoxResidence1.Enabled = checkBoxResidence.Checked;
            textBoxResidence2.Enabled = checkBoxResidence.Checked;
            textBoxResidence3.Enabled = checkBoxResidence.Checked;
        }

        /// <summary>
        /// The three gender radio buttons are enabled together through their container panel rather
        /// than one by one.
        /// </summary>
        private void checkBoxGender_CheckedChanged(object sender, EventArgs e)
        {
            panelGender.Enabled = checkBoxGender.Checked;
        }

        private void checkBoxRank_CheckedChanged(object sender, EventArgs e)
        {
            textBoxRank.Enabled = checkBoxRank.Checked;
        }

        /// <summary>
        /// The visit condition uses two controls, a count and a condition chosen from a combo box,
        /// so both follow the checkbox.
        /// </summary>
        private void checkBoxVisit_CheckedChanged(object sender, EventArgs e)
        {
            textBoxVisitNumber.Enabled = checkBoxVisit.Checked;
            comboBoxVisitCondition.Enabled = checkBoxVisit.Checked;
        }

        private void checkBoxBiko_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBiko1.Enabled = checkBoxBiko.Checked;
            textBoxBiko2.Enabled = checkBoxBiko.Checked;
            textBoxBiko3.Enabled = checkBoxBiko.Checked;
        }

        private void checkBoxPhoneNumber_CheckedChanged(object sender, EventArgs e)
        {
            textBoxPhoneNumber1.Enabled = checkBoxPhoneNumber.Checked;
        }

        /// <summary>
        /// Copies every field of the parameter into the controls. A null parameter leaves the form
        /// unchanged.
        /// </summary>
        public void LoadParam(MembershipNarrowDownParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }

            checkBoxRelationship.Checked  = parameter.checkRelationship;
            checkBoxName.Checked          = parameter.checkName;
            checkBoxPhoneNumber.Checked   = parameter.checkPhoneNumber;
            checkBoxAge.Checked           = parameter.checkAge;
            checkBoxJoin.Checked          = parameter.checkJoin;
            checkBoxGender.Checked        = parameter.checkGender;
            checkBoxRank.Checked          = parameter.checkRank;
            checkBoxVisit.Checked         = parameter.checkVisit;
            checkBoxMonth.Checked         = parameter.checkMonth;
            checkBoxDay.Checked           = parameter.checkDay;
            checkBoxResidence.Checked     = parameter.checkResidence;
            checkBoxBiko.Checked          = parameter.checkBiko;

            textBoxAgeLower.Text          = parameter.AgeLow.ToString();
            textBoxAgeHigher.Text         = parameter.AgeHigh.ToString();
            textBoxJoin.Text              = parameter.YearJoin.ToString();
            textBoxRank.Text              = parameter.Rank.ToString();
            textBoxVisitNumber.Text       = parameter.VisitNumber.ToString();
            textBoxMonth.Text             = parameter.BirthMonth.ToString();
            textBoxDay.Text               = parameter.BirthDate.ToString();

            // The combo box is a DropDownList with four items, so only -1 to 3 are accepted.
            // ComboBox throws ArgumentOutOfRangeException for any other index.
            comboBoxVisitCondition.SelectedIndex = parameter.VisitConditionSelectIndex;

            // A Gender value other than the three listed leaves the radio buttons as they were.
            switch (parameter.Gender)
            {
                case Membership.eGender.Woman:
                    radioButtonWoman.Checked = true;
                    break;
                case Membership.eGender.Man:
                    radioButtonMan.Checked  = true;
                    break;
                case Membership.eGender.Others:
                    radioButtonOthers.Checked = true;
                    break;
            }

            // The three boxes are cleared first so a shorter list leaves no earlier text behind.
            // Up to three fragments are shown in order and any further ones are ignored; for
            // example, ["A","B"] gives A, B and an empty third box.
            textBoxName1.Text = textBoxName2.Text = textBoxName3.Text = string.Empty;
            if (parameter.NameFragment.Count > 0)
            {
                textBoxName1.Text = parameter.NameFragment[0].ToString();

                if (parameter.NameFragment.Count > 1)
                {
                    textBoxName2.Text = parameter.NameFragment[1].ToString();

                    if (parameter.NameFragment.Count > 2)
                    {
                        textBoxName3.Text = parameter.NameFragment[2].ToString();
                    }
                }
            }

            // Residence fragments fill the three residence boxes the same way, with the same limit
            // of three.
            textBoxResidence1.Text = textBoxResidence2.Text = textBoxResidence3.Text = string.Empty;
            if (parameter.Residence.Count > 0)
            {
                textBoxResidence1.Text = parameter.Residence[0].ToString();

                if (parameter.Residence.Count > 1)
                {
                    textBoxResidence2.Text = parameter.Residence[1].ToString();

                    if (parameter.Residence.Count > 2)
                    {
                        textBoxResidence3.Text = parameter.Residence[2].ToString();
                    }
                }
            }

            // Biko fragments fill their three boxes the same way.
            textBoxBiko1.Text = textBoxBiko2.Text = textBoxBiko3.Text = string.Empty;
            if (parameter.Biko.Count > 0)
            {
                textBoxBiko1.Text = parameter.Biko[0].ToString();

                if (parameter.Biko.Count > 1)
                {
                    textBoxBiko2.Text = parameter.Biko[1].ToString();

                    if (parameter.Biko.Count > 2)
                    {
                        textBoxBiko3.Text = parameter.Biko[2].ToString();
                    }
                }
            }

            textBoxPhoneNumber1.Text = parameter.PhoneNumber;

            checkBoxFamilyHonnin.Checked        = parameter.checkFamilyHonnin;
            checkBoxFamilyChildren.Checked      = parameter.checkFamilyChildren;
            checkBoxFamilySpouse.Checked        = parameter.checkFamilySpouse;
            checkBoxFamilyGrandParents.Checked  = parameter.checkFamilyGrandParents;
            checkBoxFamilyOthers.Checked        = parameter.checkFamilyOthers;
        }

        /// <summary>
        /// Writes the controls back into the parameter; the inverse of LoadParam. A null parameter
        /// is ignored.
        /// </summary>
        public void SaveParam(MembershipNarrowDownParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }

            parameter.checkRelationship = checkBoxRelationship.Checked;
            parameter.checkName         = checkBoxName.Checked;
            parameter.checkPhoneNumber  = checkBoxPhoneNumber.Checked;
            parameter.checkAge          = checkBoxAge.Checked;
            parameter.checkJoin         = checkBoxJoin.Checked;
            parameter.checkGender       = checkBoxGender.Checked;
            parameter.checkRank         = checkBoxRank.Checked;
            parameter.checkVisit        = checkBoxVisit.Checked;
            parameter.checkMonth        = checkBoxMonth.Checked;
            parameter.checkDay          = checkBoxDay.Checked;
            parameter.checkResidence    = checkBoxResidence.Checked;
            parameter.checkBiko         = checkBoxBiko.Checked;

            // Convert.ToInt32 throws FormatException on text that is not a number. In buttonOK
            // only rank, join, visit and the two ages are checked beforehand.
            parameter.AgeLow            = Convert.ToInt32(textBoxAgeLower.Text);
            parameter.AgeHigh           = Convert.ToInt32(textBoxAgeHigher.Text);
            parameter.YearJoin          = Convert.ToInt32(textBoxJoin.Text);
            parameter.Rank              = Convert.ToInt32(textBoxRank.Text);
            parameter.VisitNumber       = Convert.ToInt32(textBoxVisitNumber.Text);
            parameter.BirthMonth        = Convert.ToInt32(textBoxMonth.Text);
            parameter.BirthDate         = Convert.ToInt32(textBoxDay.Text);

            // Radio buttons in one panel allow at most one checked, so at most one of these
            // assignments runs. If none is checked, Gender keeps its previous value.
            if (radioButtonWoman.Checked)
            {
                parameter.Gender = Membership.eGender.Woman;
            }

            if (radioButtonMan.Checked)
            {
                parameter.Gender = Membership.eGender.Man;
            }

            if (radioButtonOthers.Checked)
            {
                parameter.Gender = Membership.eGender.Others;
            }

            parameter.PhoneNumber = textBoxPhoneNumber1.Text;

            parameter.VisitConditionSelectIndex     = comboBoxVisitCondition.SelectedIndex;

            // Only non-empty boxes are kept, so the list is compacted. For example, an empty first
            // box and "X" in the second save as ["X"], and the next LoadParam shows X in the first
            // box.
            List<string> listName = new List<string>();

            if (textBoxName1.Text.Length > 0)
            {
                listName.Add(textBoxName1.Text);
            }

            if (textBoxName2.Text.Length > 0)
            {
                listName.Add(textBoxName2.Text);
            }

            if (textBoxName3.Text.Length > 0)
            {
                listName.Add(textBoxName3.Text);
            }

            parameter.NameFragment = listName;

            // Residence boxes are compacted into a list the same way.
            List<string> listResidence = new List<string>();

            if (textBoxResidence1.Text.Length > 0)
            {
                listResidence.Add(textBoxResidence1.Text);
            }

            if (textBoxResidence2.Text.Length > 0)
            {
                listResidence.Add(textBoxResidence2.Text);
            }

            if (textBoxResidence3.Text.Length > 0)
            {
                listResidence.Add(textBoxResidence3.Text);
            }

            parameter.Residence = listResidence;

            // Biko boxes are compacted the same way.
            List<string> listBiko = new List<string>();

            if (textBoxBiko1.Text.Length > 0)
            {
                listBiko.Add(textBoxBiko1.Text);
            }

            if (textBoxBiko2.Text.Length > 0)
            {
                listBiko.Add(textBoxBiko2.Text);
            }

            if (textBoxBiko3.Text.Length > 0)
            {
                listBiko.Add(textBoxBiko3.Text);
            }

            parameter.Biko = listBiko;

            // The five relationship checkboxes are saved separately from checkRelationship, which
            // is only the switch for that condition.
            parameter.checkFamilyHonnin        = checkBoxFamilyHonnin.Checked;
            parameter.checkFamilyChildren      = checkBoxFamilyChildren.Checked;
            parameter.checkFamilySpouse        = checkBoxFamilySpouse.Checked;
            parameter.checkFamilyGrandParents  = checkBoxFamilyGrandParents.Checked;
            parameter.checkFamilyOthers        = checkBoxFamilyOthers.Checked;
        }

        /// <summary>
        /// Sets the twelve condition checkboxes only. The five relationship checkboxes inside keep
        /// their state, and each changed checkbox fires its enabling handler.
        /// </summary>
        private void buttonCheckOnAll_Click(object sender, EventArgs e)
        {
            checkBoxRelationship.Checked    = true;
            checkBoxName.Checked            = true;
            checkBoxPhoneNumber.Checked     = true;
            checkBoxAge.Checked             = true;
            checkBoxJoin.Checked            = true;
            checkBoxGender.Checked          = true;
            checkBoxRank.Checked            = true;
            checkBoxVisit.Checked           = true;
            checkBoxMonth.Checked           = true;
            checkBoxDay.Checked             = true;
            checkBoxResidence.Checked       = true;
            checkBoxBiko.Checked            = true;
        }

        /// <summary>
        /// Clears the same twelve condition checkboxes; the relationship checkboxes are left as
        /// they are.
        /// </summary>
        private void buttonCheckOffAll_Click(object sender, EventArgs e)
        {
            checkBoxRelationship.Checked    = false;
            checkBoxName.Checked            = false;
            checkBoxPhoneNumber.Checked     = false;
            checkBoxAge.Checked             = false;
            checkBoxJoin.Checked            = false;
            checkBoxGender.Checked          = false;
            checkBoxRank.Checked            = false;
            checkBoxVisit.Checked           = false;
            checkBoxMonth.Checked           = false;
            checkBoxDay.Checked             = false;
            checkBoxResidence.Checked       = false;
            checkBoxBiko.Checked            = false;
        }

        /// <summary>
        /// Validates inputs in a fixed order: rank, join, visit count, phone, lower age, then upper
        /// age. It stops at the first failure, and every check runs whether or not its condition
        /// checkbox is on.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            uint num = 0;

            // formBase is supplied through the base constructor. Without it the click does
            // nothing, so no save, event or close happens.
            if (formBase == null)
            {
                return;
            }

            // uint.TryParse rejects empty text, signs and non-digits, so any value that passes is
            // a whole number of zero or more. num is only the out target.
            if (!uint.TryParse(textBoxRank.Text, out num))
            {
                DialogResult dig = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox(
                    "RANKは0以上の整数を入力してください",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error)).Item1;

                // After an error message the dialog normally stays open for correction. Any result
                // other than OK is copied into DialogResult, which closes a modal form without
                // saving or raising DataSentToParent.
                if (dig != DialogResult.OK)
                {
                    this.DialogResult = dig;
                }

                return;
            }

            if (!uint.TryParse(textBoxJoin.Text, out num))
            {
                DialogResult dig = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox(
                    "入会後年数は0以上の整数を入力してください",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error)).Item1;

                if (dig != DialogResult.OK)
                {
                    this.DialogResult = dig;
                }

                return;
            }

            if (!uint.TryParse(textBoxVisitNumber.Text, out num))
            {
                DialogResult dig = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox(
                    "来店履歴の数字部には0以上の整数を入力してください",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error)).Item1;

                if (dig != DialogResult.OK)
                {
                    this.DialogResult = dig;
                }

                return;
            }


            // 電話番号はバリデーション追加
            if (!IsValidPhoneNumber(textBoxPhoneNumber1.Text))
            {
                DialogResult dig = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox(
                    "電話番号を市外局番入りで入力してください\n10桁または11桁の数字になります\n半角ハイフン「-」をセパレーターに使えます",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error)).Item1;

                if (dig != DialogResult.OK)
                {
                    this.DialogResult = dig;
                }

                return;
            }

            if (!uint.TryParse(textBoxAgeLower.Text, out num))
            {
                DialogResult dig = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox(
                    "年齢は0以上の整数を入力してください",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error)).Item1;

                if (dig != DialogResult.OK)
                {
                    this.DialogResult = dig;
                }

                return;
            }

            if (!uint.TryParse(textBoxAgeHigher.Text, out num))
            {
                DialogResult dig = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox(
                    "年齢は0以上の整数を入力してください",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error)).Item1;

                if (dig != DialogResult.OK)
                {
                    this.DialogResult = dig;
                }

                return;
            }

            // Save first so that the event and the caller both see the accepted values. Setting
            // DialogResult then closes the form when it is shown modally.
            SaveParam(mParameter);
            DataSentToParent?.Invoke(DialogResult.OK, mParameter, Text);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Accepts an empty string, or a number starting with 0 of 10 or 11 digits in all, either
        /// hyphenated (for example "03-1234-5678") or not (for example "0312345678"). \A and \z
        /// anchor the whole string, so a trailing newline fails, which $ would have allowed. Any
        /// exception from the regex counts as invalid.
        /// </summary>
        public bool IsValidPhoneNumber(string number)
        {
            // 空欄の場合は、許可する
            if (string.IsNullOrEmpty(number))
            {
                return true;
            }

            try
            {
                // 市外局番付き（ハイフン付き、10～11桁）の場合
                if (System.Text.RegularExpressions.Regex.IsMatch(number, @"\A0\d{1,4}-\d{1,4}-\d{4}\z") && number.Replace("-", "").Length is >= 10 and <= 11)
                {
                    // Hyphenated form, for example "03-1234-5678": 0 plus one to four digits, a
                    // hyphen, one to four digits, a hyphen and four digits. The digit count
                    // without hyphens must also be 10 or 11, so "012-34-5678", which has 9 digits,
                    // is rejected.
                    return true;
                }

                // Plain form: 0 followed by 9 or 10 digits, 10 or 11 digits in all. A 12-digit
                // string fails.
                if (System.Text.RegularExpressions.Regex.IsMatch(number, @"\A0\d{9,10}\z"))
                {
                    return true;
                }

                // Anything else fails, including a single hyphen such as "0312-345678" or spaces.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The flow panel runs top to bottom without wrapping and does not stretch its children.
        /// Each row is therefore widened to the panel's client width minus its horizontal margin,
        /// so rows track the window width.
        /// </summary>
        private void DlgSearchParam_Resize(object sender, EventArgs e)
        {
            foreach (Control oneControl in flowLayoutPanel1.Controls)
            {
                oneControl.Width = flowLayoutPanel1.ClientSize.Width - oneControl.Margin.Horizontal;
            }
        }

        /// <summary>
        /// Repeats the row sizing once the form is visible, when the flow panel's client width
        /// reflects whether a scrollbar has appeared.
        /// </summary>
        private void DlgSearchParam_Shown(object sender, EventArgs e)
        {
            foreach (Control oneControl in flowLayoutPanel1.Controls)
            {
                oneControl.Width = flowLayoutPanel1.ClientSize.Width - oneControl.Margin.Horizontal;
            }
        }

        /// <summary>
        /// Wired to Enter on nearly every input and on the two container panels, paired with the
        /// Leave handler below.
        /// </summary>
        private void ControlNoScrollWhileFocus_Enter(object sender, EventArgs e)
        {
            //スクロール対象になると画面が動くことがそれなりにショックなので、フォーカスを受けたコントロール画面内にスクロールする機能を停止する。
            flowLayoutPanel1.AutoScrollControlIntoView = false;
        }

        /// <summary>
        /// When focus moves between two inputs, Leave on the old one precedes Enter on the new one,
        /// so the flag stays off while any wired input has focus.
        /// </summary>
        private void ControlNoScrollWhileFocus_Leave(object sender, EventArgs e)
        {
            //スクロール機能復活
            flowLayoutPanel1.AutoScrollControlIntoView = true;
        }

        /// <summary>
        /// Resets the dialog to the stored parameter: rows are resized, then LoadParam overwrites
        /// any unsaved edits with mParameter's values.
        /// </summary>
        public void Clean()
        {
            foreach (Control oneControl in flowLayoutPanel1.Controls)
            {
                oneControl.Width = flowLayoutPanel1.ClientSize.Width - oneControl.Margin.Horizontal;
            }

            LoadParam(mParameter);
        }

        /// <summary>
        /// Unlike OK, this saves the current inputs into mParameter with no validation before
        /// reporting Cancel. The button's DialogResult, set in the layout code, closes the form
        /// afterwards.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            SaveParam(mParameter);

            DataSentToParent?.Invoke(DialogResult.Cancel, mParameter, Text);
        }

        /// <summary>
        /// The text boxes are read-only, so this selector and LoadParam are the only ways their
        /// text changes. Leading zeros are trimmed so "07" matches the list entry "7", though "0"
        /// trims to an empty string. The box takes whatever text CommonSelect returns.
        /// </summary>
        private void textBoxRank_Click(object sender, EventArgs e)
        {
            string value = textBoxRank.Text.TrimStart('0');
            // Range(0, 100) offers 0 to 99.
            List<string> lstString = Enumerable.Range(0, 100).Select(i => i.ToString()).ToList();

            textBoxRank.Text = DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, "ランク", lstString, value);
        }

        private void textBoxDay_Click(object sender, EventArgs e)
        {
            string value = textBoxDay.Text.TrimStart('0');
            // Days offered are 1 to 31 regardless of the chosen month.
            List<string> lstString = Enumerable.Range(1, 31).Select(i => i.ToString()).ToList();

            textBoxDay.Text = DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, "誕生した日", lstString, value);
        }

        private void textBoxMonth_Click(object sender, EventArgs e)
        {
            string value = textBoxMonth.Text.TrimStart('0');
            // Months offered are 1 to 12.
            List<string> lstString = Enumerable.Range(1, 12).Select(i => i.ToString()).ToList();

            textBoxMonth.Text = DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, "誕生した月", lstString, value);
        }

        private void textBoxJoin_Click(object sender, EventArgs e)
        {
            string value = textBoxJoin.Text.TrimStart('0');
            // Years since joining are offered from 0 to 99.
            List<string> lstString = Enumerable.Range(0, 100).Select(i => i.ToString()).ToList();

            textBoxJoin.Text = DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, "入会後年数", lstString, value);
        }

        private void textBoxVisitNumber_Click(object sender, EventArgs e)
        {
            string value = textBoxVisitNumber.Text.TrimStart('0');
            // Visit counts or years are offered from 0 to 99; which one depends on the combo
            // choice.
            List<string> lstString = Enumerable.Range(0, 100).Select(i => i.ToString()).ToList();

            textBoxVisitNumber.Text = DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, "来店", lstString, value);
        }

        private void textBoxAgeLower_Click(object sender, EventArgs e)
        {
            string value = textBoxAgeLower.Text.TrimStart('0');
            // Range(0, 121) offers ages 0 to 120. Both age bounds use the same list, and nothing
            // requires the lower age to be below the upper.
            List<string> lstString = Enumerable.Range(0, 121).Select(i => i.ToString()).ToList();

            textBoxAgeLower.Text = DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, "年齢", lstString, value);
        }

        private void textBoxAgeHigher_Click(object sender, EventArgs e)
        {
            string value = textBoxAgeHigher.Text.TrimStart('0');
            List<string> lstString = Enumerable.Range(0, 121).Select(i => i.ToString()).ToList();

            textBoxAgeHigher.Text = DlgDrumRollSelectorLib.CommonSelect(formBase, dbService, this, "年齢", lstString, value);
        }

        /// <summary>
        /// Because the box is read-only, Enter gives keyboard users the same selector a click
        /// opens; the KeyDown handlers below do the same for their boxes.
        /// </summary>
        private void textBoxAgeLower_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxAgeLower_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxAgeHigher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxAgeHigher_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxJoin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxJoin_Click(sender, EventArgs.Empty);
            }
        }

        private void textBoxMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxMonth_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enter opens the day selector.
        /// </summary>
        private void textBoxDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxDay_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enter opens the rank selector.
        /// </summary>
        private void textBoxRank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxRank_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enter opens the visit-count selector.
        /// </summary>
        private void textBoxVisitNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBoxVisitNumber_Click(sender, EventArgs.Empty);
            }
        }
    }
}

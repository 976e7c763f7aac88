/*
 * Handles events for a member-detail form: reassigning a card ID, drawing tabs, validating contact
 * fields, formatting and refreshing two grids, summarizing points per fiscal year, converting
 * birth years between Western and Japanese-era calendars, and filling an address from a postal
 * code. Edits are written into currentData and compared with originalData, and each difference
 * turns on an edited colour or a change-marker panel. The fiscal-year combo is filled by
 * makeComboBoxChoices, and selecting an item recomputes the point labels from the database.
 * Calendar handlers skip their work while Loading is set.
 */
namespace SolmeLor
{
    partial class FormMemberDetail
    {
        private void buttonFeliCaRealloc_Click(object sender, EventArgs e)
        {
            // Both the base form and the database service are passed to the card dialog, so
            // nothing happens until both exist.
            if (this.formBase == null) { return; }
            if (this.dbService == null) { return; }

            // The operation is recorded under the logged-in staff name before the dialog opens, so
            // cancelled attempts are recorded too.
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonFeliCaRealloc_Click");

            // DialogKeeper shows the card-wait dialog modally and returns its result together with
            // a keyed bag of extra data; the "CardId" and "Text" keys are read below.
            var (result, extraData) = DialogKeeper.Instance.ShowDialog<DlgCardWait>(
                this,
                () => new DlgCardWait(formBase, dbService)
                );

            switch (result)
            {
                case DialogResult.OK:
                    // A missing or null card ID becomes an empty string, which is still stored as
                    // the new ID.
                    string text = extraData["CardId"]?.ToString() ?? "";
                    // The new ID goes to three places: the buffer field, the visible label and
                    // currentData, which the change comparison below reads.
                    CardIdBuffer = text;
                    labelCardIdBuffer.Text = text;



                    currentData.CardId = text; // ここ追加済
                    // 【変更感知】元のCardIdと同じかで、ラベルの色を切り替えます

                    if (text != originalData.CardId)
                        labelCardIdBuffer.ForeColor = Program.ColorMode.GetEditedColor();
                    else
                        labelCardIdBuffer.ForeColor = System.Drawing.Color.Empty; // 本ダイアログでの初期色(元のコントロール値から色を引き継ぐ)に戻す

                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{extraData["Text"]} Closed with OK"));
                    break;
                // Cancel and any result not listed fall through to the same log line.
                case DialogResult.Cancel:
                default:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{extraData["Text"]} Cancelled or others"));
                    break;
                // DialogResult.None is treated as the dialog having timed out rather than being
                // closed by the user.
                case DialogResult.None:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{extraData["Text"]} Closed with Timeout"));
                    break;
            }
        }

        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Tabs are owner-drawn, so this handler paints both the background and the caption of
            // each tab.
            TabControl tc = (TabControl)sender;

            // An index outside TabPages is ignored, so the handler never reads a page that does
            // not exist.
            if (e.Index < tc.TabPages.Count)
            {
                String tabName = tc.TabPages[e.Index].Text;
                Brush foreBrush, backBrush;
                StringFormat sf = new()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter
                };

                // SystemBrushes returns a shared brush, which is why only backBrush is disposed.
                foreBrush = SystemBrushes.ControlText;

                // The selected tab gets a solid fill, dark green in dark mode and light green
                // otherwise; the brush is created per paint and disposed right after the fill.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    sf.LineAlignment = StringAlignment.Center;
                    if (Program.ColorMode.IsDarkMode())
                        backBrush = new System.Drawing.SolidBrush(System.Drawing.Color.DarkGreen);
                    else
                        backBrush = new System.Drawing.SolidBrush(System.Drawing.Color.LightGreen);

                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                    backBrush.Dispose();
                }
                else
                {
                    e.DrawBackground();
                }

                // The caption is centred both ways and trimmed with an ellipsis when it is wider
                // than the tab; if the event has no font, a new 18-point font is used.
                e.Graphics.DrawString(tabName, e.Font ?? new Font("Yu Gothic UI", 18), foreBrush, e.Bounds, sf);
                sf.Dispose();
            }
        }

        /// <summary>
        /// An empty or null address counts as valid, so the field is optional. Otherwise the
        /// MailAddress constructor does the parsing, and only its FormatException marks the address
        /// invalid.
        /// </summary>
        public bool IsValidMailAddress(string address)
        {
            if (string.IsNullOrEmpty(address))
                return true;
            try
            {
                _ = new System.Net.Mail.MailAddress(address);
            }
            catch (FormatException)
            {
                return (false);
            }

            return true;
        }

        /// <summary>
        /// Empty counts as valid. Otherwise the number must be a 0 followed by 9 or 10 more digits,
        /// with no hyphens: "0312345678" passes and "03-1234-5678" fails. \z also rejects a
        /// trailing newline.
        /// </summary>
        public bool IsValidPhoneNumber(string number)
        {
            if (string.IsNullOrEmpty(number))
                return true;
            try
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(number, @"\A0\d{9,10}\z"))
                {
                    return true;
                }
                else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Empty counts as valid. Otherwise exactly seven digits with no hyphen: "1000001" passes
        /// and "100-0001" fails. In .NET, \d also matches non-ASCII Unicode digits.
        /// </summary>
        public bool IsValidPostalCode(string code)
        {
            if (string.IsNullOrEmpty(code))
                return true;
            try
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(code, @"\A\d{7}\z"))
                {
                    return true;
                }
                else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void FormMemberDetail_Enter(object sender, EventArgs e)
        {
        }

        private void FormMemberDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void dataGridViewMemberVisit_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void FormMemberDetail_Resize(object sender, EventArgs e)
        {
        }

        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
        }

        private void dataGridViewPointHist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives row index -1, which is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The Id cell is parsed as text, then only logged.
            int id = int.Parse(dataGridViewPointHist.Rows[e.RowIndex].Cells["Id"].Value.ToString()!);

            Program.logger.WriteLog(new LogEventArgs($"【DataGridView】{id}"));
        }

        private void dataGridViewMemberVisit_Scroll(object sender, ScrollEventArgs e)
        {
            // Restarting the timer on every scroll event delays the refresh until scrolling has
            // paused for one timer interval.
            timerScrolldataGridViewMemberVisit.Stop();
            timerScrolldataGridViewMemberVisit.Start();
        }

        private void timerScrolldataGridViewMemberVisit_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so the refresh runs once per pause and not repeatedly.
            timerScrolldataGridViewMemberVisit.Stop();

            // The count of cells to refresh is the visible rows, including partly visible ones,
            // times all columns.
            int displayedcount = dataGridViewMemberVisit.DisplayedRowCount(true) * dataGridViewMemberVisit.ColumnCount;
            var firstDisplayedCell = dataGridViewMemberVisit.FirstDisplayedCell;
            if (firstDisplayedCell is null) return;

            for (int i = 0; i < displayedcount; i++)
            {
                // Cell i is offset from the first displayed cell by i / ColumnCount rows and i %
                // ColumnCount columns, and both wrap with modulo. Example: first cell at row 10,
                // column 2, with 4 columns: i = 5 gives row 11, column 3, and i = 6 gives row 11,
                // column 0.
                int rIndex = (firstDisplayedCell.RowIndex + (i / dataGridViewMemberVisit.ColumnCount)) % dataGridViewMemberVisit.RowCount;
                int cIndex = (firstDisplayedCell.ColumnIndex + (i % dataGridViewMemberVisit.ColumnCount)) % dataGridViewMemberVisit.ColumnCount;
                dataGridViewMemberVisit.UpdateCellValue(cIndex, rIndex);
            }
        }

        private void dataGridViewPointHist_Scroll(object sender, ScrollEventArgs e)
        {
            timerScrolldataGridViewPointHist.Stop();
            timerScrolldataGridViewPointHist.Start();
        }

        private void timerScrolldataGridViewPointHist_Tick(object sender, EventArgs e)
        {
            // Same debounce as the visit grid: the timer is stopped, then the visible cells of the
            // point-history grid are repaired in one pass.
            timerScrolldataGridViewPointHist.Stop();

            int displayedcount = dataGridViewPointHist.DisplayedRowCount(true) * dataGridViewPointHist.ColumnCount;
            var firstDisplayedCell = dataGridViewPointHist.FirstDisplayedCell;
            if (firstDisplayedCell is null) return;

            for (int i = 0; i < displayedcount; i++)
            {
                // The index arithmetic is the same as for the visit grid, so visible rows times
                // columns are refreshed starting from FirstDisplayedCell.
                int rIndex = (firstDisplayedCell.RowIndex + (i / dataGridViewPointHist.ColumnCount)) % dataGridViewPointHist.RowCount;
                int cIndex = (firstDisplayedCell.ColumnIndex + (i % dataGridViewPointHist.ColumnCount)) % dataGridViewPointHist.ColumnCount;
                dataGridViewPointHist.UpdateCellValue(cIndex, rIndex);
            }
        }

        private void dataGridViewPointHist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The subject column stores English codes and shows Japanese labels. FormattingApplied
            // is set before the switch and reset for unknown codes, so those are displayed as
            // stored.
            if (dataGridViewPointHist.Columns[e.ColumnIndex].Name == "subjectDataGridViewTextBoxColumn")
            {
                if (e.Value != null)
                {
                    e.FormattingApplied = true;
                    // subjectDataGridViewTextBoxColumn - データソースは英語、表示するのは日本語
                    switch (e.Value.ToString())
                    {
                        case "GRANT":
                            e.Value = "付与";
                            break;
                        case "GRANT-EXPIRABLE":
                            e.Value = "期限付付与";
                            break;
                        case "GRANT-NOEXPIRING":
                            e.Value = "通常付与";
                            break;
                        case "CONSUME":
                            e.Value = "消費";
                            break;
                        case "REFUND":
                            e.Value = "返戻";
                            break;
                        case "CANCEL":
                            e.Value = "取消";
                            break;
                        case "EXPIRY":
                            e.Value = "抹消";
                            break;
                        case "CORRECT":
                            e.Value = "修正";
                            break;
                        default:
                            e.FormattingApplied = false;
                            break;
                    }
                }
            }

            // Column indices are looked up by name on every call, so moving the columns does not
            // break the expiry check.
            int subjectColumn = dataGridViewPointHist.Columns[nameof(subjectDataGridViewTextBoxColumn)].Index;
            int remainingColumn = dataGridViewPointHist.Columns[nameof(RemainingPoints)].Index;
            int expiryColumn = dataGridViewPointHist.Columns[nameof(expiryDateTimeDataGridViewTextBoxColumn)].Index;
            // Expiry text is rewritten only for grant rows. The subject is read from the raw cell
            // value, that is, the English code and not the label shown.
            if (e.ColumnIndex == expiryColumn)
            {
                string? subject = dataGridViewPointHist.Rows[e.RowIndex].Cells[subjectColumn].Value.ToString(); // subject項目
                if (subject == "GRANT" || subject == "GRANT-NOEXPIRING" || subject == "GRANT-EXPIRABLE")
                {
                    // The never-expires value is found by comparing text with
                    // DateTime.MaxValue.ToString(), so both must be formatted under the same
                    // culture.
                    if (e.Value != null && e.Value.ToString() == DateTime.MaxValue.ToString())
                    {
                        e.Value = "無期限";
                    }
                    // A grant whose remaining points parse as 0 shows the consumed label instead.
                    // This check runs second, so it overrides the no-expiry label.
                    if (int.TryParse(dataGridViewPointHist.Rows[e.RowIndex].Cells[remainingColumn].Value.ToString(), out int nResult) && nResult == 0)
                    {
                        e.Value = "消費済み";
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        private void makeComboBoxChoices()
        {
            // Index 0 is always the all-periods entry, which
            // comboBoxFiscalYear_SelectedIndexChanged treats as the all-time total.
            comboBoxFiscalYear.Items.Clear();
            comboBoxFiscalYear.Items.Add("全期間");
            var clock = TestClock.GetClock();

            using (YourDBContext dbcontext = new())
            {
                // Each point record's issue date is mapped to the fiscal year it starts in: a
                // month before fiscalStartMonth belongs to the previous year. With a start month
                // of 4, February 2024 maps to 2023 and April 2024 to 2024. Years are then
                // de-duplicated and sorted in ascending order.
                foreach (int year in dbcontext.CardFelicePoints
                    .Where(p => p.MembershipId == MemberId)
                    .Select(p => p.IssueDateTime.Month >= fiscalStartMonth ? p.IssueDateTime.Year : p.IssueDateTime.Year - 1)
                    .Distinct()
                    .OrderBy(year => year).ToList())
                {
                    comboBoxFiscalYear.Items.Add($"{year}");
                }
            }
            // After Clear the index is -1, so selecting 0 raises SelectedIndexChanged and fills
            // the point labels at once.
            comboBoxFiscalYear.SelectedIndex = 0;
        }

        private void comboBoxFiscalYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All five labels are cleared first, so an item that cannot be parsed leaves them
            // blank rather than stale.
            labelPointsCarryOver.Text = string.Empty;
            labelPointsGrant.Text = string.Empty;
            labelPointsConsume.Text = string.Empty;
            labelPointsExpiry.Text = string.Empty;
            labelPointsRemains.Text = string.Empty;
            // All-time mode: remaining = all grants minus consumption minus expiry. There is
            // nothing earlier to carry over, so the carry-over label shows 0.
            if (comboBoxFiscalYear.SelectedIndex == 0)
            {
                using (YourDBContext db = new())
                {
                    int totalGrant = db.CardFelicePoints.Where(p =>
                        (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "GRANT-NOEXPIRING") &&
                        p.MembershipId == MemberId).Sum(p => p.GrantPoints);

                    int totalConsume = db.CardFelicePoints.Where(p =>
                        p.Subject == "CONSUME" &&
                        p.MembershipId == MemberId).Sum(p => p.ConsumePoints);

                    // Expired points are summed from the ConsumePoints column of EXPIRY rows.
                    int totalExpiry = db.CardFelicePoints.Where(p =>
                        p.Subject == "EXPIRY" &&
                        p.MembershipId == MemberId).Sum(p => p.ConsumePoints);

                    int totalRemains = totalGrant - totalConsume - totalExpiry;

                    // Every figure is left-padded to five characters so the numbers line up on the
                    // right.
                    labelPointsCarryOver.Text = "0".PadLeft(5); // 繰越不要
                    labelPointsGrant.Text = totalGrant.ToString().PadLeft(5);
                    labelPointsConsume.Text = totalConsume.ToString().PadLeft(5);
                    labelPointsExpiry.Text = totalExpiry.ToString().PadLeft(5);
                    labelPointsRemains.Text = totalRemains.ToString().PadLeft(5);
                }
            }
            else
            {
                string? item = comboBoxFiscalYear.SelectedItem?.ToString();
                if (item != null)
                {
                    // The year is taken from the leading digits of the item text; a failed parse
                    // leaves the labels blank.
                    if (this.ReadPositiveIntegerFromStart(item, out int ret))
                    {
                        // The fiscal year starts on the first day of fiscalStartMonth in the
                        // selected year. endDate comes from CalculateNextYearDate and is used as
                        // an exclusive upper bound below.
                        DateTime startDate = new(ret, fiscalStartMonth, 1);
                        DateTime endDate = startDate.CalculateNextYearDate(1);

                        using (YourDBContext db = new())
                        {
                            // Carry-over covers every record issued before startDate, so it
                            // includes all earlier fiscal years.
                            int carryoverGrant = db.CardFelicePoints.Where(p =>
                            (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "GRANT-NOEXPIRING") &&
                            p.MembershipId == MemberId && p.IssueDateTime < startDate).Sum(p => p.GrantPoints);

                            int carryoverConsume = db.CardFelicePoints.Where(p =>
                                p.Subject == "CONSUME" &&
                                p.MembershipId == MemberId && p.IssueDateTime < startDate).Sum(p => p.ConsumePoints);

                            int carryoverExpiry = db.CardFelicePoints.Where(p =>
                                p.Subject == "EXPIRY" &&
                                p.MembershipId == MemberId && p.IssueDateTime < startDate).Sum(p => p.ConsumePoints);

                            // 繰越
                            int totalCarryover = carryoverGrant - carryoverConsume - carryoverExpiry;
                            // 付与
                            int totalGrant = db.CardFelicePoints.Where(p =>
                                (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "GRANT-NOEXPIRING") &&
                                p.MembershipId == MemberId && startDate <= p.IssueDateTime && p.IssueDateTime < endDate).Sum(p => p.GrantPoints);
                            // 消費
                            int totalConsume = db.CardFelicePoints.Where(p =>
                                p.Subject == "CONSUME" &&
                                p.MembershipId == MemberId && startDate <= p.IssueDateTime && p.IssueDateTime < endDate).Sum(p => p.ConsumePoints);
                            // 抹消
                            int totalExpiry = db.CardFelicePoints.Where(p =>
                                p.Subject == "EXPIRY" &&
                                p.MembershipId == MemberId && startDate <= p.IssueDateTime && p.IssueDateTime < endDate).Sum(p => p.ConsumePoints);

                            // Example: carry-over 100, grants 50, consumption 30, expiry 20 gives
                            // 100 remaining.
                            int totalRemains = totalCarryover + totalGrant - totalConsume - totalExpiry;

                            labelPointsCarryOver.Text = totalCarryover.ToString().PadLeft(5);
                            labelPointsGrant.Text = totalGrant.ToString().PadLeft(5);
                            labelPointsConsume.Text = totalConsume.ToString().PadLeft(5);
                            labelPointsExpiry.Text = totalExpiry.ToString().PadLeft(5);
                            labelPointsRemains.Text = totalRemains.ToString().PadLeft(5);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the integer formed by the longest run of digits at the start of the input:
        /// "2023" gives 2023 and "2023年" gives 2023. Zero is accepted, so "0" returns true with 0.
        /// </summary>
        private bool ReadPositiveIntegerFromStart(string input, out int ret)
        {
            // ret stays -1 when the input is empty or starts with a non-digit. A failed TryParse,
            // such as on a digit run too long for int, leaves ret at 0 and returns false.
            ret = -1;
            if (string.IsNullOrEmpty(input)) return false;

            int endIndex = 0;

            // 数字である限り、indexを進める
            while (endIndex < input.Length && Char.IsDigit(input[endIndex]))
            {
                endIndex++;
            }

            // 1文字以上数字があったときのみ、成功扱い
            if (endIndex > 0 && int.TryParse(input.Substring(0, endIndex), out ret))
            {
                return true;
            }

            return false;

        }

        private void comboBoxCalendarTypeFamily01_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handlers ignore changes made while the form is filling its controls, so loading does
            // not mark fields as changed.
            if (Loading) return;

            if (comboBoxCalendarTypeFamily01.SelectedIndex == -1)
                return;

            // The conversion must run first because it sets comboBoxEraFamily01.Visible, which
            // decides below whether the era birthday is compared.
            SharedcomboBoxCalendarType_SelectedIndexChanged(sender, e, comboBoxEraFamily01, textBoxYearFamily01);

            // A null selection is recorded as the Western calendar.
            string calType = comboBoxCalendarTypeFamily01.SelectedItem?.ToString() ?? "西暦";
            currentData.CalendarTypeFamily01 = calType; // ここ追加済

            // 【変更感知】元の暦種別と異なれば、変更マークを表示する
            if (calType != originalData.CalendarTypeFamily01)
                panelChangedBirthdayCalendarTypeFamily01.Visible = true;
            else
                panelChangedBirthdayCalendarTypeFamily01.Visible = false;
            // 生年月日の配慮
            if (comboBoxEraFamily01.Visible)
            {
                // In era mode, the birthday is rebuilt from the current inputs and compared with
                // the loaded value to show or hide the era change marker.
                DateTime birthday = GetBirthdayFamily01();
                panelChangedBirthdayEraFamily01.Visible = birthday != originalData.BirthdayFamily01;
            }
            else
                panelChangedBirthdayEraFamily01.Visible = false;
        }

        private void comboBoxCalendarTypeFamily02_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            if (comboBoxCalendarTypeFamily02.SelectedIndex == -1)
                return;

            // Same order as for family member 1: convert first, then record and compare against
            // originalData.
            SharedcomboBoxCalendarType_SelectedIndexChanged(sender, e, comboBoxEraFamily02, textBoxYearFamily02);

            string calType = comboBoxCalendarTypeFamily02.SelectedItem?.ToString() ?? "西暦";
            currentData.CalendarTypeFamily02 = calType; // ここ追加済

            // 【変更感知】元の暦種別と異なれば、変更マークを表示する
            if (calType != originalData.CalendarTypeFamily02)
                panelChangedBirthdayCalendarTypeFamily02.Visible = true;
            else
                panelChangedBirthdayCalendarTypeFamily02.Visible = false;
            // 生年月日の配慮
            if (comboBoxEraFamily02.Visible)
            {
                DateTime birthday = GetBirthdayFamily02();
                panelChangedBirthdayEraFamily02.Visible = birthday != originalData.BirthdayFamily02;
            }
            else
                panelChangedBirthdayEraFamily02.Visible = false;
        }

        private void comboBoxCalendarTypeFamily03_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            if (comboBoxCalendarTypeFamily03.SelectedIndex == -1)
                return;

            // Same order as for family member 1: convert first, then record and compare against
            // originalData.
            SharedcomboBoxCalendarType_SelectedIndexChanged(sender, e, comboBoxEraFamily03, textBoxYearFamily03);

            string calType = comboBoxCalendarTypeFamily03.SelectedItem?.ToString() ?? "西暦";
            currentData.CalendarTypeFamily03 = calType; // ここ追加済

            // 【変更感知】元の暦種別と異なれば、変更マークを表示する
            if (calType != originalData.CalendarTypeFamily03)
                panelChangedBirthdayCalendarTypeFamily03.Visible = true;
            else
                panelChangedBirthdayCalendarTypeFamily03.Visible = false;
            // 生年月日の配慮
            if (comboBoxEraFamily03.Visible)
            {
                DateTime birthday = GetBirthdayFamily03();
                panelChangedBirthdayEraFamily03.Visible = birthday != originalData.BirthdayFamily03;
            }
            else
                panelChangedBirthdayEraFamily03.Visible = false;
        }

        /// <summary>
        /// Converts the year text box in place when the calendar type changes, and shows the era
        /// combo only in Japanese-era mode. A failed parse leaves both controls as they were.
        /// </summary>
        private void SharedcomboBoxCalendarType_SelectedIndexChanged(object? sender, EventArgs e, ComboBox comboBoxEra, TextBox textBoxYear)
        {
            if (sender is ComboBox senderCb)
            {
                if (senderCb.SelectedItem == null)
                {
                    comboBoxEra.Visible = false;
                }
                else
                {
                    // A ja-JP culture with JapaneseCalendar makes the "gg" and "yy" formats
                    // produce the era name and the year within that era.
                    System.Globalization.JapaneseCalendar japaneseCalendar = new();
                    System.Globalization.CultureInfo culture = new("ja-JP");
                    culture.DateTimeFormat.Calendar = japaneseCalendar;

                    if (senderCb.SelectedItem.ToString() is "和暦")
                    {
                        // 入力年をもとにして、和暦の元号作成
                        // 年は4桁に満たない場合があるので、0埋めさせる必要あり。
                        string dateString = textBoxYear.Text.PadLeft(4, '0') + "/12/31";
                        // 西暦年/12/31で判定する。平成から令和に変更した時代は2019年5月1日からである。
                        bool success = DateTime.TryParseExact(
                            dateString, // s に含まれている可能性のある数値の文字列の表現に対応する文字列
                            "yyyy/MM/dd", // s に必要な形式を定義する書式指定文字列
                            System.Globalization.CultureInfo.InvariantCulture, // s についての書式設定情報を提供するカルチャ固有の書式情報
                            System.Globalization.DateTimeStyles.None, // s で使用できる変換スタイル
                            out DateTime parsedDate);// このメソッドの戻り時に、s に含まれている日付と時刻を表す DateTime 値、または変換に失敗した場合は MinValue を含みます。この引数は初期化せずに渡されます。

                        if (success)
                        {
                            // 元号部分を新しいDateTimeFormatの情報を使って作成
                            string era = parsedDate.ToString("gg", culture);
                            // 年部分を新しいDateTimeFormatの情報を使って作成(呼応する元号に変換される)
                            string wayear = parsedDate.ToString("yy", culture);

                            // Clearing the selection and the text first turns each assignment into
                            // a real change, so change handlers fire even when the value is the
                            // same.
                            comboBoxEra.SelectedIndex = -1;
                            comboBoxEra.SelectedItem = era;
                            textBoxYear.Text = string.Empty;
                            textBoxYear.Text = wayear;
                            comboBoxEra.Visible = true;
                        }
                    }
                    else
                    {
                        // Without a selected era, no Western year can be rebuilt, so the controls
                        // are left unchanged.
                        if (comboBoxEra.SelectedItem == null)
                            return;

                        // 元号と年をもとにして、西暦年を作成
                        string dateString = comboBoxEra.SelectedItem.ToString() + textBoxYear.Text.PadLeft(2, '0') + "年12月31日";
                        // Example: Reiwa with year "5" becomes the Reiwa era + "05年12月31日", which
                        // parses to 2023 and is written as "2023".
                        bool success = DateTime.TryParseExact(
                            dateString, // s に含まれている可能性のある数値の文字列の表現に対応する文字列
                            "ggyy年MM月dd日", // s に必要な形式を定義する書式指定文字列
                            culture, // s についての書式設定情報を提供するカルチャ固有の書式情報
                            System.Globalization.DateTimeStyles.None, // s で使用できる変換スタイル
                            out DateTime parsedDate);// このメソッドの戻り時に、s に含まれている日付と時刻を表す DateTime 値、または変換に失敗した場合は MinValue を含みます。この引数は初期化せずに渡されます。
                        if (success)
                        {
                            textBoxYear.Text = string.Empty;
                            // Writing the year as four digits ("D4") keeps the same padded form
                            // the Japanese-era branch reads.
                            textBoxYear.Text = parsedDate.Year.ToString("D4");
                            comboBoxEra.Visible = false;
                        }
                    }
                }
            }
        }

        private void comboBoxCalendarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;

            if (comboBoxCalendarType.SelectedIndex == -1)
                return;

            SharedcomboBoxCalendarType_SelectedIndexChanged(sender, e, comboBoxEra, textBoxYear);

            // A null selection is recorded as the Western calendar.
            string calType = comboBoxCalendarType.SelectedItem?.ToString() ?? "西暦";
            currentData.CalendarType = calType; // ここ追加済

            // 【変更感知】元の暦種別と異なれば、変更マークを表示する
            if (calType != originalData.CalendarType)
                panelChangedBirthdayCalendarType.Visible = true;
            else
                panelChangedBirthdayCalendarType.Visible = false;
            // 生年月日の配慮
            if (comboBoxEra.Visible)
            {
                // The era birthday is compared only when the era combo is visible after the
                // conversion above.
                DateTime birthday = GetBirthday();
                panelChangedBirthdayEra.Visible = birthday != originalData.Birthday;
            }
            else
                panelChangedBirthdayEra.Visible = false;
        }

        /// <summary>
        /// Closes every drop-down on the form so none stays open while the form is locked.
        /// </summary>
        public override void Locking()
        {
            // ドロップダウンを開かせない
            comboBoxCalendarType.DroppedDown = false;
            comboBoxEra.DroppedDown = false;
            comboBoxRelationshipFamily01.DroppedDown = false;
            comboBoxCalendarTypeFamily01.DroppedDown = false;
            comboBoxEraFamily01.DroppedDown = false;
            comboBoxRelationshipFamily02.DroppedDown = false;
            comboBoxCalendarTypeFamily02.DroppedDown = false;
            comboBoxEraFamily02.DroppedDown = false;
            comboBoxRelationshipFamily03.DroppedDown = false;
            comboBoxCalendarTypeFamily03.DroppedDown = false;
            comboBoxEraFamily03.DroppedDown = false;
            comboBoxFiscalYear.DroppedDown = false;
        }

        public override void Unlocking()
        {
        }

        private void ControlNoScrollWhileFocus_Enter(object sender, EventArgs e)
        {
            // Turning off AutoScrollControlIntoView keeps the flow panel from jumping when a
            // control gets focus; Leave turns it back on.
            flowLayoutPanel1.AutoScrollControlIntoView = false;
        }

        private void ControlNoScrollWhileFocus_Leave(object sender, EventArgs e)
        {
            flowLayoutPanel1.AutoScrollControlIntoView = true;
        }

        private void buttonPostalToAddress_Click(object sender, EventArgs e)
        {
            string postalCode = textBoxPostalCode.Text;
            // The result always replaces the residence text, including the not-found message.
            textBoxResidence.Text = GetAddressFromPostalCode(postalCode);
        }

        /// <summary>
        /// Scans the embedded CSV resource line by line and returns the first match. The postal
        /// code is compared with field 2, and fields 6 to 8 are joined into one address.
        /// </summary>
        private static string GetAddressFromPostalCode(string postalCode)
        {
            string ret = string.Empty;

            // 空白とハイフンを取り除く
            postalCode = postalCode.Replace(" ", "");
            // Spaces and hyphens are removed so "100-0001" and "1000001" match the same row.
            postalCode = postalCode.Replace("-", "");

            using (StringReader reader = new(Properties.Resources.utf_ken_all))
            {
                string? line;
                while ((line = reader.ReadLine()) != null)
                {
                    // utf_ken_all.csvは全項目引用符に囲まれているので、分割後に引用符を取り除く
                    string[] columns = line.Split(',');
                    // A line that does not split into exactly 15 fields is skipped. Quotes are
                    // stripped only after splitting on commas.
                    if (columns.Length == 15 && columns[2].Trim('"') == postalCode)
                    {
                        ret = columns[6].Trim('"') + columns[7].Trim('"') + columns[8].Trim('"');
                        return ret;
                    }
                }
            }

            return "住所が見つかりませんでした";
        }

        private void textBoxPostalCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed input is limited to digits and control keys such as Backspace. Text that
            // arrives another way is not filtered here.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}

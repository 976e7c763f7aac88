/*
 * Saves the edits made on the member detail form and tracks which fields differ from the loaded
 * values. The change handlers copy each control's value into currentData and compare it with
 * originalData, marking a differing control with the edited colour or a visible panel. They ignore
 * events while Loading is true, so filling the controls does not count as an edit. SaveChanges
 * reads the controls again, validates them in a fixed order and copies them onto the member's
 * Memberships row, then commits. After a successful commit it makes currentData the new
 * originalData, so later comparisons start from what was just saved.
 */
using CsvHelper;
using System.Drawing;
using System.Linq.Expressions;
using PCSC.Iso7816;

namespace SolmeLor
{
    public partial class FormMemberDetail
    {
        /// <summary>
        /// Validates the form field by field and copies each value onto the tracked record in
        /// order; the first failing check shows its own dialog and jumps to ERROREND, so nothing is
        /// written, because db.SaveChanges is only reached after every check has passed. A record
        /// that is gone or marked Invalid fails the same way.
        /// </summary>
        protected override bool SaveChanges()
        {

            // Every exception thrown anywhere below, including one from the final commit, is
            // caught by the catch block and turned into a false result.
            try
            {
                // Each save uses its own context for one call. Jumping to ERROREND leaves this
                // using block, which disposes the context along with any edits already copied onto
                // record.
                using (var db = new YourDBContext())
                {
                    // Only rows not marked Invalid count, so a member marked Invalid is treated
                    // exactly like a missing one: nothing is written and the save fails.
                    var queryable = db.Memberships.Where(p => p.MemberId == this.MemberId && p.Invalid == false);
                    // Any and the later First run the same filter. If more than one valid row
                    // shares the MemberId, First takes one of them with no ordering given, and the
                    // others are left untouched.
                    if (queryable.Any() == false)
                    {
                        // 見つからなければ更新しない
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("保存に失敗しました", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error));
                        // The jump leaves the using block, so the context is disposed before false
                        // is returned.
                        goto ERROREND;
                    }
                    // ここより下は、見つかった場合のみ

                    var record = queryable.First();

                    // カードIDが読み取れていれば更新
                    if(CardIdBuffer.Length > 0)
                    {
                        // With an empty buffer the stored CardId stays as it was, so a save
                        // without a card read never clears an existing card.
                        record.CardId = CardIdBuffer;
                    }

                    // 漢字氏名の更新
                    record.NameKanji = textBoxNameKanji.Text;

                    // ふりがなの更新
                    if (textBoxNameRubi.Text.Length > 0
                        && System.Text.RegularExpressions.Regex.IsMatch(textBoxNameRubi.Text, @"^[\p{IsHiragana}\p{IsKatakana}\u30FB\u30FC\u30A0\s　]*$") == false)
                    {
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("ふりがなは、ひらがな・カタカナで記入してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }
                    // Reached only when the reading is empty or passed the pattern.
                    record.NameRubi = textBoxNameRubi.Text;

                    // ランクの更新
                    record.Rank = Convert.ToInt32(numericUpDownRank.Value);

                    // 電話番号の更新（バリデーション付き）
                    string phoneNumber = textBoxPhoneNumber.Text;
                    // The phone number is stored exactly as typed. Nothing here strips separators,
                    // so IsValidPhoneNumber alone decides whether the save continues.
                    if (IsValidPhoneNumber(phoneNumber))
                    {
                        record.PhoneNumber = phoneNumber;
                    }
                    else
                    {
                        // This is the first failing check, so no field after it is copied onto
                        // record.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("電話番号を市外局番入りで入力してください\n10桁または11桁の数字になります\nハイフン等のセパレーターは不要です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // メールアドレスの更新
                    if (IsValidMailAddress(textBoxEmail.Text))
                    {
                        // Like the phone number, the address is stored as typed once
                        // IsValidMailAddress accepts it.
                        record.Email = textBoxEmail.Text;
                    }
                    else
                    {
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("メールアドレスを正しく入力してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // The flag starts as true and is cleared only by a successful parse. A missing
                    // calendar selection, a missing era selection or unparseable text all fall
                    // through to the error below.
                    bool isInvajidBirthDay = true;
                    // The same variable is reused later as the out target for the join date.
                    DateTime birthday;

                    // カレンダータイプよって誕生日をParseするする方法が違うので、ここで分岐する
                    if (comboBoxCalendarType.SelectedItem != null)
                    {
                        // A null from ToString falls back to the Gregorian name. Any other item
                        // text, not only an era calendar name, takes the Japanese-calendar branch.
                        string calenderTypeName = comboBoxCalendarType.SelectedItem.ToString() ?? "西暦";
                        if (calenderTypeName == "西暦")
                        {
                            // Month and day are padded to two digits and the year to four. Year
                            // "1985", month "3" and day "7" become "1985/03/07" and parse. An
                            // empty year becomes "0000", which DateTime cannot hold, so the parse
                            // fails. Padding never shortens a value, so a three-digit month stays
                            // three digits and fails MM.
                            if (DateTime.TryParseExact(
                                $"{textBoxYear.Text.PadLeft(4, '0')}/{textBoxMonth.Text.PadLeft(2, '0')}/{textBoxDay.Text.PadLeft(2, '0')}",
                                "yyyy/MM/dd",
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Globalization.DateTimeStyles.None,
                                out birthday))
                            {
                                // The calendar name is written only together with a successfully
                                // parsed date, so the two fields are updated as a pair.
                                record.CalendarType = calenderTypeName;
                                record.Birthday = birthday;
                                isInvajidBirthDay = false;
                            }
                        }
                        else
                        {
                            // The ja-JP culture is given the Japanese calendar so that "gg"
                            // matches an era name and "yy" is read as the year within that era,
                            // not a Gregorian year.
                            var jc = new System.Globalization.JapaneseCalendar();
                            var ci = new System.Globalization.CultureInfo("ja-JP");
                            ci.DateTimeFormat.Calendar = jc;

                            // With no era selected the flag stays true and the save stops at the
                            // birthday error.
                            if (comboBoxEra.SelectedItem != null)
                            {
                                // Suppose the era item's text is 昭和, with year "60", month "3" and
                                // day "7". They are joined into "昭和60年03月07日", which this culture
                                // maps to 1985-03-07. Only the year is padded to two digits here,
                                // so a three-digit era year cannot match yy.
                                if (DateTime.TryParseExact(
                                    $"{comboBoxEra.SelectedItem.ToString()!}{textBoxYear.Text.PadLeft(2, '0')}年{textBoxMonth.Text.PadLeft(2, '0')}月{textBoxDay.Text.PadLeft(2, '0')}日",
                                    "ggyy年MM月dd日",
                                    ci,
                                    System.Globalization.DateTimeStyles.None,
                                    out birthday))
                                {
                                    // Birthday always holds an ordinary DateTime. The calendar the
                                    // user chose is recorded only by the name in CalendarType.
                                    record.Birthday = birthday;
                                    record.CalendarType = calenderTypeName;
                                    isInvajidBirthDay = false;
                                }
                            }
                        }
                    }

                    // A birthday is required: the save cannot pass this point without a date that
                    // parses under the chosen calendar.
                    if (isInvajidBirthDay == true)
                    {
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("誕生日が正しくありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // 入会日の更新
                    if (DateTime.TryParseExact(
                    $"{textBoxJoinYear.Text.PadLeft(4, '0')}/{textBoxJoinMonth.Text.PadLeft(2, '0')}/{textBoxJoinDay.Text.PadLeft(2, '0')}",
                    "yyyy/MM/dd",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out birthday))
                    {
                        // The join date is always parsed as Gregorian yyyy/MM/dd, whatever
                        // calendar the birthday used, and it reuses the birthday variable as its
                        // out target.
                        record.Joinday = birthday;
                    }
                    else
                    {
                        // Fields checked after this one, such as the postal code and the family
                        // entries, keep their stored values because nothing is committed.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("入会日が正しくありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // 郵便番号の更新
                    string postalCode = textBoxPostalCode.Text;
                    // The postal code is stored as typed, so IsValidPostalCode decides alone
                    // whether the save continues.
                    if (IsValidPostalCode(postalCode))
                    {
                        // Only a postal code that IsValidPostalCode accepted is copied onto the
                        // record.
                        record.PostalCode = postalCode;
                    }
                    else
                    {
                        // As with the earlier checks, every later assignment is skipped.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("郵便番号は全7桁で入力してください\nハイフン等のセパレーターは不要です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // 性別の更新
                    record.Gender =
                        this.radioButtonWoman.Checked ? Membership.eGender.Woman :
                        this.radioButtonMan.Checked ? Membership.eGender.Man :
                        Membership.eGender.Others;

                    // 住所の更新
                    record.Residence = textBoxResidence.Text;

                    // 備考の更新
                    record.Biko = textBoxBiko.Text;

                    // 更新日
                    var clock = TestClock.GetClock();
                    // The update time is stamped from the clock returned by TestClock.GetClock()
                    // before the family checks run. A later failure discards it along with
                    // everything else.
                    record.UpdateDateTime = clock.Now;

                    // 家族1

                    // 家族1の氏名（漢字）の更新
                    record.NameKanjiFamily01 = textBoxNameKanjiFamily01.Text;

                    // 家族1の氏名（ふりがな）の更新
                    if (textBoxNameRubiFamily01.Text.Length > 0
                        && System.Text.RegularExpressions.Regex.IsMatch(textBoxNameRubiFamily01.Text, @"^[\p{IsHiragana}\p{IsKatakana}\u30FB\u30FC\u30A0\s　]*$") == false)
                    {
                        // The first family entry's reading follows the same kana-only rule as the
                        // member's own reading, with a message prefixed by the entry label.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("家族1\nふりがなは、ひらがな・カタカナで記入してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }
                    // Reached only when the first family entry's reading is empty or valid.
                    record.NameRubiFamily01 = textBoxNameRubiFamily01.Text;

                    // 家族1の誕生日
                    isInvajidBirthDay = true;

                    // カレンダータイプよって誕生日をParseするする方法が違うので、ここで分岐する
                    if (comboBoxCalendarTypeFamily01.SelectedItem != null)
                    {
                        // Each family entry has its own calendar and era combo boxes, parsed
                        // independently of the member's own choice.
                        string calenderTypeName = comboBoxCalendarTypeFamily01.SelectedItem.ToString() ?? "西暦";
                        if (calenderTypeName == "西暦")
                        {
                            // The same padded Gregorian parse as the member's birthday, using the
                            // first family entry's text boxes.
                            if (DateTime.TryParseExact(
                                $"{textBoxYearFamily01.Text.PadLeft(4, '0')}/{textBoxMonthFamily01.Text.PadLeft(2, '0')}/{textBoxDayFamily01.Text.PadLeft(2, '0')}",
                                "yyyy/MM/dd",
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Globalization.DateTimeStyles.None,
                                out birthday))
                            {
                                // The calendar name is again written only when its date parsed.
                                record.CalendarTypeFamily01 = calenderTypeName;
                                record.BirthdayFamily01 = birthday;
                                isInvajidBirthDay = false;
                            }
                        }
                        else
                        {
                            // A fresh culture configured like the member's era branch, so the era
                            // name and era-relative year resolve the same way.
                            var jc = new System.Globalization.JapaneseCalendar();
                            var ci = new System.Globalization.CultureInfo("ja-JP");
                            ci.DateTimeFormat.Calendar = jc;

                            // With no era chosen for this entry, the save fails at the check
                            // below.
                            if (comboBoxEraFamily01.SelectedItem != null)
                            {
                                // The composed string follows the same "ggyy年MM月dd日" shape as the
                                // member's era date.
                                if (DateTime.TryParseExact(
                                    $"{comboBoxEraFamily01.SelectedItem.ToString()!}{textBoxYearFamily01.Text.PadLeft(2, '0')}年{textBoxMonthFamily01.Text.PadLeft(2, '0')}月{textBoxDayFamily01.Text.PadLeft(2, '0')}日",
                                    "ggyy年MM月dd日",
                                    ci,
                                    System.Globalization.DateTimeStyles.None,
                                    out birthday))
                                {
                                    // Both fields are written only after a successful parse.
                                    record.BirthdayFamily01 = birthday;
                                    record.CalendarTypeFamily01 = calenderTypeName;
                                    isInvajidBirthDay = false;
                                }
                            }
                        }
                    }

                    // This check runs for every save, so the first family entry needs a parseable
                    // birthday even when the rest of that entry is left blank.
                    if (isInvajidBirthDay == true)
                    {
                        // The failure dialog is prefixed with the entry label so the user can tell
                        // which block failed.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("家族1\n誕生日が正しくありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // 性別の更新
                    record.GenderFamily01 =
                        this.radioButtonWomanFamily01.Checked ? Membership.eGender.Woman :
                        this.radioButtonManFamily01.Checked ? Membership.eGender.Man :
                        Membership.eGender.Others;

                    // 続柄の更新
                    switch (this.comboBoxRelationshipFamily01.SelectedItem as string)
                    {
                        // The item is read with 'as string'. A null selection, a non-string item
                        // or any text not listed below falls to default and leaves the stored
                        // relationship unchanged.
                        case "子":
                            // The relationship is mapped from the item's display text, so the
                            // labels must match these strings exactly.
                            record.RelationshipFamily01 = Membership.eRelationship.Children;
                            break;

                        case "配偶者":
                            record.RelationshipFamily01 = Membership.eRelationship.Spouse;
                            break;

                        case "祖父母":
                            record.RelationshipFamily01 = Membership.eRelationship.GrandParents;
                            break;

                        case "その他":
                            record.RelationshipFamily01 = Membership.eRelationship.Others;
                            break;

                        // Unmatched selections make no change to RelationshipFamily01.
                        default:
                            break;
                    }

                    // 家族2
                    // 家族2の氏名（漢字）の更新
                    record.NameKanjiFamily02 = textBoxNameKanjiFamily02.Text;

                    // 家族2の氏名（ふりがな）の更新
                    if (textBoxNameRubiFamily02.Text.Length > 0
                        && System.Text.RegularExpressions.Regex.IsMatch(textBoxNameRubiFamily02.Text, @"^[\p{IsHiragana}\p{IsKatakana}\u30FB\u30FC\u30A0\s　]*$") == false)
                    {
                        // The second family entry's reading uses the same kana pattern and
                        // empty-allowed rule.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("家族2\nふりがなは、ひらがな・カタカナで記入してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }
                    // Stored only when the reading passed.
                    record.NameRubiFamily02 = textBoxNameRubiFamily02.Text;

                    // 家族2の誕生日
                    isInvajidBirthDay = true;

                    // カレンダータイプよって誕生日をParseするする方法が違うので、ここで分岐する
                    if (comboBoxCalendarTypeFamily02.SelectedItem != null)
                    {
                        // The second family entry reads its own calendar combo box, defaulting to
                        // Gregorian on a null string.
                        string calenderTypeName = comboBoxCalendarTypeFamily02.SelectedItem.ToString() ?? "西暦";
                        if (calenderTypeName == "西暦")
                        {
                            // Gregorian path for the second family entry, with the same padding
                            // and format as above.
                            if (DateTime.TryParseExact(
                                $"{textBoxYearFamily02.Text.PadLeft(4, '0')}/{textBoxMonthFamily02.Text.PadLeft(2, '0')}/{textBoxDayFamily02.Text.PadLeft(2, '0')}",
                                "yyyy/MM/dd",
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Globalization.DateTimeStyles.None,
                                out birthday))
                            {
                                // Calendar name and date are written together on success.
                                record.CalendarTypeFamily02 = calenderTypeName;
                                record.BirthdayFamily02 = birthday;
                                isInvajidBirthDay = false;
                            }
                        }
                        else
                        {
                            // Japanese-calendar culture for the second family entry's era parse.
                            var jc = new System.Globalization.JapaneseCalendar();
                            var ci = new System.Globalization.CultureInfo("ja-JP");
                            ci.DateTimeFormat.Calendar = jc;

                            // A missing era selection leaves the flag set and fails the save.
                            if (comboBoxEraFamily02.SelectedItem != null)
                            {
                                // The era, year, month and day for the second family entry are
                                // composed into the same pattern as before.
                                if (DateTime.TryParseExact(
                                    $"{comboBoxEraFamily02.SelectedItem.ToString()!}{textBoxYearFamily02.Text.PadLeft(2, '0')}年{textBoxMonthFamily02.Text.PadLeft(2, '0')}月{textBoxDayFamily02.Text.PadLeft(2, '0')}日",
                                    "ggyy年MM月dd日",
                                    ci,
                                    System.Globalization.DateTimeStyles.None,
                                    out birthday))
                                {
                                    // Written only on a successful era parse.
                                    record.BirthdayFamily02 = birthday;
                                    record.CalendarTypeFamily02 = calenderTypeName;
                                    isInvajidBirthDay = false;
                                }
                            }
                        }
                    }

                    // The second family entry's birthday is required just like the first.
                    if (isInvajidBirthDay == true)
                    {
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("家族2\n誕生日が正しくありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // The first checked button wins. With neither Woman nor Man checked, Others is
                    // stored, even when no button is checked.
                    record.GenderFamily02 =
                        this.radioButtonWomanFamily02.Checked ? Membership.eGender.Woman :
                        this.radioButtonManFamily02.Checked ? Membership.eGender.Man :
                        Membership.eGender.Others;

                    // 続柄の更新
                    switch (this.comboBoxRelationshipFamily02.SelectedItem as string)
                    {
                        // The same label-to-value mapping as the first family entry.
                        case "子":
                            record.RelationshipFamily02 = Membership.eRelationship.Children;
                            break;

                        case "配偶者":
                            record.RelationshipFamily02 = Membership.eRelationship.Spouse;
                            break;

                        case "祖父母":
                            record.RelationshipFamily02 = Membership.eRelationship.GrandParents;
                            break;

                        case "その他":
                            record.RelationshipFamily02 = Membership.eRelationship.Others;
                            break;

                        // Anything else keeps the stored RelationshipFamily02.
                        default:
                            break;
                    }



                    // 家族3
                    // 家族3の氏名（漢字）の更新
                    record.NameKanjiFamily03 = textBoxNameKanjiFamily03.Text;

                    // 家族3の氏名（ふりがな）の更新
                    if (textBoxNameRubiFamily03.Text.Length > 0
                        && System.Text.RegularExpressions.Regex.IsMatch(textBoxNameRubiFamily03.Text, @"^[\p{IsHiragana}\p{IsKatakana}\u30FB\u30FC\u30A0\s　]*$") == false)
                    {
                        // The third family entry's reading goes through the same kana check.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("家族3\nふりがなは、ひらがな・カタカナで記入してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }
                    // Stored only after the check above.
                    record.NameRubiFamily03 = textBoxNameRubiFamily03.Text;

                    // 家族3の誕生日
                    isInvajidBirthDay = true;

                    // カレンダータイプよって誕生日をParseするする方法が違うので、ここで分岐する
                    if (comboBoxCalendarTypeFamily03.SelectedItem != null)
                    {
                        // The third family entry's calendar choice decides which parse runs.
                        string calenderTypeName = comboBoxCalendarTypeFamily03.SelectedItem.ToString() ?? "西暦";
                        if (calenderTypeName == "西暦")
                        {
                            // Gregorian parse for the third family entry.
                            if (DateTime.TryParseExact(
                                $"{textBoxYearFamily03.Text.PadLeft(4, '0')}/{textBoxMonthFamily03.Text.PadLeft(2, '0')}/{textBoxDayFamily03.Text.PadLeft(2, '0')}",
                                "yyyy/MM/dd",
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Globalization.DateTimeStyles.None,
                                out birthday))
                            {
                                // Calendar name and date are set as a pair.
                                record.CalendarTypeFamily03 = calenderTypeName;
                                record.BirthdayFamily03 = birthday;
                                isInvajidBirthDay = false;
                            }
                        }
                        else
                        {
                            // Culture with the Japanese calendar for the third family entry's era
                            // parse.
                            var jc = new System.Globalization.JapaneseCalendar();
                            var ci = new System.Globalization.CultureInfo("ja-JP");
                            ci.DateTimeFormat.Calendar = jc;

                            // Without an era the flag stays true.
                            if (comboBoxEraFamily03.SelectedItem != null)
                            {
                                // Composed and parsed the same way as the other era dates.
                                if (DateTime.TryParseExact(
                                    $"{comboBoxEraFamily03.SelectedItem.ToString()!}{textBoxYearFamily03.Text.PadLeft(2, '0')}年{textBoxMonthFamily03.Text.PadLeft(2, '0')}月{textBoxDayFamily03.Text.PadLeft(2, '0')}日",
                                    "ggyy年MM月dd日",
                                    ci,
                                    System.Globalization.DateTimeStyles.None,
                                    out birthday))
                                {
                                    // Set only when the era date parsed.
                                    record.BirthdayFamily03 = birthday;
                                    record.CalendarTypeFamily03 = calenderTypeName;
                                    isInvajidBirthDay = false;
                                }
                            }
                        }
                    }

                    // The last required birthday. Passing it leads straight to the commit after
                    // the relationship mapping.
                    if (isInvajidBirthDay == true)
                    {
                        // The last possible validation failure before the commit.
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("家族3\n誕生日が正しくありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                        goto ERROREND;
                    }

                    // 性別の更新
                    record.GenderFamily03 =
                        this.radioButtonWomanFamily03.Checked ? Membership.eGender.Woman :
                        this.radioButtonManFamily03.Checked ? Membership.eGender.Man :
                        Membership.eGender.Others;

                    // 続柄の更新
                    switch (this.comboBoxRelationshipFamily03.SelectedItem as string)
                    {
                        // The third family entry maps its relationship labels exactly as the other
                        // two entries do.
                        case "子":
                            record.RelationshipFamily03 = Membership.eRelationship.Children;
                            break;

                        case "配偶者":
                            record.RelationshipFamily03 = Membership.eRelationship.Spouse;
                            break;

                        case "祖父母":
                            record.RelationshipFamily03 = Membership.eRelationship.GrandParents;
                            break;

                        case "その他":
                            record.RelationshipFamily03 = Membership.eRelationship.Others;
                            break;

                        // Unlisted or missing selections leave RelationshipFamily03 as stored.
                        default:
                            break;
                    }

                // Reached after all checks pass.
                END:
                    // 変更をコミット
                    db.SaveChanges();

                }

                // 変更後の内容をバックアップ
                originalData = (Membership)currentData.Clone();

                // 変更有りの表示を削除
                ClearChangeIndicators();

                // The success dialog is shown only after the commit, the baseline update and the
                // indicator reset have all finished.
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("保存に成功しました", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information));

                // True is returned only on this path, after db.SaveChanges completed without
                // throwing.
                return true;
            }
            catch
            {
                // Any exception, whether from the query, the parsing setup or the commit, shows
                // the generic failure dialog. The baseline and change indicators are left as they
                // were.
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("保存に失敗しました", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error));
                // Jumping out of a catch block is allowed, so both failure routes share the single
                // false return.
                goto ERROREND;
            }


        // Every validation failure and every caught exception ends here. originalData and the
        // change indicators are not touched, so the form still shows its unsaved edits.
        ERROREND:
            return false;


        }

        /// <summary>
        /// Rank is a numeric control, so a changed value is flagged by showing a panel beside it
        /// rather than by recolouring text.
        /// </summary>
        private void numericUpDownRank_ValueChanged(object sender, EventArgs e)
        {
            // While the form is being filled, Loading is true and the new value is neither
            // recorded nor flagged.
            if (this.Loading == true)
            {
                return;
            }

            // Convert.ToInt32 on the control's decimal value rounds to the nearest integer, with
            // halves going to the even neighbour.
            int rank = Convert.ToInt32(this.numericUpDownRank.Value);

            this.currentData.Rank = rank;

            // Flagging depends only on the comparison with originalData, so setting the value back
            // to the loaded rank hides the panel again.
            if (rank != this.originalData.Rank)
            {
                this.panelChangednumericUpDownRank.Visible = true;
            }
            else
            {
                this.panelChangednumericUpDownRank.Visible = false;
            }
        }

        /// <summary>
        /// The first of the text handlers: each copies the box into currentData and recolours the
        /// box while it differs from originalData.
        /// </summary>
        private void textBoxNameKanji_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            // currentData is updated on every keystroke, so it always reflects the latest text,
            // whether or not it differs.
            this.currentData.NameKanji = this.textBoxNameKanji.Text;
            if (this.textBoxNameKanji.Text != this.originalData.NameKanji)
            {
                // The edited colour comes from Program.ColorMode, so it follows the current colour
                // mode.
                this.textBoxNameKanji.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                // Setting ForeColor to Color.Empty makes the box take its colour from its parent
                // again, which undoes the highlight.
                this.textBoxNameKanji.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// Same pattern for the reading. The kana check runs only when saving, not here.
        /// </summary>
        private void textBoxNameRubi_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            this.currentData.NameRubi = this.textBoxNameRubi.Text;
            if (this.textBoxNameRubi.Text != this.originalData.NameRubi)
            {
                this.textBoxNameRubi.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxNameRubi.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// The phone number is compared as raw text, so adding a hyphen counts as a change even if
        /// the digits are the same.
        /// </summary>
        private void textBoxPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            this.currentData.PhoneNumber = this.textBoxPhoneNumber.Text;
            if (this.textBoxPhoneNumber.Text != this.originalData.PhoneNumber)
            {
                this.textBoxPhoneNumber.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxPhoneNumber.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// The email text is tracked and compared the same way. Validation waits for SaveChanges.
        /// </summary>
        private void textBoxEmail_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            this.currentData.Email = this.textBoxEmail.Text;
            if (this.textBoxEmail.Text != this.originalData.Email)
            {
                this.textBoxEmail.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxEmail.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// The postal code is tracked as raw text. Its length and format are checked only when
        /// saving.
        /// </summary>
        private void textBoxPostalCode_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            this.currentData.PostalCode = this.textBoxPostalCode.Text;
            if (this.textBoxPostalCode.Text != this.originalData.PostalCode)
            {
                this.textBoxPostalCode.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxPostalCode.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// The address text is copied and compared with no validation at any point.
        /// </summary>
        private void textBoxResidence_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            this.currentData.Residence = this.textBoxResidence.Text;
            if (this.textBoxResidence.Text != this.originalData.Residence)
            {
                this.textBoxResidence.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxResidence.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// All three birthday boxes build one date through GetBirthday, so an edit to any of them
        /// updates currentData.Birthday as a whole.
        /// </summary>
        private void textBoxYear_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }


            // An empty year box is skipped before calling GetBirthday, so clearing the year to
            // retype it does not update currentData or the colour. The month and day handlers have
            // no such guard.
            if (this.textBoxYear.Text == "")
            {
                return;
            }

            // The combined date is compared as a DateTime, so retyping "3" as "03" counts as no
            // change if it yields the same date.
            DateTime dt = this.GetBirthday();

            this.currentData.Birthday = dt;
            if (dt != this.originalData.Birthday)
            {
                this.textBoxYear.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxYear.ForeColor = Color.Empty;
            }

            // The era panel is shown only while the era combo box is visible, and only when the
            // date differs. Otherwise it is hidden.
            if (this.comboBoxEra.Visible == true)
            {
                this.panelChangedBirthdayEra.Visible = (dt != this.originalData.Birthday);
            }
            else
            {
                this.panelChangedBirthdayEra.Visible = false;
            }
        }

        /// <summary>
        /// The month edit recomputes the whole birthday but recolours only the month box.
        /// </summary>
        private void textBoxMonth_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            DateTime dt = this.GetBirthday();

            this.currentData.Birthday = dt;
            if (dt != this.originalData.Birthday)
            {
                this.textBoxMonth.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxMonth.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// Same as the month handler, recolouring only the day box.
        /// </summary>
        private void textBoxDay_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            DateTime dt = this.GetBirthday();

            this.currentData.Birthday = dt;
            if (dt != this.originalData.Birthday)
            {
                this.textBoxDay.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxDay.ForeColor = Color.Empty;
            }
        }


        /// <summary>
        /// CheckedChanged fires both on the button being unchecked and on the one being checked.
        /// Each gender handler acts only for its own newly checked button, so one click records the
        /// gender once.
        /// </summary>
        private void radioButtonWoman_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }


            Membership.eGender gender = Membership.eGender.Others;

            // The branch that returns is the unchecking event. The button that became checked
            // raises its own event.
            if (this.radioButtonWoman.Checked)
            {
                gender = Membership.eGender.Woman;
            }
            else
            {
                return;
            }

            this.currentData.Gender = gender;

            if (gender != this.originalData.Gender)
            {
                // Gender is a single value, so all three buttons are coloured together, whichever
                // one was clicked.
                this.radioButtonWoman.ForeColor = Program.ColorMode.GetEditedColor();
                this.radioButtonMan.ForeColor = Program.ColorMode.GetEditedColor();
                this.radioButtonOthers.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.radioButtonWoman.ForeColor = Color.Empty;
                this.radioButtonMan.ForeColor = Color.Empty;
                this.radioButtonOthers.ForeColor = Color.Empty;
            }
        }
        /// <summary>
        /// The Man button's handler, with the same unchecked-return rule and the same three-button
        /// recolouring.
        /// </summary>
        private void radioButtonMan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            Membership.eGender gender = Membership.eGender.Others;

            if (this.radioButtonMan.Checked)
            {
                gender = Membership.eGender.Man;
            }
            else
            {
                return;
            }

            this.currentData.Gender = gender;

            if (gender != this.originalData.Gender)
            {
                this.radioButtonWoman.ForeColor = Program.ColorMode.GetEditedColor();
                this.radioButtonMan.ForeColor = Program.ColorMode.GetEditedColor();
                this.radioButtonOthers.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.radioButtonWoman.ForeColor = Color.Empty;
                this.radioButtonMan.ForeColor = Color.Empty;
                this.radioButtonOthers.ForeColor = Color.Empty;
            }
        }
        /// <summary>
        /// The Others button's handler. Others is already the initial value, so the check only
        /// decides whether to return.
        /// </summary>
        private void radioButtonOthers_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            Membership.eGender gender = Membership.eGender.Others;

            // The assignment repeats the initial value. The branch matters only for the early
            // return when the button is unchecked.
            if (this.radioButtonOthers.Checked)
            {
                gender = Membership.eGender.Others;
            }
            else
            {
                return;
            }

            this.currentData.Gender = gender;

            if (gender != this.originalData.Gender)
            {
                this.radioButtonWoman.ForeColor = Program.ColorMode.GetEditedColor();
                this.radioButtonMan.ForeColor = Program.ColorMode.GetEditedColor();
                this.radioButtonOthers.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.radioButtonWoman.ForeColor = Color.Empty;
                this.radioButtonMan.ForeColor = Color.Empty;
                this.radioButtonOthers.ForeColor = Color.Empty;
            }
        }


        /// <summary>
        /// The join date is built from its three boxes by GetJoinDay, just as the birthday is.
        /// </summary>
        private void textBoxJoinYear_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }


            // Clearing the join year skips the update while it is being retyped, as the birthday
            // year handler does.
            if (this.textBoxJoinYear.Text == "")
            {
                return;
            }

            // The combined join date is compared with originalData.Joinday, and only the year box
            // is recoloured.
            DateTime dt = this.GetJoinDay();

            this.currentData.Joinday = dt;
            if (dt != this.originalData.Joinday)
            {
                this.textBoxJoinYear.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxJoinYear.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// A join month edit recomputes the full date and recolours only the month box.
        /// </summary>
        private void textBoxJoinMonth_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            DateTime dt = this.GetJoinDay();

            this.currentData.Joinday = dt;
            if (dt != this.originalData.Joinday)
            {
                this.textBoxJoinMonth.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxJoinMonth.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// A join day edit works the same way, recolouring only the day box.
        /// </summary>
        private void textBoxJoinDay_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            DateTime dt = this.GetJoinDay();

            this.currentData.Joinday = dt;
            if (dt != this.originalData.Joinday)
            {
                this.textBoxJoinDay.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxJoinDay.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// The first family entry's kanji name is tracked like the member's own name.
        /// </summary>
        private void textBoxNameKanjiFamily01_TextChanged(object sender, EventArgs e)
        {
            if (this.Loading == true)
            {
                return;
            }

            this.currentData.NameKanjiFamily01 = this.textBoxNameKanjiFamily01.Text;
            if (this.textBoxNameKanjiFamily01.Text != this.originalData.NameKanjiFamily01)
            {
                this.textBoxNameKanjiFamily01.ForeColor = Program.ColorMode.GetEditedColor();
            }
            else
            {
                this.textBoxNameKanjiFamily01.ForeColor = Color.Empty;
            }
        }
    }
}

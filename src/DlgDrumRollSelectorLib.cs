/*
 * Wraps the drum-roll dialog shown through DialogKeeper and turns its outcome into a string: the
 * chosen value on OK, otherwise the caller's current value. The year, month, day and month-span
 * helpers only fix the subject and build the item list before delegating to CommonSelect.
 */
namespace SolmeLor
{
    /// <summary>
    /// ドラムロール選択ダイアログの呼び出しをまとめたもの。
    /// 選択された文字列を返し、キャンセル時は current をそのまま返す。
    /// </summary>
    internal static class DlgDrumRollSelectorLib
    {
        public static string CommonSelect(FormBase formBase, DbService dbService, Form parent, string subject, List<string> items, string current)
        {
            // DialogKeeper hands back the dialog result together with a dictionary of the
            // properties the dialog published, and Text and Value are read from that dictionary.
            var (dialogResult, dic) = DialogKeeper.Instance.ShowDialog<DlgDrumRollSelector>(parent,
                () => new DlgDrumRollSelector(formBase, dbService, subject, items, current));

            switch (dialogResult)
            {
                case DialogResult.OK:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Closed with OK"));
                    // An OK with no Value entry, or with a null Value, breaks out and returns
                    // current.
                    if (dic.TryGetValue("Value", out object? value) && value != null)
                    {
                        return (string)value;
                    }
                    break;
                // Cancel and every result other than OK and None share this branch; None is logged
                // as a timeout using subject, because no Text is read there.
                case DialogResult.Cancel:
                default:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Cancelled or others"));
                    break;
                case DialogResult.None:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{subject} Closed with Timeout"));
                    break;
            }
            return current;
        }

        public static string YearSelect(FormBase formBase, DbService dbService, Form parent, List<string> items, string current)
        {
            return CommonSelect(formBase, dbService, parent, "年", items, current);
        }

        public static string MonthSelect(FormBase formBase, DbService dbService, Form parent, string current)
        {
            // Items are zero-padded two-digit strings, for example 1 becomes "01" and 12 stays
            // "12".
            return CommonSelect(formBase, dbService, parent, "月", Enumerable.Range(1, 12).Select(i => i.ToString("D2")).ToList(), current);
        }

        public static string DaySelect(FormBase formBase, DbService dbService, Form parent, string current)
        {
            return CommonSelect(formBase, dbService, parent, "日", Enumerable.Range(1, 31).Select(i => i.ToString("D2")).ToList(), current);
        }

        public static string MonthSpanSelect(FormBase formBase, DbService dbService, Form parent, string current)
        {
            // Spans run from 0 to 11 with no padding, so the choices are "0" through "11".
            return CommonSelect(formBase, dbService, parent, "月数", Enumerable.Range(0, 12).Select(i => i.ToString()).ToList(), current);
        }
    }
}

/*
 * Shifts dates by whole years and months, clamps the day to the length of the target month, and
 * returns midnight of the resulting date.
 */
namespace SolmeLor
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// 指定された年数および月数を加算した日付を計算します。
        /// </summary>
        /// <param name="date">基準となる日付。</param>
        /// <param name="years">加算する年数。</param>
        /// <param name="months">加算する月数。</param>
        /// <returns>計算後の日付。</returns>
        public static DateTime CalculateNextYearDate(this DateTime date, int years = 1, int months = 0)
        {
            // With the defaults, 29 February 2024 moves to 28 February 2025.
            return date.AddYearsAndMonths(years, months);
        }

        /// <summary>
        /// 指定された年数および月数を減算した日付を計算します。
        /// </summary>
        /// <param name="date">基準となる日付。</param>
        /// <param name="years">減算する年数。</param>
        /// <param name="months">減算する月数。</param>
        /// <returns>計算後の日付。</returns>
        public static DateTime CalculatePrevYearDate(this DateTime date, int years = 1, int months = 0)
        {
            return date.AddYearsAndMonths(-years, -months);
        }


        private static DateTime AddYearsAndMonths(this DateTime dateTime, int years, int months)
        {
            // 月の計算
            int totalMonths = dateTime.Month - 1 + months; // 現在の月を0ベースに変換
            int newYear = dateTime.Year + years + (totalMonths / 12); // 年の繰り上がり
            int newMonth = totalMonths % 12; // 月の繰り上がり

            // 負の値に対応（例えばマイナスの月数）
            if (newMonth < 0)
            {
                // C# integer division truncates toward zero, so a negative remainder is folded
                // back here. For example, 15 March minus 5 months gives index -3, which becomes 9
                // (October) of the previous year.
                newMonth += 12;
                newYear--;
            }

            newMonth++; // 再び1ベースに変換

            // 新しい日を計算する前に、その年月で存在する最大の日数を確認
            int maxDay = DateTime.DaysInMonth(newYear, newMonth);

            // 元の日が新しい月に存在しない場合、その月の最大日数に調整
            int newDay = Math.Min(dateTime.Day, maxDay);

            // The time of day and the Kind are not carried over. A year outside 1 to 9999 makes
            // DaysInMonth throw before this point.
            return new DateTime(newYear, newMonth, newDay);
        }

    }
}

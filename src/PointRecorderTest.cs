/*
 * Test versions of granting and consuming points that take the "current" date as a parameter
 * instead of reading a clock. Each call opens its own YourDBContext, adds one CardFelicePoint row
 * and adjusts RemainingPoints on earlier rows. A CONSUME row keeps in RemainingPoints the part of
 * the request that no grant covered. A later grant pays these uncovered amounts down before
 * keeping the rest as its own balance. Consuming draws from GRANT and GRANT-NOEXPIRING balances,
 * oldest first, only while no CONSUME row still has an uncovered amount.
 */
using CsvHelper.Configuration;
using CsvHelper;
using EFCore.BulkExtensions;

namespace SolmeLor
{
    /// <summary>
    /// バルクレコーダー
    /// </summary>
    internal class PointRecorderTest
    {
        /// <summary>
        /// ポイント仮付与処理(★TEST用に入力日付現在指定タイプを追加)
        /// </summary>
        /// <param name="m"></param>
        /// <param name="pointValue"></param>
        /// <param name="Comment"></param>
        /// <returns></returns>
        public static CardFelicePoint GrantPointsTest(Membership m, int pointValue, string Comment, DateTime currentDate, AppConfig.eValidityPeriod period)
        {
            // Zero or negative amounts return null without touching the database, so callers must
            // handle a null result.
            if (pointValue <= 0)
            {
                return null;
            }


            CardFelicePoint point = new();
            using (YourDBContext pdb = new())
            {
                // The expiry is the end of the last day of the month one step ahead of currentDate
                // as computed by CalculateNextYearDate(1, 0); with Forever it is DateTime.MaxValue
                // so the consume filter "currentDate <= ExpiryDateTime" always passes.
                DateTime nextYearDate = currentDate.CalculateNextYearDate(1, 0);

                point.MembershipId = m.MemberId;                                                        // メンバーID
                point.IssueDateTime = currentDate;                                                      // 登録日時
                // The expiry is midnight of the first day after the month of nextYearDate, minus
                // one tick. If that month has 30 days, the expiry becomes day 30 at
                // 23:59:59.9999999.
                point.ExpiryDateTime = (period == AppConfig.eValidityPeriod.Forever) ?
                    DateTime.MaxValue : new DateTime(nextYearDate.Year, nextYearDate.Month,
                    DateTime.DaysInMonth(nextYearDate.Year, nextYearDate.Month)).AddDays(1).AddTicks(-1);     // 失効日時
                point.Subject = "GRANT";                                                                 // 件名
                point.GrantPoints = pointValue;                                                          // 付与ポイント
                point.ConsumePoints = 0;                                                                                // 消費ポイント
                point.RemainingPoints = pointValue;                                                     // 残高
                point.Biko = Comment;                                                                   // 備考
                point.ChangedBy = ChangedBy.GetInstance().Name;                                         // 変更者
                pdb.CardFelicePoints.Add(point);
                // The row is saved first with its full balance. Because point stays tracked by
                // pdb, changing RemainingPoints below and calling SaveChanges again updates this
                // same row instead of inserting another one.
                pdb.SaveChanges();

                // These are CONSUME rows whose draw left an uncovered amount. No ordering is
                // applied, so the order the database returns decides which one is paid first.
                var oldPointList = pdb.CardFelicePoints
                .Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0).ToList();

                foreach (var op in oldPointList)
                {
                    if (pointValue <= 0)
                        break;

                    // Example: a grant of 100 against uncovered amounts 30 and 120. The first goes
                    // to 0 with 70 left, the second drops to 50, pointValue becomes 0 and the next
                    // pass breaks.
                    if (op.RemainingPoints <= pointValue)
                    {
                        pointValue = pointValue - op.RemainingPoints;
                        op.RemainingPoints = 0;
                    }
                    else
                    {
                        op.RemainingPoints = op.RemainingPoints - pointValue;
                        pointValue = 0;
                    }
                }

                // BulkUpdate writes every fetched row, including rows left unchanged after the
                // loop broke, and it does so apart from the change tracker.
                pdb.BulkUpdate(oldPointList);
                // The grant keeps only what is left after covering the debts. With 100 granted and
                // 150 owed, its balance ends at 0.
                point.RemainingPoints = pointValue;


                pdb.SaveChanges();

            }

            return point;
        }


        /// <summary>
        /// ポイント消費 (★TEST用に入力日付現在指定タイプを追加)
        /// </summary>
        /// <param name="m"></param>
        /// <param name="pointValue"></param>
        /// <param name="Comment"></param>
        /// <returns></returns>
        public static CardFelicePoint ConsumePointsTest(Membership m, int pointValue, string Comment, DateTime currentDate)
        {
            if (pointValue <= 0)
            {
                return null;
            }

            // Holds the requested amount, because the loop below lowers pointValue to the part
            // that stays uncovered.
            int _pointValue2 = pointValue;

            CardFelicePoint point = new();
            using (YourDBContext pdb = new())
            {
                // config情報の有効期限切れポイントの扱いをチェック
                AppConfig.eValidityPeriod valPeriod = AppConfig.eValidityPeriod.Forever;
                // Without a Config row the period stays Forever. boundaryDate then becomes
                // DateTime.MinValue, so every GRANT-NOEXPIRING row with a balance qualifies.
                var s = pdb.Config.FirstOrDefault();
                if (s != null)
                {
                    valPeriod = s.ValidityPeriod;
                }

                // With a limited period, GRANT-NOEXPIRING rows qualify only if they were issued on
                // or after the first day of prevMonthDate's month. GRANT rows are filtered by
                // their own ExpiryDateTime instead.
                DateTime prevMonthDate = currentDate.CalculatePrevYearDate(1, 0);  // 前月で月1ヵ月間

                // 消費対象リスト(1ヵ月のみにしました。2ヵ月目ずっとだと1ヶ月期間の簡易延長になります)
                DateTime boundaryDate = (valPeriod == AppConfig.eValidityPeriod.Forever) ?
                    DateTime.MinValue : new DateTime(prevMonthDate.Year, prevMonthDate.Month, 1);



                // If any CONSUME row still has an uncovered amount, nothing is drawn. The whole
                // request is then stored as uncovered on the new CONSUME row.
                int olddataCount = pdb.CardFelicePoints.Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0).Count();
                if (olddataCount == 0)  // 過去データが存在しなければ→(付与済みだが消費ゼロのポイント)
                {
                    // A GRANT row qualifies while currentDate is on or before its ExpiryDateTime.
                    // Forever grants carry DateTime.MaxValue and always qualify.
                    List<CardFelicePoint> oldPointList = pdb.CardFelicePoints
                        .Where(p => p.Subject == "GRANT" && p.MembershipId == m.MemberId && p.GrantPoints > 0 && p.RemainingPoints > 0 && currentDate <= p.ExpiryDateTime)   // 有効期間内のポイント
                        .ToList();

                    List<CardFelicePoint> oldPointList2;

                    // 期限なし & 残高ありのポイントは1ヶ月間(ほぼ全てのポイント消費トラブルの対策)
                    oldPointList2 = pdb.CardFelicePoints
                        .Where(p => p.Subject == "GRANT-NOEXPIRING" && p.MembershipId == m.MemberId && p.GrantPoints > 0 && p.RemainingPoints > 0 && boundaryDate <= p.IssueDateTime) // 対象：日以内の期限なし＆残高ありポイント
                        .ToList();

                    oldPointList.AddRange(oldPointList2);
                    // The two lists are merged and sorted by IssueDateTime, so the oldest balance
                    // is drawn first whatever its Subject.
                    oldPointList = oldPointList.OrderBy(p => p.IssueDateTime).ToList();


                    foreach (var op in oldPointList)
                    {
                        if (pointValue <= 0)
                            break;

                        // Example: consuming 50 from balances 20 and 40 in issue order. The first
                        // goes to 0 with 30 left, the second drops to 10 and pointValue becomes 0.
                        if (op.RemainingPoints <= pointValue)
                        {
                            pointValue = pointValue - op.RemainingPoints;
                            op.RemainingPoints = 0;
                        }
                        else
                        {
                            op.RemainingPoints = op.RemainingPoints - pointValue;
                            pointValue = 0;
                        }
                    }
                    pdb.BulkUpdate(oldPointList);
                }



                point.MembershipId = m.MemberId;                                                        // メンバーID
                point.IssueDateTime = currentDate;                                               // 登録日時
                point.Subject = "CONSUME";                                                               // 件名
                point.GrantPoints = 0;                                                                                  // 付与ポイント
                point.ConsumePoints = _pointValue2;                                                     // 消費ポイント
                // This is the amount no grant covered; it is 0 when the balances were enough.
                // GrantPointsTest pays it down later.
                point.RemainingPoints = pointValue;                                                                             // 残高
                point.Biko = Comment;                                                                   // 備考(雑費)
                point.ChangedBy = ChangedBy.GetInstance().Name;                                         // 変更者
                pdb.CardFelicePoints.Add(point);

                // The drawn-down grant rows were already written by BulkUpdate. This call only
                // inserts the CONSUME row, so the two writes are separate.
                pdb.SaveChanges();
            }

            return point;
        }


    }
}

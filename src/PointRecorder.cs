/*
 * Keeps a per-member ledger of point rows in CardFelicePoints. Grant, refund and correction rows
 * are lots whose RemainingPoints is drawn down. A consume or cancel row whose RemainingPoints
 * stays above zero is an unpaid shortfall. GrantPoints, GrantExpirablePoints and ReturnPoints
 * first pay down open shortfalls and keep only the rest as a spendable lot, while
 * ConsumePointsWithBoundary and CancelGrantPoints draw lots in the order set by
 * SortPointsForConsume but draw nothing while any shortfall is open. Dated lots are spendable
 * until ExpiryDateTime, no-expiry lots only when issued on or after a boundary date from
 * AppConfig, and GetTotalPoints expires overdue lots, recomputes the balance and stores it on the
 * Membership row.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using static SolmeLor.AppConfig;
using ClosedXML;
using Microsoft.EntityFrameworkCore;
using EFCore.BulkExtensions;
using System.Xml.Schema;
using System.Security.Cryptography.X509Certificates;
using System.Data;

namespace SolmeLor
{
    /// <summary>
    /// Static helpers only; most methods open their own YourDBContext, while ExpirePoints,
    /// CorrectPoints and the delete methods work on the context passed in and leave its lifetime to
    /// the caller.
    /// </summary>
    internal class PointRecorder
    {
        /// <summary>
        /// Records a GRANT lot and uses it first to settle the member's open shortfalls, returning
        /// the new row, or null when pointValue is zero or less. Example: a grant of 100 against
        /// one open shortfall of 30 leaves that shortfall at 0 and a lot of 70.
        /// </summary>
        public static CardFelicePoint GrantPoints(Membership m, int pointValue, string Comment, DateTime currentDate)
        {
            // pointValueが0以下の場合は何もせず終了
            if (pointValue <= 0)
                return null;

            // カードフェリカの新規ポイント記録を準備
            CardFelicePoint new_ccp = new CardFelicePoint();
            // コンテキスト作成開始
            using (var dbContext = new YourDBContext())
            {
                // 基本設定値を読み込む
                AppConfig.eValidityPeriod ValidityPeriod = AppConfig.eValidityPeriod.Forever;
                // With no config row the Forever default is used; only a ValidityPeriod equal to 0
                // gives the lot MaxValue below.
                AppConfig ppp = dbContext.Config.FirstOrDefault();
                if (ppp != null)
                {
                    ValidityPeriod = ppp.ValidityPeriod;
                }

                // 当月さらに一年後の月末を有効期限とする
                DateTime new_expiry_date = currentDate.CalculateNextYearDate(1, 0);

                // カードフェリカレコードのパラメータ準備
                new_ccp.MembershipId = m.MemberId;
                new_ccp.IssueDateTime = currentDate;
                // ValidityPeriod 0 leaves the lot with no expiry; any other value makes it expire
                // at the end of the month a year ahead, as given by CalculateNextYearDate.
                // Example: a grant on 15 March expires at the end of the last day of that month
                // a year on, and ExpirePoints drops it only once currentDate is later than that.
                new_ccp.ExpiryDateTime = ValidityPeriod == 0 ? DateTime.MaxValue : new DateTime(new_expiry_date.Year, new_expiry_date.Month, DateTime.DaysInMonth(new_expiry_date.Year, new_expiry_date.Month)).AddDays(1).AddTicks(-1);
                // The subject decides which queries see this row: GRANT lots are spent by consume
                // and cancel while currentDate is on or before ExpiryDateTime, and are zeroed by
                // the expiry pass after that.
                new_ccp.Subject = "GRANT";
                new_ccp.GrantPoints = pointValue;
                new_ccp.ConsumePoints = 0;
                // Starts at the full grant and is overwritten with what is left after the
                // shortfall loop below.
                new_ccp.RemainingPoints = pointValue;
                new_ccp.Biko = Comment;
                new_ccp.ChangedBy = ChangedBy.GetInstance().Name;

                // 未消費のカードフェリカ記録残額をゼロにする
                dbContext.CardFelicePoints.Add(new_ccp);
                // The new row has ConsumePoints 0, so the shortfall query below can never match
                // it.
                dbContext.SaveChanges();
                // Any row of this member with both ConsumePoints and RemainingPoints above zero
                // counts as an open shortfall; consume, cancel and grant-side CORRECT rows can
                // meet this.
                var visitItems = dbContext.CardFelicePoints
                    .Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0)
                    .ToList();
                foreach (CardFelicePoint cp in visitItems)
                {
                    // Stops as soon as the grant is used up; any shortfalls not reached stay open.
                    if (pointValue <= 0) break;
                    // A shortfall no larger than what is left is cleared in full, otherwise it is
                    // reduced and the grant is exhausted. Example: 100 against shortfalls of 30
                    // and 90 leaves them at 0 and 20, with 0 left for the lot.
                    if (cp.RemainingPoints <= pointValue)
                    {
                        pointValue -= cp.RemainingPoints;
                        cp.RemainingPoints = 0;
                    }
                    else
                    {
                        cp.RemainingPoints -= pointValue;
                        pointValue = 0;
                    }

                }
                // BulkUpdate writes the changed shortfall rows straight to the database, outside
                // the change tracker.
                dbContext.BulkUpdate(visitItems);
                // The lot keeps only what settling did not use; this change to the tracked row is
                // written by the next SaveChanges.
                new_ccp.RemainingPoints = pointValue;
                dbContext.SaveChanges();
                // GetTotalPoints opens its own context, so it runs after SaveChanges to see the
                // new lot; it also expires overdue lots and stores the member total, and its
                // return value is not used here.
                GetTotalPoints(m, currentDate);
                dbContext.SaveChanges();
            }
            return new_ccp;
        }
        /// <summary>
        /// Works like GrantPoints, but the expiry is the caller's expireDate as given, with no
        /// config lookup and no month-end rounding, and the subject is GRANT-EXPIRABLE.
        /// </summary>
        public static CardFelicePoint GrantExpirablePoints(Membership m, int pointValue, string Comment, DateTime expireDate, DateTime currentDate)
        {
            // pointValueが0以下の場合は何もせず終了
            if (pointValue <= 0)
                return null;

            // カードフェリカの新規ポイント記録を準備
            CardFelicePoint new_ccp = new CardFelicePoint();
            // コンテキスト作成開始
            using (var dbContext = new YourDBContext())
            {
                // カードフェリカ記録のパラメータ準備
                new_ccp.MembershipId = m.MemberId;
                new_ccp.IssueDateTime = currentDate;
                // An expireDate earlier than currentDate leaves the lot unspendable at once, and
                // the next expiry pass zeroes it.
                new_ccp.ExpiryDateTime = expireDate;
                new_ccp.Subject = "GRANT-EXPIRABLE";
                new_ccp.GrantPoints = pointValue;
                new_ccp.ConsumePoints = 0;
                new_ccp.RemainingPoints = pointValue;
                new_ccp.Biko = Comment;
                new_ccp.ChangedBy = ChangedBy.GetInstance().Name;

                // 未消費のカードフェリカ記録残額をゼロにする
                dbContext.CardFelicePoints.Add(new_ccp);
                dbContext.SaveChanges();
                // Open shortfalls are settled from this grant exactly as in GrantPoints.
                var visitItems = dbContext.CardFelicePoints
                    .Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0)
                    .ToList();
                foreach (CardFelicePoint cp in visitItems)
                {
                    if (pointValue <= 0) break;
                    if (cp.RemainingPoints <= pointValue)
                    {
                        pointValue -= cp.RemainingPoints;
                        cp.RemainingPoints = 0;
                    }
                    else
                    {
                        cp.RemainingPoints -= pointValue;
                        pointValue = 0;
                    }

                }
                dbContext.BulkUpdate(visitItems);
                // Only the part not used for shortfalls stays spendable on this lot.
                new_ccp.RemainingPoints = pointValue;
                dbContext.SaveChanges();
                GetTotalPoints(m, currentDate);
                dbContext.SaveChanges();
            }
            return new_ccp;
        }
        /// <summary>
        /// Records a no-expiry lot without settling open shortfalls. Its points count and can be
        /// spent only while its IssueDateTime is on or after the boundary date the consume and
        /// total methods derive.
        /// </summary>
        public static CardFelicePoint GrantRegularPoints(Membership m, int pointValue, string Comment, DateTime currentDate)
        {
            // pointValueが0以下の場合は何もせず終了
            if (pointValue <= 0)
                return null;

            // カードフェリカの新規ポイント記録を準備
            CardFelicePoint new_ccp = new CardFelicePoint();
            // コンテキスト作成開始
            using (var dbContext = new YourDBContext())
            {
                // カードフェリカ記録のパラメータ準備
                new_ccp.MembershipId = m.MemberId;
                new_ccp.IssueDateTime = currentDate;
                // No-expiry lots are chosen by IssueDateTime against the boundary date; this field
                // is not what selects them.
                new_ccp.ExpiryDateTime = DateTime.MaxValue;
                new_ccp.Subject = "GRANT-NOEXPIRING";
                new_ccp.GrantPoints = pointValue;
                new_ccp.ConsumePoints = 0;
                new_ccp.RemainingPoints = pointValue;
                new_ccp.Biko = Comment;
                new_ccp.ChangedBy = ChangedBy.GetInstance().Name;

                dbContext.CardFelicePoints.Add(new_ccp);
                dbContext.SaveChanges();

                // Assigns the same value again, so the lot keeps the full grant.
                new_ccp.RemainingPoints = pointValue;

                dbContext.SaveChanges();
                // Runs after SaveChanges so its separate context sees the new lot when it
                // refreshes the stored total.
                GetTotalPoints(m, currentDate);
                dbContext.SaveChanges();
            }
            return new_ccp;
        }
        /// <summary>
        /// Tells whether a consume of pointValue would be fully covered. A negative value fails,
        /// zero passes, any open shortfall fails, otherwise the current total must reach
        /// pointValue. Example: a total of 80 allows 80 and refuses 81.
        /// </summary>
        public static bool CheckConsumePoints(Membership m, int pointValue, DateTime currentDate)
        {
            if (pointValue < 0)
            {
                return false;
            }
            if (pointValue == 0)
            {
                return true;
            }
            // Calling GetTotalPoints here also writes EXPIRY rows and the member total, so this
            // check changes stored data.
            using (var dbContext = new YourDBContext())
            {
                // if(残余ポイントがあるかをチェック) return false
                if (dbContext.CardFelicePoints
                                    .Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0)
                                    .Count() > 0) return false;
                // if(残高不足なら) return false
                if (GetTotalPoints(m, currentDate).Item1 >= pointValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Consumes with a fixed boundary: the first day of the month CalculatePrevYearDate
        /// returns, or MinValue when ValidityPeriod is 0 so that every no-expiry lot counts.
        /// </summary>
        public static CardFelicePoint ConsumePoints_old(Membership m, int pointValue, string Comment, DateTime currentDate)
        {
            using (var dbContext = new YourDBContext())
            {
                AppConfig.eValidityPeriod ValidityPeriod = AppConfig.eValidityPeriod.Forever;
                AppConfig ppp = dbContext.Config.FirstOrDefault();
                if (ppp != null)
                {
                    ValidityPeriod = ppp.ValidityPeriod;
                }

                var prev_year_date = currentDate.CalculatePrevYearDate(1, 0);         // 1年前の月初
                // Only the year and month of the helper's result are used; the day is forced to 1,
                // so lots issued anywhere in that month still count.
                var boundary_date = ValidityPeriod == 0 ? DateTime.MinValue : new DateTime(prev_year_date.Year, prev_year_date.Month, 1);

                // This context only reads config; ConsumePointsWithBoundary opens its own.
                return ConsumePointsWithBoundary(m, pointValue, Comment, boundary_date, currentDate);
            }
        }
        /// <summary>
        /// Chooses the boundary date for no-expiry lots from RegularPointRangeSelection and then
        /// consumes. With no config row, or a selection outside the three cases, the boundary stays
        /// MinValue and every no-expiry lot counts.
        /// </summary>
        public static CardFelicePoint ConsumePoints(Membership m, int pointValue, string Comment, DateTime currentDate)
        {
            using (var dbContext = new YourDBContext())
            {
                DateTime boundary_date = DateTime.MinValue;

                // 基本設定値を読み込む
                AppConfig ppp = dbContext.Config.FirstOrDefault();
                if (ppp != null)
                {
                    switch (ppp.RegularPointRangeSelection)
                    {
                        case AppConfig.eRegularPointRangeSelection.Infinite:
                            boundary_date = DateTime.MinValue;
                            break;
                        case AppConfig.eRegularPointRangeSelection.Relative:
                            // Relative goes back the configured years and months from currentDate;
                            // with the month-beginning flag set, the result moves to day 1 of its
                            // month so the whole month stays in range.
                            var rdate = currentDate.CalculatePrevYearDate(ppp.RegularPointRangeRelativeYear, ppp.RegularPointRangeRelativeMonth);
                            boundary_date = ppp.isSupportRegularPointRangeRelativeMonthBeginning ? new DateTime(rdate.Year, rdate.Month, 1) : rdate;
                            break;
                        case AppConfig.eRegularPointRangeSelection.Absolute:
                            // Absolute uses the stored date as is, time of day included; no-expiry
                            // lots issued before it no longer count.
                            boundary_date = ppp.RegularPointRangeAbsoluteDate;
                            break;
                    }
                }

                // GetTotalPoints derives its boundary with the same switch, so the balance it
                // reports covers the same no-expiry lots this call can spend.
                return ConsumePointsWithBoundary(m, pointValue, Comment, boundary_date, currentDate);
            }
        }
        // 所持ポイントを、期限切れ直前ポイント、期限なしポイントの順で、消化する
        public static CardFelicePoint ConsumePointsWithBoundary(Membership m, int pointValue, string Comment, DateTime boundaryDate, DateTime currentDate)
        {
            // pointValueが0以下の場合は何もせず終了
            if (pointValue <= 0)
                return null;

            // ポイント引数を維持
            int consumeValue = pointValue;

            // コンテキストの外では下記の準備だけ行う
            CardFelicePoint cp = new CardFelicePoint();

            // コンテキストに切り替え
            using (var dbContext = new YourDBContext())
            {

                // 残余ポイント消化済みの場合のみ、
                // 今回消費するポイントを消費する。
                // 残余ポイント消化済みでない（ポイントが残っている）場合は、
                // 残余ポイントを消化してから通常ポイントを消化する

                if (dbContext.CardFelicePoints
                                    .Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0)
                                    .Count() == 0)
                {

                    // Reached only when no shortfall is open; otherwise no lot is drawn and the
                    // whole amount lands on the CONSUME row as a new shortfall. Dated lots qualify
                    // while currentDate is on or before ExpiryDateTime, so a lot is still
                    // spendable at its exact expiry tick.
                    var visitItems = dbContext.CardFelicePoints
                                    .Where(p => (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "REFUND" || p.Subject == "CORRECT") && p.MembershipId == m.MemberId && p.GrantPoints > 0 && p.RemainingPoints > 0 && currentDate <= p.ExpiryDateTime)
                                    .ToList();  // 期限付き

                    // No-expiry lots qualify when issued on or after boundaryDate; a MinValue
                    // boundary lets every one qualify.
                    var noExpiringItems = dbContext.CardFelicePoints
                                    .Where(p => p.Subject == "GRANT-NOEXPIRING" && p.MembershipId == m.MemberId && p.GrantPoints > 0 && p.RemainingPoints > 0 && boundaryDate <= p.IssueDateTime)
                                    .ToList();  // 期限なし 

                    visitItems.AddRange(noExpiringItems);

                    // The two filters admit only subjects SortPointsForConsume accepts, so its
                    // ArgumentException cannot be reached from here.
                    visitItems = SortPointsForConsume(visitItems, currentDate, boundaryDate);

                    foreach (CardFelicePoint v in visitItems)
                    {
                        // Draws lots in sorted order until the amount is covered. Example: lots of
                        // 50 then 30 with 60 to consume end at 0 and 20; with 100 to consume both
                        // reach 0 and 20 is left uncovered.
                        if (pointValue <= 0) break;
                        if (v.RemainingPoints <= pointValue)
                        {
                            pointValue -= v.RemainingPoints;
                            v.RemainingPoints = 0;
                        }
                        else
                        {
                            v.RemainingPoints -= pointValue;
                            pointValue = 0;
                        }
                    }
                    // Writes the drawn lots directly to the database; the CONSUME row is saved
                    // separately below.
                    dbContext.BulkUpdate(visitItems);
                }

                // カードフェリカレコードのパラメータ準備
                cp.MembershipId = m.MemberId;
                cp.IssueDateTime = currentDate;
                cp.Subject = "CONSUME";
                cp.GrantPoints = 0;
                // ConsumePoints keeps the requested amount, and RemainingPoints holds the part the
                // lots did not cover. When that is above zero the row is an open shortfall: it
                // blocks further consuming and is paid down by later grants and refunds.
                cp.ConsumePoints = consumeValue;
                cp.RemainingPoints = pointValue;
                cp.Biko = Comment;
                cp.ChangedBy = ChangedBy.GetInstance().Name;
                dbContext.CardFelicePoints.Add(cp);
                dbContext.SaveChanges();

                // Runs after SaveChanges so its own context sees the drawn lots and the new row
                // when it refreshes the stored total.
                GetTotalPoints(m, currentDate);
            }
            return cp;
        }
        /// <summary>
        /// A refund expires the way GrantPoints does and pays down open consume debts; what is
        /// left is counted and spent as a dated lot.
        /// </summary>
        public static CardFelicePoint ReturnPoints(Membership m, int pointValue, string Comment, DateTime currentDate)
        {
            // pointValueが0以下の場合は何もせず終了
            if (pointValue <= 0)
                return null;

            // カードフェリカの新規ポイント記録を準備
            CardFelicePoint new_ccp = new CardFelicePoint();
            // コンテキスト作成開始
            using (var dbContext = new YourDBContext())
            {
                // Expiry follows the GrantPoints rule: none when ValidityPeriod is 0, otherwise
                // the end of the month a year ahead.
                AppConfig.eValidityPeriod ValidityPeriod = AppConfig.eValidityPeriod.Forever;
                AppConfig ppp = dbContext.Config.FirstOrDefault();
                if (ppp != null)
                {
                    ValidityPeriod = ppp.ValidityPeriod;
                }

                // 当月さらに一年後の月末を有効期限とする
                DateTime new_expiry_date = currentDate.CalculateNextYearDate(1, 0);

                // カードフェリカレコードのパラメータ準備
                new_ccp.MembershipId = m.MemberId;
                new_ccp.IssueDateTime = currentDate;
                new_ccp.ExpiryDateTime = ValidityPeriod == 0 ? DateTime.MaxValue : new DateTime(new_expiry_date.Year, new_expiry_date.Month, DateTime.DaysInMonth(new_expiry_date.Year, new_expiry_date.Month)).AddDays(1).AddTicks(-1);
                new_ccp.Subject = "REFUND";
                new_ccp.GrantPoints = pointValue;
                new_ccp.ConsumePoints = 0;
                new_ccp.RemainingPoints = pointValue;
                new_ccp.Biko = Comment;
                new_ccp.ChangedBy = ChangedBy.GetInstance().Name;

                dbContext.CardFelicePoints.Add(new_ccp);
                dbContext.SaveChanges();

                // 未消費のカードフェリカ記録残額をゼロにする
                var visitItems = dbContext.CardFelicePoints
                    .Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0);
                // The query runs as the loop enumerates it and its rows are tracked, so the
                // reductions are written by the SaveChanges below rather than by a bulk update.
                foreach (CardFelicePoint cp in visitItems.AsQueryable())
                {
                    // As in GrantPoints, the refund settles shortfalls until it runs out, and
                    // later ones stay open.
                    if (pointValue <= 0) break;
                    if (cp.RemainingPoints <= pointValue)
                    {
                        pointValue -= cp.RemainingPoints;
                        cp.RemainingPoints = 0;
                    }
                    else
                    {
                        cp.RemainingPoints -= pointValue;
                        pointValue = 0;
                    }

                }
                // Only the part not used for shortfalls stays on the REFUND lot, which is then
                // counted and spent like a GRANT lot.
                new_ccp.RemainingPoints = pointValue;
                dbContext.SaveChanges();
                // Runs after SaveChanges so its separate context sees the refund and the settled
                // shortfalls.
                GetTotalPoints(m, currentDate);
                dbContext.SaveChanges();
            }
            return new_ccp;
        }

        /// <summary>
        /// Takes points back the way ConsumePointsWithBoundary spends them, with the boundary fixed
        /// as in ConsumePoints_old. The result is recorded as a CANCEL row whose RemainingPoints is
        /// the part no lot covered. Returns null for zero or less.
        /// </summary>
        public static CardFelicePoint CancelGrantPoints(Membership m, int pointValue, string Comment, DateTime currentDate)
        {
            // pointValueが0以下の場合は何もせず終了
            if (pointValue <= 0)
                return null;

            // ポイント引数を維持
            int consumeValue = pointValue;

            // コンテキストの外では下記の準備だけ行う
            CardFelicePoint new_ccp = new CardFelicePoint();

            // コンテキストに切り替え
            using (var dbContext = new YourDBContext())
            {
                AppConfig.eValidityPeriod ValidityPeriod = AppConfig.eValidityPeriod.Forever;
                AppConfig ppp = dbContext.Config.FirstOrDefault();
                if (ppp != null)
                {
                    ValidityPeriod = ppp.ValidityPeriod;
                }

                // 1年前の月初
                var prev_year_date = currentDate.CalculatePrevYearDate(1, 0);
                // When ValidityPeriod is 0 the boundary is MinValue and every no-expiry lot can be
                // taken back; otherwise lots issued before the first day of the helper's month are
                // out of reach.
                var boundary_date = ValidityPeriod == 0 ? DateTime.MinValue : new DateTime(prev_year_date.Year, prev_year_date.Month, 1);

                // 残余ポイント消化済みの場合のみ、
                // 今回消費するポイントを消費する。
                // 残余ポイント消化済みでない（ポイントが残っている）場合は、
                // 残余ポイントを消化してから通常ポイントを消化する
                if (!dbContext.CardFelicePoints
                                    .Where(p => p.MembershipId == m.MemberId && p.ConsumePoints > 0 && p.RemainingPoints > 0)
                                    .Any())
                {

                    // 期限付きのポイントを取得
                    var visitItems = dbContext.CardFelicePoints
                        .Where(p => (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "REFUND" || p.Subject == "CORRECT") && p.MembershipId == m.MemberId && p.GrantPoints > 0 && p.RemainingPoints > 0 && currentDate <= p.ExpiryDateTime)
                        .ToList();  // 期限付き

                    // 期限なしのポイントを取得。
                    var noExpiringItems = dbContext.CardFelicePoints
                        .Where(p => p.Subject == "GRANT-NOEXPIRING" && p.MembershipId == m.MemberId && p.GrantPoints > 0 && p.RemainingPoints > 0 && boundary_date <= p.IssueDateTime)
                        .ToList();  // 期限なし 

                    // Dated and no-expiry lots are merged into one list so the sort can interleave
                    // them.
                    visitItems.AddRange(noExpiringItems);

                    // 取消対象のポイントをソートする
                    visitItems = SortPointsForConsume(visitItems, currentDate, boundary_date);


                    // Draws lots in sorted order, exactly as the consume loop does.
                    foreach (CardFelicePoint cp in visitItems)
                    {
                        if (pointValue <= 0) break;
                        if (cp.RemainingPoints <= pointValue)
                        {
                            pointValue -= cp.RemainingPoints;
                            cp.RemainingPoints = 0;
                        }
                        else
                        {
                            cp.RemainingPoints -= pointValue;
                            pointValue = 0;
                        }
                    }
                    // Writes the drawn lots directly to the database, before the CANCEL row is
                    // added.
                    dbContext.BulkUpdate(visitItems);
                }
                // カードフェリカレコードのパラメータ準備
                new_ccp.MembershipId = m.MemberId;
                new_ccp.IssueDateTime = currentDate;
                new_ccp.Subject = "CANCEL";
                new_ccp.GrantPoints = 0;
                new_ccp.ConsumePoints = consumeValue;
                // A positive value marks an open shortfall, which stops later consumes and cancels
                // from drawing lots until a grant or refund pays it down.
                new_ccp.RemainingPoints = pointValue;
                new_ccp.Biko = Comment;
                new_ccp.ChangedBy = ChangedBy.GetInstance().Name;
                dbContext.CardFelicePoints.Add(new_ccp);
                // Runs before this context saves, but still sees the drawn lots because BulkUpdate
                // already wrote them; the unsaved CANCEL row is not part of any sum.
                GetTotalPoints(m, currentDate);
                dbContext.SaveChanges();
            }
            return new_ccp;
        }

        /// <summary>
        /// Expires overdue dated lots of every member. Each lot past its ExpiryDateTime with points
        /// left gets an EXPIRY row that records those points as consumed, and the lot is zeroed.
        /// Always returns true. Example: a lot with 40 left yields an EXPIRY row with ConsumePoints
        /// 40 and a lot at 0.
        /// </summary>
        public static bool ExpirePoints(YourDBContext dbContext, DateTime currentDate)
        {
            var expiringItems = dbContext.CardFelicePoints
                .Where(p => (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "REFUND" || p.Subject == "CORRECT") && p.GrantPoints > 0 && p.RemainingPoints > 0 && p.ExpiryDateTime < currentDate)
                .ToList();

            List<CardFelicePoint> items = new List<CardFelicePoint>();

            foreach (CardFelicePoint ei in expiringItems)
            {
                items.Add(new CardFelicePoint
                {
                    MembershipId = ei.MembershipId,
                    IssueDateTime = currentDate,
                    Subject = "EXPIRY",
                    GrantPoints = 0,
                    ConsumePoints = ei.RemainingPoints,
                    RemainingPoints = 0,
                    Biko = ""
                });
                // The EXPIRY row keeps RemainingPoints 0, so it never matches the open-shortfall
                // filter.
                ei.RemainingPoints = 0;
            }

            // Both bulk calls write straight to the database, outside the tracked changes that
            // SaveChanges writes.
            dbContext.BulkInsert(items);
            dbContext.BulkUpdate(expiringItems);
            dbContext.SaveChanges();
            return true;
        }

        /// <summary>
        /// Uses the same fixed boundary as ConsumePoints_old, so the two agree on which no-expiry
        /// lots count.
        /// </summary>
        public static (int, int, int) GetTotalPoints_old(Membership m, DateTime currentDate)
        {
            using (var dbContext = new YourDBContext())
            {
                AppConfig.eValidityPeriod ValidityPeriod = AppConfig.eValidityPeriod.Forever;
                AppConfig ppp = dbContext.Config.FirstOrDefault();
                if (ppp != null)
                {
                    ValidityPeriod = ppp.ValidityPeriod;
                }
                var prev_year_date = currentDate.CalculatePrevYearDate(1, 0);         // 1年前の月初

                var boundary_date = ValidityPeriod == 0 ? DateTime.MinValue : new DateTime(prev_year_date.Year, prev_year_date.Month, 1);

                return GetTotalPointsWithBoundaryDate(m, boundary_date, currentDate);
            }
        }
        /// <summary>
        /// Derives the boundary with the same switch as ConsumePoints and returns (total, dated
        /// part, no-expiry part).
        /// </summary>
        public static (int, int, int) GetTotalPoints(Membership m, DateTime currentDate)
        {
            using (var dbContext = new YourDBContext())
            {
                DateTime boundary_date = DateTime.MinValue;

                // 基本設定値を読み込む
                AppConfig ppp = dbContext.Config.FirstOrDefault();
                if (ppp != null)
                {
                    switch (ppp.RegularPointRangeSelection)
                    {
                        case AppConfig.eRegularPointRangeSelection.Infinite:
                            boundary_date = DateTime.MinValue;
                            break;
                        case AppConfig.eRegularPointRangeSelection.Relative:
                            var rdate = currentDate.CalculatePrevYearDate(ppp.RegularPointRangeRelativeYear, ppp.RegularPointRangeRelativeMonth);
                            boundary_date = ppp.isSupportRegularPointRangeRelativeMonthBeginning ? new DateTime(rdate.Year, rdate.Month, 1) : rdate;
                            break;
                        case AppConfig.eRegularPointRangeSelection.Absolute:
                            boundary_date = ppp.RegularPointRangeAbsoluteDate;
                            break;
                    }
                }
                return GetTotalPointsWithBoundaryDate(m, boundary_date, currentDate);
            }
        }


        /// <summary>
        /// Expires this member's overdue dated lots, sums what is left and stores the total on the
        /// Membership row. Example: dated lots with 30 and 20 left plus a no-expiry lot with 50
        /// give (100, 50, 50).
        /// </summary>
        public static (int, int, int) GetTotalPointsWithBoundaryDate(Membership m, DateTime boundaryDate, DateTime currentDate)
        {
            using (var dbContext = new YourDBContext())
            {
                // Same expiry rule as ExpirePoints but limited to this member, so reading a total
                // also writes EXPIRY rows.
                var expiringItems = dbContext.CardFelicePoints
                    .Where(p => p.MembershipId == m.MemberId && (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "REFUND" || p.Subject == "CORRECT") && p.GrantPoints > 0 && p.RemainingPoints > 0 && p.ExpiryDateTime < currentDate)
                    .ToList();

                List<CardFelicePoint> items = new List<CardFelicePoint>();

                foreach (CardFelicePoint ei in expiringItems)
                {
                    items.Add(new CardFelicePoint
                    {
                        MembershipId = ei.MembershipId,
                        IssueDateTime = currentDate,
                        Subject = "EXPIRY",
                        GrantPoints = 0,
                        ConsumePoints = ei.RemainingPoints,
                        RemainingPoints = 0,
                        Biko = ""
                    });
                    ei.RemainingPoints = 0;
                }

                dbContext.BulkInsert(items);
                dbContext.BulkUpdate(expiringItems);

                // The dated sum takes grant-type rows not yet past expiry, and the no-expiry sum
                // applies the boundary to IssueDateTime, the same expiry and boundary tests the
                // consume methods use.
                int points_before_expiry = dbContext.CardFelicePoints.Where(p => p.MembershipId == m.MemberId && (p.Subject == "GRANT" || p.Subject == "GRANT-EXPIRABLE" || p.Subject == "REFUND" || p.Subject == "CORRECT") && currentDate <= p.ExpiryDateTime).Sum(p => p.RemainingPoints);
                int points_noexpiring = dbContext.CardFelicePoints.Where(p => p.MembershipId == m.MemberId && p.Subject == "GRANT-NOEXPIRING" && boundaryDate <= p.IssueDateTime).Sum(p => p.RemainingPoints);

                // 会員の合計ポイントを記録しておく
                var member = dbContext.Memberships.Where(p => p.MemberId == m.MemberId).FirstOrDefault();
                // When no member row is found nothing is stored, but the sums are still returned.
                if (member != null)
                {
                    member.PointTotalAmount = (points_before_expiry + points_noexpiring);
                }

                // Writes the member total; the bulk calls above have already written their rows.
                dbContext.SaveChanges();
                return (points_before_expiry + points_noexpiring, points_before_expiry, points_noexpiring);
            }
        }

        /// <summary>
        /// The CORRECT row joins the reference entry's MainSerialNumber group with the next
        /// SubSerialNumber in it. For a grant it subtracts GrantPoints minus correctPointValue; for
        /// a consume it adds back ConsumePoints minus correctPointValue as a lot with no expiry.
        /// Example: a grant of 100 corrected to 80 records 20 consumed. Other subjects, and values
        /// of zero or less, return false.
        /// </summary>
        public static bool CorrectPoints(YourDBContext dbContext, CardFelicePoint referencePoint, int correctPointValue, string Comment, DateTime currentDate)
        {
            // Refused before any row is read.
            if (correctPointValue <= 0)
            {
                return false;
            }

            if (referencePoint.Subject == "GRANT" || referencePoint.Subject == "GRANT-EXPIRABLE")
            {
                // Max throws when no row shares the reference MainSerialNumber, so the reference
                // row must already be stored; one past the group's highest SubSerialNumber keeps
                // the correction in that group.
                int maxSubSerial = dbContext.CardFelicePoints.Where(e => e.MainSerialNumber == referencePoint.MainSerialNumber).Max(e => e.SubSerialNumber);
                // With ConsumePoints and RemainingPoints both equal to the reduction, a positive
                // reduction matches the open-shortfall filter, so later grants recover it and
                // consuming is blocked until then. A correctPointValue above the grant makes both
                // values negative.
                dbContext.CardFelicePoints.Add(new CardFelicePoint
                {
                    MembershipId = referencePoint.MembershipId,
                    MainSerialNumber = referencePoint.MainSerialNumber,
                    SubSerialNumber = maxSubSerial + 1,
                    IssueDateTime = currentDate,
                    Subject = "CORRECT",
                    GrantPoints = 0,
                    ConsumePoints = referencePoint.GrantPoints - correctPointValue,
                    RemainingPoints = referencePoint.GrantPoints - correctPointValue,
                    Biko = Comment,
                    ChangedBy = ChangedBy.GetInstance().Name
                });
                dbContext.SaveChanges();

                return true;
            }
            else if (referencePoint.Subject == "CONSUME")
            {
                // Same serial rule for a consume correction.
                int maxSubSerial = dbContext.CardFelicePoints.Where(e => e.MainSerialNumber == referencePoint.MainSerialNumber).Max(e => e.SubSerialNumber);
                // The amount handed back becomes a CORRECT lot with MaxValue expiry, so dated-lot
                // queries include it, it never expires and it is spent in the usual sort order.
                // Example: a consume of 50 corrected to 30 adds a lot of 20.
                dbContext.CardFelicePoints.Add(new CardFelicePoint
                {
                    MembershipId = referencePoint.MembershipId,
                    MainSerialNumber = referencePoint.MainSerialNumber,
                    SubSerialNumber = maxSubSerial + 1,
                    IssueDateTime = currentDate,
                    ExpiryDateTime = DateTime.MaxValue,
                    Subject = "CORRECT",
                    GrantPoints = referencePoint.ConsumePoints - correctPointValue,
                    ConsumePoints = 0,
                    RemainingPoints = referencePoint.ConsumePoints - correctPointValue,
                    Biko = Comment,
                    ChangedBy = ChangedBy.GetInstance().Name
                });
                dbContext.SaveChanges();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes every row of this member through the given context and saves; always returns
        /// true.
        /// </summary>
        public static bool DeleteMemberPoints(YourDBContext dbContext, Membership m)
        {
            var all_points = dbContext.CardFelicePoints.Where(p => p.MembershipId == m.MemberId).ToList();
            dbContext.CardFelicePoints.RemoveRange(all_points);
            dbContext.SaveChanges();
            return true;
        }

        /// <summary>
        /// Loads and removes every point row of all members, then saves; always returns true.
        /// </summary>
        public static bool DeleteAllMemberPoints(YourDBContext dbContext)
        {
            var all_points = dbContext.CardFelicePoints.ToList();
            dbContext.CardFelicePoints.RemoveRange(all_points);
            dbContext.SaveChanges();
            return true;
        }

        /// <summary>
        /// Count is checked first because Max over an empty table throws; 0 is returned in that
        /// case.
        /// </summary>
        private static int CalcMaxMainSerialNumber(YourDBContext dbContext)
        {
            if(dbContext.CardFelicePoints.Count()==0)
            {
                return 0;
            }
            return dbContext.CardFelicePoints.Max(e => e.MainSerialNumber);
        }
        /// <summary>
        /// Same empty-table guard; the maximum SubSerialNumber is taken across all rows, not within
        /// one MainSerialNumber group.
        /// </summary>
        private static int CalcMaxSubSerialNumber(YourDBContext dbContext)
        {
            if (dbContext.CardFelicePoints.Count() == 0)
            {
                return 0;
            }
            return dbContext.CardFelicePoints.Max(e => e.SubSerialNumber);
        }


        // 消費・取消対象のポイントを、消化する順に並べる
        //      ・期限切れ（期限なしポイントは境界日時）までの日数が少ない順に消化する
        //      ・（同じなら）期限なしポイントを先に消化する
        //      ・（同じなら）発行日時の早い順、Id順に消化する
        public static List<CardFelicePoint> SortPointsForConsume(List<CardFelicePoint> items, DateTime currentDate, DateTime boundaryDate)
        {
            // Each lot maps to a tuple compared field by field: whole days to go, then 0 for
            // no-expiry before 1 for dated, then issue time, then Id. Example: a dated lot 10 days
            // from expiry gives (10,1,…) and a no-expiry lot issued 5 days after the boundary
            // gives (5,0,…), so the no-expiry lot is drawn first.
            return items.OrderBy(item =>
                {
                    // TimeSpan.Days drops the partial day, so a lot 10.9 days from expiry ranks
                    // with those at 10. A MaxValue expiry gives a very large count, which puts
                    // those lots after every lot with a real date.
                    if (item.Subject == "GRANT" || item.Subject == "GRANT-EXPIRABLE" || item.Subject == "REFUND" || item.Subject == "CORRECT")
                    {
                        // 期限切れまでの日数
                        return ((item.ExpiryDateTime - currentDate).Days, 1, item.IssueDateTime, item.Id);
                    }
                    else if (item.Subject == "GRANT-NOEXPIRING")
                    {
                        // 期限切れ境界日時からの日数
                        return ((item.IssueDateTime - boundaryDate).Days, 0, item.IssueDateTime, item.Id);
                    }
                    else
                    {
                        // Only the grant, refund and correction subjects may reach this method;
                        // any other subject stops the whole sort with an ArgumentException.
                        throw new ArgumentException("Invalid item name");
                    }
                }).ToList();
        }

    }
}

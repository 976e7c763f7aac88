/*
 * Tests of PointRecorder's point ledger on a fresh database, mostly at the fixed time Now. Grants
 * create lots that carry RemainingPoints, and consumes draw lots down, soonest expiry first.
 * Overdue lots are closed by EXPIRY rows. A consume beyond the balance leaves a debt that later
 * grants or refunds pay first. GetTotalPoints returns a triple led by the total, and Ledger reads
 * rows back to check each lot.
 */
namespace SolmeLor.Tests
{
    public class PointRecorderTests : Database
    {
        static readonly DateTime Now = new(2025, 6, 15, 10, 0, 0);

        static List<CardFelicePoint> Ledger(int memberId)
        {
            using var db = new YourDBContext();
            return db.CardFelicePoints.Where(p => p.MembershipId == memberId).OrderBy(p => p.Id).ToList();
        }

        [Fact]
        public void GrantedPointsAddUpInTheTotalAndOnTheMember()
        {
            var m = AddMember(1);
            PointRecorder.GrantRegularPoints(m, 100, "regular", Now);
            PointRecorder.GrantExpirablePoints(m, 50, "campaign", Now.AddMonths(3), Now);

            // The total of 150 splits into 50 expirable and 100 regular points, and
            // PointTotalAmount on the stored member matches it.
            Assert.Equal((150, 50, 100), PointRecorder.GetTotalPoints(m, Now));
            using var db = new YourDBContext();
            Assert.Equal(150, db.Memberships.Single(x => x.MemberId == 1).PointTotalAmount);
        }

        [Fact]
        public void ConsumeSpendsTheSoonestExpiringLotFirst()
        {
            var m = AddMember(2);
            var regular = PointRecorder.GrantRegularPoints(m, 100, "", Now.AddMonths(-2));
            var later = PointRecorder.GrantExpirablePoints(m, 30, "", Now.AddMonths(6), Now.AddMonths(-1));
            var sooner = PointRecorder.GrantExpirablePoints(m, 30, "", Now.AddDays(10), Now.AddDays(-1));

            // The 40 points take 30 from the lot expiring in 10 days, then 10 from the one
            // expiring in 6 months; the regular lot is untouched.
            var consume = PointRecorder.ConsumePoints(m, 40, "", Now);

            var rows = Ledger(2).ToDictionary(p => p.Id);
            Assert.Equal(0, rows[sooner.Id].RemainingPoints);
            Assert.Equal(20, rows[later.Id].RemainingPoints);
            Assert.Equal(100, rows[regular.Id].RemainingPoints);
            // The consume row itself keeps no remaining points, and the balance becomes 100 + 20 =
            // 120.
            Assert.Equal(("CONSUME", 40, 0), (consume.Subject, consume.ConsumePoints, consume.RemainingPoints));
            Assert.Equal(120, PointRecorder.GetTotalPoints(m, Now).Item1);
        }

        [Fact]
        public void ConsumingMoreThanTheBalanceIsRefused()
        {
            var m = AddMember(3);
            PointRecorder.GrantRegularPoints(m, 30, "", Now);

            Assert.True(PointRecorder.CheckConsumePoints(m, 30, Now));
            Assert.False(PointRecorder.CheckConsumePoints(m, 31, Now));
            // Consuming exactly the balance is allowed; one point more is refused, and so is a
            // negative amount.
            Assert.False(PointRecorder.CheckConsumePoints(m, -1, Now));
        }

        [Fact]
        public void OverdueLotsExpireWithAnExpiryRow()
        {
            var m = AddMember(4);
            PointRecorder.GrantRegularPoints(m, 5, "", Now.AddMonths(-3));
            // This lot expired yesterday with all 70 of its points unspent.
            var lot = PointRecorder.GrantExpirablePoints(m, 70, "", Now.AddDays(-1), Now.AddMonths(-2));

            using (var db = new YourDBContext())
                PointRecorder.ExpirePoints(db, Now);

            var rows = Ledger(4);
            Assert.Equal(0, rows.Single(p => p.Id == lot.Id).RemainingPoints);
            var expiry = rows.Single(p => p.Subject == "EXPIRY");
            Assert.Equal(70, expiry.ConsumePoints);
            Assert.Equal(5, PointRecorder.GetTotalPoints(m, Now).Item1);
        }

        [Fact]
        public void AGrantPaysAnOpenConsumeDebtFirst()
        {
            var m = AddMember(5);
            // With a zero balance, consuming 30 with a MinValue boundary leaves a debt, after
            // which not even one point can be consumed.
            PointRecorder.ConsumePointsWithBoundary(m, 30, "", DateTime.MinValue, Now);
            Assert.False(PointRecorder.CheckConsumePoints(m, 1, Now));

            var grant = PointRecorder.GrantPoints(m, 100, "", Now);

            // The grant of 100 pays the 30 debt first and keeps 70 on its lot. Afterwards, no
            // consume row may still show remaining points, which is how an open debt appears.
            Assert.Equal(70, grant.RemainingPoints);
            Assert.DoesNotContain(Ledger(5), p => p.ConsumePoints > 0 && p.RemainingPoints > 0);
        }

        [Fact]
        public void WhatARefundLeavesAfterTheDebtCountsAndCanBeSpent()
        {
            var m = AddMember(7);
            PointRecorder.ConsumePointsWithBoundary(m, 30, "", DateTime.MinValue, Now);

            // The refund of 100 likewise pays the 30 debt first, so 70 remain and all 70 can be
            // consumed down to zero.
            PointRecorder.ReturnPoints(m, 100, "", Now);

            Assert.Equal(70, PointRecorder.GetTotalPoints(m, Now).Item1);
            Assert.Equal(0, PointRecorder.ConsumePoints(m, 70, "", Now).RemainingPoints);
        }

        [Fact]
        public void CorrectingAConsumeDownGivesTheDifferenceBack()
        {
            var m = AddMember(8);
            PointRecorder.GrantRegularPoints(m, 100, "", Now);
            var consume = PointRecorder.ConsumePoints(m, 40, "", Now);

            using (var db = new YourDBContext())
                Assert.True(PointRecorder.CorrectPoints(db, consume, 30, "", Now));

            Assert.Equal(70, PointRecorder.GetTotalPoints(m, Now).Item1);
        }

        [Fact]
        public void AGrantCanBeSpentUntilTheEndOfItsLastDay()
        {
            var m = AddMember(9);
            // A OneYear grant made on 15 June 2025 is treated as lasting through 30 June 2026, and
            // a consume late on that day must still draw 60 from it.
            var grant = PointRecorderTest.GrantPointsTest(m, 100, "", Now, AppConfig.eValidityPeriod.OneYear);
            var lastDay = new DateTime(2026, 6, 30, 18, 30, 0);

            var consume = PointRecorderTest.ConsumePointsTest(m, 60, "", lastDay);

            Assert.Equal(0, consume.RemainingPoints);
            Assert.Equal(40, Ledger(9).Single(p => p.Id == grant.Id).RemainingPoints);
        }

        [Fact]
        public void RegularPointsOutsideTheConfiguredRangeDoNotCount()
        {
            using (var db = new YourDBContext())
            {
                // A relative range of one year: the 40 points granted two years ago fall outside
                // it, so only the 10 from last month count.
                db.Config.Add(new AppConfig { RegularPointRangeSelection = AppConfig.eRegularPointRangeSelection.Relative, RegularPointRangeRelativeYear = 1 });
                db.SaveChanges();
            }
            var m = AddMember(6);
            PointRecorder.GrantRegularPoints(m, 40, "", Now.AddYears(-2));
            PointRecorder.GrantRegularPoints(m, 10, "", Now.AddMonths(-1));

            Assert.Equal(10, PointRecorder.GetTotalPoints(m, Now).Item1);
        }
    }
}

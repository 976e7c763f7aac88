/*
 * Drives the visit and point screens end to end, then checks both what the forms show and what the
 * database holds. Each test seeds members or ledger rows through AddMember and PointRecorder and
 * starts a logged-in session. It then switches to a screen and works its controls, and finally
 * opens a new YourDBContext to read the results. LastVisit is used between button clicks to fetch
 * the newest visit row.
 */
namespace SolmeLor.Tests
{
    public class PointScreenTests : App
    {
        /// <summary>
        /// The visit assertions expect the member added by AddMember(1) to be found through this
        /// card id.
        /// </summary>
        const string MemberCard = "01-00-00-00-00-00-00-01";

        static Visit LastVisit()
        {
            using var db = new YourDBContext();
            // The highest Id counts as the newest visit, and First throws when no visit exists
            // yet.
            return db.Visits.OrderByDescending(v => v.Id).First();
        }

        [Fact]
        public void TheTenKeyTakesATypedPeriodOnlyForDecimals()
        {
            // Types "12", then raises the protected OnKeyPress through reflection so the box's
            // KeyPress handling runs as for a real key; a true Handled means the period was
            // refused.
            bool PeriodRefused(bool decimals)
            {
                using var tenkey = new FormInputTenkey("", decimals);
                var box = Get<TextBox>(tenkey, "textBox1");
                box.Text = "12";
                var press = new KeyPressEventArgs('.');
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                    .Invoke(box, new object[] { press });
                return press.Handled;
            }
            // With decimal input the period is kept, and without it the period is swallowed.
            Assert.False(PeriodRefused(true));
            Assert.True(PeriodRefused(false));
        }

        [Fact]
        public void AMembersCardRecordsOneVisitAndAnUnknownCardNone()
        {
            AddMember(1);
            StartLoggedIn();
            SwitchTo(FormKind.eCARDWAIT);

            // An unknown card is expected to leave the card-wait screen in place and record
            // nothing.
            Touch("99-99-99-99-99-99-99-99");
            Screen<FormCardWait>();
            Touch(MemberCard);

            var welcome = Screen<FormWelcome>();
            Assert.Equal("来店回数 1 回", Get<Label>(welcome, "labelVisits").Text);
            using var db = new YourDBContext();
            var visit = db.Visits.Single();
            // NumberOfVisits is unsigned, hence 1u; the first visit counts as 1 both on the visit
            // row and on the membership.
            Assert.Equal((1, MemberCard, 1u), (visit.MemberId, visit.CardId, visit.NumberOfVisits));
            Assert.Equal(1u, db.Memberships.Single().NumberOfVisits);
        }

        [Fact]
        public void PointEntryConsumesAndGrantsForTheVisitButNotBeyondTheBalance()
        {
            var member = AddMember(1);
            // Dated yesterday so the 100 points already count toward the balance at the visit.
            PointRecorder.GrantRegularPoints(member, 100, "", DateTime.Today.AddDays(-1));
            using (var db = new YourDBContext())
            {
                // With points switched on, the card touch is expected to open FormWelcomeInput
                // instead of the FormWelcome seen in the previous test.
                db.Config.Single().IsPointON = true;
                db.SaveChanges();
            }
            StartLoggedIn();
            SwitchTo(FormKind.eCARDWAIT);
            Touch(MemberCard);
            var welcome = Screen<FormWelcomeInput>();
            Click(welcome, "buttonPayInput");
            var pay = Get<FormPayInput>(Base, "PayInputForm");

            Get<TextBox>(pay, "textBoxConsume").Text = "500";
            // Primed before the click so the message box is answered OK, and its result collects
            // the text shown.
            var said = Answer(DialogResult.OK);
            Click(pay, "buttonOK");
            Assert.Contains("ポイント残高が不足しています。", said.Single());
            // Consuming 500 against a balance of 100 is refused, so the visit stays unmarked as
            // point-entered.
            Assert.Equal(0, LastVisit().IsDoneCardSolbenoPointInput);

            Get<TextBox>(pay, "textBoxAmount").Text = "1200";
            Get<TextBox>(pay, "textBoxBiko").Text = "カット";
            Get<TextBox>(pay, "textBoxConsume").Text = "30";
            Get<TextBox>(pay, "textBoxGrant").Text = "50";
            Click(pay, "buttonOK");

            var visit = LastVisit();
            Assert.Equal((1200, "カット", 1), (visit.CurrencyAmount, visit.Biko, visit.IsDoneCardSolbenoPointInput));
            using (var db = new YourDBContext())
            {
                Assert.Equal(30, db.CardFelicePoints.Single(p => p.Id == visit.CardSolbenoConsumePointId).ConsumePoints);
                // The anonymous projection runs in the query, and the tuple is built only after
                // AsEnumerable, in memory.
                Assert.Equal(("GRANT-NOEXPIRING", 50), db.CardFelicePoints.Where(p => p.Id == visit.CardSolbenoGrantPointId).Select(p => new { p.Subject, p.GrantPoints }).AsEnumerable().Select(p => (p.Subject, p.GrantPoints)).Single());
            }
            // 100 granted earlier, minus 30 consumed, plus 50 granted at this visit, gives 120.
            Assert.Equal("ポイント残高 120 P", Get<Label>(welcome, "labelTotalPoints").Text);
        }

        [Fact]
        public void ThePointTotalsAddUpTheLedger()
        {
            var member = AddMember(1);
            var other = AddMember(2, "佐藤");
            var day = DateTime.Today.AddMonths(-3);
            PointRecorder.GrantRegularPoints(member, 100, "", day);
            // Another member's 40 points carry the dates day.AddDays(10) and day; the totals below
            // expect all 40 as expired.
            PointRecorder.GrantExpirablePoints(other, 40, "", day.AddDays(10), day);
            PointRecorder.ConsumePoints(member, 30, "", day.AddDays(1));
            StartLoggedIn();

            SwitchTo(FormKind.eTOTAL_CALLAVOPOINT);
            var total = Screen<FormCallaVoPointTotal>();
            string Value(string label) => Get<Label>(total, label).Text.Trim();
            // Nothing predates the entries, so carry-over is 0; grants are 100 + 40 = 140,
            // consumption 30, expiry 40, and 140 - 30 - 40 = 70 remain.
            Assert.Equal(new[] { "0", "140", "30", "40", "70" },
                new[] { "labelPointsCarryOver", "labelPointsGrant", "labelPointsConsume", "labelPointsExpiry", "labelPointsRemains" }.Select(Value));
        }
    }
}

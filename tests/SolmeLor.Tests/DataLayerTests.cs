/*
 * Tests of the data layer on a fresh database. They check that saving entities writes
 * ChangeHistory rows carrying the current ChangedBy name, that a clone keeps Invalid, and that a
 * backup file restores earlier data. They also check that the database file is not plain SQLite
 * and that TestClock takes a fixed time from a file. Each test relies on the Database base class
 * having already deleted the file and reset the clock and the user name.
 */
namespace SolmeLor.Tests
{
    public class DataLayerTests : Database
    {
        [Fact]
        public void SavingAMemberWritesItsChangeHistory()
        {
            // Setting the ChangedBy singleton before saving is what makes every history row carry
            // this name.
            ChangedBy.GetInstance().Name = "店長";
            // AddMember's default name is the value that the UPDATE row's OldValue must contain.
            var m = AddMember(42);
            using (var db = new YourDBContext())
            {
                var row = db.Memberships.Single(x => x.MemberId == 42);
                row.NameKanji = "山田 花子";
                db.SaveChanges();
                // Removing the row in the same context after the update gives the third history
                // row, DELETE. All three rows share RecordID 42.
                db.Memberships.Remove(row);
                db.SaveChanges();
            }

            using var check = new YourDBContext();
            var rows = check.ChangeHistories.Where(h => h.TableName == "Membership").OrderBy(h => h.Id).ToList();
            Assert.Equal(new[] { "INSERT", "UPDATE", "DELETE" }, rows.Select(h => h.ChangeType));
            Assert.All(rows, h => Assert.Equal(42, h.RecordID));
            Assert.All(rows, h => Assert.Equal("店長", h.ChangedBy));
            // In Id order, rows[1] is the UPDATE. Its old and new values hold "field: value" text.
            Assert.Equal("NameKanji", rows[1].FieldName);
            Assert.Contains("NameKanji: 山田 花子", rows[1].NewValue);
            Assert.Contains("NameKanji: 山田 太郎", rows[1].OldValue);
        }

        [Fact]
        public void TheHistoryOfANewStaffHoldsItsRealId()
        {
            var staff = new Staff { Name = "店長", CardId = "01-02", AccessLevel = eAccessLevel.Owners };
            using (var db = new YourDBContext())
            {
                db.Staffs.Add(staff);
                db.SaveChanges();
            }

            using var check = new YourDBContext();
            var insert = check.ChangeHistories.Single(h => h.TableName == "Staff" && h.ChangeType == "INSERT");
            // The history must be written after the insert has assigned the key, so that RecordID
            // and the first line of NewValue hold the generated Id and not zero.
            Assert.Equal(staff.Id, insert.RecordID);
            Assert.StartsWith($"Id: {staff.Id}\n", insert.NewValue);
        }

        [Fact]
        public void ACopyOfAnInvalidMemberStaysInvalid()
        {
            var member = new Membership { MemberId = 1, Invalid = true };
            var copy = (Membership)member.Clone();
            Assert.True(copy.Invalid);
            // Equals returning false shows that the copy is a separate object and that Invalid
            // takes part in the comparison.
            copy.Invalid = false;
            Assert.False(member.Equals(copy));
        }

        [Fact]
        public void RestoringABackupBringsBackItsData()
        {
            AddMember(1, "保存前");
            string backup = Path.Combine(Path.GetTempPath(), $"backup-{Guid.NewGuid()}.db");
            // The context is stopped before the file is saved and again before it is loaded, and
            // restartDBContext reopens it after the load.
            dbService.stopDBContext();
            dbService.saveDBFile(backup);
            // Member 2 is added only after the backup was taken, so the restore must leave just
            // the first member's name.
            AddMember(2, "保存後");

            dbService.stopDBContext();
            dbService.loadDBFile(backup);
            dbService.restartDBContext();

            using var db = new YourDBContext();
            Assert.Equal(new[] { "保存前" }, db.Memberships.Select(m => m.NameKanji).ToArray());
            File.Delete(backup);
        }

        [Fact]
        public void TheDatabaseFileIsEncrypted()
        {
            AddMember(1);
            dbService.stopDBContext();
            // A plain SQLite file starts with the fixed 16-byte header "SQLite format 3\0".
            // Different bytes show the file is stored encrypted.
            byte[] head = File.ReadAllBytes(DbPath).Take(16).ToArray();
            Assert.NotEqual("SQLite format 3\0", System.Text.Encoding.ASCII.GetString(head));
        }

        [Fact]
        public void ADateInTheTestTimeFileFixesTheClock()
        {
            string file = Path.GetTempFileName();
            var clock = TestClock.GetClock();
            File.WriteAllText(file, "not a date");
            clock.LoadFixedTimeFromFile(file);
            // Text that does not parse as a date leaves the clock unfixed instead of throwing.
            Assert.False(clock.isFixedTime);

            File.WriteAllText(file, "2024/02/29 13:45:00");
            clock.LoadFixedTimeFromFile(file);
            // The test uses a leap day. Today is the same date cut to midnight.
            Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 0), clock.Now);
            Assert.Equal(new DateTime(2024, 2, 29), clock.Today);
            File.Delete(file);
        }
    }
}

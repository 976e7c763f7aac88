/*
 * Base class for tests that need a database. The constructor clears pooled SQLite connections so
 * the file can be deleted, removes the file, resets TestClock and the ChangedBy name, and then
 * creates a DbService on the empty path. Dispose resets the clock and clears the pools again.
 * Tests are not run in parallel, because they all share this single file.
 */
using Microsoft.Data.Sqlite;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolmeLor.Tests
{
    /// <summary>
    /// Starts each test on a new, empty database file beside the executable, as a first start does.
    /// </summary>
    public abstract class Database : IDisposable
    {
        public static string DbPath => Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "CardSolbeno.db");

        protected readonly DbService dbService;

        protected Database()
        {
            // Pooled connections could keep the old file open, so they are cleared before it is
            // deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(DbPath);
            TestClock.GetClock().Reset();
            ChangedBy.GetInstance().Name = "CardFeliceInternal";
            dbService = new DbService();
        }

        internal static Membership AddMember(int memberId, string name = "山田 太郎")
        {
            using var db = new YourDBContext();
            // The last byte of the card id is the member id in two hex digits; for example, member
            // 42 gets "01-00-00-00-00-00-00-2A".
            var m = new Membership { MemberId = memberId, NameKanji = name, CardId = $"01-00-00-00-00-00-00-{memberId:X2}" };
            db.Memberships.Add(m);
            db.SaveChanges();
            return m;
        }

        public virtual void Dispose()
        {
            TestClock.GetClock().Reset();
            SqliteConnection.ClearAllPools();
        }
    }
}

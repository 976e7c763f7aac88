/*
 * Opens the SQLite database file beside the executable and exposes the application's tables as
 * DbSets. Its SaveChanges override first turns each added, modified or deleted Membership, Staff
 * and AppConfig entry into a ChangeHistory row through ProcessEntry, then saves. For inserted rows
 * it then fills in the values the database assigned and saves again. ProcessEntry and SaveChanges
 * share the insertHistories list, which must be filled before the first save and emptied before
 * the second. SeedData and RemoveData only call this SaveChanges, so they write history too.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SolmeLor.Properties;
using System.Linq.Expressions;

namespace SolmeLor
{
    /// <summary>
    /// データベースコンテキストクラス
    /// </summary>
    public class YourDBContext : DbContext
    {
        #region 公開フィールド

        /// <summary>
        /// 会員テーブル
        /// </summary>
        public DbSet<Membership> Memberships { get; set; }

        /// <summary>
        /// スタッフテーブル
        /// </summary>
        public DbSet<Staff> Staffs { get; set; }

        /// <summary>
        /// 来店テーブル
        /// </summary>
        public DbSet<Visit> Visits { get; set; }

        /// <summary>
        /// 店舗テーブル
        /// </summary>
        public DbSet<Site> Sites { get; set; }

        /// <summary>
        /// カードフェリーチェテーブル
        /// </summary>
        public DbSet<CardFelicePoint> CardFelicePoints { get; set; }

        /// <summary>
        /// コンフィグレーションテーブル
        /// </summary>
        public DbSet<AppConfig> Config { get; set; }

        /// <summary>
        /// 変更履歴テーブル
        /// </summary>
        public DbSet<ChangeHistory> ChangeHistories { get; set; }

        /// <summary>
        /// 操作履歴テーブル
        /// </summary>
        public DbSet<OperationHistory> OperationHistories { get; set; }
        #endregion

        #region イベント

        /// <summary>
        /// DBコンテキストの構成イベント
        /// </summary>
        /// <param name="optionsBuilder"></param>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The file sits in the executable's folder, so each installed copy has its own
            // database.
            string dbFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)!, "CardSolbeno.db");
            // The password is the setting DBPasswd (App.config), not a resource built into the
            // program.
            string database_passwd = System.Configuration.ConfigurationManager.AppSettings["DBPasswd"];
            // ReadWriteCreate makes an empty database file when none exists, and a missing
            // DBPasswd key makes AppSettings return null.
            SqliteConnectionStringBuilder sb = new("Data Source=" + dbFilePath)
            {
                Mode = SqliteOpenMode.ReadWriteCreate,
                Password = database_passwd,
            };
            optionsBuilder.UseSqlite(sb.ToString());
        }

        /// <summary>
        /// モデルの作成イベント
        /// </summary>
        /// <param name="modelBuilder"></param>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The unique index makes the database reject two members with the same number, which
            // also keeps MemberId usable as the history RecordID.
            base.OnModelCreating(modelBuilder);

            // Membershipエンティティの設定
            modelBuilder.Entity<Membership>()
                .HasIndex(m => new { m.MemberId }) // MemberIDにインデックスを作成
                .IsUnique(); // 一意性を設定
        }

        /// <summary>
        /// 初期値をDBに保存するイベント
        /// </summary>
        public void SeedData()
        {
            // Writes whatever is tracked through the override below, so seeded rows get INSERT
            // history entries.
            SaveChanges();
        }

        public void RemoveData()
        {
            SaveChanges();
        }

        /// <summary>
        /// 変更履歴を保存するイベント
        /// </summary>
        /// <returns></returns>
        public override int SaveChanges()
        {
            // ToList snapshots the entries before ProcessEntry adds ChangeHistory entities to the
            // tracker, so the loops below walk fixed collections. ChangeHistory is not among the
            // audited types, so history rows never produce history of their own.
            var memberChanges = ChangeTracker.Entries<Membership>().ToList();
            var staffChanges = ChangeTracker.Entries<Staff>().ToList();
            var appConfig = ChangeTracker.Entries<AppConfig>().ToList();

            // Members are recorded under MemberId, while Staff and AppConfig use Id.
            foreach (var change in memberChanges)
                ProcessEntry(change, "Membership", "MemberId", ChangedBy.GetInstance().Name);

            foreach (var change in staffChanges)
                ProcessEntry(change, "Staff", "Id", ChangedBy.GetInstance().Name);

            foreach (var change in appConfig)
                ProcessEntry(change, "AppConfig", "Id", ChangedBy.GetInstance().Name);

            // Histories must be built before this call, because after a successful save the entry
            // states become Unchanged and the original values match the current ones. result
            // counts only the rows of this first save.
            int result = base.SaveChanges();

            // An added row has its database-assigned Id only after that save, so each INSERT row
            // is given the final values and saved once more.
            foreach (var (history, entry, idName) in insertHistories)
            {
                history.RecordID = (int)entry.CurrentValues[idName];
                history.NewValue = string.Join("\n", entry.CurrentValues.Properties.Select(p => $"{p.Name}: {entry.CurrentValues[p]}"));
            }
            if (insertHistories.Count > 0)
            {
                insertHistories.Clear();
                // The INSERT histories were saved once and are now modified, so this second save
                // writes their updated RecordID and NewValue. It calls the base method, so it adds
                // no further history, and its row count is not added to the returned result.
                base.SaveChanges();
            }
            return result;
        }

        /// <summary>
        /// 変更履歴を作成するイベント
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="tableName"></param>
        /// <param name="idName"></param>
        /// <param name="changedBy"></param>
        private void ProcessEntry(
            Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry entry,
            string tableName,
            string idName,
            string changedBy)
        {
            // The clock is read once for each entry.
            DateTime timestamp = TestClock.GetClock().Now;

            // recordId is the key value, boxed; for an int key it is never null, so the null
            // checks below skip only entries whose key property is nullable and empty.
            object? recordId = entry.CurrentValues[idName];
            var currentValues = entry.CurrentValues.Properties
                .ToDictionary(p => p.Name, p => entry.CurrentValues[p]);

            var originalValues = entry.OriginalValues.Properties
                .ToDictionary(p => p.Name, p => entry.OriginalValues[p]);

            // Unchanged and Detached entries match no case and produce no history.
            switch (entry.State)
            {
                case EntityState.Added:
                    // For a row whose Id the database assigns, the Id here is still EF Core's
                    // temporary one; SaveChanges puts in the final values after saving.
                    if (recordId != null)
                    {
                        // NewValue lists every property as one "Name: value" line, so a member
                        // with MemberId 12 contributes a line "MemberId: 12" among the others.
                        ChangeHistory addedHistory = new()
                        {
                            ChangeDate = timestamp,
                            TableName = tableName,
                            RecordID = (int)recordId,
                            ChangeType = "INSERT",
                            NewValue = string.Join("\n", currentValues.Select(kv => $"{kv.Key}: {kv.Value}")),
                            ChangedBy = changedBy
                        };
                        ChangeHistories.Add(addedHistory);
                        // The entry is kept together with its key name so that SaveChanges can
                        // reread the values after the database assigns the real key.
                        insertHistories.Add((addedHistory, entry, idName));
                    }
                    break;

                case EntityState.Modified:
                    if (recordId != null)
                    {
                        // FieldName names only the changed properties, one per line, while
                        // NewValue and OldValue list every property. Changing just PhoneNumber
                        // gives FieldName "PhoneNumber" alongside full before and after snapshots.
                        ChangeHistory modifiedHistory = new()
                        {
                            ChangeDate = timestamp,
                            TableName = tableName,
                            RecordID = (int)recordId,
                            ChangeType = "UPDATE",
                            FieldName = string.Join("\n", entry.Properties.Where(p => p.IsModified).Select(p => p.Metadata.Name).ToList()),
                            NewValue = string.Join("\n", currentValues.Select(kv => $"{kv.Key}: {kv.Value}")),
                            OldValue = string.Join("\n", originalValues.Select(kv => $"{kv.Key}: {kv.Value}")),
                            ChangedBy = changedBy
                        };
                        ChangeHistories.Add(modifiedHistory);
                    }
                    break;

                case EntityState.Deleted:
                    if (recordId != null)
                    {
                        // A delete keeps only the old snapshot and leaves NewValue and FieldName
                        // unset.
                        ChangeHistory deletedHistory = new()
                        {
                            ChangeDate = timestamp,
                            TableName = tableName,
                            RecordID = (int)recordId,
                            ChangeType = "DELETE",
                            OldValue = string.Join("\n", originalValues.Select(kv => $"{kv.Key}: {kv.Value}")),
                            ChangedBy = changedBy
                        };
                        ChangeHistories.Add(deletedHistory);
                    }
                    break;
            }
        }

        #endregion

        #region プライベートメソッド

        private readonly object _logckObj = new();

        /// <summary>
        /// ProcessEntry fills this list with one item for each INSERT history, and SaveChanges
        /// drains it after the first save. It belongs to the context instance, so every save made
        /// through that instance shares it.
        /// </summary>
        private readonly List<(ChangeHistory, Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry, string)> insertHistories = new();

        #endregion
    }
}

/*
 * Manages the SQLite database file beside the executable. Construction applies pending EF Core
 * migrations and seeds data, and the file methods copy the database in or out.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System.Windows.Forms;

namespace SolmeLor
{
    public class DbService
    {
        public DbService()
        {
            restartDBContext();
        }

        /// <summary>
        /// Closes the connections that Microsoft.Data.Sqlite keeps pooled after contexts are
        /// disposed, so that no pooled handle stays open on the database file.
        /// </summary>
        public void stopDBContext()
        {
            SqliteConnection.ClearAllPools();
        }

        public void restartDBContext()
        {
            using (var context = new YourDBContext())
            {
                context.Database.Migrate();
                context.SeedData();

                //--- PRAGMA 設定（キャッシュサイズを増やす）
                context.Database.ExecuteSqlRaw("PRAGMA cache_size = -100000;"); // 約100MB のキャッシュ
            }
        }

        /// <summary>
        /// DBファイルを差し替える
        /// </summary>
        /// <param name="fromPath"></param>
        public void loadDBFile(string fromPath)
        {
            string basepath = Path.GetDirectoryName(Application.ExecutablePath);
            string wkpath = Path.Combine(basepath, "CardSolbeno.db");
            // Nothing happens unless both the source and the current database exist. The current
            // file is deleted first because File.Copy without overwrite throws when the target
            // exists.
            if (System.IO.File.Exists(fromPath) && System.IO.File.Exists(wkpath))
            {
                System.IO.File.Delete(wkpath);
                System.IO.File.Copy(fromPath, wkpath);
            }
        }
        /// <summary>
        /// DBファイルを保存する
        /// </summary>
        /// <param name="toPath"></param>
        public void saveDBFile(string toPath)
        {
            string basepath = Path.GetDirectoryName(Application.ExecutablePath);
            string wkpath = Path.Combine(basepath, "CardSolbeno.db");
            // Uses the same delete-then-copy order for the target; a missing working database
            // makes File.Copy throw.
            if (System.IO.File.Exists(toPath)) System.IO.File.Delete(toPath);
            System.IO.File.Copy(wkpath, toPath);
        }

    }
}

/*
 * Writes and clears operation history rows, each call opening its own database context and saving
 * before it is disposed.
 */
using System.Linq;

namespace SolmeLor
{
    class OperationRecorder
    {
        /// <summary>
        /// Adds one row with the given user, type and detail, empty by default; returns true
        /// whenever it finishes, since exceptions propagate.
        /// </summary>
        static public bool InsertHistory(string changedBy, string operationType, string Detail = "")
        {
            using (YourDBContext db = new YourDBContext())
            {

                db.OperationHistories.Add(new OperationHistory { ChangedBy = changedBy, OperationType = operationType, Details = Detail });
                db.SaveChanges();
            }
            return true;
        }

        /// <summary>
        /// Loads every history row into memory and removes them all in one SaveChanges, whatever
        /// arguments are passed.
        /// </summary>
        static public bool DeleteAllHistory(string changedBy, string operationType, string Detail)
        {
            using (YourDBContext db = new YourDBContext())
            {
                var nlist = db.OperationHistories.ToList();
                db.OperationHistories.RemoveRange(nlist);
                db.SaveChanges();
            }
            return true;
        }
    }
}

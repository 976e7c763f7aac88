/*
 * Records one field-level change to a row of a named table, with old and new values held as
 * strings. The constructor sets ChangeDate from TestClock.GetClock().Now, so each instance is
 * dated when created unless reassigned.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SolmeLor
{
    public class ChangeHistory
    {
        [Key]
        public int Id { get; set; }
        public int RecordID { get; set; }
        public string TableName { get; set; } = string.Empty;
        public DateTime ChangeDate { get; set; }
        public string ChangeType { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string OldValue { get; set; } = string.Empty;
        public string NewValue { get; set; } = string.Empty;
        public string ChangedBy { get; set; } = "CardFeliceInternal";

        public ChangeHistory()
        {
            TestClock clock = TestClock.GetClock();
            ChangeDate = clock.Now;
        }
    }
}

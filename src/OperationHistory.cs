/*
 * Records one operation with its type and details. The constructor sets OperationTimestamp from
 * TestClock.GetClock().Now, so each instance is stamped at creation and the setter can replace it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SolmeLor
{
    public class OperationHistory
    {
        [Key]
        public int Id { get; set; }
        public DateTime OperationTimestamp { get; set; }
        public string OperationType { get; set; } = string.Empty;
        public string ChangedBy { get; set; } = "CardFeliceInternal";
        public string Details { get; set; } = string.Empty;

        public OperationHistory()
        {
            TestClock clock = TestClock.GetClock();
            OperationTimestamp = clock.Now;
        }
    }
}

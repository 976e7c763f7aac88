/*
 * Describes one point record as a plain data class. [Key] marks Id as the key, and both date
 * fields start at DateTime.MinValue, so an unset issue or expiry date reads as that minimum.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Printing;
using System.Security.AccessControl;

namespace SolmeLor
{
    public class CardFelicePoint
    {
        [Key]
        public int Id { get; set; }
        public int MainSerialNumber { get; set; }
        public int SubSerialNumber { get; set; }
        public int MembershipId { get; set; }
        public string Subject { get; set; } = string.Empty;
        public DateTime IssueDateTime { get; set; } = DateTime.MinValue;
        public int GrantPoints { get; set; }
        public int RemainingPoints { get; set; }
        public int ConsumePoints { get; set; }
        public DateTime ExpiryDateTime { get; set; } = DateTime.MinValue;
        public string Biko { get; set; } = string.Empty;
        public string ChangedBy { get; set; } = "CardFeliceInternal";
    }
}

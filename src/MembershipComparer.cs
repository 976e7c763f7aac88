/*
 * Compares members by MemberId alone, so two objects for the same member count as equal; two nulls
 * are equal, null and non-null are not.
 */
namespace SolmeLor
{
    /// <summary>
    /// 会員番号が同じ会員を同一とみなす比較
    /// </summary>
    public class MembershipComparer : IEqualityComparer<Membership>
    {
        public bool Equals(Membership? x, Membership? y)
        {
            if (x == null || y == null) return x == y;
            return x.MemberId == y.MemberId;
        }

        public int GetHashCode(Membership obj)
        {
            return obj.MemberId.GetHashCode();
        }
    }
}

/*
 * Holds one staff record (card number, name and access level) and is used as the Staffs entity of
 * YourDBContext. That context's SaveChanges writes a history row keyed by Id for each added,
 * changed or removed Staff. Clone, Equals and GetHashCode all cover the same four properties, so a
 * new property must be added to each of them.
 */
using CsvHelper.Configuration.Attributes;
using Microsoft.EntityFrameworkCore;

#nullable disable
namespace SolmeLor
{
    // スタッフテーブル
    public class Staff:
        ICloneable,
        IEquatable<Staff>
    {
        #region 公開フィールド

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// スタッフ番号(カードCD)
        /// </summary>
        public string CardId { get; set; } = string.Empty;

        /// <summary>
        /// スタッフ名
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// アクセスレベル
        /// </summary>
        public eAccessLevel AccessLevel { get; set; } = eAccessLevel.Others;

        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// Staffクラスのコンストラクタ
        /// </summary>
        public Staff()
        {
        }
        #endregion
        #region 非公開メソッド
        public object Clone()
        {
            // The four properties are ints, strings or an enum, so the copy shares nothing mutable
            // with its source.
            return new Staff
            {
                Id = Id,
                CardId = CardId,
                Name = Name,
                AccessLevel = AccessLevel
            };
        }

        /// <summary>
        /// 等価性の実装
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Staff other)
        {
            if (other == null)
                return false;

            // Id takes part, so an unsaved Staff with Id 0 never equals a stored one with the same
            // card and name.
            return Id == other.Id &&
                   CardId == other.CardId &&
                   Name == other.Name &&
                   AccessLevel == other.AccessLevel;
        }

        /// <summary>
        /// 等価性の実装
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return obj is Staff other && Equals(other);
        }

        /// <summary>
        /// ハッシュ値の取得
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the same four properties that Equals compares, so equal objects always get
            // equal hashes.
            var hash = new HashCode();
            hash.Add(Id);
            hash.Add(CardId);
            hash.Add(Name);
            hash.Add(AccessLevel);
            return hash.ToHashCode();
        }
        #endregion
    }
}

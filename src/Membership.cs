/*
 * Holds one member record with up to three family members, and serves two roles. It is a CSV row,
 * with CsvHelper's Name attributes mapping each property to a Japanese column header. It is also
 * the Memberships entity of YourDBContext, where MemberId carries a unique index. Id is the
 * database key and is left out of CSV mapping by Ignore. Clone, Equals and GetHashCode each walk
 * the same full property list, so a clone compares equal to its source and equal objects hash
 * alike. A property added to the class must be added to all three to keep that true.
 */
using CsvHelper.Configuration.Attributes;
using Microsoft.EntityFrameworkCore;

namespace SolmeLor
{
    // 会員テーブル
    public class Membership :
        ICloneable,
        IEquatable<Membership>
    {
        #region 列挙型

        /// <summary>
        /// 性別を表す列挙型
        /// </summary>
        public enum eGender
        {
            /// <summary>
            /// Members take the implicit values Woman 0, Man 1 and Others 2 in declaration order.
            /// EF Core stores enums as these integers by default, so inserting or reordering
            /// members would change what existing rows mean. The Name labels give CsvHelper the
            /// Japanese text for each member.
            /// </summary>
            [Name("女")]
            Woman,        // 女
            [Name("男")]
            Man,        // 男
            /// <summary>
            /// Others is the default for Gender and for every family gender property, so an unset
            /// gender reads as this answer and not as Woman, which is value 0.
            /// </summary>
            [Name("答えない")]
            Others     // 答えない
        }

        /// <summary>
        /// 家族性別を表す列挙型
        /// </summary>
        public enum eRelationship
        {
            /// <summary>
            /// Values follow declaration order: Children 0, Spouse 1, GrandParents 2, Others 3. As
            /// with eGender, stored rows keep only the number, so reordering members changes their
            /// meaning.
            /// </summary>
            [Name("子")]
            Children,        // 子供
            [Name("配偶者")]
            Spouse,          // 配偶者
            [Name("祖父母")]
            GrandParents,    // 祖父母
            /// <summary>
            /// Others is the default for all three RelationshipFamily properties, so an empty
            /// family slot still holds this value and never a null.
            /// </summary>
            [Name("その他")]
            Others            // その他
        }
        #endregion

        #region マッピング対象外列

        /// <summary>
        /// IDのマッピング対象外列
        /// </summary>
        [Ignore]
        public int Id { get; set; }
        #endregion

        #region 公開フィールド

        /// <summary>
        /// 会員番号
        /// </summary>
        [Name("会員番号")]
        public int MemberId { get; set; }

        /// <summary>
        /// カード番号
        /// </summary>
        [Name("カード番号")]
        public string CardId { get; set; } = string.Empty;

        /// <summary>
        /// 氏名
        /// </summary>
        [Name("氏名")]
        public string NameKanji { get; set; } = string.Empty;

        /// <summary>
        /// ふりがな
        /// </summary>
        [Name("ふりがな")]
        public string NameRubi { get; set; } = string.Empty;

        /// <summary>
        /// 電話番号
        /// </summary>
        [Name("電話番号")]
        public string PhoneNumber { get; set; } = string.Empty;

        /// <summary>
        /// メールアドレス
        /// </summary>
        [Name("電子メール")]
        public string Email { get; set; } = string.Empty;

        /// <summary>
        /// 和暦西暦
        /// </summary>
        [Name("西暦／和暦")]
        public string CalendarType { get; set; } = "西暦";

        /// <summary>
        /// 誕生日
        /// </summary>
        [Name("誕生日")]
        public DateTime Birthday { get; set; } = new DateTime(2000, 1, 1);

        /// <summary>
        /// 郵便番号
        /// </summary>
        [Name("郵便番号")]
        public string PostalCode { get; set; } = string.Empty;

        /// <summary>
        /// 居住地
        /// </summary>
        [Name("住所")]
        public string Residence { get; set; } = string.Empty;

        /// <summary>
        /// 性別
        /// </summary>
        [Name("性別")]
        public eGender Gender { get; set; } = eGender.Others;

        /// <summary>
        /// 入会日
        /// </summary>
        [Name("入会日")]
        public DateTime Joinday { get; set; } = new DateTime(2024, 1, 1);

        /// <summary>
        /// 更新日時(DB更新した日時)
        /// </summary>
        [Name("更新日時")]
        public DateTime UpdateDateTime { get; set; } = new DateTime(2024, 1, 1);

        /// <summary>
        /// 最終来店日時
        /// </summary>
        [Name("最新来店日時")]
        public DateTime LastDateTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 来店回数
        /// </summary>
        [Name("来店回数")]
        public uint NumberOfVisits { get; set; } = 0;

        /// <summary>
        /// 備考
        /// </summary>
        [Name("備考")]
        public string Biko { get; set; } = string.Empty;

        /// <summary>
        /// ランク
        /// </summary>
        [Name("ランク値")]
        public int Rank { get; set; } = 0;

        /// <summary>
        /// 当期累計金額
        /// </summary>
        [Name("総金額")]
        public int CurrentTotalAmount { get; set; } = 0;

        /// <summary>
        /// 当期累計ポイント残額
        /// </summary>
        [Name("総P数")]
        public int PointTotalAmount { get; set; } = 0;

        /// <summary>
        /// 無効フラグ
        /// </summary>
        [Name("無効フラグ")]
        public bool Invalid { get; set; } = false;
        #region 家族情報
        // 家族1情報
        /// <summary>
        /// 家族1_名
        /// </summary>
        [Name("家族1氏名")]
        public string NameKanjiFamily01 { get; set; } = string.Empty;

        /// <summary>
        /// 家族1_読み
        /// </summary>
        [Name("家族1ふりがな")]
        public string NameRubiFamily01 { get; set; } = string.Empty;

        /// <summary>
        /// 家族1_和暦西暦
        /// </summary>
        [Name("家族1西暦／和暦")]
        public string CalendarTypeFamily01 { get; set; } = "西暦";

        /// <summary>
        /// 家族1_誕生日
        /// </summary>
        [Name("家族1誕生日")]
        public DateTime BirthdayFamily01 { get; set; } = new DateTime(2000, 1, 1);

        /// <summary>
        /// 家族1_性別
        /// </summary>
        [Name("家族1性別")]
        public eGender GenderFamily01 { get; set; } = eGender.Others;

        /// <summary>
        /// 家族1_続柄
        /// </summary>
        [Name("家族1続柄")]
        public eRelationship RelationshipFamily01 { get; set; } = eRelationship.Others;


        // 家族2情報
        /// <summary>
        /// 家族2_名
        /// </summary>
        [Name("家族2氏名")]
        public string NameKanjiFamily02 { get; set; } = string.Empty;

        /// <summary>
        /// 家族2_読み
        /// </summary>
        [Name("家族2ふりがな")]
        public string NameRubiFamily02 { get; set; } = string.Empty;

        /// <summary>
        /// 家族2_和暦西暦
        /// </summary>
        [Name("家族2西暦／和暦")]
        public string CalendarTypeFamily02 { get; set; } = "西暦";

        /// <summary>
        /// 誕生日
        /// </summary>
        [Name("家族2誕生日")]
        public DateTime BirthdayFamily02 { get; set; } = new DateTime(2000, 1, 1);

        /// <summary>
        /// 家族2_性別
        /// </summary>
        [Name("家族2性別")]
        public eGender GenderFamily02 { get; set; } = eGender.Others;

        /// <summary>
        /// 家族2_続柄
        /// </summary>
        [Name("家族2続柄")]
        public eRelationship RelationshipFamily02 { get; set; } = eRelationship.Others;


        // 家族3情報
        /// <summary>
        /// 家族3_名
        /// </summary>
        [Name("家族3氏名")]
        public string NameKanjiFamily03 { get; set; } = string.Empty;

        /// <summary>
        /// 家族3_読み
        /// </summary>
        [Name("家族3ふりがな")]
        public string NameRubiFamily03 { get; set; } = string.Empty;

        /// <summary>
        /// 家族3_和暦西暦
        /// </summary>
        [Name("家族3西暦／和暦")]
        public string CalendarTypeFamily03 { get; set; } = "西暦";

        /// <summary>
        /// 家族3_誕生日
        /// </summary>
        [Name("家族3誕生日")]
        public DateTime BirthdayFamily03 { get; set; } = new DateTime(2000, 1, 1);

        /// <summary>
        /// 家族3_性別
        /// </summary>
        [Name("家族3性別")]
        public eGender GenderFamily03 { get; set; } = eGender.Others;

        /// <summary>
        /// 家族3_続柄
        /// </summary>
        [Name("家族3続柄")]
        public eRelationship RelationshipFamily03 { get; set; } = eRelationship.Others;

        #endregion

        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// Membersクラスのコンストラクタ
        /// </summary>
        public Membership()
        {
        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// Clone makes a field-by-field copy.
        /// </summary>
        public object Clone()
        {
            // Builds a new instance by assigning every property one by one. Strings are immutable
            // and the rest are value types (int, uint, bool, DateTime and the two enums), so the
            // copy is fully independent: changing a property on either object never shows in the
            // other. Id is copied too, so a clone of a saved row keeps its database key and
            // compares equal to its source. The return type is object, as ICloneable requires, so
            // callers must cast the result to Membership.
            return new Membership
            {
                Id = Id,
                MemberId = MemberId,
                CardId = CardId,
                NameKanji = NameKanji,
                NameRubi = NameRubi,
                PhoneNumber = PhoneNumber,
                Email = Email,
                CalendarType = CalendarType,
                Birthday = Birthday,
                PostalCode = PostalCode,
                Residence = Residence,
                Gender = Gender,
                Joinday = Joinday,
                UpdateDateTime = UpdateDateTime,
                LastDateTime = LastDateTime,
                NumberOfVisits = NumberOfVisits,
                Biko = Biko,
                Rank = Rank,
                CurrentTotalAmount = CurrentTotalAmount,
                PointTotalAmount = PointTotalAmount,
                Invalid = Invalid,

                // 家族1
                NameKanjiFamily01 = NameKanjiFamily01,
                NameRubiFamily01 = NameRubiFamily01,
                CalendarTypeFamily01 = CalendarTypeFamily01,
                BirthdayFamily01 = BirthdayFamily01,
                GenderFamily01 = GenderFamily01,
                RelationshipFamily01 = RelationshipFamily01,

                // 家族2
                NameKanjiFamily02 = NameKanjiFamily02,
                NameRubiFamily02 = NameRubiFamily02,
                CalendarTypeFamily02 = CalendarTypeFamily02,
                BirthdayFamily02 = BirthdayFamily02,
                GenderFamily02 = GenderFamily02,
                RelationshipFamily02 = RelationshipFamily02,

                // 家族3
                NameKanjiFamily03 = NameKanjiFamily03,
                NameRubiFamily03 = NameRubiFamily03,
                CalendarTypeFamily03 = CalendarTypeFamily03,
                BirthdayFamily03 = BirthdayFamily03,
                GenderFamily03 = GenderFamily03,
                RelationshipFamily03 = RelationshipFamily03
            };
        }

        /// <summary>
        /// 等価性の実装
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Membership? other)
        {
            // Membership does not overload ==, so this is a reference check, and a null argument
            // gives false instead of an exception.
            if (other == null)
                return false;

            // Every property must match, including Id and bookkeeping fields such as
            // UpdateDateTime, LastDateTime and NumberOfVisits. Two records of the same member
            // therefore differ once either has been visited or saved at another moment. String ==
            // compares by ordinal value, so case counts and null differs from an empty string.
            // DateTime == compares ticks only and ignores Kind, so a local value and a UTC value
            // with equal ticks count as equal.
            return Id == other.Id &&
                   MemberId == other.MemberId &&
                   CardId == other.CardId &&
                   NameKanji == other.NameKanji &&
                   NameRubi == other.NameRubi &&
                   PhoneNumber == other.PhoneNumber &&
                   Email == other.Email &&
                   CalendarType == other.CalendarType &&
                   Birthday == other.Birthday &&
                   PostalCode == other.PostalCode &&
                   Residence == other.Residence &&
                   Gender == other.Gender &&
                   Joinday == other.Joinday &&
                   UpdateDateTime == other.UpdateDateTime &&
                   LastDateTime == other.LastDateTime &&
                   NumberOfVisits == other.NumberOfVisits &&
                   Biko == other.Biko &&
                   Rank == other.Rank &&
                   CurrentTotalAmount == other.CurrentTotalAmount &&
                   PointTotalAmount == other.PointTotalAmount &&
                   Invalid == other.Invalid &&

                   // 家族1
                   NameKanjiFamily01 == other.NameKanjiFamily01 &&
                   NameRubiFamily01 == other.NameRubiFamily01 &&
                   CalendarTypeFamily01 == other.CalendarTypeFamily01 &&
                   BirthdayFamily01 == other.BirthdayFamily01 &&
                   GenderFamily01 == other.GenderFamily01 &&
                   RelationshipFamily01 == other.RelationshipFamily01 &&

                   // 家族2
                   NameKanjiFamily02 == other.NameKanjiFamily02 &&
                   NameRubiFamily02 == other.NameRubiFamily02 &&
                   CalendarTypeFamily02 == other.CalendarTypeFamily02 &&
                   BirthdayFamily02 == other.BirthdayFamily02 &&
                   GenderFamily02 == other.GenderFamily02 &&
                   RelationshipFamily02 == other.RelationshipFamily02 &&

                   // 家族3
                   NameKanjiFamily03 == other.NameKanjiFamily03 &&
                   NameRubiFamily03 == other.NameRubiFamily03 &&
                   CalendarTypeFamily03 == other.CalendarTypeFamily03 &&
                   BirthdayFamily03 == other.BirthdayFamily03 &&
                   GenderFamily03 == other.GenderFamily03 &&
                   RelationshipFamily03 == other.RelationshipFamily03;
        }

        /// <summary>
        /// 等価性の実装
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object? obj)
        {
            // The pattern match is false for null and for any object that is not a Membership, so
            // both return false without reaching the typed Equals.
            return obj is Membership other && Equals(other);
        }

        /// <summary>
        /// ハッシュ値の取得
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // HashCode mixes each added value in order. It is seeded per process, so its results
            // must not be stored or compared across runs.
            var hash = new HashCode();

            // The properties added here are exactly those compared in Equals, which keeps equal
            // objects on equal hashes. Every property is mutable and changing one alters the hash,
            // so an instance used as a HashSet member or Dictionary key must not be edited while
            // stored there.
            hash.Add(Id);
            hash.Add(MemberId);
            hash.Add(CardId);
            hash.Add(NameKanji);
            hash.Add(NameRubi);
            hash.Add(PhoneNumber);
            hash.Add(Email);
            hash.Add(CalendarType);
            // DateTime hashes from its ticks alone, in line with Equals, which also ignores Kind.
            hash.Add(Birthday);
            hash.Add(PostalCode);
            hash.Add(Residence);
            hash.Add(Gender);
            hash.Add(Joinday);
            hash.Add(UpdateDateTime);
            hash.Add(LastDateTime);
            hash.Add(NumberOfVisits);
            hash.Add(Biko);
            hash.Add(Rank);
            hash.Add(CurrentTotalAmount);
            hash.Add(PointTotalAmount);
            hash.Add(Invalid);

            // 家族1
            hash.Add(NameKanjiFamily01);
            // HashCode.Add accepts a null string, so a property a caller has set to null still
            // hashes without error.
            hash.Add(NameRubiFamily01);
            hash.Add(CalendarTypeFamily01);
            hash.Add(BirthdayFamily01);
            hash.Add(GenderFamily01);
            hash.Add(RelationshipFamily01);

            // 家族2
            hash.Add(NameKanjiFamily02);
            hash.Add(NameRubiFamily02);
            hash.Add(CalendarTypeFamily02);
            hash.Add(BirthdayFamily02);
            hash.Add(GenderFamily02);
            hash.Add(RelationshipFamily02);

            // 家族3
            hash.Add(NameKanjiFamily03);
            hash.Add(NameRubiFamily03);
            hash.Add(CalendarTypeFamily03);
            hash.Add(BirthdayFamily03);
            hash.Add(GenderFamily03);
            hash.Add(RelationshipFamily03);

            // ToHashCode finishes the combination on this fresh HashCode and returns the int.
            return hash.ToHashCode();
        }
        #endregion
    }
}

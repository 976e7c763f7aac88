/*
 * Holds the application's settings as mutable properties with defaults, and gives them value
 * semantics. Clone copies each property into a new AppConfig. Equals compares the same properties
 * one by one, and GetHashCode folds them into one hash. The three methods must list the same
 * members. A property left out of Clone comes back at its default in the copy. One left out of
 * Equals lets configs that differ only in it compare equal, and Equals and GetHashCode must agree
 * so that equal configs hash alike.
 */
using System;

namespace SolmeLor
{
    /// <summary>
    /// Clone returns object, so callers cast the result back to AppConfig.
    /// </summary>
    public class AppConfig :ICloneable, IEquatable<AppConfig>
    {
        /// <summary>
        /// Id takes part in Equals and GetHashCode, so two configs with identical settings but
        /// different Id values are not equal.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Like every int setting here, it is stored as given with no range check, so zero or
        /// negative values pass through Clone and Equals unchanged.
        /// </summary>
        public int LockWaitTimeMin { get; set; } = 3;// 3分
        /// <summary>
        /// Defaults to the empty string rather than null. A null assigned later still works in
        /// Equals, where it matches only another null.
        /// </summary>
        public string PCSCDeviceName { get; set; } = string.Empty;
        /// <summary>
        /// Forever is the first member, so it has value 0 and is what ValidityPeriod holds until
        /// set.
        /// </summary>
        public enum eValidityPeriod
        {Forever, OneYear}
        public eValidityPeriod ValidityPeriod { get; set; }
        /// <summary>
        /// A month number with default 4; values outside 1 to 12 are not rejected here.
        /// </summary>
        public int FiscalStartMonth { get; set; } = 4;//4月
        public enum eWelcomeVisitNumberPeriod
        { None, PastAHalfYear,PastAYear}
        public eWelcomeVisitNumberPeriod WelcomeVisitNumberPeriod { get; set; }
        /// <summary>
        /// This flag and the next default to false, while EnabledExpirableInitialPoint and the
        /// range flags below start true.
        /// </summary>
        public bool IsPointON { get; set; }
        public bool IsPointInputAutoOpenON { get; set; }
        /// <summary>
        /// The four regular, four consume and four expirable presets all default to 0. They are
        /// separate properties rather than an array, so each slot has to be named in Clone, Equals
        /// and GetHashCode.
        /// </summary>
        public int RegularPointPreset01 { get; set; } //固定ポイント付与 項目プリセット
        public int RegularPointPreset02 { get; set; }
        public int RegularPointPreset03 { get; set; }
        public int RegularPointPreset04 { get; set; }
        public int ConsumePointPreset01 { get; set; } //通常ポイント失効 項目プリセット
        public int ConsumePointPreset02 { get; set; }
        public int ConsumePointPreset03 { get; set; }
        public int ConsumePointPreset04 { get; set; }
        public int ExpirablePointPreset01 { get; set; } //期限付きポイント失効 項目プリセット
        public int ExpirablePointPreset02 { get; set; }
        public int ExpirablePointPreset03 { get; set; }
        public int ExpirablePointPreset04 { get; set; }
        /// <summary>
        /// Relative is value 0, so RegularPointRangeSelection starts as Relative. The relative and
        /// absolute properties below are stored side by side whichever selection is active.
        /// </summary>
        public enum eRegularPointRangeSelection 
        {Relative,Absolute,Infinite}
        public eRegularPointRangeSelection RegularPointRangeSelection { get; set; }
        /// <summary>
        /// With RelativeMonth at its default of 0, the default relative range is 1 year and 0
        /// months.
        /// </summary>
        public int RegularPointRangeRelativeYear { get; set; } = 1;//1年選択
        public int RegularPointRangeRelativeMonth { get; set; }
        public bool isSupportRegularPointRangeRelativeMonthBeginning { get; set; } = true;//月初を選択
        //絶対指定の暦タイプ
        public string RegularPointRangeAbsoluteCalendarType { get; set; } = "西暦";
        /// <summary>
        /// The DateTime(year, month, day) constructor gives midnight with Kind Unspecified. Equals
        /// compares dates with ==, which looks only at ticks and ignores Kind.
        /// </summary>
        public DateTime RegularPointRangeAbsoluteDate { get; set; } = new DateTime(2025, 03, 01);  // 0時までが有効

        /// <summary>
        /// Same members as eRegularPointRangeSelection but a separate type, so the two cannot be
        /// assigned to each other without a cast. ExpirableInitialPointRangeSelection reuses this
        /// type.
        /// </summary>
        public enum eExpirablePointRangeSelection
        { Relative, Absolute, Infinite }
        public eExpirablePointRangeSelection ExpirablePointRangeSelection { get; set; }
        public int ExpirablePointRangeRelativeYear { get; set; } = 1;//1年選択
        public int ExpirablePointRangeRelativeMonth { get; set; }
        public bool isSupportExpirablePointRangeRelativeEndMonth { get; set; } = true;//月末を選択
        //絶対指定の暦タイプ
        public string ExpirablePointRangeAbsoluteCalendarType { get; set; } = "西暦";
        public DateTime ExpirablePointRangeAbsoluteDate { get; set; } = new DateTime(2025, 03, 01); //00時まで有効

        public bool EnabledExpirableInitialPoint { get; set; } = true;
        /// <summary>
        /// Unlike the other preset groups, this one has a single slot.
        /// </summary>
        public int ExpirableInitialPointPreset01 { get; set; } //期限付きポイント初期付与 項目プリセット
        /// <summary>
        /// The only range selection with an explicit default: it starts as Absolute, whereas the
        /// regular and expirable selections start as Relative.
        /// </summary>
        public eExpirablePointRangeSelection ExpirableInitialPointRangeSelection { get; set; } = eExpirablePointRangeSelection.Absolute;
        //絶対指定の暦タイプ
        public string ExpirableInitialPointRangeAbsoluteCalendarType { get; set; } = "西暦";
        public int ExpirableInitialPointRangeRelativeYear { get; set; } = 1;//1年選択
        public int ExpirableInitialPointRangeRelativeMonth { get; set; }
        public bool isSupportExpirableInitialPointRangeRelativeEndOfMonth { get; set; } = true;//月末を選択

        public DateTime ExpirableInitialPointRangeAbsoluteDate { get; set; } = new DateTime(2025, 03, 01); //00時まで有効        
        /// <summary>
        /// The object initializer assigns each listed property after the defaults above are
        /// applied. Strings are shared with the original but are immutable, and every other member
        /// is a value type, so editing the copy never changes the original.
        /// </summary>
        public object Clone()
        {
            return new AppConfig()
            {
                Id = Id,
                LockWaitTimeMin = LockWaitTimeMin,
                PCSCDeviceName = PCSCDeviceName,
                ValidityPeriod = ValidityPeriod,
                FiscalStartMonth = FiscalStartMonth,
                WelcomeVisitNumberPeriod = WelcomeVisitNumberPeriod,
                IsPointON = IsPointON,
                IsPointInputAutoOpenON= IsPointInputAutoOpenON,
                RegularPointPreset01 = RegularPointPreset01,
                RegularPointPreset02 = RegularPointPreset02,
                RegularPointPreset03 = RegularPointPreset03,
                RegularPointPreset04 = RegularPointPreset04,
                ConsumePointPreset01 = ConsumePointPreset01,
                ConsumePointPreset02 = ConsumePointPreset02,
                ConsumePointPreset03 = ConsumePointPreset03,
                ConsumePointPreset04 = ConsumePointPreset04,
                ExpirablePointPreset01 = ExpirablePointPreset01,
                ExpirablePointPreset02 = ExpirablePointPreset02,
                ExpirablePointPreset03 = ExpirablePointPreset03,
                ExpirablePointPreset04 = ExpirablePointPreset04,
                RegularPointRangeSelection = RegularPointRangeSelection,
                RegularPointRangeRelativeYear = RegularPointRangeRelativeYear,
                RegularPointRangeRelativeMonth = RegularPointRangeRelativeMonth, 
                isSupportRegularPointRangeRelativeMonthBeginning = isSupportRegularPointRangeRelativeMonthBeginning, 
                RegularPointRangeAbsoluteCalendarType = RegularPointRangeAbsoluteCalendarType, 
                RegularPointRangeAbsoluteDate = RegularPointRangeAbsoluteDate,
                ExpirablePointRangeSelection = ExpirablePointRangeSelection,
                ExpirablePointRangeRelativeYear = ExpirablePointRangeRelativeYear,
                ExpirablePointRangeRelativeMonth = ExpirablePointRangeRelativeMonth,
                isSupportExpirablePointRangeRelativeEndMonth = isSupportExpirablePointRangeRelativeEndMonth,
                ExpirablePointRangeAbsoluteCalendarType = ExpirablePointRangeAbsoluteCalendarType,
                ExpirablePointRangeAbsoluteDate = ExpirablePointRangeAbsoluteDate,
                EnabledExpirableInitialPoint = EnabledExpirableInitialPoint,
                ExpirableInitialPointPreset01 = ExpirableInitialPointPreset01,
                ExpirableInitialPointRangeSelection = ExpirableInitialPointRangeSelection,
                ExpirableInitialPointRangeAbsoluteCalendarType = ExpirableInitialPointRangeAbsoluteCalendarType,
                isSupportExpirableInitialPointRangeRelativeEndOfMonth = isSupportExpirableInitialPointRangeRelativeEndOfMonth,
                ExpirableInitialPointRangeRelativeYear = ExpirableInitialPointRangeRelativeYear,
                ExpirableInitialPointRangeRelativeMonth = ExpirableInitialPointRangeRelativeMonth,
                ExpirableInitialPointRangeAbsoluteDate = ExpirableInitialPointRangeAbsoluteDate
            };
        }
        /// <summary>
        /// The &amp;&amp; chain stops at the first difference. Strings compare by content,
        /// ordinally and case-sensitively, so a calendar type that differs only in case counts as a
        /// change.
        /// </summary>
        public bool Equals(AppConfig other)
        {
            // A null argument is unequal. The same path is taken when Equals(object) receives
            // something other than an AppConfig, because the as cast then yields null.
            if (other == null)
            {
                return false;
            }

            return
                Id == other.Id &&
                LockWaitTimeMin == other.LockWaitTimeMin &&
                PCSCDeviceName == other.PCSCDeviceName &&
                ValidityPeriod == other.ValidityPeriod &&
                FiscalStartMonth == other.FiscalStartMonth &&
                WelcomeVisitNumberPeriod == other.WelcomeVisitNumberPeriod &&
                IsPointON == other.IsPointON &&
                IsPointInputAutoOpenON == other.IsPointInputAutoOpenON &&
                RegularPointPreset01 == other.RegularPointPreset01 &&
                RegularPointPreset02 == other.RegularPointPreset02 &&
                RegularPointPreset03 == other.RegularPointPreset03 &&
                RegularPointPreset04 == other.RegularPointPreset04 &&
                ConsumePointPreset01 == other.ConsumePointPreset01 &&
                ConsumePointPreset02 == other.ConsumePointPreset02 &&
                ConsumePointPreset03 == other.ConsumePointPreset03 &&
                ConsumePointPreset04 == other.ConsumePointPreset04 &&
                ExpirablePointPreset01 == other.ExpirablePointPreset01 &&
                ExpirablePointPreset02 == other.ExpirablePointPreset02 &&
                ExpirablePointPreset03 == other.ExpirablePointPreset03 &&
                ExpirablePointPreset04 == other.ExpirablePointPreset04 &&
                RegularPointRangeSelection == other.RegularPointRangeSelection &&
                RegularPointRangeRelativeYear == other.RegularPointRangeRelativeYear &&
                RegularPointRangeRelativeMonth == other.RegularPointRangeRelativeMonth &&
                isSupportRegularPointRangeRelativeMonthBeginning == other.isSupportRegularPointRangeRelativeMonthBeginning &&
                RegularPointRangeAbsoluteCalendarType == other.RegularPointRangeAbsoluteCalendarType &&
                RegularPointRangeAbsoluteDate == other.RegularPointRangeAbsoluteDate &&
                ExpirablePointRangeSelection == other.ExpirablePointRangeSelection &&
                ExpirablePointRangeRelativeYear == other.ExpirablePointRangeRelativeYear &&
                ExpirablePointRangeRelativeMonth == other.ExpirablePointRangeRelativeMonth &&
                isSupportExpirablePointRangeRelativeEndMonth == other.isSupportExpirablePointRangeRelativeEndMonth &&
                ExpirablePointRangeAbsoluteCalendarType == other.ExpirablePointRangeAbsoluteCalendarType &&
                ExpirablePointRangeAbsoluteDate == other.ExpirablePointRangeAbsoluteDate &&
                EnabledExpirableInitialPoint == other.EnabledExpirableInitialPoint &&
                ExpirableInitialPointPreset01 == other.ExpirableInitialPointPreset01 &&
                ExpirableInitialPointRangeSelection == other.ExpirableInitialPointRangeSelection &&
                ExpirableInitialPointRangeAbsoluteCalendarType == other.ExpirableInitialPointRangeAbsoluteCalendarType &&
                ExpirableInitialPointRangeRelativeYear == other.ExpirableInitialPointRangeRelativeYear &&
                ExpirableInitialPointRangeRelativeMonth == other.ExpirableInitialPointRangeRelativeMonth &&
                isSupportExpirableInitialPointRangeRelativeEndOfMonth == other.isSupportExpirableInitialPointRangeRelativeEndOfMonth &&
                ExpirableInitialPointRangeAbsoluteDate == other.ExpirableInitialPointRangeAbsoluteDate;
        }

        //Equalsの定義でEqualsメソッドの比較対象をオーバーライドしているので生成
        public override bool Equals(object obj) => Equals(obj as AppConfig);

        //Equalsの定義でEqualsメソッドの比較対象をオーバーライドしているので生成
        public override int GetHashCode()
        {
            // HashCode.Add mixes values in order, so the sequence changes the number produced but
            // not its agreement with Equals. Because the properties are mutable, the hash moves
            // when a setting changes, so an AppConfig must not be modified while it is a
            // dictionary key or set element.
            var hash = new HashCode();
            hash.Add(Id);
            hash.Add(LockWaitTimeMin);
            hash.Add(PCSCDeviceName);
            hash.Add(ValidityPeriod);
            hash.Add(FiscalStartMonth);
            hash.Add(WelcomeVisitNumberPeriod);
            hash.Add(IsPointON);
            hash.Add(IsPointInputAutoOpenON);
            hash.Add(RegularPointPreset01);
            hash.Add(RegularPointPreset02);
            hash.Add(RegularPointPreset03);
            hash.Add(RegularPointPreset04);
            hash.Add(ConsumePointPreset01);
            hash.Add(ConsumePointPreset02);
            hash.Add(ConsumePointPreset03);
            hash.Add(ConsumePointPreset04);
            hash.Add(ExpirablePointPreset01);
            hash.Add(ExpirablePointPreset02);
            hash.Add(ExpirablePointPreset03);
            hash.Add(ExpirablePointPreset04);
            hash.Add(RegularPointRangeSelection);
            hash.Add(RegularPointRangeRelativeYear);
            hash.Add(RegularPointRangeRelativeMonth);
            hash.Add(isSupportRegularPointRangeRelativeMonthBeginning);
            hash.Add(RegularPointRangeAbsoluteCalendarType);
            hash.Add(RegularPointRangeAbsoluteDate);
            hash.Add(ExpirablePointRangeSelection);
            hash.Add(ExpirablePointRangeRelativeYear);
            hash.Add(ExpirablePointRangeRelativeMonth);
            hash.Add(isSupportExpirablePointRangeRelativeEndMonth);
            hash.Add(ExpirablePointRangeAbsoluteCalendarType);
            hash.Add(ExpirablePointRangeAbsoluteDate);
            hash.Add(EnabledExpirableInitialPoint);
            hash.Add(ExpirableInitialPointPreset01);
            hash.Add(ExpirableInitialPointRangeSelection);
            hash.Add(ExpirableInitialPointRangeAbsoluteCalendarType);
            hash.Add(ExpirableInitialPointRangeRelativeYear);
            hash.Add(ExpirableInitialPointRangeRelativeMonth);
            hash.Add(isSupportExpirableInitialPointRangeRelativeEndOfMonth);
            hash.Add(ExpirableInitialPointRangeAbsoluteDate);
            // HashCode is seeded per process, so this value differs between runs and is not fit to
            // store.
            return hash.ToHashCode();
        }    
    }
}

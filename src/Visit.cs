using CsvHelper.Configuration.Attributes;
using System.ComponentModel.DataAnnotations;

#nullable disable
namespace SolmeLor
{
    // 来店テーブル
    public class Visit
    {
        #region 公開フィールド

        /// <summary>
        /// ID
        /// </summary>
        [Key]
        [Name("ID")]
        public int Id { get; set; }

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
        /// 店舗
        /// </summary>
        [Ignore]
        public int SiteId { get; set; }

        /// <summary>
        /// 来店日時
        /// </summary>
        [Name("来店日時")]
        public DateTime DateTime { get; set; } = DateTime.MinValue;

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
        /// 金額
        /// </summary>
        [Name("金額")]
        public int CurrencyAmount { get; set; } = 0;

        /// <summary>
        /// 付与ポイントID
        /// </summary>
        [Name("付与ポイントID")]
        public int? CardSolbenoGrantPointId { get; set; } = null;
        /// <summary>
        /// 消費ポイントID
        /// </summary>
        [Name("消費ポイントID")]
        public int? CardSolbenoConsumePointId { get; set; } = null;

        /// <summary>
        /// CardFeliceポイント入力済みか否か
        /// </summary>
        public int IsDoneCardSolbenoPointInput { get; set; } = 0;

        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// Visitsクラスのコンストラクタ
        /// </summary>
        public Visit()
        {
        }
        #endregion
    }
}

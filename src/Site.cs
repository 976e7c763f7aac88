using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

#nullable disable
namespace SolmeLor
{
    // 店舗テーブル
    public class Site
    {
        #region 公開フィールド

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 店舗コード
        /// </summary>
        public int SiteId { get; set; }

        /// <summary>
        /// 店舗名
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 電話番号
        /// </summary>
        public string PhoneNumber { get; set; } = string.Empty;
        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// Sitesクラスのコンストラクタ
        /// </summary>
        public Site()
        {
        }
        #endregion
    }
}

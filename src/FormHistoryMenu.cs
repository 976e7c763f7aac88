/*
 * Builds the history menu on MenuFormBase with six buttons, each tied to a FormKind. Five of them
 * open the operation, database change and point histories, the card read log and the point totals;
 * the last returns to the main menu.
 */
namespace SolmeLor
{
    /// <summary>
    /// 履歴メニュー
    /// </summary>
    public class FormHistoryMenu : MenuFormBase
    {
        public FormHistoryMenu(FormBase formBase, DbService dbService) : base(formBase, dbService, "履歴")
        {
            AddMenuButton("buttonOperationHistory", "操作履歴", FormKind.eHISTORY_LIST_OPERATION);
            AddMenuButton("buttonDBChangeHistory", "データベース変更履歴", FormKind.eHISTORY_LIST_DBCHANGE);
            AddMenuButton("buttonPointHistory", "ポイント履歴", FormKind.eHISTORY_LIST_CALLAVOPOINT);
            AddMenuButton("buttonVisitList", "会員カード読取りログ", FormKind.eVISIT_LIST);
            AddMenuButton("buttonPointTotal", "ポイント集計", FormKind.eTOTAL_CALLAVOPOINT);
            AddMenuButton("buttonMenu", "戻る", FormKind.eMENU);

            RegisterControlEvents(this);
        }
    }
}

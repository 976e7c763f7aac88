/*
 * Builds the staff management menu: staff list, new staff registration (its arguments name this
 * menu as the screen to return to) and back to the main menu.
 */
namespace SolmeLor
{
    /// <summary>
    /// スタッフ管理メニュー
    /// </summary>
    public class FormStaffMenu : MenuFormBase
    {
        public FormStaffMenu(FormBase formBase, DbService dbService) : base(formBase, dbService, "スタッフ管理")
        {
            AddMenuButton("buttonStaffList", "スタッフ一覧", FormKind.eSTAFF_LIST);
            AddMenuButton("buttonStaffNew", "スタッフ登録", FormKind.eSTAFF_NEW, new OwnerRegisterArgs { fromForm = FormKind.eSTAFF_MENU });
            AddMenuButton("buttonMenu", "戻る", FormKind.eMENU);

            RegisterControlEvents(this);
        }
    }
}

namespace SolmeLor
{
    /// <summary>
    /// スタッフ管理メニュー
    /// </summary>
    public class FormStaffMenu : MenuFormBase
    {
        public FormStaffMenu(FormBase mainMenu, DbServiceClass1 dbServiceClass) : base(mainMenu, dbServiceClass, "スタッフ管理")
        {
            AddMenuButton("buttonStaffList", "スタッフ一覧", FormKind.eSTAFF_LIST);
            AddMenuButton("buttonStaffNew", "スタッフ登録", FormKind.eSTAFF_NEW, new OwnerRegisterArgs { fromForm = FormKind.eSTAFF_MENU });
            AddMenuButton("buttonMenu", "戻る", FormKind.eMENU);

            RegisterControlEvents(this);
        }
    }
}

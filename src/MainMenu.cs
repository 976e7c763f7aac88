/*
 * Builds the main menu. Most buttons switch to a screen kind; settings also passes a new
 * MiscSettingArgs. Logout and exit run actions instead: logout clears the login through formBase
 * and then shows the login screen, and exit closes formBase.
 */
namespace SolmeLor
{
    /// <summary>
    /// メインメニュー
    /// </summary>
    public class MainMenu : MenuFormBase
    {
        public MainMenu(FormBase formBase, DbService dbService) : base(formBase, dbService, "メインメニュー")
        {
            AddMenuButton("buttonCardWait", "受付", FormKind.eCARDWAIT);
            AddMenuButton("buttonMemberList", "会員一覧", FormKind.eMEMBER_LIST);
            AddMenuButton("buttonMemberNew", "会員登録", FormKind.eMEMBER_NEW);
            AddMenuButton("buttonHistory", "履歴", FormKind.eHISTORY_MENU);
            AddMenuButton("buttonStaff", "スタッフ管理", FormKind.eSTAFF_MENU);
            AddMenuButton("buttonImport", "インポート", FormKind.eIMPORT_EXPORT);
            AddMenuButton("buttonBackupRestore", "バックアップ・リストア", FormKind.eDB_BACKUP_RESTORE);
            // Settings is the only screen button here that is given arguments.
            AddMenuButton("buttonSettings", "設定", FormKind.eMISC_SETTINGS, new MiscSettingArgs());
            AddMenuButton("buttonAbout", "このアプリについて", FormKind.eABOUT);
            // Logout runs before the switch, so the login screen appears with no staff logged in.
            AddMenuButton("buttonLogout", "ログアウト", () =>
            {
                formBase.Logout();
                formBase.SwitchForm(FormKind.eLOGIN, new EventArgs());
            });
            AddMenuButton("buttonExit", "終了", () => formBase.Close());

            RegisterControlEvents(this);
        }
    }
}

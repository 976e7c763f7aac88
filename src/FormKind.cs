namespace SolmeLor
{
    /// <summary>
    /// FormBase に表示する画面の種類
    /// </summary>
    public enum FormKind
    {
        eMENU,                      // メインメニュー
        eCARDWAIT,                  // 待受画面
        eWELCOME,                   // ようこそ画面
        eWELCOME_INPUT,             // ようこそ画面(入力)
        eMEMBER_LIST,               // 会員一覧
        eMEMBER_NEW,                // 会員新規
        eMEMBER_DETAIL,             // 会員詳細
        eVISIT_LIST,                // 来店一覧
        eIMPORT_EXPORT,             // インポート
        eDB_BACKUP_RESTORE,         // バックアップ・リストア
        eMISC_SETTINGS,             // 設定
        eABOUT,                     // このアプリについて
        eLICENSE_CONFIG,            // ライセンス再設定
        eLOGIN,                     // ログイン
        eSTAFF_LIST,                // スタッフ一覧
        eSTAFF_NEW,                 // スタッフ登録
        eSTAFF_DETAIL,              // スタッフ詳細
        eSTAFF_MENU,                // スタッフ管理
        eHISTORY_MENU,              // 履歴
        eHISTORY_LIST_OPERATION,    // 操作履歴
        eHISTORY_LIST_DBCHANGE,     // データベース変更履歴
        eHISTORY_LIST_CALLAVOPOINT, // ポイント履歴
        eTOTAL_CALLAVOPOINT,        // ポイント集計
        eFORM_END                   // 終了
    }
}

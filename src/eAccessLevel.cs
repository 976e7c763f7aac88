namespace SolmeLor
{
    /// <summary>
    /// スタッフのアクセスレベル
    /// </summary>
    public enum eAccessLevel
    {
        Others,      // 未ログイン
        Staffs,      // スタッフ
        Owners,      // オーナー
        Managers,
        Admin,
        MasterAdmin,
        System       // メンテナンス
    }
}

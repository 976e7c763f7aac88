namespace SolmeLor
{
    /// <summary>
    /// ライセンス状態
    /// </summary>
    public enum MyLicenseStatus
    {
        Trial,      // 試用版
        Licensed,   // 製品版
        Error,      // ライセンスエラー
        TIMEOUT
    }
}

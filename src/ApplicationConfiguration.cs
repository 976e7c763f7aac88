namespace SolmeLor
{
    /// <summary>
    /// アプリケーションの初期設定（.NET 6 以降の SDK が生成するものを net48 用に用意）
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}

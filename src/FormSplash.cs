namespace SolmeLor
{
    /// <summary>
    /// スプラッシュ画面
    /// </summary>
    public partial class FormSplash : Form
    {
        public FormSplash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コントロールの初期化完了
        /// </summary>
        private void FormSplash_Load(object sender, EventArgs e)
        {
            //プライマリモニタ中央に配置
            foreach (Screen screen in Screen.AllScreens)
            {
                // A lone monitor is used even if it is not flagged Primary; otherwise the loop
                // runs until it reaches the primary screen.
                if (Screen.AllScreens.Length == 1)
                {
                    Location = new Point(
                        screen.Bounds.Location.X + screen.Bounds.Width / 2 - this.Width / 2,
                        screen.Bounds.Location.Y + screen.Bounds.Height / 2 - this.Height / 2
                    );
                    break;
                }
                if (screen.Primary)
                {
                    Location = new Point(
                        screen.Bounds.Location.X + screen.Bounds.Width / 2 - this.Width / 2,
                        screen.Bounds.Location.Y + screen.Bounds.Height / 2 - this.Height / 2
                    );
                    break;
                }
            }

            //オブジェクトの配置
            labelVersion.Text = $"バージョン {AssemblyAccessor.AssemblyVersion}";
            labelCopyright.Text = AssemblyAccessor.AssemblyCopyright;
            //中央部
            panel1.Left = (base.ClientSize.Width - panel1.Width) / 2;
            // With the 578x437 client area and 574x413 panel, this gives Left 2 and Top 12.
            panel1.Top = (base.ClientSize.Height - panel1.Height) / 2;

            //フォーム前面表示
            TopMost = true;
            // Turning TopMost on and then off raises the form once without pinning it above other
            // windows.
            TopMost = false;
        }

        /// <summary>
        /// コントロールのサイズ変更
        /// </summary>
        private void FormSplash_Resize(object sender, EventArgs e)
        {
            //中央部
            panel1.Left = (base.ClientSize.Width - panel1.Width) / 2;
            panel1.Top = (base.ClientSize.Height - panel1.Height) / 2;
        }
    }
}

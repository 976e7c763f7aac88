/*
 * Borderless screen shown when the licence state has a problem. It offers two paths: writing a
 * paid-licence request file chosen in a save dialog, or loading a .lic file chosen in an open
 * dialog. Both handlers and the close button depend on formBase, which supplies the licence
 * status, closing and restarting, and each returns early when formBase is null. Only an accepted
 * licence file leads to a restart, and every outcome of the two file paths is logged and reported
 * in a message box.
 */
namespace SolmeLor
{
    public partial class FormLicenseRescue : CustomForm
    {
        public FormLicenseRescue(FormBase formBase, DbService dbService)
            : base(formBase, dbService)
        {
            // RegisterControlEvents is given this form only after InitializeComponent, so the
            // designer's controls already exist when it runs.
            InitializeComponent();
            RegisterControlEvents(this);
            Lockable = false;
        }

        private void FormLicenseRescue_Load(object sender, EventArgs e)
        {
            // Applied on Load rather than in the constructor, once every designer control has been
            // created.
            var colorMode = Program.ColorMode;
            colorMode.ApplyTheme(this);
        }

        private void FormLicenseRescue_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing goes through formBase, so without it the button does nothing.
            if (formBase == null) return;

            formBase.Close();
        }

        private void buttonReqPaidLicense_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;

            // Clearing FileName keeps an earlier selection out of the save dialog's name box.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Title = "有料版ライセンス申請ファイル";
            saveFileDialog1.Filter = "paid license request data (*.req)|*.req";
            // FileDialogKeeper returns a tuple whose first item is the DialogResult; anything but
            // OK, such as Cancel, leaves without writing a request file.
            var result = FileDialogKeeper.Instance.ShowDialog<SaveFileDialog>(this, () => saveFileDialog1);
            if (result.Item1 is not DialogResult.OK) return;

            // ライセンス申請ファイル登録処理
            string saveFileName = saveFileDialog1.FileName;
            List<string> ipAddresses = new();
            // SetReqFile receives the chosen path and an empty address list; its bool result is
            // mapped to 1 for success and 0 for failure, and only 1 takes the success branch.
            int intRet = MyLicenseManager.SetReqFile(saveFileName, ipAddresses) ? 1 : 0;
            if (intRet != 0)
            {
                Program.logger.WriteLog(new LogEventArgs(
                    "【License Request File Successful】" + this.Text, 
                    "UI/FormLicenseRescue.cs", 72, 
                    "buttonReqPaidLicense_Click"));

                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => 
                    new FormMessageBox("ライセンス申請ファイルを作成しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information));
            }
            else
            {
                Program.logger.WriteLog(new LogEventArgs(
                    "【License Request File Failed】" + this.Text, 
                    "UI/FormLicenseRescue.cs", 79, 
                    "buttonReqPaidLicense_Click"));

                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () =>
                    new FormMessageBox("ライセンス申請ファイルの作成に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
            }
        }

        private void buttonLicenseUpdate_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;

            // The designer sets FileName to "openFileDialog1"; clearing it keeps that text out of
            // the open dialog.
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "有料版ライセンスファイル";
            openFileDialog1.Filter = "license file (*.lic)|*.lic";
            var result = FileDialogKeeper.Instance.ShowDialog<OpenFileDialog>(this, () => openFileDialog1);
            if (result.Item1 is not DialogResult.OK) return;

            // ライセンスファイル登録処理
            string saveFileName = openFileDialog1.FileName;
            // Error (the status that opens this screen), Trial and Licensed reach the licence
            // loader. Any other status leaves accepted false and ends in the failure message.
            var (licenseStatus, _) = formBase.GetLicenseInfo();
            bool accepted = false;
            switch (licenseStatus)
            {
                // Error falls through to Trial, so GetLicenseFile is called with Trial for both
                // statuses, while Licensed passes its own status.
                case MyLicenseStatus.Error:
                case MyLicenseStatus.Trial:
                    accepted = MyLicenseManager.GetLicenseFile(saveFileName, MyLicenseStatus.Trial);
                    break;
                case MyLicenseStatus.Licensed:
                    accepted = MyLicenseManager.GetLicenseFile(saveFileName, MyLicenseStatus.Licensed);
                    break;
            }

            if (accepted)
            {
                Program.logger.WriteLog(new LogEventArgs(
                    "【License Accepted】" + this.Text,
                    "UI/FormLicenseRescue.cs", 127,
                    "buttonLicenseUpdate_Click"));

                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => 
                    new FormMessageBox("ライセンスを読み込みました。\nアプリケーションを再起動します。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning));

                // アプリケーション再起動
                Program.logger.WriteLog(new LogEventArgs(
                    "【App Restart】" + this.Text,
                    "UI/FormLicenseRescue.cs", 131,
                    "buttonLicenseUpdate_Click"));
                // The restart is requested only after the message box call has returned and the
                // restart has been logged, so the notice comes before AppRestart runs.
                formBase.AppRestart();
            }
            else
            {
                Program.logger.WriteLog(new LogEventArgs(
                    "【License Failed】" + this.Text,
                    "UI/FormLicenseRescue.cs", 137,
                    "buttonLicenseUpdate_Click"));

                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => 
                    new FormMessageBox("ライセンス読込に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
            }

        }

    }
}

/*
 * Centers a menu panel on a borderless form offering database backup, restore and VACUUM, with all
 * three disabled for trial licenses or the Staffs access level. Backup and restore run on the UI
 * thread: disable every button, show a file dialog, stop the database, copy through SaveDB or
 * LoadDB, restart it, and re-enable the buttons in finally. Vacuum runs on a BackgroundWorker: the
 * click disables buttons, DoWork suspends closing and runs VACUUM, and RunWorkerCompleted reports
 * the outcome, re-enables buttons and resumes closing. The EnabledChanged handlers swap each icon
 * for its faded variant, so any Enabled change also changes the picture.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;

namespace SolmeLor
{
    public partial class FormDBBackupRestore : CustomForm
    {
        public FormDBBackupRestore(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            // RegisterControlEvents is passed the form only after InitializeComponent, so the
            // designer-created controls already exist when it runs.
            InitializeComponent();

            // イベントハンドラ登録
            RegisterControlEvents(this);
        }

        /// <summary>
        /// Applies theme and caption first so they take effect even when formBase is null.
        /// </summary>
        private void FormDBBackupRestore_Load(object sender, EventArgs e)
        {
            // 下のパネルの配置調整
            this.panelMenu.Left = (this.ClientSize.Width - this.panelMenu.Width) / 2;
            // Integer division centers the panel; with the designer sizes 752x563 and 752x359,
            // Left becomes 0 and Top (563 - 359) / 2 = 102.
            this.panelMenu.Top = (this.ClientSize.Height - this.panelMenu.Height) / 2;

            Program.ColorMode.ApplyTheme(this);
            labelCaution.Text = "バックアップ・リストアを選択してください";

            // Without a formBase the buttons remain enabled as designed, but every handler below
            // returns early.
            if (formBase is null)
            {
                return;
            }

            // Checked before the access-level switch, which can only disable further and never
            // re-enables, so a trial license keeps all three action buttons off whatever the
            // level; the back button is never touched here.
            if (formBase.GetLicenseInfo().Item1 == MyLicenseStatus.Trial)
            {
                buttonBackup.Enabled = false;
                buttonRestore.Enabled = false;
                buttonVacuum.Enabled = false;
            }

            // MasterAdmin and Admin keep the state left by the license check; Staffs disables all
            // three; any other level matches no case and changes nothing.
            switch (formBase.AccessLevel)
            {
                case eAccessLevel.MasterAdmin:
                case eAccessLevel.Admin:
                    break;
                case eAccessLevel.Staffs:
                    buttonBackup.Enabled = false;
                    buttonRestore.Enabled = false;
                    buttonVacuum.Enabled = false;
                    break;
            }
        }

        private void FormDBBackupRestore_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (formBase is null)
            {
                return;
            }

            // オペレーションログ挿入
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");

            formBase.SwitchForm(FormKind.eMENU, new EventArgs());
        }

        /// <summary>
        /// Wired to both DockChanged and SizeChanged but has no body, so recentering on a size
        /// change comes only from the Resize handler.
        /// </summary>
        private void FormDBBackupRestore_DockChanged(object sender, EventArgs e)
        {
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            if (formBase is null)
            {
                return;
            }

            // オペレーションログ挿入
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, nameof(buttonBackup_Click));

            try
            {
                // Each Update forces an immediate repaint, including the faded icon set by
                // EnabledChanged, because the dialog and the copy below block the UI thread and
                // would otherwise delay painting.
                this.buttonRestore.Enabled = false;
                this.buttonRestore.Update();
                this.buttonBackup.Enabled = false;
                this.buttonBackup.Update();
                this.buttonVacuum.Enabled = false;
                this.buttonVacuum.Update();
                this.buttonMenu.Enabled = false;
                this.buttonMenu.Update();
                // Clearing FileName stops the designer default "saveFileDialog1" from being
                // prefilled; AddExtension is false, so the name is used as typed without ".db"
                // appended.
                this.saveFileDialog1.FileName = "";
                this.saveFileDialog1.Filter = "sqlite db file (*.db)|*.db";

                // Item1 of the returned tuple is the DialogResult; only OK does any work, while
                // None and Cancel fall through with the label unchanged.
                DialogResult result = FileDialogKeeper.Instance.ShowDialog(this, () => this.saveFileDialog1).Item1;

                switch (result)
                {
                    case DialogResult.OK:
                        string helpOptionFile = this.saveFileDialog1.FileName;
                        this.labelCaution.Text = "バックアップ中です。お待ちください。";
                        this.labelCaution.Update();
                        // Stop the live connection before copying so the file on disk is not being
                        // written mid-copy; RestartDB follows whether or not SaveDB succeeds.
                        formBase.StopDB();
                        try { formBase.SaveDB(helpOptionFile); }
                        finally { formBase.RestartDB(); }
                        this.labelCaution.Text = "バックアップ終了";
                        this.labelCaution.Update();
                        break;
                    case DialogResult.None:
                        break;
                    case DialogResult.Cancel:
                        break;
                }
            }
            catch (Exception)
            {
                // Reached when the dialog, SaveDB or RestartDB throws; the label then still shows
                // the in-progress text because the completion text is set only after a successful
                // copy.
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("DBファイルのバックアップに失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
            }
            finally
            {
                this.buttonRestore.Enabled = true;
                this.buttonRestore.Update();
                this.buttonBackup.Enabled = true;
                this.buttonBackup.Update();
                this.buttonVacuum.Enabled = true;
                this.buttonVacuum.Update();
                this.buttonMenu.Enabled = true;
                this.buttonMenu.Update();
            }
            // Runs on every path out of the try, including cancel and failure, after the buttons
            // are already re-enabled.
            formBase.KeepAlive();
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            if (formBase is null)
            {
                return;
            }

            // オペレーションログ挿入
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, nameof(buttonRestore_Click));

            try
            {
                // ボタンを無効化
                this.buttonRestore.Enabled = false;
                this.buttonRestore.Update();
                this.buttonBackup.Enabled = false;
                this.buttonBackup.Update();
                this.buttonVacuum.Enabled = false;
                this.buttonVacuum.Update();
                this.buttonMenu.Enabled = false;
                this.buttonMenu.Update();
                this.openFileDialog1.FileName = "";
                this.openFileDialog1.Filter = "sqlite db file (*.db)|*.db";

                // The designer sets CheckFileExists to false, so a name that does not exist can be
                // returned here; any resulting exception from LoadDB lands in the catch below.
                DialogResult result = FileDialogKeeper.Instance.ShowDialog(this, () => this.openFileDialog1).Item1;

                switch (result)
                {
                    case DialogResult.OK:
                        string helpOptionFile = this.openFileDialog1.FileName;
                        this.labelCaution.Text = "リストア中です。お待ちください。";
                        this.labelCaution.Update();
                        // Same order as backup: stop, replace from the chosen file, restart. The
                        // restart runs even when LoadDB throws.
                        formBase.StopDB();
                        try { formBase.LoadDB(helpOptionFile); }
                        finally { formBase.RestartDB(); }
                        this.labelCaution.Text = "リストア終了";
                        this.labelCaution.Update();
                        break;
                    case DialogResult.None:
                        break;
                    case DialogResult.Cancel:
                        break;
                }
            }
            catch (Exception)
            {
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("DBファイルのリストアに失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
            }
            finally
            {
                // ボタンを有効化
                this.buttonRestore.Enabled = true;
                this.buttonRestore.Update();
                this.buttonBackup.Enabled = true;
                this.buttonBackup.Update();
                this.buttonVacuum.Enabled = true;
                this.buttonVacuum.Update();
                this.buttonMenu.Enabled = true;
                this.buttonMenu.Update();
            }
            formBase.KeepAlive();
        }

        private void FormDBBackupRestore_Resize(object sender, EventArgs e)
        {
            // 下のパネルの配置調整
            this.panelMenu.Left = (this.ClientSize.Width - this.panelMenu.Width) / 2;
            // Same centering as Load, repeated on every resize so the panel stays in the middle of
            // the client area.
            this.panelMenu.Top = (this.ClientSize.Height - this.panelMenu.Height) / 2;
        }

        /// <summary>
        /// Unlike backup and restore there is no formBase check and no Update call here; the UI
        /// thread stays free while the worker runs, so normal painting shows the changes.
        /// </summary>
        private void buttonVacuum_Click(object sender, EventArgs e)
        {
            this.buttonRestore.Enabled = false;
            this.buttonBackup.Enabled = false;
            this.buttonVacuum.Enabled = false;
            this.buttonMenu.Enabled = false;
            this.labelOnVacuuming.Visible = true;
            // RunWorkerAsync throws InvalidOperationException when the worker is already running,
            // so the IsBusy guard keeps a second click from starting a second pass.
            if (!this.backgroundWorkerVacuum.IsBusy)
            {
                this.backgroundWorkerVacuum.RunWorkerAsync();
            }
        }

        private void backgroundWorkerVacuum_DoWork(object sender, DoWorkEventArgs e)
        {
            if (formBase is null)
            {
                return;
            }

            // Paired with ReqResumeClosing in RunWorkerCompleted, which runs after this method
            // returns or throws.
            formBase.ReqStopClosing();

            // A new context is created for this one statement and disposed right after; VACUUM
            // makes SQLite rebuild the database file and release its free pages, and the empty
            // array passes no parameters.
            using (YourDBContext YourDBContext = new YourDBContext())
            {
                YourDBContext.Database.ExecuteSqlRaw("VACUUM;", Array.Empty<object>());
            }
        }

        private void backgroundWorkerVacuum_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (formBase is null)
            {
                return;
            }

            // 処理結果をメッセージボックスで表示
            string strResult = string.Empty;
            // Cancelled is never set here because the worker does not support cancellation; an
            // exception in DoWork arrives as e.Error and is reported as an interruption.
            if (e.Cancelled == true || e.Error != null)
            {
                // 中止
                strResult = "DBファイルの空き領域開放処理が中断されました！";
            }
            else
            {
                // 成功
                strResult = "DBファイルの空き領域開放処理が完了しました！";
            }

            // The buttons and the in-progress label are restored only after ShowDialog returns.
            DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox(strResult, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information));

            this.buttonRestore.Enabled = true;
            this.buttonBackup.Enabled = true;
            this.buttonVacuum.Enabled = true;
            this.buttonMenu.Enabled = true;
            this.labelOnVacuuming.Visible = false;

            formBase.ReqResumeClosing();
        }

        private void buttonRestore_EnabledChanged(object sender, EventArgs e)
        {
            // Switches between the normal and faded icon resources so the button picture tracks
            // its Enabled state.
            if (buttonRestore.Enabled)
            {
                buttonRestore.BackgroundImage = Properties.Resources.file_import_outline_icon_139599;
            }
            else
            {
                buttonRestore.BackgroundImage = Properties.Resources.file_import_outline_icon_139599_faded;
            }
        }

        private void buttonBackup_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonBackup.Enabled)
            {
                buttonBackup.BackgroundImage = Properties.Resources.file_export_outline_icon_139603;
            }
            else
            {
                buttonBackup.BackgroundImage = Properties.Resources.file_export_outline_icon_139603_faded;
            }
        }

        private void buttonVacuum_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonVacuum.Enabled)
            {
                buttonVacuum.BackgroundImage = Properties.Resources.kaden_soujiki_cyclone;
            }
            else
            {
                buttonVacuum.BackgroundImage = Properties.Resources.kaden_soujiki_cyclone_faded;
            }
        }
    }
}

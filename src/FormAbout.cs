/*
 * Shows product details read through AssemblyAccessor and a licence tab with trial or paid status,
 * and lets an administrator write a licence request file or load a licence file. Load scales the
 * tab header size, centres the panel that holds the tabs, fills the licence labels from
 * formBase.GetLicenseInfo and removes the licence tab for the Staffs access level. Loading a .lic
 * file goes through MyLicenseManager.GetLicenseFile and, on success, restarts the application
 * through formBase. Each handler that uses formBase returns at once when it is null.
 */
namespace SolmeLor
{
    public partial class FormAbout : CustomForm
    {
        /// <summary>
        /// RegisterControlEvents runs after InitializeComponent, so the controls it walks from this
        /// form already exist; calling it first would give it a form with no child controls.
        /// </summary>
        public FormAbout(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();

            // 全コントロールにイベント登録
            RegisterControlEvents(this);
        }

        private void buttonMenu_Click(object? sender, EventArgs e)
        {
            if (formBase is null) { return; }
            // The history row records the logged-in staff name, this form's Name and the handler
            // name, and it is written before SwitchForm hands control to the menu.
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, nameof(buttonMenu_Click));
            formBase.SwitchForm(FormKind.eMENU, new EventArgs());
        }

        private void FormAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void FormAbout_Load(object? sender, EventArgs e)
        {
            // タブサイズ調整
            float rate = this.AutoScaleDimensions.Width / 96f;
            // The designer tab size of 200×37 is scaled by AutoScaleDimensions.Width / 96. At 144
            // the rate is 1.5 and the size becomes 300×55, because the int cast truncates 55.5. At
            // the designer's value of 96 the size stays the same.
            Size logSize = new Size((int)(tabControl1.ItemSize.Width * rate), (int)(tabControl1.ItemSize.Height * rate));
            tabControl1.ItemSize = logSize;

            // アセンブリ情報
            labelProductName.Text = AssemblyAccessor.AssemblyProduct;
            labelVersion.Text = String.Format("バージョン {0}", AssemblyAccessor.AssemblyVersion);
            labelCopyright.Text = AssemblyAccessor.AssemblyCopyright;

            // ライセンス情報
            panel1.Left = (this.ClientSize.Width - panel1.Width) / 2;
            // Integer division centres the panel in the client area. With the designer's 752×591
            // client and 728×442 panel, this gives Left 12 and Top 74. A client area smaller than
            // the panel gives negative offsets.
            panel1.Top = (this.ClientSize.Height - panel1.Height) / 2;
            // With no formBase, the form returns before the licence section. The licence labels
            // keep their designer placeholder text and the licence tab stays visible.
            if (formBase is null) { return; }
            (MyLicenseStatus state, DateTime limit) = formBase.GetLicenseInfo();
            // Trial shows the expiry date as yyyy/MM/dd. Licensed hides both the expiry header and
            // the date. Any other state shows the no-licence text and leaves the date label with
            // its designer placeholder.
            switch (state)
            {
                case MyLicenseStatus.Trial:
                    labelLicenseStatus.Text = "試用版";
                    labelLicenseExpirationDate.Text = limit.ToString("yyyy/MM/dd");
                    break;
                case MyLicenseStatus.Licensed:
                    labelLicenseStatus.Text = "有料版";
                    labelHeaderExpiration.Visible = false;
                    labelLicenseExpirationDate.Visible = false;
                    break;
                default:
                    labelLicenseStatus.Text = "ライセンスなし";
                    break;
            }

            // 管理者以外は、ライセンス管理画面を非表示とする
            switch (formBase.AccessLevel)
            {
                // Only Staffs loses the licence tab, and every other level keeps it. Once the page
                // is removed, DrawItem is only asked to draw the one remaining tab. ApplyTheme
                // further down is also skipped when formBase is null, because of the earlier
                // return.
                case eAccessLevel.Staffs:
                    tabControl1.TabPages.Remove(tabPage2);
                    break;
                default:
                    break;
            }

            // ダークモード設定
            Program.ColorMode.ApplyTheme(this);
        }

        /// <summary>
        /// DrawMode is OwnerDrawFixed, so every tab header is painted here. The selected tab is
        /// filled dark green in dark mode and light green otherwise. Other tabs get the default
        /// background. Titles are always drawn centred in ControlText, with an ellipsis when they
        /// do not fit.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tab = (TabControl)sender;

            // The index is checked against the page count before TabPages is indexed.
            if (e.Index < tab.TabPages.Count)
            {
                string title = tab.TabPages[e.Index].Text;
                Brush fontBrush;
                StringFormat sf = new StringFormat();

                // 中央の場合はここを有効にする
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;

                fontBrush = SystemBrushes.ControlText;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    Brush backBrush;
                    sf.LineAlignment = StringAlignment.Center;
                    if (Program.ColorMode.IsDarkMode())
                    {
                        backBrush = new SolidBrush(Color.DarkGreen);
                    }
                    else
                    {
                        backBrush = new SolidBrush(Color.LightGreen);
                    }

                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                    // The fill brush is created on each draw, so it is disposed right after use.
                    // The SystemBrushes brush used for the text is shared, so it is not disposed.
                    backBrush.Dispose();
                }
                else
                {
                    e.DrawBackground();
                }

                // If the event supplies no font, an 18-point Yu Gothic UI font is used instead.
                e.Graphics.DrawString(title, e.Font ?? new Font("Yu Gothic UI", 18f), fontBrush, e.Bounds, sf);

                sf.Dispose();
            }
        }

        private void buttonLicense_Click(object sender, EventArgs e)
        {
            if (formBase is null) { return; }
            // ライセンスファイルの指定及び登録
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "有料版ライセンスファイル";
            openFileDialog1.Filter = "license file (*.lic)|*.lic";
            // The factory returns the designer's own dialog instance, so the chosen path is read
            // back from openFileDialog1.
            var (result, dialog) = FileDialogKeeper.Instance.ShowDialog(this, () => openFileDialog1);
            switch (result)
            {
                case DialogResult.OK:
                    string filePath = openFileDialog1.FileName;
                    (MyLicenseStatus status, DateTime limit) = formBase.GetLicenseInfo();
                    bool isSucceeded = false;
                    // The current licence state is passed to GetLicenseFile. For any state other
                    // than Trial or Licensed, no file is read, isSucceeded stays false and the
                    // failure message is shown.
                    switch (status)
                    {
                        case MyLicenseStatus.Trial:
                            isSucceeded = MyLicenseManager.GetLicenseFile(filePath, MyLicenseStatus.Trial);
                            break;
                        case MyLicenseStatus.Licensed:
                            isSucceeded = MyLicenseManager.GetLicenseFile(filePath, MyLicenseStatus.Licensed);
                            break;
                        default:
                            break;
                    }
                    if (isSucceeded)
                    {
                        Program.logger.WriteLog(new LogEventArgs("【License Accepted】" + this.Text));
                        var dic = DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("ライセンスを読み込みました。\nアプリケーションを再起動します。",
                                                                                                  "警告",
                                                                                                  MessageBoxButtons.OK,
                                                                                                  MessageBoxIcon.Warning));
                        // The second tuple item from the message dialog is looked up by the "Text"
                        // key and logged. The restart happens only after the user has closed the
                        // message.
                        Program.logger.WriteLog(new LogEventArgs($"【App Restart】{dic.Item2["Text"]}"));
                        formBase.AppRestart();
                    }
                    else
                    {
                        Program.logger.WriteLog(new LogEventArgs("【License Failed】" + this.Text));
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("ライセンス読込に失敗しました。",
                                                                                        "エラー",
                                                                                        MessageBoxButtons.OK,
                                                                                        MessageBoxIcon.Error));
                    }
                    break;
                default:
                    break;
            }
        }

        private void buttonReqPaidLicense_Click(object sender, EventArgs e)
        {
            if (formBase is null) { return; }
            // ライセンスファイルの指定及び登録
            saveFileDialog1.FileName = "";
            saveFileDialog1.Title = "有料版ライセンス申請ファイル";
            saveFileDialog1.Filter = "paid license request data (*.req)|*.req";
            // The factory returns saveFileDialog1 itself, so FileName holds the path the user
            // chose. Cancelling falls through to the default branch and writes nothing.
            var (result, dialog) = FileDialogKeeper.Instance.ShowDialog(this, () => saveFileDialog1);
            switch (result)
            {
                case DialogResult.OK:
                    string outPath = saveFileDialog1.FileName;
                    List<string> errMsgs = new List<string>();
                    // SetReqFile reports success as a bool. The user sees only a generic success
                    // or failure message.
                    if (MyLicenseManager.SetReqFile(outPath, errMsgs))
                    {
                        Program.logger.WriteLog(new LogEventArgs("【License Request File Successful】" + this.Text));
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("ライセンス申請ファイルを作成しました。",
                                                                                          "情報",
                                                                                          MessageBoxButtons.OK,
                                                                                          MessageBoxIcon.Information));
                    }
                    else
                    {
                        Program.logger.WriteLog(new LogEventArgs("【License Request File Failed】" + this.Text));
                        DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("ライセンス申請ファイルの作成に失敗しました。",
                                                                                          "エラー",
                                                                                          MessageBoxButtons.OK,
                                                                                          MessageBoxIcon.Error));
                    }
                    break;
                default:
                    break;
            }
        }

        private void tabControl1_SelectedIndexChanged(object? sender, EventArgs e)
        {
        }

        private void FormAbout_Resize(object sender, EventArgs e)
        {
            // This uses the same centring formula as Load, so the panel stays centred whenever the
            // form is resized.
            panel1.Left = (this.ClientSize.Width - panel1.Width) / 2;
            panel1.Top = (this.ClientSize.Height - panel1.Height) / 2;
        }
    }
}

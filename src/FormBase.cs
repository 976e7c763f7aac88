/*
 * Hosts the main window: a status strip on top and a fill panel where SwitchForm keeps exactly one
 * function screen at a time, plus fixed overlay panels for payment input, search parameters and
 * the lock screen. Card-reader events come from a PC/SC monitor thread, are serialized by a named
 * mutex and marshalled onto the UI thread, where DetectCardBase hands them to the open dialog, the
 * lock screen or the current screen. A 500 ms timer keeps the reader label and monitor in step
 * with the smart-card service and the configured device. A second timer locks the window for
 * logged-in staff after the configured idle time. Closing is gated by a one-slot semaphore that
 * background work can hold, and by the current screen's unsaved-changes prompt.
 */
using Microsoft.EntityFrameworkCore;
using PCSC;
using PCSC.Exceptions;
using PCSC.Iso7816;
using PCSC.Monitoring;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SolmeLor
{
    public partial class FormBase : CustomForm
    {
        // Windowsメッセージ関連
        // クローズメッセージ
        internal const uint WM_CLOSE = 0x0010;
        //クローズメッセージを送る
        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr FindWindow(string? lpClassName, string? lpWindowName);

        //Windowsへのメッセージ送付
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The screen docked in panelFunction; SwitchForm closes and disposes it before building
        /// the next one, so at most one function screen is held here.
        /// </summary>
        private CustomForm? currentFunctionForm = null; // MainMenu , FormWelcomeなど
        /// <summary>
        /// Written only through the formDialog setter, under hwndLock.
        /// </summary>
        private CustomDialog? currentDialog = null; // FormMessageBox
        /// <summary>
        /// Set by each updateCardReaderExistance pass to the PC/SC device name from the first
        /// Config row, and read when a new CardReaderManager is constructed.
        /// </summary>
        private string CardReaderName = string.Empty;

        /// <summary>
        /// Never returns null: with no one logged in, the getter builds a fresh placeholder staff
        /// with Others access on every read, without storing it in mLoginStaff.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Staff LoginStaff { get 
            {
                Staff? staff = mLoginStaff;
                if (staff == null)
                {
                    staff = new Staff();
                    staff.AccessLevel = eAccessLevel.Others;
                    staff.Name = "未ログイン";
                    staff.CardId = "";
                }
                return staff;
            }
            // The value must not be null, since its AccessLevel is read; Others access counts as
            // not logged in, so Logout's placeholder produces the not-logged-in title and the
            // "Unknown" change author.
            set
            {
                mLoginStaff = value;
                if (value.AccessLevel != eAccessLevel.Others)
                {
                    this.Text = this.Name + " ログイン中：" + value.Name;
                    ChangedBy.GetInstance().Name = mLoginStaff.Name;
                }
                else
                {
                    this.Text = this.Name + " 未ログイン";
                    ChangedBy.GetInstance().Name = "Unknown";
                }
            }
        }
        /// <summary>
        /// Kept apart from LoginStaff.AccessLevel: Login sets both, but entering the login screen
        /// in SwitchForm resets only this one to Others, which is what timerPanelLock_Tick checks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public eAccessLevel AccessLevel { get => mAccessLevel; set => mAccessLevel = value; }

        /// <summary>
        /// Write-only; null and empty both store an empty string, and the write happens under
        /// hwndLock.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string titleDialog
        {
            set
            {
                lock (hwndLock)
                {
                    if (value == null || value == "")
                    {
                        m_titleDialog = "";
                    }
                    else
                    {
                        m_titleDialog = value;
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CustomDialog formDialog { set
            {
                lock (hwndLock)
                {
                    currentDialog = value;
                }
            }
        }

        /// <summary>
        /// Error by default, which makes FormBase_Load open license configuration; the constructor
        /// overwrites it with the status it is given.
        /// </summary>
        private MyLicenseStatus licenseStatus = MyLicenseStatus.Error; // ライセンス状態
        private DateTime licenseExpirationDate = DateTime.MinValue; // ライセンス有効期限
        private eAccessLevel mAccessLevel = eAccessLevel.Others;
        /// <summary>
        /// Guards m_titleDialog and currentDialog between their setters and SendCloseMessage.
        /// </summary>
        private readonly Object hwndLock = new Object();
        private string m_titleDialog = "";
        private FormPayInput? PayInputForm;
        private FormSearchParam? SearchParamForm;
        /// <summary>
        /// Established at system scope in the constructor; updateCardReaderExistance establishes it
        /// again whenever its validity check does not return Success.
        /// </summary>
        private PCSC.ISCardContext? PCSCContext;
        private CardReaderManager? cardReaderManager;
        /// <summary>
        /// These two flags hold the result of the previous updateCardReaderExistance pass;
        /// comparing them with the new result finds the change into a usable state that triggers a
        /// monitor restart.
        /// </summary>
        private bool bStatusCardReader = false;
        private bool bStatusSmartCardService = false;
        /// <summary>
        /// Lets the very first pass offer reader selection even though no reader was usable before;
        /// cleared after that first offer.
        /// </summary>
        private bool bInitial = true;
        /// <summary>
        /// Fill-docked overlay that hosts FormLock while the window is locked, and is hidden and
        /// sent to the back otherwise.
        /// </summary>
        private Panel LockPanel;
        private CustomForm? lockForm = null;
        private Panel PayInputPanel;
        private Panel SearchParamPanel;
        /// <summary>
        /// One instance for the whole window, handed to every FormMemberList that SwitchForm
        /// builds, so the member-list filter survives screen switches.
        /// </summary>
        private MembershipNarrowDownParameter mNarrowDownParameter;
        private Staff? mLoginStaff = null;

        /// <summary>
        /// Set by AppRestart and AppExit so that FormClosing skips its checks and the reader timer
        /// stops polling during shutdown.
        /// </summary>
        private bool isRestarting = false;

        /// <summary>
        /// One slot: FormClosing tries it without waiting, ReqStopClosing takes it with a blocking
        /// wait so closes are refused, and ReqResumeClosing returns it.
        /// </summary>
        private Semaphore semaphoreFormClosing = new Semaphore(1, 1);

        private DateTime m_nextDBBackupTime = new DateTime(2024, 1, 1, 0, 0, 0);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormBase(DbService dbService, MyLicenseStatus status, DateTime expirationDate) :
            base(null,dbService)
        {
            // Runs first because the code below uses the designer's timers and panels.
            InitializeComponent();

            LockPanel = new Panel();
            LockPanel.Dock = DockStyle.Fill;
            this.Controls.Add(LockPanel);
            LockPanel.Visible = false;

            // The payment-input form is created once and stays shown for the life of the window;
            // PayInputSendInitialData raises its panel and OnPayInputDataReceived lowers it again
            // instead of making a new form each time.
            PayInputPanel = new Panel();
            PayInputPanel.Dock = DockStyle.Fill;
            this.Controls.Add(PayInputPanel);
            // TopLevel must be false before the form is added to a panel, because WinForms throws
            // ArgumentException when a top-level form is added to a Controls collection.
            PayInputForm = new FormPayInput(this, dbService);
            // サブフォームをパネル上に表示するための設定
            PayInputForm.TopLevel = false; // タスクバーの表示対象から外す
            PayInputForm.FormBorderStyle = FormBorderStyle.None; // フォームのボーダー無し
            PayInputForm.Dock = DockStyle.Fill; // フォームの大きさをパネルと同じにする
            PayInputForm.DataSentToParent += OnPayInputDataReceived;
            // サブフォームをパネルに追加
            PayInputPanel.Controls.Add(PayInputForm);
            // SendToBack keeps the panel under the function area until data is sent to it.
            PayInputForm.Show();
            PayInputPanel.SendToBack();

            SearchParamPanel = new Panel();
            SearchParamPanel.Dock = DockStyle.Fill;
            this.Controls.Add(SearchParamPanel);
            // Same embedding as the payment-input form, with its own panel raised by
            // SearchParamSendInitialData.
            SearchParamForm = new FormSearchParam(this, dbService);
            // サブフォームをパネル上に表示するための設定
            SearchParamForm.TopLevel = false; // タスクバーの表示対象から外す
            SearchParamForm.FormBorderStyle = FormBorderStyle.None; // フォームのボーダー無し
            SearchParamForm.Dock = DockStyle.Fill; // フォームの大きさをパネルと同じにする
            SearchParamForm.DataSentToParent += OnSearchParamDataReceived;
            // サブフォームをパネルに追加
            SearchParamPanel.Controls.Add(SearchParamForm);
            SearchParamForm.Show();
            SearchParamPanel.SendToBack();

            // The size after InitializeComponent becomes the minimum, so the window cannot be
            // shrunk below its designed layout.
            this.MinimumSize = this.Size; // 最小サイズを現在のサイズに設定

            PCSCContext = ContextFactory.Instance.Establish(SCardScope.System);

            licenseStatus = status;
            licenseExpirationDate = expirationDate;
            mNarrowDownParameter = new MembershipNarrowDownParameter();

            // ページ非表示機能の初期設定
            using (YourDBContext DB = new YourDBContext())
            {
                // Only the first Config row is read.
                var config = DB.Config.FirstOrDefault(); // 先頭行
                if (config != null)
                {
                    if (config.LockWaitTimeMin != 0)
                    {
                        // Minutes to milliseconds: a LockWaitTimeMin of 3 gives 3 * 60 * 1000 =
                        // 180000. A value of 0 leaves the interval unchanged.
                        timerPanelLock.Interval = config.LockWaitTimeMin * 60 * 1000;
                    }
                }
                else
                {
                    // With no Config row a default row is saved with a 3-minute lock wait; this
                    // run's timer interval is not set here, and KeepAlive picks the value up on
                    // its next read.
                    AppConfig defaultConfig = new AppConfig();
                    defaultConfig.LockWaitTimeMin = 3;
                    DB.Config.Add(defaultConfig);
                    DB.SaveChanges();
                }
            }
            // Stays off until KeepAlive or Unlock starts it.
            timerPanelLock.Enabled = false;
        }

        /// <summary>
        /// 子フォーム遷移
        /// </summary>
        public void SwitchForm(FormKind functionKind, EventArgs args)
        {
            // Without a database service no screen is switched and nothing is logged.
            if (dbService == null) { return; }
            // ログ準備
            string oldFormName = string.Empty;
            string newFormName = string.Empty;

            // ページ非表示処理防止
            timerPanelLock.Enabled = false;
            // Both timers stay off while screens change; only the reader timer is turned back on
            // at the end, and only on success, while the lock timer waits for KeepAlive or Unlock.
            timerWatchCardReader.Enabled = false;

            // Hidden for the switch and shown again at the end only when the switch succeeds.
            buttonRestart.Visible = false;
            try
            {
                if (currentFunctionForm != null)
                {
                    labelSubFormName.Text = string.Empty;
                    oldFormName = currentFunctionForm.Text;
                    // The old screen is closed, disposed and cleared before the new one is built,
                    // so a failed construction leaves no screen at all.
                    currentFunctionForm.Close();
                    currentFunctionForm.Dispose();
                    currentFunctionForm = null;
                }

                // Kinds that take arguments cast args to their own type: eWELCOME needs a
                // WelcomeArgs, and a plain EventArgs there throws InvalidCastException, which the
                // catch below turns into an application exit.
                switch (functionKind)
                {
                    case FormKind.eMENU:
                        // メインメニュー
                        currentFunctionForm
                            = new MainMenu(this, dbService);
                        break;
                    case FormKind.eCARDWAIT:
                        // 待受画面
                        currentFunctionForm
                            = new FormCardWait(this, dbService);
                        break;
                    case FormKind.eWELCOME:
                        // ようこそ画面
                        WelcomeArgs wa = (WelcomeArgs)args;
                        currentFunctionForm
                            = new FormWelcome(this, dbService, wa);
                        break;
                    case FormKind.eWELCOME_INPUT:
                        // ようこそ画面(入力)
                        WelcomeInputArgs wia = (WelcomeInputArgs)args;
                        currentFunctionForm
                            = new FormWelcomeInput(this, dbService, wia);
                        break;
                    case FormKind.eMEMBER_LIST:
                        // 会員一覧
                        currentFunctionForm
                            = new FormMemberList(this, dbService, mNarrowDownParameter);
                        break;
                    case FormKind.eMEMBER_NEW:
                        // 会員新規
                        currentFunctionForm
                            = new FormMemberNew(this, dbService);
                        break;
                    case FormKind.eMEMBER_DETAIL:
                        // 会員詳細
                        MemberDetailArgs md = (MemberDetailArgs)args;
                        currentFunctionForm
                            = new FormMemberDetail(this, dbService, md);
                        break;
                    case FormKind.eVISIT_LIST:
                        // 来店一覧
                        currentFunctionForm
                            = new FormVisit(this, dbService);
                        break;
                    case FormKind.eIMPORT_EXPORT:
                        currentFunctionForm
                            = new FormImportExport(this, dbService);
                        break;
                    case FormKind.eDB_BACKUP_RESTORE:
                        currentFunctionForm
                            = new FormDBBackupRestore(this, dbService);
                        break;
                    case FormKind.eMISC_SETTINGS:
                        MiscSettingArgs ms = (MiscSettingArgs)args;
                        currentFunctionForm
                            = new FormMiscSettings(this, dbService, ms);
                        break;
                    case FormKind.eABOUT:
                        currentFunctionForm
                            = new FormAbout(this, dbService);
                        break;
                    case FormKind.eLICENSE_CONFIG:
                        currentFunctionForm
                            = new FormLicenseRescue(this, dbService);
                        break;
                    // Entering the login screen drops the access level to Others, so
                    // timerPanelLock_Tick will not lock the login screen.
                    case FormKind.eLOGIN:
                        mAccessLevel = eAccessLevel.Others;
                        currentFunctionForm
                            = new FormLogin(this, dbService);
                        break;
                    case FormKind.eSTAFF_LIST:
                        currentFunctionForm
                            = new FormStaffList(this, dbService);
                        break;
                    case FormKind.eSTAFF_NEW:
                        OwnerRegisterArgs sn = (OwnerRegisterArgs)args;
                        currentFunctionForm
                            = new FormStaffNew(this, dbService, sn);
                        break;
                    case FormKind.eSTAFF_DETAIL:
                        StaffDetailArgs sd = (StaffDetailArgs)args;
                        currentFunctionForm
                            = new FormStaffDetail(this, dbService, sd);
                        break;
                    case FormKind.eSTAFF_MENU:
                        currentFunctionForm
                            = new FormStaffMenu(this, dbService);
                        break;
                    case FormKind.eHISTORY_MENU:
                        currentFunctionForm
                            = new FormHistoryMenu(this, dbService);
                        break;
                    case FormKind.eHISTORY_LIST_OPERATION:
                        currentFunctionForm
                            = new FormOperationHistory(this, dbService);
                        break;
                    case FormKind.eHISTORY_LIST_DBCHANGE:
                        currentFunctionForm
                            = new FormDBChangeHistory(this, dbService);
                        break;
                    case FormKind.eHISTORY_LIST_CALLAVOPOINT:
                        currentFunctionForm
                            = new FormCallaVoPointHistory(this, dbService);
                        break;
                    case FormKind.eTOTAL_CALLAVOPOINT:
                        currentFunctionForm
                            = new FormCallaVoPointTotal(this, dbService);
                        break;
                    // Closes the main window; currentFunctionForm stays null, so nothing is docked
                    // and the log records an empty new screen name.
                    case FormKind.eFORM_END:
                        this.Close();
                        break;
                    // An unknown kind leaves the function area empty, but the switch is still
                    // logged and the reader timer restarted.
                    default:
                        break;
                }

                // TopLevel is cleared before adding for the same reason as the embedded forms; the
                // screen's Text becomes the title shown in the status strip.
                if (currentFunctionForm != null)
                {
                    currentFunctionForm.TopLevel = false; // タスクバーの表示対象から外す
                    panelFunction.Controls.Add(currentFunctionForm);
                    currentFunctionForm.BringToFront();
                    currentFunctionForm.Dock = DockStyle.Fill;
                    labelSubFormName.Text = currentFunctionForm.Text;
                    newFormName = currentFunctionForm.Text;
                    currentFunctionForm.Show();
                }
            }
            catch (Exception ex)
            {
                // The old screen is already closed, so with no new one there is nothing left to
                // work on: the failure is logged and shown, and the program ends.
                Program.logger.WriteLog(new LogEventArgs("【Subform Transition】" + oldFormName + " => " + functionKind + " Failed: " + ex.Message));
                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("画面の表示に失敗しました。終了します。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                AppExit();
                return;
            }

            // On the first switch oldFormName is empty, so the logged transition begins with " =>
            // ".
            Program.logger.WriteLog(new LogEventArgs("【Subform Transition】" + oldFormName + " => " + newFormName));

            buttonRestart.Visible = true;
            timerWatchCardReader.Enabled = true;
        }

        //======================================
        // ボタンイベント

        /// <summary>
        /// ロード時
        /// </summary>
        private void FormBase_Load(object sender, EventArgs e)
        {
            // The executable's file name without its extension, for example "Foo" for Foo.exe,
            // becomes the window name and title below.
            string formName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            // Logged under the placeholder name, since no staff has logged in yet.
            OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "FormBase_Load");

            // 時刻設定機能
            TestClock testClock = TestClock.GetClock();
            // The test-clock button appears only when the test clock runs on a fixed time.
            if (testClock.isFixedTime)
            {
                OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, $"TestClock SetFixedTime({testClock.Now})");
                buttonTestClock.Visible = true;
            }

            // 起動音
            DecisionSound.SoundPlay();

            // フォーム位置を(主)画面の中央付近にする（ロボ対策）
            var screens = Screen.AllScreens;
            // Uses the primary screen, or the only screen when there is one. Example: a 1920x1080
            // primary screen at (0,0) and a 764x601 window give X = 960 - 382 = 578 and Y = 540 -
            // 300 = 240 (integer division).
            foreach (var screen in screens)
            {
                if (screens.Length == 1 || screen.Primary)
                {
                    Point location = new Point();
                    location.X = screen.Bounds.Location.X + screen.Bounds.Width / 2 - this.Width / 2;
                    location.Y = screen.Bounds.Location.Y + screen.Bounds.Height / 2 - this.Height / 2;
                    this.Location = location;
                    break;
                }
            }

            // Name is overwritten before Logout runs, because the LoginStaff setter builds the
            // title from Name.
            this.Name = formName;
            this.Text = formName;
            labelSubFormName.Text = formName;

            // ページ非表示処理
            LockPanel.Visible = false;
            LockPanel.SendToBack();

            Logout();

            // ライセンスチェック
            if (licenseStatus == MyLicenseStatus.Error)
            {
                // ライセンス再設定
                OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "FormBase_Load: License Config");
                // Routing: an Error license goes to license configuration; otherwise an existing
                // owner leads to login, and without one the first owner must be registered.
                SwitchForm(FormKind.eLICENSE_CONFIG, new EventArgs());
            }
            else
            {
                using (YourDBContext DB = new YourDBContext())
                {
                    // Any staff row with Owners access counts; their number does not matter.
                    bool owner = DB.Staffs.Where(p => (p.AccessLevel == eAccessLevel.Owners)).Any();
                    if (owner)
                    {
                        OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "FormBase_Load: Staff Login");
                        SwitchForm(FormKind.eLOGIN, new EventArgs());
                    }
                    else
                    {
                        OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "FormBase_Load: Initial Owner");
                        // reqOwnerRegister marks the staff form as registering the first owner.
                        SwitchForm(FormKind.eSTAFF_NEW, new OwnerRegisterArgs() { reqOwnerRegister = true });
                    }
                }
            }
            // The theme is applied after the first screen is docked, so that screen is themed as
            // well.
            Program.ColorMode.ApplyTheme(this);

            // The designer sets TopMost; switching it on and off brings the window to the front
            // once and then lets other windows cover it.
            this.TopMost = true;
            this.TopMost = false;
        }

        /// <summary>
        /// CardReaderManagerの生成
        /// </summary>
        public void createCardReaderManager()
        {
            // Convenience overload that passes an empty name.
            createCardReaderManager(string.Empty);
        }
        /// <summary>
        /// CardReaderManagerの生成
        /// </summary>
        public void createCardReaderManager(string cardReaderName)
        {
            // Any earlier manager is replaced; the new one is built from the shared PCSCContext
            // and the CardReaderName field, and reports reader changes through
            // Monitor_StatusChanged.
            if (cardReaderManager != null)
            {
                cardReaderManager = null;
            }
            cardReaderManager
                = new CardReaderManager(PCSCContext, CardReaderName, Monitor_StatusChanged);
        }
        /// <summary>
        /// CardReaderManagerの監視開始
        /// </summary>
        public void startCardReaderManager()
        {
            // Both start and stop do nothing while no manager has been created.
            cardReaderManager?.StartMonitor();
        }
        /// <summary>
        /// CardReaderManagerの監視終了
        /// </summary>
        public void stopCardReaderManager()
        {
            cardReaderManager?.StopMonitor();
        }
        /// <summary>
        /// カードからIDを読み込む
        /// </summary>
        public (string, string) ReadCardId()
        {
            // Returns the pair (card ID, error text); cardReaderManager is dereferenced directly,
            // so a manager must have been created first.
            return cardReaderManager.ReadCardId();
        }

        private delegate void DetectedCardIdDelegate(string cardId, string errStr);

        /// <summary>
        /// カードリーダーの変化通知を受ける
        /// </summary>
        private void Monitor_StatusChanged(object sender, StatusChangeEventArgs e)
        {
            // Runs on the monitor's thread, not the UI thread, which is why the result is handed
            // over with Invoke below.
            Program.logger.WriteLog(new LogEventArgs($"【Card Reader Status Changed】New State : {e.NewState}, Last State : {e.LastState}"));
            try
            {
                // Only the change from Empty to Present, meaning a card has just been placed, is
                // handled; removals and other changes are only logged.
                if (e != null && 
                    e.NewState == SCRState.Present && 
                    e.LastState == SCRState.Empty) 
                 {
                    // カードリーダー複数操作禁止
                    string mutexName = "MutexCallaVo_MonitorChanged";
                    bool createdNew;
                    // initiallyOwned is true, so createdNew tells whether this call got the named
                    // mutex; when it already existed, in this process or another, the event is
                    // dropped and logged.
                    Mutex mutex = new Mutex(true, mutexName, out createdNew);
                    if (!createdNew)
                    {
                        mutex.Close();
                        Program.logger.WriteLog(new LogEventArgs($"【Card Reader Multi Detection Error】"));
                        return;
                    }
                    try
                    {
                        (string cardId, string errStr) = ReadCardId();
                        // Invoke blocks until DetectCardBase has run on the UI thread, so the
                        // mutex stays held while the card is handled and cards arriving meanwhile
                        // are dropped.
                        this.Invoke(new DetectedCardIdDelegate(DetectCardBase), cardId, errStr);
                    }
                    finally
                    {
                        // Released and closed in finally, so a failing read or Invoke still frees
                        // the mutex for the next card.
                        mutex.ReleaseMutex();
                        mutex.Close();
                    }
                }
            }
            catch
            {
                // Invokeでエラーが出ているケースあり
                Program.logger.WriteLog(new LogEventArgs($"【Card Reader Status Changed】Invoke Error"));
            }
        }


        /// <summary>
        /// Runs on the UI thread; the first receiver found gets the card in order of priority: an
        /// open dialog, then the lock screen while locked, then the current function screen. With
        /// none of these the card is ignored.
        /// </summary>
        public void DetectCardBase(string cardId, string errStr)
        {
            if (DialogKeeper.Instance.Exists())
            {
                DialogKeeper.Instance.DetectCard(cardId, errStr);
            }
            else if(FileDialogKeeper.Instance.Exists())
            {
                DialogKeeper.Instance.DetectCard(cardId, errStr);
            }
            else if (lockForm != null)
            {
                lockForm.DetectCard(cardId, errStr);
            }
            else if (currentFunctionForm != null) 
            {
                currentFunctionForm.DetectCard(cardId, errStr);
            }
        }


        /// <summary>
        /// 閉じた後
        /// </summary>
        private void FormBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the monitor after close prevents further status events from being
            // marshalled to the closed window.
            semaphoreFormClosing.Close();
            stopCardReaderManager();
        }

        /// <summary>
        /// カードリーダー状態更新
        /// </summary>
        private void updateCardReaderExistance()
        {
            // The timer is off for the whole pass because the modal dialogs below pump messages,
            // and a tick could otherwise start a second pass; it is switched back on at the end.
            timerWatchCardReader.Enabled = false;

            bool bSmartCardServiceEnabled = true;
            // The loop repeats only when the user chooses to select a reader; continue then
            // re-checks with the newly configured device.
            while (true)
            {
                bSmartCardServiceEnabled = true;
                try
                {
                    // A context that fails the validity check is established again; an exception
                    // here means the smart-card service is unavailable, and the pass ends with the
                    // service marked down.
                    var err = PCSCContext.CheckValidity();
                    if(!err.Equals(SCardError.Success))
                    {
                        PCSCContext.Establish(SCardScope.System);
                    }
                }
                catch (Exception ex)
                {
                    bSmartCardServiceEnabled = false;
                    labelCardReaderExistance.Text = "カードサービス待機中";
                    labelCardReaderExistance.ForeColor = Program.ColorMode.warningColor;
                }
                if (!bSmartCardServiceEnabled)
                {
                    break;
                }

                // The configured device name comes from the first Config row on every pass, so a
                // change made in the selection dialog counts at once.
                string[] readers = CardReaderDevices.GetReaders();
                string pcscDeviceName = string.Empty;
                using (YourDBContext DB = new YourDBContext())
                {
                    var config = DB.Config.FirstOrDefault(); // 先頭行
                    if (config != null)
                    {
                        pcscDeviceName = config.PCSCDeviceName;
                    }
                }
                bool bCardReaderEnabled = true;
                // The reader counts as usable only when the configured name is among the connected
                // reader names.
                if (readers.Length == 0 || !readers.Contains(pcscDeviceName))
                {
                    bCardReaderEnabled = false;
                    labelCardReaderExistance.Text = "カードリーダー無効";
                    labelCardReaderExistance.ForeColor = Program.ColorMode.warningColor;
                }
                else
                {
                    bCardReaderEnabled = true;
                    labelCardReaderExistance.Text = "カードリーダー有効";
                    // Color.Empty returns the label to its default color.
                    labelCardReaderExistance.ForeColor = System.Drawing.Color.Empty;
                }
                CardReaderName = pcscDeviceName;

                // The prompt appears on the first pass or when a usable reader has just gone, not
                // on every tick. Example: first pass with no reader prompts, the user answers No,
                // bStatusCardReader becomes false, and the next pass with no reader stays silent.
                if ((bInitial || bStatusCardReader) && !bCardReaderEnabled)
                {
                    bInitial = false;
                    var (dialogResult, dic) = DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox(
                        "カードリーダーが無効です。\nカードリーダーを選択しますか？", "警告"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Warning));
                    if (dialogResult == DialogResult.Yes)
                    {
                        OpenCardReaderSelectDlg();
                        continue;
                    }
                    else
                    {
                        Program.logger.WriteLog(new LogEventArgs("【CardReader】Disabled"));
                    }
                }
                // The monitor restarts only on a change into a usable state, such as a reader
                // plugged in after being absent or the service coming back, and takes the current
                // CardReaderName.
                if ((!bStatusCardReader && bCardReaderEnabled) ||
                    (!bStatusSmartCardService && bSmartCardServiceEnabled))
                {
                    stopCardReaderManager();
                    cardReaderManager?.PutCardReaderName(CardReaderName);
                    startCardReaderManager();
                    Program.logger.WriteLog(new LogEventArgs("【CardReader】Enabled"));
                }
                // Recorded only when the service is up; a pass that breaks out early leaves the
                // previous reader state in place.
                bStatusCardReader = bCardReaderEnabled;
                break;
            }
            // The service state is recorded on both exits from the loop.
            bStatusSmartCardService = bSmartCardServiceEnabled;

            timerWatchCardReader.Enabled = true;
        }


        /// <summary>
        /// 再起動
        /// </summary>
        private void buttonRestart_Click(object sender, EventArgs e)
        {
            // AppRestart sets isRestarting, so the closing checks are skipped.
            Program.logger.WriteLog(new LogEventArgs("【App Restart】" + this.Text));
            AppRestart();
        }

        /// <summary>
        /// Returns the values given to the constructor.
        /// </summary>
        public (MyLicenseStatus, DateTime) GetLicenseInfo()
        {
            return (licenseStatus, licenseExpirationDate);
        }

        /// <summary>
        /// タイマー（パネルロック）
        /// </summary>
        private void timerPanelLock_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer is stopped on entry and only Unlock or KeepAlive starts it
            // again. Locking happens only while someone is logged in, meaning the access level is
            // not Others.
            timerPanelLock.Enabled = false;

            // 終了時のLock表示制御
            if (mAccessLevel != eAccessLevel.Others)
            {
                // Without a database service no lock screen is built.
                if (dbService == null) {  return; }

                if (currentFunctionForm != null)
                {
                    OperationRecorder.InsertHistory(LoginStaff.Name, currentFunctionForm.Name, "AppWindow Lock Enabled");
                    Program.logger.WriteLog(new LogEventArgs("【App Lock】" + currentFunctionForm.Text));
                    currentFunctionForm.Locking();
                }
                else
                {
                    OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "AppWindow Lock Enabled");
                }
                // Any open dialogs are closed first so nothing stays above the lock screen.
                DialogKeeper.Instance.CloseDialog();
                FileDialogKeeper.Instance.CloseDialog();

                LockPanel.Visible = true;
                LockPanel.BringToFront();
                // From here on DetectCardBase routes cards to this lock form, unless a dialog is
                // open.
                lockForm = new FormLock(this, dbService);
                lockForm.TopLevel = false;
                LockPanel.Controls.Add(lockForm);
                lockForm.BringToFront();
                lockForm.Dock = DockStyle.Fill;
                lockForm.Show();
            }
        }


        /// <summary>
        /// アンロック中呼び出し
        /// </summary>
        public void Unlock()
        {
            if(currentFunctionForm != null)
            {
                OperationRecorder.InsertHistory(LoginStaff.Name, currentFunctionForm.Name, "AppWindow Unlocked");
                Program.logger.WriteLog(new LogEventArgs("【App Unlock】" + currentFunctionForm.Text));
                currentFunctionForm.Unlocking();
            }
            else
            {
                OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "AppWindow Unlocked");
            }

            // timerPanelLock再始動
            if (LockPanel.Visible == true)
            {
                // Checking the panel's visibility lets Unlock run when nothing is locked and still
                // restart the timer below.
                LockPanel.Visible = false;
                LockPanel.SendToBack();
                // lockForm is closed and cleared so DetectCardBase routes cards to the current
                // screen again.
                LockPanel.Controls.Remove(lockForm);
                lockForm?.Close();
                lockForm = null;
            }

            // Restarted with the last interval set, and without the Lockable check that KeepAlive
            // makes.
            timerPanelLock.Enabled = true;
        }


        /// <summary>
        /// ログインしたときの情報更新
        /// </summary>
        public void Login(Staff staff)
        {
            // Sets both LoginStaff and the separate AccessLevel field that the lock timer reads.
            LoginStaff = staff;
            AccessLevel = staff.AccessLevel;
            Program.logger.WriteLog(new LogEventArgs("【Login】" + staff.Name));
        }
        /// <summary>
        /// ログアウト時の情報更新
        /// </summary>
        public void Logout()
        {
            // The previous name is logged before being replaced by the placeholder.
            Program.logger.WriteLog(new LogEventArgs("【Logout】" + LoginStaff.Name));
            LoginStaff = new Staff() { AccessLevel = eAccessLevel.Others, Name = "未ログイン", CardId = "" };
        }

        /// <summary>
        /// デフォルト状態を一定時間キープする
        /// </summary>
        public void KeepAlive()
        {
            // Timer停止
            timerPanelLock.Enabled = false;

            // Each call restarts the countdown from the full interval. The timer runs again only
            // when the current screen is Lockable and the first Config row has a non-zero wait;
            // otherwise it stays off and no lock happens.
            if (currentFunctionForm != null && currentFunctionForm.Lockable)
            {
                // 再度Timer始動
                using (YourDBContext DB = new YourDBContext())
                {
                    var config = DB.Config.FirstOrDefault(); // 先頭行
                    if (config != null)
                    {
                        if (config.LockWaitTimeMin != 0)
                        {
                            // Example: a wait of 5 minutes gives 5 * 60 * 1000 = 300000 ms.
                            timerPanelLock.Interval = config.LockWaitTimeMin * 60 * 1000;
                            timerPanelLock.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 子ダイアログを閉じるメッセージ送信
        /// </summary>
        private void SendCloseMessage()
        {
            lock (hwndLock)
            {
                IntPtr ptrWind = FindWindow(null, m_titleDialog);
                if (ptrWind != IntPtr.Zero)
                {
                    // WM_CLOSEを該当ハンドルのウィンドウに送る
                    SendMessage(ptrWind, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// 子フレームのDB使用を停止
        /// </summary>
        public void StopDB()
        {
            // This and the three methods after it forward to dbService and do nothing when there
            // is none.
            if (dbService == null) { return; }
            dbService.stopDBContext();
        }

        /// <summary>
        /// 子フレームのDB使用を再開
        /// </summary>
        public void RestartDB()
        {
            if (dbService == null) { return; }
            dbService.restartDBContext();
        }

        /// <summary>
        /// DBの読込
        /// </summary>
        /// <param name="path"></param>
        public void LoadDB(string path)
        {
            if (dbService == null) { return; }
            dbService.loadDBFile(path);
        }

        /// <summary>
        /// DBの保存
        /// </summary>
        /// <param name="path"></param>
        public void SaveDB(string path)
        {
            if (dbService == null) { return; }
            dbService.saveDBFile(path);
        }

        /// <summary>
        /// カードリーダーが存在する看板を左ダブルクリック
        /// </summary>
        private void labelCardReaderExistance_DoubleClick(object sender, EventArgs e)
        {
            if (dbService == null) { return; }
            OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "labelCardReaderExistance_DoubleClick");
            // The reader state is re-checked right after selection instead of waiting for the next
            // 500 ms tick.
            OpenCardReaderSelectDlg();
            updateCardReaderExistance();
        }

        /// <summary>
        /// カードリーダー再始動
        /// </summary>
        public void ResetCardMonitor(string localCardReaderName)
        {
            // Only when the last pass found the smart-card service running; otherwise a later
            // timer pass starts the monitor once the service returns.
            if (bStatusSmartCardService)
            {
                stopCardReaderManager();
                cardReaderManager?.PutCardReaderName(localCardReaderName);
                startCardReaderManager();
            }
        }

        private void OpenCardReaderSelectDlg()
        {
            if (dbService == null) { return; }
            // カードリーダー選択
            var (dialogResult, dic) = DialogKeeper.Instance.ShowDialog(this, () => new DlgCardReaderSelect(this, dbService));
            // The result is only logged; None is reported as a timeout.
            switch (dialogResult)
            {
                case DialogResult.OK:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Closed with OK"));
                    break;
                case DialogResult.Cancel:
                default:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Cancelled or others"));
                    break;
                case DialogResult.None:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Closed with Timeout"));
                    break;
            }
        }

        private void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // During AppRestart or AppExit closing goes ahead without checks.
            if (isRestarting)
            {
                return;
            }
            // FormBase_FormClosedは遅延して呼ばれたりサイレントにクラッシュするので
            // FormClosingでとことんブロック
            if (! semaphoreFormClosing.WaitOne(0))
            {
                // WaitOne(0) fails at once while ReqStopClosing holds the slot, so the user is
                // warned and the close is cancelled.
                DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox(
                        "バックグラウンド処理が完了するまで\nアプリケーションを終了できません。", "警告",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning));
                e.Cancel = true;
                return;
            }
            // A close that gets past here and is not cancelled keeps the semaphore slot.
            OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "FormBase_FormClosing");
            // With no current screen there is nothing to save, and closing goes on. When the
            // close is cancelled, the semaphore slot taken above is returned so that the next
            // close attempt can proceed.
            if (! AskToSaveChanges())
            {
                e.Cancel = true;
                ReqResumeClosing();
            }
        }

        public void AppRestart()
        {
            // The flag is set before the restart so that FormClosing returns at once.
            isRestarting = true;
            Program.RestartApplication();
        }
        public void AppExit()
        {
            isRestarting = true;
            Application.Exit();
        }

        /// <summary>
        /// テスト用時刻設定
        /// </summary>
        private void buttonTestClock_Click(object sender, EventArgs e)
        {
            if (dbService == null) { return; }
            OperationRecorder.InsertHistory(LoginStaff.Name, this.Name, "buttonTestClock_Click");

            // The result is only logged, in the same way as in OpenCardReaderSelectDlg.
            var (dialogResult, dic) = DialogKeeper.Instance.ShowDialog(this, () => new DlgTestClock(this, dbService));
            switch (dialogResult)
            {
                case DialogResult.OK:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Closed with OK"));
                    break;
                case DialogResult.Cancel:
                default:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Cancelled or others"));
                    break;
                case DialogResult.None:
                    Program.logger.WriteLog(new LogEventArgs($"【Modal Dialog】{dic["Text"]} Closed with Timeout"));
                    break;
            }
        }

        private void FormBase_Shown(object sender, EventArgs e)
        {
            // カードリーダー看板更新
            updateCardReaderExistance();

            // Checked after the first reader pass: when the service was running, the manager is
            // rebuilt and its monitor started.
            if (bStatusSmartCardService)
            {
                stopCardReaderManager();
                createCardReaderManager();
                startCardReaderManager();
            }

            using (YourDBContext DB = new YourDBContext())
            {
                if (licenseStatus == MyLicenseStatus.Trial)
                {
                    // Only for a Trial license, counting memberships whose Invalid flag is false:
                    // 101 shows the warning, 100 does not. Nothing else is restricted here.
                    if (DB.Memberships.Where(m => m.Invalid == false).Count() > 100)
                    {
                        // 試用期間100名超え
                        Program.logger.WriteLog(new LogEventArgs("【Warning】More than 100 Members for Trial License"));
                        DialogKeeper.Instance.ShowDialog(this, 
                            () => new FormMessageBox("試用版での会員数が100名を超えました\n有料版の購入を御検討ください","ライセンス",
                                MessageBoxButtons.OK, MessageBoxIcon.Error));
                    }
                }

            }
        }

        public void ReqStopClosing()
        {            
            // Blocking wait: when a close already holds the slot, this call waits until it is
            // returned. Each call should be paired with ReqResumeClosing.
            semaphoreFormClosing.WaitOne();
        }
        public void ReqResumeClosing()
        {
            // The semaphore's maximum is 1, so releasing a slot that was never taken throws
            // SemaphoreFullException.
            semaphoreFormClosing.Release();
        }

        public void PayInputSendInitialData(Membership membership, Visit visit, bool readOnly)
        {
            // Loads the member, visit and read-only flag into the embedded form, resets it with
            // Clean, and raises its panel over the function area.
            if (PayInputForm != null)
            {
                PayInputForm.currentMember = membership;
                PayInputForm.currentVisit = visit;
                PayInputForm.bReadOnly = readOnly;
                PayInputForm.Clean();
                PayInputPanel.BringToFront();
            }
        }

        private void OnPayInputDataReceived(DialogResult result, string dlgText)
        {
            {
                // The panel is lowered and the result handed on only when a current screen exists;
                // otherwise the panel stays in front.
                if (currentFunctionForm != null)
                {
                    PayInputPanel.SendToBack();
                    currentFunctionForm.ReceiveDataFromPayInput(result, dlgText);
                }
            }
        }

        public void SearchParamSendInitialData(MembershipNarrowDownParameter parameter)
        {
            // Same pattern for search parameters: the given filter object is handed over, the form
            // is reset, and its panel is raised.
            if (SearchParamForm != null)
            {
                SearchParamForm.mParameter = parameter;
                SearchParamForm.Clean();
                SearchParamPanel.BringToFront();
            }
        }

        private void OnSearchParamDataReceived(DialogResult result
            , MembershipNarrowDownParameter parameter, string dlgText)
        {
            {
                // As with payment input, without a current screen the panel stays in front.
                if (currentFunctionForm != null)
                {
                    SearchParamPanel.SendToBack();
                    currentFunctionForm.ReceiveDataFromSearchParam(result, parameter,dlgText);
                }
            }
        }

        private void timerWatchCardReader_Tick(object sender, EventArgs e)
        {
            // Ticks every 500 ms, but does nothing once a restart or exit has begun.
            if (isRestarting)
            {
                return;
            }
            // カードリーダー看板更新
            updateCardReaderExistance();
        }

        public bool AskToSaveChanges()
        {
            // true lets closing continue; with no current screen there is nothing to ask,
            // otherwise the screen's own prompt decides.
            if (currentFunctionForm == null)
            {
                return true;
            }
            return currentFunctionForm.AskToSaveChanges("アプリケーションを終了します。\n未保存のデータがありますが\n保存しますか？");
        }
    }
}

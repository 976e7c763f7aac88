/*
 * Startup and process-wide error handling for the WinForms application, plus a small helper for a
 * sound effect. Main sets up the logger, loads an optional fixed test time from a file next to the
 * executable, registers the exception handlers and allows one instance through a named mutex. It
 * then shows a splash form on its own STA thread while the license check runs, closes the splash
 * and runs FormBase. The mutex is released on ApplicationExit, in the unhandled-exception handler
 * or before a restart. DecisionSound plays an embedded MP3 in the background only when an output
 * device exists.
 */
using System.Diagnostics;
using System.Drawing.Text;
using System.Threading;
using PCSC.Exceptions;
using System.Text;

using NAudio.Wave;
using System.Management;
using System.Reflection;
using System.Xml.Schema;

namespace SolmeLor
{
    internal static class Program
    {
        /// <summary>
        /// Set on the splash thread and read from the main thread in CloseSplashScreen. splashShown
        /// marks the moment the form has been shown, so reads after waiting on it see the instance.
        /// </summary>
        static FormSplash splashForm;   // Splash画面のインスタンス
        static ManualResetEvent splashShown = new ManualResetEvent(false);
        /// <summary>
        /// Created with initiallyOwned true, so the first process to create the named mutex owns it
        /// at once. In a second process the constructor does not grant ownership, and the WaitOne
        /// in Main times out.
        /// </summary>
        static Mutex mutex = new Mutex(true, "MutexCallaVo_UniqueApp");
        public static Logger logger = null;
        public static ColorMode ColorMode = null;
 

        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            string executablePath = Path.GetDirectoryName(Application.ExecutablePath);
            logger = new Logger(executablePath, 1024000);   //（新しいログと入れ替え。１MBでファイル出力）
            logger.WriteLog(new LogEventArgs("【Main】App Begin"));





            // 配色モード設定(フツー、カラー反転をサポートする仕様にしたいと思って、まだ見切り発車。)
            ColorMode = new ColorMode();

            // 過去日付テストの設定
            TestClock tc = TestClock.GetClock();
            // If this file exists and parses as a date, TestClock.Now returns that fixed time for
            // the whole run.
            string fixedTimeFileName = "CallaVo_TestTime.txt";
            string fixedTimeFilePath = Path.Combine(executablePath, fixedTimeFileName);
            tc.LoadFixedTimeFromFile(fixedTimeFilePath);
            if (tc.isFixedTime) { logger.WriteLog(new LogEventArgs($"【Main】TestClock SetFixedTime({tc.Now})")); }




            // The handlers are registered before any form runs, so exceptions thrown during
            // startup also reach them.
            Application.ApplicationExit += new EventHandler(OnApplicationExit);       // アプリケーション終了を捕捉する
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Thread.GetDomain().UnhandledException +=new UnhandledExceptionEventHandler(Application_UnhandledException);
            ApplicationConfiguration.Initialize();

            // Adds the code-page encodings that .NET does not include by default. They become
            // available to Encoding.GetEncoding only after this call.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // A false result means another process held the mutex for the full three seconds. The
            // app then shows an error and returns without starting.
            try
            {
                // 二重起動のチェック
                if (!mutex.WaitOne(new TimeSpan(0, 0, 3), true))
                {
                    logger.WriteLog(new LogEventArgs("【Main】Multiple Start error"));
                    using (FormMessageBox msgBox = new FormMessageBox("二重起動エラーです。終了します。", "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                    {
                        msgBox.StartPosition = FormStartPosition.CenterParent;
                        msgBox.ShowDialog(null);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                // Reached when the wait throws, for example AbandonedMutexException after an
                // earlier process ended while still holding the mutex.
                using (FormMessageBox msgBox = new FormMessageBox("起動中のエラー発生につき、終了します。\n" + ex.Message, "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                {
                    msgBox.StartPosition = FormStartPosition.CenterParent;
                    msgBox.ShowDialog(null);
                }
                logger.WriteLog(new LogEventArgs("【Main】Start error(1): " + ex.Message));
                logger.WriteLog(new LogEventArgs("【Main】App End"));
                return;
            }



            try
            {
                // スプラッシュスクリーンを別スレッドで起動する
                Thread splashThread = new Thread(() =>
                {
                    splashForm = new FormSplash();
                    splashForm.Shown += (sender, e) => splashShown.Set();
                    Application.Run(splashForm);
                });
                // WinForms needs a single-threaded apartment on any thread that hosts forms.
                splashThread.SetApartmentState(ApartmentState.STA);
                splashThread.Start();

                DbService db = new();

                // LICENSED検査
                var (status, DeadlineTime) = MyLicenseManager.StartUpValidation();
                // Only statuses whose enum values are above TIMEOUT end startup here. TIMEOUT and
                // lower values go on to FormBase together with the deadline.
                if (status > MyLicenseStatus.TIMEOUT)
                {
                    // メインフォーム起動の前に→ライセンス画面へ飛ばされる
                    CloseSplashScreen();
                    return;
                }

                //スプラッシュフォーム閉じる
                CloseSplashScreen();
                //メインフォーム呼び出し
                Application.Run(new FormBase(db, status, DeadlineTime));
                // Application.Run blocks until the main form closes, so this is logged at
                // shutdown.
                logger.WriteLog(new LogEventArgs("【Main】App End"));
            }
            catch (PCSCException ex)
            {
                // Smart-card reader errors get their own message. This catch must stay ahead of
                // the general Exception catch, or it would never be reached.
                using (FormMessageBox msgBox = new FormMessageBox("起動中のPCカードリーダーエラー発生につき、終了します。\nまずSmard Cardサービスの状態を確認してください。\n" + ex.Message,
                    "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                {
                    msgBox.StartPosition = FormStartPosition.CenterParent;
                    msgBox.ShowDialog(null);
                }
                logger.WriteLog(new LogEventArgs("【Main】Start error(2): PCSCException " + ex.Message));
                logger.WriteLog(new LogEventArgs("【Main】App End"));
                // Application.Exit also ends the splash thread's message loop if the failure
                // happened before CloseSplashScreen.
                Application.Exit();
                return;
            }
            catch (Exception ex)
            {
                using (FormMessageBox msgBox = new FormMessageBox("起動中のエラー発生につき、終了します。\n" + ex.Message,
                    "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                {
                    msgBox.StartPosition = FormStartPosition.CenterParent;
                    msgBox.ShowDialog(null);
                }
                logger.WriteLog(new LogEventArgs("【Main】Start error(3): " + ex.Message));
                logger.WriteLog(new LogEventArgs("【Main】App End"));
                Application.Exit();
                return;
            }

            //メッセージループ以降の処理が行われなくなる場合に。Application.Exitを使うのが良い。
            Application.Exit();
        }







        // **************************
        // スプラッシュスクリーンを閉じる
        // **************************
        static void CloseSplashScreen()
        {
            // The checks may finish before the splash thread has shown its form; closing waits
            // for that, so the form and its handle exist.
            splashShown.WaitOne();
            // When called from the main thread, InvokeRequired is true, so the method runs again
            // on the splash thread, where Close is allowed. There the ManualResetEvent is still
            // set, so the wait returns at once; closing the form ends that thread's
            // Application.Run.
            if (splashForm != null)
            {
                if (splashForm.InvokeRequired)
                {
                    splashForm.Invoke(new System.Windows.Forms.MethodInvoker(CloseSplashScreen));
                    return;
                }
                splashForm.Close();
            }
        }



        /// <summary>
        /// 例外業ハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">例外の情報を持つE</param>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                ShowErrorMessage(e.Exception, "Application_ThreadExceptionによる例外通知です。");
            }
            finally
            {
                // In the finally block, so the application exits even if showing or logging the
                // message throws.
                Application.Exit();
            }
        }
        /// <summary>フォーム以外のスレッド上で発行された例外を捕捉する </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">例外の情報を持つE</param>
        public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject need not be an Exception. In that case no message appears, but
                // the process still exits.
                Exception ex = e.ExceptionObject as Exception;
                if (ex != null)
                {
                    ShowErrorMessage(ex, "Application_UnhandledExceptionによる例外通知です。");
                }
            }
            finally
            {
                // Release happens before Environment.Exit, because that call skips ApplicationExit
                // and OnApplicationExit would never run. A thread that does not own the mutex
                // cannot release it, and still exits.
                try { mutex.ReleaseMutex(); } catch (ApplicationException) { }
                Environment.Exit(1);
            }
        }
        public static void ShowErrorMessage(Exception ex, string extraMessage)
        {
            string message = extraMessage + " \n――――――――\n\nエラーが発生しました。開発元にお知らせください\n\n【エラー内容】\n" + ex.Message + "\n\n【スタックトレース】\n" + ex.StackTrace;
            // DefaultDesktopOnly shows the box without an owner form, so it can be raised from any
            // thread.
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            // MessageBox.Show blocks, so the log line is written only after the user closes the
            // box.
            logger.WriteLog(new LogEventArgs(message));
        }
        /// <summary>
        /// 【アプリケーション終了時】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnApplicationExit(object sender, EventArgs e)
        {
            // ミューテックスを解放する
            try
            {
                // Throws ApplicationException when the calling thread does not own the mutex, for
                // example after RestartApplication has already released it. That exception is
                // swallowed.
                mutex.ReleaseMutex();
            }
            catch (ApplicationException)
            {
                // ミューテックスが保持されていない場合の処理
            }
        }
        /// <summary>
        /// アプリケーションの再起動
        /// </summary>
        public static void RestartApplication()
        {
            // ミューテックスを解放して、再起動する
            mutex.ReleaseMutex();

            // 新しいプロセスを起動
            Process.Start(new ProcessStartInfo { FileName = Application.ExecutablePath, UseShellExecute = false });
            // 現在のプロセスを終了
            Application.Exit();
        }

    }






    /// <summary>
    /// Plays the embedded decision sound in the background; SoundPlay returns to the caller without
    /// waiting for playback.
    /// </summary>
    internal class DecisionSound
    {
        public static void SoundPlay()
        {
            if (CheckAudioOutputDevice())
            {
                PlaySound();
            }
        }

        private static bool CheckAudioOutputDevice()
        {
            try
            {
                // オーディオデバイスの情報を取得
                return Enumerable.Range(0, WaveOut.DeviceCount)
                    .Select(n => WaveOut.GetCapabilities(n))
                    .Any();
            }
            catch (Exception)
            {
                return false;
            }

        }


        /// <summary>
        /// async void means callers cannot await playback or see its errors, so every exception is
        /// caught inside.
        /// </summary>
        private static async void PlaySound()
        {
            try
            {
                // Playback runs on a pool thread. The one-second polling keeps the reader and
                // player alive until playback stops, so disposal can lag the end of the sound by
                // up to a second.
                await Task.Run(() =>
                {
                    // リソースから音声ファイルを読み込む
                    using (var stream = new MemoryStream(Properties.Resources.decision_5))
                    using (var mp3Reader = new Mp3FileReader(stream))
                    using (var waveOut = new WaveOutEvent())
                    {
                        waveOut.Init(mp3Reader);
                        waveOut.Play();

                        while (waveOut.PlaybackState == PlaybackState.Playing)
                        {
                            Thread.Sleep(1000);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors go only to the console and are not passed to the logger.
                System.Console.WriteLine(ex.ToString());
            }
        }



    }

}

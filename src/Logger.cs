/*
 * Appends entries to daily log files under the base path and moves to the next numbered file when
 * one reaches the size limit. LogEventArgs stamps each entry and prefixes the caller's file, line
 * and member. WriteLog drops null entries and hands the rest to Write.
 */
using System;
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace SolmeLor
{
    public class Logger
    {
        public string LOG_FILE_EXT = ".txt";
        // PUBLIC メンバ変数（始）
        public string m_LogPath = "";
        /// <summary>
        /// Always replaced by the constructor's size argument.
        /// </summary>
        public int m_LogSaveSize = 1024 * 1000;
        public Logger(string basePath, int size)
        {
            m_LogPath = basePath ?? "";
            m_LogSaveSize = size;
        }
        // PUBLIC メンバ変数（終）

        public bool Write(LogEventArgs args)
        {
            string fileName = "";    // ファイル名
            string folderName = "";  // フォルダ名
            String structLog = $"{args.Date},{args.Data}";
            try
            {
                // The lock belongs to this instance, so separate Logger objects writing the same
                // file are not serialized.
                lock (logLock)
                {
                    // ログファイル保存先を確認と作成。ログファイル名も作成
                    folderName = m_LogPath + "\\AppLog" + "\\" + args.Date.ToString("yyyyMMdd");
                    // Picks the first missing file, or the first one below m_LogSaveSize bytes.
                    // With a limit of 1,024,000, a full _01 and a 500-byte _02, the entry goes to
                    // _02. A limit of 1024 or less always stops at _01.
                    for (int i = 1; ; i++)
                    {
                        fileName = args.Date.ToString("yyyyMMdd") + string.Format("_{0:D2}", i) + LOG_FILE_EXT;
                        FileInfo logFile = new FileInfo(folderName + "\\" + fileName);
                        if (!logFile.Exists) break;
                        if (m_LogSaveSize <= 1024) break;
                        if (logFile.Length >= m_LogSaveSize)
                        {
                            continue;
                        }
                        break;
                    }


                    // ログフォルダ、ログファイルファイルを作成する
                    if (!File.Exists(folderName + "\\" + fileName))
                    {
                        System.IO.Directory.CreateDirectory(folderName);
                        using (var f = File.Create(folderName + "\\" + fileName)) f?.Close();
                    }
                    // ログファイルにデータを追記する
                    File.AppendAllLines(folderName + "\\" + fileName, structLog.Replace('\n', ' ').Split('\n'));
                }
            }
            catch(Exception e)
            {
                // Errors are only printed to the console; Write returns true either way.
                Console.WriteLine(string.Format("{0:G}", e.Message));
                return true;
            }
            return true;
        }

        public void WriteLog(LogEventArgs args)
        {
            if (args is not null)
            {
                Write(args);
            }
        }
        private readonly object logLock = new object();

    }


    public class LogEventArgs : EventArgs
    {
        public DateTime Date { get; private set; }
        public string Data { get; set; }
        public LogEventArgs(string data,
            [System.Runtime.CompilerServices.CallerFilePath] string file = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int line = 0,
            [System.Runtime.CompilerServices.CallerMemberName] string member = "")
        {
            // LogEventArgs引数として渡してくれれば良いのだが、ファイル名と行番号を載せたかったので
            // この様に作った
            TestClock testClock = TestClock.GetClock();
            Date = testClock.Now;
            // The caller attributes are filled in at the call site, giving for example
            // "Form1.cs:[42] Load(),text".
            Data = $"{Path.GetFileName(file)}:[{line}] {member}(),{data}";

        }

    }

}

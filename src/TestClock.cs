/*
 * Process-wide clock that returns either the real time or a fixed time used for testing. GetClock
 * creates one instance on first use, without a fixed time. Main loads a fixed value from a text
 * file once at startup. After that, Now and Today return that value and it does not advance. Reset
 * goes back to the system clock.
 */
namespace SolmeLor
{
    /// <summary>
    /// テスト用の日付差し替えクラス(指定の過去日時にデバイス時計を設定することが難しいため)
    /// </summary>
    internal class TestClock
    {
        // シングルトンパターンの実装
        private static TestClock instance;

        // 固定時刻を保持するフィールド
        private DateTime? fixedTime;

        // コンストラクタ
        private TestClock(DateTime? fixedTime = null)
        {
            this.fixedTime = fixedTime;
        }
        public static TestClock GetClock()
        {
            if (instance == null)
            {
                instance = new TestClock();
            }
            return instance;
        }

        // 現在時刻を返すプロパティ
        public DateTime Now
        {
            get
            {
                // A fixed time never moves forward, so repeated reads return the same instant.
                return fixedTime ?? DateTime.Now;
            }
        }
        public bool isFixedTime
        {
            get
            {
                return fixedTime == null ? false : true;
            }
        }
        public DateTime Today
        {
            get
            {
                if (fixedTime.HasValue)
                {
                    // Only the time of day is dropped: a fixed 14:30 gives midnight of the same
                    // day.
                    return fixedTime.Value.Date;
                }

                return DateTime.Today;
            }
        }


        // テスト用に固定時刻を設定するメソッド
        public void SetFixedTime(DateTime fixedTime)
        {
            this.fixedTime = fixedTime;
        }

        // テスト用に固定時刻をリセットするメソッド
        public void Reset()
        {
            fixedTime = null;
        }

        // テキストファイルから固定時刻を読み込むメソッド
        public void LoadFixedTimeFromFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                DateTime _fixedTime;
                // The text is parsed with the current culture's rules. A missing file or
                // unreadable text leaves the clock as it was.
                if (DateTime.TryParse(File.ReadAllText(filePath), out _fixedTime))
                {
                    SetFixedTime(_fixedTime);
                }
            }
        }
    }

}

/*
 * Decides at startup whether the program runs licensed, as a trial or not at all, binding every
 * check to the system drive's volume serial number. A license file holds a text line and a Base64
 * RSA signature over that line plus the serial, verified with the resource public key. A trial
 * file holds a name, an expiry date and a Base64 SHA-256 hash of name, date and serial. With no
 * license file the trial file is checked, and with neither a six-month trial file is created.
 * Other methods import a signed license file, write an encrypted request file, and wrap
 * conversions and file access so failures become false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SolmeLor
{
    /// <summary>
    /// All members are static; the trial name is both the first line of a generated trial file and
    /// the start of the text it hashes.
    /// </summary>
    class MyLicenseManager
    {
        public static string AppNameTrial = "CardFelice/Trial";
        /// <summary>
        /// RSA key as an XML string, used both to verify license signatures and to encrypt request
        /// files.
        /// </summary>
        public static string publicKey = Properties.Resources.PublicKey;

        /// <summary>
        /// Returns Licensed with MaxValue, Trial with its expiry, or Error with MinValue or the
        /// parsed expiry; it may show modal dialogs and may write a trial file before returning.
        /// </summary>
        public static (MyLicenseStatus, DateTime) StartUpValidation()
        {
            // (1) ボリュームシリアル番号を取得
            string systemDrive = Environment.GetEnvironmentVariable("SystemDrive");
            // The serial ties files to this machine: a license or trial file copied from a machine
            // with a different serial fails verification because the serial is part of the signed
            // or hashed text.
            var disk = new ManagementObject(string.Format("Win32_LogicalDisk=\"{0}\"", systemDrive));
            var vsn = (string)disk.Properties["VolumeSerialNumber"].Value;

            // (2) フォルダパスを取得
            string basepath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

            // (3) ライセンスファイル検索
            //   .\CardFelice_License.lic
            var licfiles = System.IO.Directory.EnumerateFiles(basepath, "CardFelice_License.lic", System.IO.SearchOption.TopDirectoryOnly);

            // Stays false only when no license file exists; the loop body always returns or breaks
            // on its first file, so any failure with a license file present ends in Error without
            // falling back to the trial check.
            bool catcherror = false;
            foreach (var licfile in licfiles)
            {
                catcherror = false;

                // (3-6) テキストファイルを読込む
                Encoding encode = Encoding.GetEncoding("utf-8");
                List<string> listtext = new List<string>();
                if (TryReadAllLines(licfile, encode, out var lines))
                {
                    if (lines != null)
                    {
                        listtext = lines.ToList();
                    }
                    else
                    {
                        catcherror = true;
                        break;
                    }
                }
                else
                {
                    catcherror = true;
                    break;
                }

                // Only the first two lines are used; any further lines are ignored.
                if (listtext.Count < 2)
                {
                    catcherror = true;
                    break;
                }

                // (3-7) 署名と照合する文字列を取得
                var strVerify = listtext[0] + vsn;

                // (3-8) 署名をデコードする
                byte[] bSign = new byte[0];
                // The helper returns false for an empty or malformed line, so a blank second line
                // counts as a bad signature.
                if (!TryFromBase64String(listtext[1], out bSign))
                {
                    catcherror = true;
                    break;
                }

                if (bSign == null)
                {
                    catcherror = true;
                    break;
                }

                // (3-9) 署名を検証する
                if (VerifyData(strVerify, bSign, publicKey))
                {
                    return (MyLicenseStatus.Licensed, DateTime.MaxValue);
                }
                catcherror = true;
                break;
            }

            // Reached with catcherror false only when the enumeration found no license file.
            if (catcherror)
            {
                using (FormMessageBox form = new FormMessageBox("ライセンスエラー\n有料版ライセンスファイルの読込みに失敗しました", "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                {
                    form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
                return (MyLicenseStatus.Error, DateTime.MinValue);
            }

            // (5) 試用版ライセンスファイルチェック
            //   .\CardFelice_Trial.lic
            var licfiles2 = System.IO.Directory.EnumerateFiles(basepath, "CardFelice_Trial.lic", System.IO.SearchOption.TopDirectoryOnly);

            // (5-1)ファイルを１つずつ読み込んでチェック
            foreach (var licfile2 in licfiles2)
            {
                // (5-2) テキストファイルを読込む
                Encoding encode2 = Encoding.GetEncoding("utf-8");
                List<string> listtext2 = new List<string>();
                // A read failure leaves the list empty, so it falls into the three-line check
                // below and reports Error.
                if (TryReadAllLines(licfile2, encode2, out var lines2))
                {
                    if (lines2 != null)
                    {
                        listtext2 = lines2.ToList();
                    }
                }

                // (5-3) 3行ないとおかしい
                if (listtext2.Count < 3)
                {
                    using (FormMessageBox form = new FormMessageBox("ライセンスエラー\n試用版ライセンスファイルの読込みに失敗しました", "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                    {
                        form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        form.ShowDialog();
                    }
                    return (MyLicenseStatus.Error, DateTime.MinValue);
                }

                // (5-4) 検証する文字列を作る
                string strVerify2 = listtext2[0] + listtext2[1] + vsn;
                // The hash is recomputed from lines one and two plus the local serial, so editing
                // the date in the file without recomputing the hash makes the comparison below
                // fail.
                byte[] bVerify2 = Encoding.UTF8.GetBytes(strVerify2);

                // (5-5) 検証文字列からハッシュを作成する
                var sha256 = SHA256.Create();
                byte[] hash = sha256.ComputeHash(bVerify2);
                sha256.Clear();

                // (5-6) ハッシュをBase64エンコードする
                string base64 = Convert.ToBase64String(hash);

                // (5-7) ハッシュを比較する
                if (DateTime.TryParse(listtext2[1], out DateTime expire)
                    && base64.Equals(listtext2[2])
                    )
                {
                    // (5-8) 日付が来ていればエラーMsgを表示して終了する
                    TestClock tClock = TestClock.GetClock();
                    // An expiry earlier than the current time ends startup with Error and the
                    // expiry date.
                    if (expire < tClock.Now)
                    {
                        using (FormMessageBox form = new FormMessageBox("ライセンスエラー\n期限切れです", "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                        {
                            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            form.ShowDialog();
                        }
                        return (MyLicenseStatus.Error, expire);
                    }

                    // (5-9) 日付が近ければ、メッセージを表示する
                    if (expire < tClock.Now.AddMonths(2))
                    {
                        using (FormMessageBox form = new FormMessageBox($"ライセンス警告\nライセンスの期限({expire})が迫っています\n有料版ライセンスを御検討ください", "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Warning))
                        {
                            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            form.ShowDialog();
                        }
                    }

                    // (5-10) 試用版ON
                    return (MyLicenseStatus.Trial, expire);
                }
                else
                {
                    using (FormMessageBox form = new FormMessageBox("ライセンスエラー\n試用版ライセンスファイルの読込みに失敗しました", "起動処理", MessageBoxButtons.OK, MessageBoxIcon.Error))
                    {
                        form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        form.ShowDialog();
                    }
                    // Returns the parsed date when only the hash mismatched, or MinValue when the
                    // date did not parse.
                    return (MyLicenseStatus.Error, expire);
                }
            }

            // (6) 試用版ライセンスファイルが無ければ生成する
            var expireDt = TestClock.GetClock().Today.AddMonths(6);
            var strVerify3 = AppNameTrial + expireDt.ToString("yyyy/MM/dd") + vsn;
            byte[] bVerify3 = Encoding.UTF8.GetBytes(strVerify3);
            // (6-7)
            var sha256_2 = SHA256.Create();
            byte[] hash2 = sha256_2.ComputeHash(bVerify3);
            sha256_2.Clear();
            string base64_2 = Convert.ToBase64String(hash2);
            // (6-9)
            Encoding encode3 = Encoding.GetEncoding("utf-8");
            string filepath = System.IO.Path.Combine(basepath, "CardFelice_Trial.lic");

            List<string> lines3 = new List<string>();
            lines3.Add(AppNameTrial);
            lines3.Add(expireDt.ToString("yyyy/MM/dd"));
            lines3.Add(base64_2);
            // Overwrites any file at that path; an exception from this write is not caught here
            // and propagates to the caller.
            System.IO.File.WriteAllLines(filepath, lines3, encode3);

            return (MyLicenseStatus.Trial, expireDt);
        }

        /// <summary>
        /// Returns true only when the given file has at least two lines, a decodable signature that
        /// verifies for this machine's serial, and the copy into the executable folder succeeds;
        /// any exception yields false.
        /// </summary>
        static public bool GetLicenseFile(string licFilePath, MyLicenseStatus status)
        {
            try
            {
                // (1) ボリュームシリアル番号を取得
                string systemDrive = Environment.GetEnvironmentVariable("SystemDrive");
                var disk = new ManagementObject(string.Format("Win32_LogicalDisk=\"{0}\"", systemDrive));
                var vsn = (string)disk.Properties["VolumeSerialNumber"].Value;

                // (2) フォルダパスを取得
                string basepath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                // (3) ライセンスファイルバックアップ
                if (status == MyLicenseStatus.Licensed)
                {
                    //   .\CardFelice_License_*.lic
                    var licfiles3 = System.IO.Directory.EnumerateFiles(basepath, "CardFelice_License_*.lic", System.IO.SearchOption.TopDirectoryOnly);

                    foreach (var licfile3 in licfiles3)
                    {
                        string newpath = licfile3 + ".bak";
                        System.IO.File.Copy(licfile3, newpath, true);
                    }
                }

                // (4) テキストファイルを読込む
                Encoding encode = Encoding.GetEncoding("utf-8");
                List<string> listtext = new List<string>();
                if (TryReadAllLines(licFilePath, encode, out var lines))
                {
                    if (lines != null)
                    {
                        listtext = lines.ToList();
                        {
                            if (listtext.Count >= 2)
                            {
                                // (5) 署名と照合する文字列を取得
                                var strVerify = listtext[0] + vsn;

                                // (6) 署名をデコードする
                                byte[] bSign = new byte[0];
                                if (TryFromBase64String(listtext[1], out bSign)
                                    && bSign != null)
                                {
                                    // (7) 署名を検証する
                                    if (VerifyData(strVerify, bSign, publicKey))
                                    {
                                        // (8) 起動パスにコピーする
                                        string newfile = "CardFelice_License.lic";
                                        string newpath = System.IO.Path.Combine(basepath, newfile);
                                        // Overwrites the current license file, so the next
                                        // StartUpValidation reads the imported one.
                                        System.IO.File.Copy(licFilePath, newpath, true);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends two lines to the caller's list, so the list is changed even if a later step
        /// fails; returns false on any exception.
        /// </summary>
        public static bool SetReqFile(string reqFilePath, List<string> listReqText)
        {
            try
            {
                // (1) ボリュームシリアル番号を取得
                string systemDrive = Environment.GetEnvironmentVariable("SystemDrive");
                var disk = new ManagementObject(string.Format("Win32_LogicalDisk=\"{0}\"", systemDrive));
                var vsn = (string)disk.Properties["VolumeSerialNumber"].Value;

                // (2) フォルダパスを取得
                string basepath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                // (3) 
                listReqText.Add("CardFelice License Request");
                listReqText.Add(vsn);

                // (4) 暗号化
                var encrypt = Encrypt(string.Join("\n", listReqText), MyLicenseManager.publicKey);

                // (5) 出力
                System.IO.File.WriteAllText(reqFilePath, encrypt);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the text with SHA-256 and checks the PKCS#1 signature against
        /// the key loaded from XML; a malformed key or signature yields false rather than an
        /// exception.
        /// </summary>
        private static bool VerifyData(string text, byte[] signData, string publickey)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publicKey);
                    var data = Encoding.UTF8.GetBytes(text);
                    return rsa.VerifyData(data, SHA256.Create(), signData);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Passing false selects PKCS#1 v1.5 padding; the plaintext must fit in one RSA block (key
        /// size in bytes minus 11), otherwise Encrypt throws, which SetReqFile turns into false.
        /// </summary>
        static private string Encrypt(string str, string publicKey)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);

            var bytes = Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(rsa.Encrypt(bytes, false));
        }

        /// <summary>
        /// Null or empty input returns false with output null; text that is not valid Base64 also
        /// returns false.
        /// </summary>
        static public bool TryFromBase64String(string input, out byte[] output)
        {
            output = null;
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }
            try
            {
                output = Convert.FromBase64String(input);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A null or zero-length array returns false with output null.
        /// </summary>
        static public bool TryToBase64String(byte[] input, out string output)
        {
            output = null;
            if (input == null || input.Length == 0)
            {
                return false;
            }
            try
            {
                output = Convert.ToBase64String(input);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A missing file returns false without attempting a read; any read exception also returns
        /// false, and lines is null whenever the result is false.
        /// </summary>
        static public bool TryReadAllLines(string path, Encoding enc, out string[] lines)
        {
            lines = null;
            if (!System.IO.File.Exists(path))
            {
                return false;
            }
            try
            {
                lines = System.IO.File.ReadAllLines(path, enc);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the default encoding of File.WriteAllLines and reports any exception as false.
        /// </summary>
        static public bool TryWriteAllLines(string path, string[] lines)
        {
            try
            {
                System.IO.File.WriteAllLines(path, lines);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}

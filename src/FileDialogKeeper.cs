/*
 * Shows one common file dialog at a time and lets other code close it from outside. ShowDialog
 * creates the dialog from a factory and blocks until it closes. It then copies Title, FileName and
 * Filter into a dictionary, disposes the dialog and clears the field. On Windows, CloseDialog
 * finds the dialog's window through user32 by class and caption and sends WM_CLOSE only to a
 * window of this process. On other platforms it closes the open form whose text matches the title.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SolmeLor
{
    public class FileDialogKeeper
    {
        private static FileDialogKeeper _instance;
        private FileDialog _dialogInstance;
        private Action<CommonDialog> _closeDialogAction;

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        public static FileDialogKeeper Instance => _instance ?? (_instance = new FileDialogKeeper());
        private FileDialogKeeper() { }

        /// <summary>
        /// ファイルダイアログを表示
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parentForm"></param>
        /// <param name="dialogFactory"></param>
        /// <returns></returns>
        public (DialogResult, Dictionary<string, object>) ShowDialog<T>(Form parentForm, Func<T> dialogFactory) where T : FileDialog
        {
            // Only a null field counts as open here. While a dialog is showing, further calls
            // return None with an empty dictionary.
            if (_dialogInstance != null)
            {
                return (DialogResult.None, new());
            }

            _dialogInstance = dialogFactory();
            _closeDialogAction = (form) => form.Dispose()
            ;
            // This call blocks, so the field stays set and CloseDialog can still find the dialog
            // until it returns.
            DialogResult dr = _dialogInstance.ShowDialog(parentForm);
            Dictionary<string, object> props = new() {
                { "Title", _dialogInstance.Title },
                { "FileName", _dialogInstance.FileName },
                { "Filter", _dialogInstance.Filter },
            };

            _dialogInstance.Dispose();
            _dialogInstance = null;
            return (dr, props);
        }

        public void CloseDialog()
        {
            if (_dialogInstance == null) return;

            // user32 の無い環境 (Mono) では、ファイルダイアログはダイアログのタイトルを持つフォームとして表示される
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == _dialogInstance.Title)?.Close();
                return;
            }

            // クラス名 "#32770" は標準ダイアログのクラス名
            // With no title of its own the dialog shows Windows' default caption, so any caption
            // is taken, as long as the window belongs to this process.
            IntPtr hWndDialog = FindWindow("#32770", string.IsNullOrEmpty(_dialogInstance.Title) ? null : _dialogInstance.Title);

            // FindWindow can return a standard dialog that belongs to another process with the
            // same caption, so the owning process id is compared first. A zero return from
            // GetWindowThreadProcessId means the lookup failed, and then nothing is sent.
            if (hWndDialog != IntPtr.Zero && GetWindowThreadProcessId(hWndDialog, out uint processId) != 0 && processId == (uint)System.Diagnostics.Process.GetCurrentProcess().Id)
            {
                const uint WM_CLOSE = 0x0010;
                // Closing the window makes the pending ShowDialog call return, and that call then
                // disposes the dialog and clears the field.
                SendMessage(hWndDialog, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Only null is checked, because ShowDialog clears the field right after disposing the
        /// dialog.
        /// </summary>
        public bool Exists()
        {
            if (_dialogInstance == null)
            {
                return false;
            }
            return true;
        }
    }
}

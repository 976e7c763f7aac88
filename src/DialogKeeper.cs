/*
 * Keeps at most one modal CustomDialog open at a time. ShowDialog builds the dialog from a
 * factory, shows it centred on the parent, and blocks until it closes. It then hands back the
 * result and the dialog's CustomProperties and disposes the dialog. While the dialog is open,
 * CloseDialog, Exists and DetectCard let other code reach it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolmeLor
{
    /// <summary>
    /// Holds at most one open CustomDialog for the whole app, reached through Instance.
    /// </summary>
    public class DialogKeeper
    {
        private static DialogKeeper _instance;
        private CustomDialog _dialogInstance;
        private Action<Form> _closeDialogAction;

        /// <summary>
        /// Created on first read and reused after that.
        /// </summary>
        public static DialogKeeper Instance => _instance ?? (_instance = new DialogKeeper());
        private DialogKeeper() { }

        /// <summary>
        /// ダイアログを表示する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parentForm"></param>
        /// <param name="dialogFactory"></param>
        /// <returns></returns>
        public (DialogResult, Dictionary<string, object>) ShowDialog<T>(Form parentForm, Func<T> dialogFactory) where T : CustomDialog
        {
            // While a dialog is still open, a second call does not run the factory and returns
            // None with an empty dictionary.
            if (false == (_dialogInstance == null || _dialogInstance.IsDisposed))
            {
                return (DialogResult.None, new());
            }

            _dialogInstance = dialogFactory();
            _closeDialogAction = (form) => form.Close();

            Program.logger.WriteLog(new LogEventArgs("【Modal Dialog】" + _dialogInstance.Text));
            // ダイアログを表示
            _dialogInstance.StartPosition = FormStartPosition.CenterParent; // 親の画面中央表示
            DialogResult dr = _dialogInstance.ShowDialog(parentForm);

            // The properties are read before Dispose so the caller still gets them. Clearing the
            // field afterwards turns Exists false and lets the next ShowDialog run.
            Dictionary<string, object> props = _dialogInstance.CustomProperties;
            _dialogInstance.Dispose();
            _dialogInstance = null;
            return (dr, props);
        }

        public void CloseDialog()
        {
            _dialogInstance?.Close();
        }

        public bool Exists()
        {
            if (_dialogInstance == null || _dialogInstance.IsDisposed)
            {
                return false;
            }
            return true;
        }

        public bool DetectCard(string cardId, string errStr)
        {
            // A card is forwarded only while a dialog is open; false tells the caller that no
            // dialog took it.
            if (false == (_dialogInstance == null || _dialogInstance.IsDisposed))
            {
                _dialogInstance.DetectCard(cardId, errStr);
                return true;
            }
            return false;
        }
    }

}

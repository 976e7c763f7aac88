/*
 * Lets the user pick a card reader from the ones the system reports, preselecting the name stored
 * in the first Config row. On OK with a non-empty choice, it writes the name back to that row and
 * restarts card monitoring on that reader before normal closing runs.
 */
namespace SolmeLor
{
    /// <summary>
    /// カードリーダー選択。選んだリーダー名を設定に保存し、カード監視をそのリーダーで再開する。
    /// </summary>
    public class DlgCardReaderSelect : DlgDrumRollSelector
    {
        public DlgCardReaderSelect(FormBase formBase, DbService dbService)
            : base(formBase, dbService, "カードリーダー選択", CardReaderDevices.GetReaders().ToList(), CurrentReaderName())
        {
            Text = "カードリーダー選択";
            SetProperty("Text", Text);
        }

        private static string CurrentReaderName()
        {
            using (var context = new YourDBContext())
            {
                // Gives an empty string when there is no Config row or no stored name, so no
                // reader is preselected.
                return context.Config.FirstOrDefault()?.PCSCDeviceName ?? string.Empty;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK && !string.IsNullOrEmpty(Value))
            {
                using (var context = new YourDBContext())
                {
                    var config = context.Config.First();
                    config.PCSCDeviceName = Value;
                    context.SaveChanges();
                }
                formBase.ResetCardMonitor(Value);
            }
            base.OnFormClosed(e);
        }
    }
}

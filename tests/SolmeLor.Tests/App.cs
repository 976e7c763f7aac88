/*
 * Base class for UI tests. On top of a fresh database it adds a config row naming Reader0, points
 * the virtual PC/SC readers at a temp folder, then builds, shows and drives FormBase
 * synchronously. Helpers reach fields by reflection, press buttons and feed card ids through
 * DetectCardBase, pumping the message loop after each step so the form's reactions happen before
 * the assertions. Answer arms a timer that closes the next CustomDialog, which lets a click that
 * opens a modal dialog return. Dispose stops that timer and closes the window with isRestarting
 * set, then lets the database base class clean up.
 */
using System.Reflection;

namespace SolmeLor.Tests
{
    /// <summary>
    /// Starts the main window as Program does, on a new database, with the stand-in reader Reader0
    /// already chosen in the settings.
    /// </summary>
    public abstract class App : Database
    {
        public const string OwnerCard = "01-2E-4C-5D-6E-7F-80-91";
        protected static readonly string Readers = Path.Combine(Path.GetTempPath(), "solmelor-test-readers");
        protected FormBase Base;

        protected App()
        {
            // ??= keeps a logger and colour mode already set on Program's static fields by an
            // earlier test instead of replacing them.
            Program.logger ??= new Logger(Path.GetTempPath(), 1024000);
            Program.ColorMode ??= new ColorMode();
            // CardReaderTests show that each subfolder of the folder named by PCSC_VIRTUAL_READERS
            // is listed as a reader, so Reader0 must exist before the window looks for its
            // configured reader.
            Directory.CreateDirectory(Path.Combine(Readers, "Reader0"));
            Environment.SetEnvironmentVariable("PCSC_VIRTUAL_READERS", Readers);
            // This runs after the base constructor has deleted and recreated the database, so the
            // window starts with Reader0 already chosen.
            using var db = new YourDBContext();
            db.Config.Add(new AppConfig { PCSCDeviceName = "Reader0" });
            db.SaveChanges();
        }

        protected void Start(MyLicenseStatus status = MyLicenseStatus.Trial)
        {
            // The licence expiry is six months after today. The default Trial status is what
            // MemberTests rely on when they check that export, import and backup are disabled.
            Base = new FormBase(dbService, status, DateTime.Today.AddMonths(6));
            Base.Show();
            Pump();
        }

        /// <summary>Registers an owner and logs in with the card, as a first start does.</summary>
        protected void StartLoggedIn()
        {
            using (var db = new YourDBContext())
            {
                // The owner-level staff is stored before the window starts, so touching OwnerCard
                // afterwards logs in as that staff.
                db.Staffs.Add(new Staff { Name = "店長", CardId = OwnerCard, AccessLevel = eAccessLevel.Owners });
                db.SaveChanges();
            }
            Start();
            Touch(OwnerCard);
        }

        protected static void Pump()
        {
            // Ten DoEvents passes give messages posted while handling earlier ones a chance to run
            // as well.
            for (int i = 0; i < 10; i++) Application.DoEvents();
        }

        protected CustomForm Current => Get<CustomForm>(Base, "currentFunctionForm");

        protected T Screen<T>() where T : CustomForm => Assert.IsType<T>(Current);

        /// <summary>
        /// The ! means a misspelt field name makes GetValue throw a NullReferenceException here,
        /// rather than quietly returning null.
        /// </summary>
        protected static T Get<T>(object target, string field) =>
            (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(target);

        protected static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Pump();
        }

        protected void Touch(string cardId)
        {
            // Calls the form's card handler directly with an empty error text, as the reader would
            // report a successful read.
            Base.DetectCardBase(cardId, "");
            Pump();
        }

        protected void SwitchTo(FormKind kind, EventArgs? args = null)
        {
            Base.SwitchForm(kind, args ?? new EventArgs());
            Pump();
        }

        /// <summary>
        /// Holds the last armed timer so Dispose can stop it if no dialog ever appeared.
        /// </summary>
        static System.Windows.Forms.Timer pendingAnswer;

        /// <summary>Answers the next modal dialog (message box or question) with the given result, until the test ends.</summary>
        protected static List<string> Answer(DialogResult result)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop of
            // a dialog opened by a click.
            var timer = pendingAnswer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last open CustomDialog is taken as the newest one. A tick that finds none
                // does nothing and leaves the timer running.
                var dialog = Application.OpenForms.OfType<CustomDialog>().LastOrDefault();
                if (dialog == null) return;
                // The label texts are recorded before answering, so the returned list fills in
                // only after a dialog was shown.
                texts.Add(string.Join("\n", dialog.Controls.OfType<Label>().Select(l => l.Text)));
                dialog.DialogResult = result;
                // Disposing after the first answer makes each Answer call handle at most one
                // dialog.
                timer.Dispose();
            };
            timer.Start();
            return texts;
        }

        internal static Membership Member(int memberId)
        {
            using var db = new YourDBContext();
            return db.Memberships.Single(m => m.MemberId == memberId);
        }

        public override void Dispose()
        {
            pendingAnswer?.Dispose();
            if (Base != null)
            {
                // isRestarting is private, so it is set through reflection, and it is set before
                // Close so that Close sees it.
                typeof(FormBase).GetField("isRestarting", BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(Base, true);
                Base.Close();
                Base.Dispose();
                Pump();
            }
            // The base Dispose runs after the window is gone; it resets the clock and clears the
            // SQLite pools.
            base.Dispose();
        }
    }
}

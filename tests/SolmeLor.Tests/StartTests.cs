/*
 * Covers start-up and session handling: the trial licence file and its tamper check, and first-run
 * owner registration followed by login. It also covers the idle lock and its unlock by card, the
 * end screen, a screen that fails to build, and every main menu route. The trial file sits beside
 * the executable, and tests delete it first so that StartUpValidation sees a first start. Private
 * handlers are called through reflection so no timer has to fire.
 */
namespace SolmeLor.Tests
{
    public class StartTests : App
    {
        static readonly string ExeFolder = Path.GetDirectoryName(Application.ExecutablePath)!;
        /// <summary>
        /// StartUpValidation creates this file when it is missing, as the first test asserts.
        /// </summary>
        static readonly string TrialFile = Path.Combine(ExeFolder, "CardFelice_Trial.lic");

        [Fact]
        public void AFirstStartWritesTheTrialAndRegistersTheOwnerWhoThenLogsIn()
        {
            File.Delete(TrialFile);
            var (status, expiry) = MyLicenseManager.StartUpValidation();
            // A first start yields a trial that ends six months from today.
            Assert.Equal((MyLicenseStatus.Trial, DateTime.Today.AddMonths(6)), (status, expiry));
            Assert.True(File.Exists(TrialFile));

            // With no staff stored yet, the start lands on FormStaffNew; the staff row saved there
            // is looked up by the card that was touched.
            Start(status);
            var register = Screen<FormStaffNew>();
            Touch(OwnerCard);
            Get<TextBox>(register, "textBoxStaffName").Text = "店長";
            Click(register, "buttonApply");

            using (var db = new YourDBContext())
                Assert.Equal(eAccessLevel.Owners, db.Staffs.Single(s => s.CardId == OwnerCard).AccessLevel);
            Screen<FormLogin>();
            // An unknown card leaves the login screen up, and only the owner card reaches
            // MainMenu.
            Touch("99-99-99-99-99-99-99-99");
            Screen<FormLogin>();
            Touch(OwnerCard);
            Screen<MainMenu>();
            Assert.Equal(eAccessLevel.Owners, Base.AccessLevel);
        }

        [Fact]
        public void ATrialFileWhoseHashDoesNotMatchIsALicenceError()
        {
            File.Delete(TrialFile);
            MyLicenseManager.StartUpValidation();
            var lines = File.ReadAllLines(TrialFile);
            // The second line holds a date as yyyy/MM/dd. Moving it five years out without
            // touching the rest makes the next validation return Error.
            lines[1] = DateTime.Today.AddYears(5).ToString("yyyy/MM/dd");
            File.WriteAllLines(TrialFile, lines);

            // Answers the message box that reports the licence error.
            Answer(DialogResult.OK);
            Assert.Equal(MyLicenseStatus.Error, MyLicenseManager.StartUpValidation().Item1);
            // Removed so that the next test starts from a missing trial file.
            File.Delete(TrialFile);
        }

        [Fact]
        public void AnIdleScreenLocksAndTheLoggedInCardUnlocksIt()
        {
            StartLoggedIn();
            // Calls the lock timer's tick directly, and Pump lets the resulting work run before
            // lockForm is read.
            typeof(FormBase).GetMethod("timerPanelLock_Tick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .Invoke(Base, new object[] { Base, EventArgs.Empty });
            Pump();
            Assert.IsType<FormLock>(Get<CustomForm>(Base, "lockForm"));

            Touch("99-99-99-99-99-99-99-99");
            // A wrong card keeps the lock, the logged-in owner card clears lockForm to null, and
            // MainMenu stays as the current screen.
            Assert.NotNull(Get<CustomForm>(Base, "lockForm"));
            Touch(OwnerCard);
            Assert.Null(Get<CustomForm>(Base, "lockForm"));
            Screen<MainMenu>();
        }

        [Fact]
        public void TheEndScreenClosesTheMainWindow()
        {
            StartLoggedIn();
            SwitchTo(FormKind.eFORM_END);
            // The end screen disposes the main window.
            Assert.True(Base.IsDisposed);
        }

        [Fact]
        public void AScreenThatCannotBeMadeIsReportedAndEndsTheProgram()
        {
            StartLoggedIn();
            var said = Answer(DialogResult.OK);
            // Switching straight to eWELCOME with no card touched is expected to show the failure
            // message and then dispose the main window.
            SwitchTo(FormKind.eWELCOME);
            Assert.StartsWith("画面の表示に失敗しました。", said.Single());
            Assert.True(Base.IsDisposed);
        }

        [Fact]
        public void EveryMainMenuButtonOpensItsScreen()
        {
            // A screen whose Load fails is swallowed by SwitchForm, so failures are caught as they are thrown.
            var missing = new List<string>();
            // Records the message of each exception of these four kinds at the moment it is
            // thrown, even when code further up catches it.
            EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs> watch = (s, e) =>
            {
                if (e.Exception is MissingMemberException || e.Exception is TypeLoadException || e.Exception is InvalidCastException || e.Exception is NullReferenceException)
                    missing.Add(e.Exception.Message);
            };
            // The handler is process-wide, so it is detached before the final assert to stop it
            // collecting in later tests.
            AppDomain.CurrentDomain.FirstChanceException += watch;
            StartLoggedIn();
            var expected = new (string button, Type screen)[]
            {
                ("buttonCardWait", typeof(FormCardWait)), ("buttonMemberList", typeof(FormMemberList)),
                ("buttonMemberNew", typeof(FormMemberNew)), ("buttonHistory", typeof(FormHistoryMenu)),
                ("buttonStaff", typeof(FormStaffMenu)), ("buttonImport", typeof(FormImportExport)),
                ("buttonBackupRestore", typeof(FormDBBackupRestore)), ("buttonSettings", typeof(FormMiscSettings)),
                ("buttonAbout", typeof(FormAbout)), ("buttonLogout", typeof(FormLogin)),
            };
            foreach (var (button, screen) in expected)
            {
                // Returns to the menu each round so each button is looked up on a fresh MainMenu.
                SwitchTo(FormKind.eMENU);
                // Find searches nested controls, and Single fails when a button name is missing or
                // duplicated.
                Screen<MainMenu>().Controls.Find(button, true).OfType<Button>().Single().PerformClick();
                Pump();
                Assert.IsType(screen, Current);
            }
            // These screens have no main menu button, so they are switched to directly and only
            // checked to exist.
            foreach (var kind in new[] { FormKind.eHISTORY_LIST_OPERATION, FormKind.eHISTORY_LIST_DBCHANGE, FormKind.eHISTORY_LIST_CALLAVOPOINT,
                FormKind.eVISIT_LIST, FormKind.eTOTAL_CALLAVOPOINT, FormKind.eSTAFF_LIST })
            {
                SwitchTo(kind);
                Assert.NotNull(Current);
            }
            AppDomain.CurrentDomain.FirstChanceException -= watch;
            // Empty means no screen threw any of the watched exceptions along the way.
            Assert.Empty(missing);
        }
    }
}

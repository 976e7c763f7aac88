/*
 * Exercises the misc settings screen. Each test starts logged in and opens FormMiscSettings with a
 * new MiscSettingArgs. It edits controls and clicks a button with a dialog answer primed, then
 * reads the results through a new context: AppConfig, ChangeHistories or table counts. Config
 * reads the settings row fresh, so nothing held by the screen affects the check.
 */
namespace SolmeLor.Tests
{
    public class SettingsTests : App
    {
        static AppConfig Config()
        {
            using var db = new YourDBContext();
            // Single throws unless the config table holds exactly one row.
            return db.Config.Single();
        }

        [Fact]
        public void UpdateStoresTheSettingsAndRecordsTheChange()
        {
            StartLoggedIn();
            SwitchTo(FormKind.eMISC_SETTINGS, new MiscSettingArgs());
            var settings = Screen<FormMiscSettings>();
            Get<NumericUpDown>(settings, "numericUpDownLock").Value = 5;
            Get<TextBox>(settings, "textBoxRegularPointPreset01").Text = "250";

            // Answers the dialog that the OK click raises.
            Answer(DialogResult.OK);
            Click(settings, "buttonOK");

            var config = Config();
            // PCSCDeviceName is not edited here, so its expected value shows that untouched
            // settings survive the save.
            Assert.Equal((5, 250, "Reader0"), (config.LockWaitTimeMin, config.RegularPointPreset01, config.PCSCDeviceName));
            using var db = new YourDBContext();
            // Exactly one UPDATE entry for AppConfig is expected; it names the changing staff and
            // lists the new preset value.
            var change = db.ChangeHistories.Where(h => h.TableName == "AppConfig" && h.ChangeType == "UPDATE").Single();
            Assert.Equal("店長", change.ChangedBy);
            Assert.Contains("RegularPointPreset01: 250", change.NewValue);
        }

        [Fact]
        public void APresetThatIsNotANumberBlocksSaving()
        {
            StartLoggedIn();
            SwitchTo(FormKind.eMISC_SETTINGS, new MiscSettingArgs());
            var settings = Screen<FormMiscSettings>();
            var preset = Get<TextBox>(settings, "textBoxConsumePointPreset02");
            preset.Text = "-1";
            // The box turns pink as soon as -1 is typed, before any save.
            Assert.Equal(Color.LightPink, preset.BackColor);

            var said = Answer(DialogResult.OK);
            Click(settings, "buttonOK");
            Assert.Contains("不正な入力が残っています。", said.Single());
            // The refused save leaves the stored preset at 0.
            Assert.Equal(0, Config().ConsumePointPreset02);
        }

        [Fact]
        public void ClearingMembersRemovesTheirVisitsAndPoints()
        {
            var member = AddMember(1);
            PointRecorder.GrantRegularPoints(member, 10, "", DateTime.Today);
            using (var db = new YourDBContext())
            {
                // A bare visit for member 1 gives the clear a visit row to remove.
                db.Visits.Add(new Visit { MemberId = 1 });
                db.SaveChanges();
            }
            StartLoggedIn();
            SwitchTo(FormKind.eMISC_SETTINGS, new MiscSettingArgs());

            // Yes confirms the clearing prompt.
            Answer(DialogResult.Yes);
            Click(Screen<FormMiscSettings>(), "button_ClearMembership");

            using var check = new YourDBContext();
            Assert.Equal((0, 0, 0), (check.Memberships.Count(), check.Visits.Count(), check.CardFelicePoints.Count()));
            // Staff rows are kept while every member, visit and point row is gone.
            Assert.Single(check.Staffs);
        }
    }
}

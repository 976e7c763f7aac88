/*
 * UI tests of the member and staff screens. Each test seeds data directly through YourDBContext,
 * starts the window logged in as the owner, switches screens, sets controls found by field name,
 * and checks what was saved or shown. Search tests edit the MembershipNarrowDownParameter held by
 * FormBase and run the search by checking checkBoxSearch. Dialogs raised by a save are answered
 * through Answer, whose list records their texts. Header double-clicks call
 * Control.OnMouseDoubleClick through reflection at a point inside the header cell.
 */
namespace SolmeLor.Tests
{
    public class MemberTests : App
    {
        /// <summary>
        /// Creates a member with one family entry. The 02 card prefix keeps these card ids apart
        /// from AddMember's 01 ids.
        /// </summary>
        static void AddFamily(int memberId, string name, string family, Membership.eRelationship relationship)
        {
            using var db = new YourDBContext();
            db.Memberships.Add(new Membership
            {
                MemberId = memberId, NameKanji = name, CardId = $"02-00-00-00-00-00-00-{memberId:X2}",
                NameKanjiFamily01 = family, RelationshipFamily01 = relationship,
            });
            db.SaveChanges();
        }

        [Fact]
        public void ANewMemberIsRegisteredByCardWithItsInitialPoints()
        {
            using (var db = new YourDBContext())
            {
                // Single succeeds because App's constructor added the config row to the fresh
                // database.
                var config = db.Config.Single();
                config.ExpirableInitialPointPreset01 = 50;
                // These settings are what make the new member's total come to 50 points today.
                config.ExpirableInitialPointRangeSelection = AppConfig.eExpirablePointRangeSelection.Infinite;
                db.SaveChanges();
            }
            StartLoggedIn();
            SwitchTo(FormKind.eMEMBER_NEW);
            var form = Screen<FormMemberNew>();
            // The id is typed before the card is touched, and the saved member must then hold the
            // touched card id.
            Get<TextBox>(form, "textBoxMemberId").Text = "7";
            Touch("AA-BB-CC-DD-11-22-33-44");
            Click(form, "buttonApply");

            var member = Member(7);
            Assert.Equal("AA-BB-CC-DD-11-22-33-44", member.CardId);
            // Item1 of GetTotalPoints is the overall total.
            Assert.Equal(50, PointRecorder.GetTotalPoints(member, DateTime.Today).Item1);
        }

        [Fact]
        public void SearchFindsMembersByNameOnceAndByVisitNote()
        {
            AddFamily(1, "山田 太郎", "山田 花子", Membership.eRelationship.Spouse);
            AddFamily(2, "佐藤 一郎", "山田 次郎", Membership.eRelationship.Children);
            AddMember(3, "鈴木 三郎");
            using (var db = new YourDBContext())
            {
                db.Visits.Add(new Visit { MemberId = 3, Biko = "常連さん" });
                db.SaveChanges();
            }
            StartLoggedIn();
            // NameSearch turns on name, relationship and main-member search. Adding spouse search
            // lists member 1 once, even though both its own name and its spouse match; member 2
            // matches only through a child, which is not searched.
            var parameter = NameSearch("山田");
            parameter.checkFamilySpouse = true;

            List<int> Listed()
            {
                // Each call switches to the list again and checks checkBoxSearch, so it searches
                // with the parameter's current flags.
                SwitchTo(FormKind.eMEMBER_LIST);
                var list = Screen<FormMemberList>();
                Get<CheckBox>(list, "checkBoxSearch").Checked = true;
                Pump();
                return MemberIds(Get<DataGridView>(list, "DataGridView1"));
            }

            Assert.Equal(new[] { 1 }, Listed());

            // Only the name and spouse flags are cleared; the relationship and main-member flags
            // stay on for the note search.
            parameter.checkName = parameter.checkFamilySpouse = false;
            parameter.checkBiko = true;
            parameter.Biko = new List<string> { "常連" };
            Assert.Equal(new[] { 3 }, Listed());

            parameter.checkBiko = false;
            parameter.checkVisit = true;
            // Member 3 is the only member with a visit row, so it is the only one the visit search
            // should list.
            parameter.VisitConditionSelectIndex = 0;
            parameter.VisitNumber = 1;
            Assert.Equal(new[] { 3 }, Listed());
        }

        MembershipNarrowDownParameter NameSearch(string fragment)
        {
            // This is FormBase's own parameter object, so changes made here are what the list
            // screen searches with.
            var parameter = Get<MembershipNarrowDownParameter>(Base, "mNarrowDownParameter");
            // Every public field whose name starts with "check" is cleared, so no flag left from
            // earlier use widens the search.
            foreach (var field in typeof(MembershipNarrowDownParameter).GetFields().Where(f => f.Name.StartsWith("check")))
                field.SetValue(parameter, false);
            parameter.checkRelationship = parameter.checkFamilyHonnin = parameter.checkName = true;
            parameter.NameFragment = new List<string> { fragment };
            return parameter;
        }

        static List<int> MemberIds(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => ((Membership)r.DataBoundItem).MemberId).ToList();

        [Fact]
        public void ASearchAfterARowWasClickedListsTheMatchesAndTheProgramStaysUp()
        {
            for (int id = 1; id <= 5; id++) AddMember(id, id <= 2 ? "山田 太郎" : "佐藤 一郎");
            StartLoggedIn();
            NameSearch("山田");
            SwitchTo(FormKind.eMEMBER_LIST);
            var list = Screen<FormMemberList>();
            var grid = Get<DataGridView>(list, "DataGridView1");
            // The current cell is put on the fifth row, which the two-match search result will no
            // longer have.
            grid.CurrentCell = grid.Rows[4].Cells[0];

            // The answered dialog texts are collected so the test can require that no error dialog
            // appeared.
            var errors = Answer(DialogResult.OK);
            Get<CheckBox>(list, "checkBoxSearch").Checked = true;
            Pump();
            Assert.Empty(errors);
            Assert.Equal(new[] { 1, 2 }, MemberIds(grid));
        }

        [Fact]
        public void ADoubleClickOnAColumnHeaderSortsTheMemberList()
        {
            AddMember(1); AddMember(2); AddMember(3);
            using (var db = new YourDBContext())
            {
                // Ranks become 1, 5 and 3 for members 1, 2 and 3.
                foreach (var m in db.Memberships) m.Rank = m.MemberId == 2 ? 5 : m.MemberId;
                db.SaveChanges();
            }
            StartLoggedIn();
            SwitchTo(FormKind.eMEMBER_LIST);
            var grid = Get<DataGridView>(Screen<FormMemberList>(), "DataGridView1");
            // Row index -1 gives the column header's rectangle, and the click lands 5 pixels
            // inside its corner.
            var header = grid.GetCellDisplayRectangle(grid.Columns["Rank"].Index, -1, false);
            var point = new MouseEventArgs(MouseButtons.Left, 2, header.X + 5, header.Y + 5, 0);
            typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .Invoke(grid, new object[] { point });
            Pump();
            // The order 2, 3, 1 is descending rank: 5, 3, 1.
            Assert.Equal(new[] { 2, 3, 1 }, MemberIds(grid));
        }

        [Fact]
        public void AfterANameHeaderDoubleClickASearchStillNarrowsTheList()
        {
            for (int id = 1; id <= 3; id++) AddMember(id, id == 2 ? "山田 太郎" : "佐藤 一郎");
            StartLoggedIn();
            NameSearch("山田");
            SwitchTo(FormKind.eMEMBER_LIST);
            var list = Screen<FormMemberList>();
            var grid = Get<DataGridView>(list, "DataGridView1");
            // The name header double-click sorts the grid first; the later search must still
            // narrow the list to member 2.
            var header = grid.GetCellDisplayRectangle(grid.Columns["NameKanji"].Index, -1, false);
            typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, header.X + 5, header.Y + 5, 0) });
            Pump();

            Get<CheckBox>(list, "checkBoxSearch").Checked = true;
            Pump();
            Assert.Equal(new[] { 2 }, MemberIds(grid));
        }

        [Fact]
        public void SavingAMemberMadeInvalidMeanwhileFailsAndKeepsTheEdits()
        {
            AddMember(4);
            StartLoggedIn();
            SwitchTo(FormKind.eMEMBER_DETAIL, new MemberDetailArgs { memberId = 4, fromForm = FormKind.eMEMBER_LIST });
            var detail = Screen<FormMemberDetail>();
            using (var db = new YourDBContext())
            {
                // A separate context marks the member invalid after the detail screen has loaded
                // it.
                db.Memberships.Single().Invalid = true;
                db.SaveChanges();
            }
            Get<TextBox>(detail, "textBoxNameKanji").Text = "山田 次郎";

            var said = Answer(DialogResult.OK);
            Click(detail, "buttonApply");
            // Exactly one dialog is expected. The detail screen stays current, and the stored name
            // is still the original.
            Assert.Equal("保存に失敗しました", said.Single());
            Assert.Same(detail, Current);
            Assert.Equal("山田 太郎", Member(4).NameKanji);
        }

        [Fact]
        public void AStaffWhoseNameWasClearedIsNotSaved()
        {
            StartLoggedIn();
            using (var db = new YourDBContext())
            {
                db.Staffs.Add(new Staff { Name = "佐藤", CardId = "05-05", AccessLevel = eAccessLevel.Staffs });
                db.SaveChanges();
            }
            SwitchTo(FormKind.eSTAFF_DETAIL, new StaffDetailArgs { CardId = "05-05", Name = "佐藤", fromForm = FormKind.eSTAFF_LIST });
            var detail = Screen<FormStaffDetail>();
            // The emptied name must produce exactly one message and leave the stored staff name
            // unchanged.
            Get<TextBox>(detail, "textBoxStaffName").Text = "";

            var said = Answer(DialogResult.OK);
            Click(detail, "buttonApply");
            Assert.Equal("スタッフ名を入力してください", said.Single());
            using var check = new YourDBContext();
            Assert.Equal("佐藤", check.Staffs.Single(s => s.CardId == "05-05").Name);
        }

        [Fact]
        public void AFamilyBirthdayInTheJapaneseEraIsSavedAsItsDate()
        {
            AddFamily(5, "山田 太郎", "山田 花子", Membership.eRelationship.Spouse);
            StartLoggedIn();
            SwitchTo(FormKind.eMEMBER_DETAIL, new MemberDetailArgs { memberId = 5, fromForm = FormKind.eMEMBER_LIST });
            var detail = Screen<FormMemberDetail>();
            Get<ComboBox>(detail, "comboBoxCalendarTypeFamily01").SelectedItem = "和暦";
            Get<ComboBox>(detail, "comboBoxEraFamily01").SelectedItem = "平成";
            // Heisei 1 is 1989, so Heisei 5, month 04, day 01 must be saved as 1 April 1993, with
            // the calendar type kept.
            Get<TextBox>(detail, "textBoxYearFamily01").Text = "05";
            Get<TextBox>(detail, "textBoxMonthFamily01").Text = "04";
            Get<TextBox>(detail, "textBoxDayFamily01").Text = "01";

            // Answers whatever dialog the save shows; its text is not checked here.
            Answer(DialogResult.OK);
            Click(detail, "buttonApply");

            var member = Member(5);
            Assert.Equal((new DateTime(1993, 4, 1), "和暦"), (member.BirthdayFamily01, member.CalendarTypeFamily01));
        }

        [Fact]
        public void ThePostalCodeFillsTheAddressFromTheShippedDataOrSaysItIsMissing()
        {
            AddMember(6);
            StartLoggedIn();
            SwitchTo(FormKind.eMEMBER_DETAIL, new MemberDetailArgs { memberId = 6, fromForm = FormKind.eMEMBER_LIST });
            var detail = Screen<FormMemberDetail>();

            // A known code fills the residence box with the address. 0000000 has no entry, and its
            // not-found text also goes into the residence box.
            Get<TextBox>(detail, "textBoxPostalCode").Text = "100-0001";
            Click(detail, "buttonPostalToAddress");
            Assert.Equal("東京都千代田区千代田", Get<TextBox>(detail, "textBoxResidence").Text);

            Get<TextBox>(detail, "textBoxPostalCode").Text = "0000000";
            Click(detail, "buttonPostalToAddress");
            Assert.Equal("住所が見つかりませんでした", Get<TextBox>(detail, "textBoxResidence").Text);
        }

        [Fact]
        public void TheTrialKeepsExportImportAndBackupOff()
        {
            // Start defaults to Trial. Each screen is opened in turn, and its export, import or
            // backup controls are checked as disabled.
            StartLoggedIn();
            SwitchTo(FormKind.eMEMBER_LIST);
            Assert.False(Get<ToolStripMenuItem>(Current, "ExportToolStripMenuItem").Enabled);
            SwitchTo(FormKind.eVISIT_LIST);
            Assert.False(Get<ToolStripMenuItem>(Current, "ExportToolStripMenuItem").Enabled);
            SwitchTo(FormKind.eIMPORT_EXPORT);
            Assert.False(Get<Button>(Current, "buttonImport").Enabled);
            SwitchTo(FormKind.eDB_BACKUP_RESTORE);
            Assert.False(Get<Button>(Current, "buttonBackup").Enabled);
            Assert.False(Get<Button>(Current, "buttonRestore").Enabled);
        }
    }
}

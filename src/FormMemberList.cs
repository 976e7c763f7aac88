/*
 * Shows the membership table in a read-only grid and runs the list operations: narrowing the rows
 * down, sorting them, exporting to CSV and opening the mail program. Every refresh follows one
 * path. NarrowDownMembershipAll builds four sequences, one for the holder and one for each of the
 * three family slots, from separate full loads of the table. It joins them and removes repeats.
 * SelectMembership then drops invalid members unless they are shown, sorts by mOrderColumnName and
 * rebinds the grid. The filters are deferred Where clauses, so they run inside SelectMembership.
 * Load, header double-clicks, both checkboxes and an OK from the search dialog all trigger the
 * same refresh sequence.
 */
using ClosedXML.Excel;
using CsvHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static SolmeLor.Membership;

namespace SolmeLor
{
    public partial class FormMemberList : CustomForm
    {
        /// <summary>
        /// The search settings that every NarrowDown filter reads. The field is a class reference,
        /// so the object passed to the constructor is kept, not copied, and
        /// checkBoxSearch_CheckedChanged writes Enabled back into it. Load reads it without a null
        /// check, so callers must pass an instance. ReceiveDataFromSearchParam replaces it on OK.
        /// </summary>
        private MembershipNarrowDownParameter mNarrowDownParameter = null;
        /// <summary>
        /// The DataPropertyName that SelectMembership switches on to pick the sort. A header
        /// double-click sets it, and Load resets it to MemberId.
        /// </summary>
        private string mOrderColumnName = "MemberId";
        /// <summary>
        /// The form keeps the caller's narrow-down parameter for its whole life. Nothing is queried
        /// here; the first fill happens in FormMemberList_Load.
        /// </summary>
        public FormMemberList(FormBase formBase, DbService dbService, MembershipNarrowDownParameter narrowDownParameter) : base(formBase, dbService)
        {
            InitializeComponent();
            RegisterControlEvents(this);
            this.mNarrowDownParameter = narrowDownParameter;
        }

        /// <summary>
        /// Prepares the screen and then fills it. It applies the theme, collapses the top panel,
        /// turns on grid double buffering, shows the total count and loads the first rows. It then
        /// disables menu items by license and by access level. The restrictions run after the first
        /// fill and are skipped entirely when formBase is null.
        /// </summary>
        private void FormMemberList_Load(object sender, EventArgs e)
        {
            // The theme is applied before any sizes are changed, so it covers every control
            // created by InitializeComponent.
            Program.ColorMode.ApplyTheme(this);

            // This collapses the panel to its first row of controls. The designer sets it to 108,
            // and 60 at 96 DPI hides the show-invalid checkbox at y=62 until buttonExpand adds
            // another 48. At 144 DPI the panel becomes 90 and opens to 162.
            panel1.Height = ScaleSize(60);
            // Forces a repaint so the panel is drawn at its new height.
            panel1.Invalidate();

            // DataGridView の DoubleBuffered プロパティを探す
            PropertyInfo dataGridViewProperty = typeof(SolmeLor.UI.TouchScrollDataGridView).GetProperty(
                            "DoubleBuffered", 
                            BindingFlags.NonPublic | BindingFlags.Instance);
            // 見つかった場合、プロパティを設定
            if (dataGridViewProperty != null)
            {
                // プロパティを設定
                dataGridViewProperty.SetValue(DataGridView1, true, null);
            }

            // 解像度の比率を計算
            float scale = AutoScaleDimensions.Width / 96f; // 96 DPI を基準とする

            // DBの会員数を取得
            using (var dbase = new YourDBContext())
            {
                // The whole table is loaded only to count it. Invalid members are included.
                IEnumerable<Membership> members = dbase.Memberships.ToList();
                // This label holds the table's total count, not the number of rows in the grid. No
                // other method here updates it, so it stays as it was at load while filters
                // change.
                this.labelNumberOfRecords.Text = $"{members.Count()}";
            }

            // Each load starts sorted by member number, whatever column was chosen before.
            mOrderColumnName = "MemberId";

            // Checked starts out false from the designer, so this raises
            // checkBoxSearch_CheckedChanged only when Enabled is true. In that case the handler
            // also colors the box and fills the grid, and the fill on the next line runs a second
            // time.
            checkBoxSearch.Checked = mNarrowDownParameter.Enabled;

            // データ表示
            SelectMembership(NarrowDownMembershipAll());
            // Clearing the current cell and the selection leaves no row highlighted. The export
            // and mail actions read "no selected rows" as "every member", so a fresh list must
            // start with nothing selected.
            DataGridView1.CurrentCell = null;
            // Every refresh path repeats this pair. DataGridView can otherwise leave the first row
            // selected after a rebind.
            DataGridView1.ClearSelection();

            // Without a hosting base form there is no license or access level to check, so every
            // menu item stays enabled.
            if (formBase == null) return;

            // ライセンスで操作を制御
            var info = formBase.GetLicenseInfo();
            // In a trial license the selection and processing items are disabled, but searching
            // stays available.
            if (info.Item1 == MyLicenseStatus.Trial)
            {
                // The trial block leaves the Selection parent menu enabled and disables only its
                // two children.
                this.AllSelectToolStripMenuItem.Enabled = false;
                // Disabled alongside All Select, so no row-selection command is left in the menu.
                this.UnselectToolStripMenuItem.Enabled = false;
                // Export and mail are switched off together, so no member data leaves the program
                // in trial mode.
                this.ExportToolStripMenuItem.Enabled = false;
                // This is the last trial restriction. The access-level switch below can only
                // disable more items, never re-enable these.
                this.ExecMailSoftToolStripMenuItem.Enabled = false;
            }

            // アクセス権限で操作を制御
            switch (formBase.AccessLevel)
            {
                // System access keeps every control enabled, leaving only the trial restrictions
                // in effect.
                case eAccessLevel.System:
                    // Nothing is disabled for System, so the state after the license check stands.
                    break;
                // Managers get the same unrestricted screen as System.
                case eAccessLevel.Managers:
                    // Nothing is disabled for Managers either.
                    break;
                // Staff can only browse, sort and open member details. Search, the search options,
                // selection, export and mail are all disabled.
                case eAccessLevel.Staffs:
                    // Locking the search checkbox means staff always see the list without search
                    // filters, unless Enabled was already true when the form loaded.
                    this.checkBoxSearch.Enabled= false;
                    // Without the options item, staff cannot change mNarrowDownParameter from this
                    // screen.
                    this.SearchOptionToolStripMenuItem.Enabled= false;
                    // For staff the Selection parent itself is disabled, unlike the trial case, so
                    // its drop-down cannot open at all.
                    this.toolStripMenuItemSelection.Enabled= false;
                    // Also disabled directly, even though the parent is disabled, so the item
                    // stays off whatever the parent's state.
                    this.AllSelectToolStripMenuItem.Enabled = false;
                    // Same as the line above, for the unselect command.
                    this.UnselectToolStripMenuItem.Enabled = false;
                    // Staff cannot write member data to a file.
                    this.ExportToolStripMenuItem.Enabled = false;
                    // Staff cannot open the mail program with member addresses.
                    this.ExecMailSoftToolStripMenuItem.Enabled = false;
                    // Ends the staff case; later code leaves these items disabled.
                    break;
                // Any other access level keeps whatever the license check left.
                default:
                    // No restrictions for unknown levels.
                    break;
            }
        }

        private void FormMemberList_FormClosed(object? sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the detail form for the double-clicked row and records the action in the operation
        /// history.
        /// </summary>
        private void DataGridView1_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the column header. Header double-clicks are handled by
            // DataGridView1_ColumnHeaderMouseDoubleClick instead.
            if (e.RowIndex < 0) return;

            // History and form switching both need formBase, so nothing happens without it.
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "DataGridView1_CellDoubleClick");

            // The member number is read from the bound cell as text and parsed. It comes from the
            // row clicked, not from the current binding position.
            int memberId = int.Parse(DataGridView1.Rows[e.RowIndex].Cells["memberIdDataGridViewTextBoxColumn"].Value.ToString());
            // fromForm tells the detail screen which form to return to.
            formBase.SwitchForm(FormKind.eMEMBER_DETAIL, new MemberDetailArgs() { memberId = memberId, fromForm = FormKind.eMEMBER_LIST });
        }

        /// <summary>
        /// Logs the action and switches back to the main menu form.
        /// </summary>
        private void buttonMenu_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            formBase.SwitchForm(FormKind.eMENU, new EventArgs());
        }

        /// <summary>
        /// Sorts by the double-clicked column. Its DataPropertyName becomes mOrderColumnName and
        /// the whole list is rebuilt. For example, "NumberOfVisits" sorts by visits, largest first.
        /// "NameKanji" has no sort case in SelectMembership, so the rows keep the order in which
        /// they were found.
        /// </summary>
        private void DataGridView1_ColumnHeaderMouseDoubleClick(object? sender, DataGridViewCellMouseEventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "DataGridView1_ColumnHeaderMouseDoubleClick");

            // The header double-click comes from the grid, so e.ColumnIndex is a valid index into
            // Columns here.
            mOrderColumnName = DataGridView1.Columns[e.ColumnIndex].DataPropertyName;
            // Sorting rebuilds from the database rather than re-sorting the rows already bound.
            SelectMembership(NarrowDownMembershipAll());
            DataGridView1.CurrentCell = null;
            DataGridView1.ClearSelection();
        }

        /// <summary>
        /// With a DataError handler attached, the grid does not show its own error dialog. The
        /// exception is read into a local and nothing else is done with it.
        /// </summary>
        private void DataGridView1_DataError(object? sender, DataGridViewDataErrorEventArgs e)
        {
            var error = e.Exception;
        }

        /// <summary>
        /// Handles the show-invalid checkbox. This handler only triggers a refresh;
        /// SelectMembership reads checkBoxShowInvalidMember directly.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "checkBox1_CheckedChanged");

            // The query is rebuilt in full even though only the invalid filter changed.
            SelectMembership(NarrowDownMembershipAll());
            DataGridView1.CurrentCell = null;
            DataGridView1.ClearSelection();
        }

        /// <summary>
        /// Returns a sequence that matches when the holder or any family slot meets the search.
        /// With search off, each of the four sequences is the whole table, so every member appears
        /// four times before Distinct. MembershipComparer decides which entries count as repeats.
        /// Everything returned is deferred, and the filters run when SelectMembership enumerates
        /// the result.
        /// </summary>
        private IEnumerable<Membership> NarrowDownMembershipAll()
        {
            // Each helper opens its own context and loads the full table, so one refresh reads it
            // four times.
            IEnumerable<Membership> members01 = NarrowDownMembershipHonnin();
            IEnumerable<Membership> members02 = NarrowDownMembershipFamily01();
            IEnumerable<Membership> members03 = NarrowDownMembershipFamily02();
            IEnumerable<Membership> members04 = NarrowDownMembershipFamily03();

            // Concat keeps the holder matches first, then the matches from each family slot.
            // Distinct keeps the first of each set of equal entries, so this order affects which
            // instance is kept.
            IEnumerable<Membership> members12 = members01.Concat(members02);
            IEnumerable<Membership> members123 = members12.Concat(members03);
            IEnumerable<Membership> members1234 = members123.Concat(members04);
            // Distinct is also deferred. It runs once for each enumeration by the caller.
            IEnumerable<Membership> members = members1234.Distinct(new MembershipComparer());

            return members;
        }

        /// <summary>
        /// Holder-side search. Every member is loaded, and when search is on the holder filters are
        /// chained, so a member must pass every active filter. The list is fully loaded before the
        /// context is disposed, so the deferred filters can still run after this method returns.
        /// </summary>
        private IEnumerable<Membership> NarrowDownMembershipHonnin()
        {
            // With no database service there is nothing to show, and the result is an empty list
            // rather than null.
            if (dbService == null) return new List<Membership>();

            using (var dbase = new YourDBContext())
            {
                // ToList loads the whole table into memory, and all filtering after this point
                // happens in memory.
                IEnumerable<Membership> members = dbase.Memberships.ToList();
                // The filters are gated on the checkbox, not on mNarrowDownParameter.Enabled. The
                // checkbox handler keeps the two equal.
                if (checkBoxSearch.Checked) // 検索
                {
                    // 続柄
                    members = NarrowDownRelationshipHonnin(members);

                    // 名前
                    members = NarrowDownName(members);
                    // 住所
                    members = NarrowDownResidence(members);
                    // 備考
                    members = NarrowDownBiko(members);
                    // 電話番号
                    members = NarrowDownPhoneNumber(members);
                    // 年齢
                    members = NarrowDownAge(members);
                    // 入会年
                    members = NarrowDownJoinYear(members);
                    // 誕生日
                    members = NarrowDownMonthDay(members);
                    // 性別
                    members = NarrowDownGender(members);
                    // ランク
                    members = NarrowDownRank(members);
                    // 来店回数
                    members = NarrowDownVisitCondition(members);
                }
                // The returned sequence is still deferred. Disposing the context does not affect
                // it because the rows are already in memory.
                return members;
            }
        }

        /// <summary>
        /// The first family slot's search uses relationship, name, age, birthday and gender only.
        /// Residence, remarks, phone, join year, rank and visits are checked only on the holder
        /// side.
        /// </summary>
        private IEnumerable<Membership> NarrowDownMembershipFamily01()
        {
            // An empty list means this slot adds nothing to the combined result.
            if (dbService == null) return new List<Membership>();

            using (var dbase = new YourDBContext())
            {
                // A separate full load of the table, independent of the holder's load.
                IEnumerable<Membership> members = dbase.Memberships.ToList();
                // With search off, this returns every member unfiltered.
                if (checkBoxSearch.Checked) // 検索
                {
                    // 続柄
                    members = NarrowDownRelationshipFamily01(members);

                    // 名前
                    members = NarrowDownNameFamily01(members);
                    // 年齢
                    members = NarrowDownAgeFamily01(members);
                    // 誕生日
                    members = NarrowDownMonthDayFamily01(members);
                    // 性別
                    members = NarrowDownGenderFamily01(members);
                }
                // The filters run later, when the caller enumerates the result.
                return members;
            }
        }

        /// <summary>
        /// The same five filters as the first slot, applied to the second family member's fields.
        /// </summary>
        private IEnumerable<Membership> NarrowDownMembershipFamily02()
        {
            // An empty list means this slot adds nothing.
            if (dbService == null) return new List<Membership>();

            using (var dbase = new YourDBContext())
            {
                // Another full load of the table.
                IEnumerable<Membership> members = dbase.Memberships.ToList();
                // Gated by the same checkbox as the holder search.
                if (checkBoxSearch.Checked) // 検索
                {
                    // 続柄
                    members = NarrowDownRelationshipFamily02(members);

                    // 名前
                    members = NarrowDownNameFamily02(members);
                    // 年齢
                    members = NarrowDownAgeFamily02(members);
                    // 誕生日
                    members = NarrowDownMonthDayFamily02(members);
                    // 性別
                    members = NarrowDownGenderFamily02(members);
                }
                // Returned unevaluated.
                return members;
            }
        }

        /// <summary>
        /// The same five filters as the first slot, applied to the third family member's fields.
        /// </summary>
        private IEnumerable<Membership> NarrowDownMembershipFamily03()
        {
            // An empty list means this slot adds nothing.
            if (dbService == null) return new List<Membership>();

            // The fourth full load of the table in one refresh.
            using (var dbase = new YourDBContext())
            {
                IEnumerable<Membership> members = dbase.Memberships.ToList();
                // Gated by the same checkbox.
                if (checkBoxSearch.Checked) // 検索
                {
                    // 続柄
                    members = NarrowDownRelationshipFamily03(members);

                    // 名前
                    members = NarrowDownNameFamily03(members);
                    // 年齢
                    members = NarrowDownAgeFamily03(members);
                    // 誕生日
                    members = NarrowDownMonthDayFamily03(members);
                    // 性別
                    members = NarrowDownGenderFamily03(members);
                }
                // Returned unevaluated.
                return members;
            }
        }


        /// <summary>
        /// The holder has no relationship field, so this either keeps every member or none. With
        /// checkRelationship on and checkFamilyHonnin off, the holder sequence is empty, and only
        /// members matched through a family slot are listed.
        /// </summary>
        private IEnumerable<Membership> NarrowDownRelationshipHonnin(IEnumerable<Membership> members)
        {
            // With the relationship check off, the sequence passes through untouched.
            if (mNarrowDownParameter.checkRelationship)
            {
                // The predicate ignores the member and returns the same value for every row.
                members = members.Where(m =>
                {
                    bool find = false;
                    if (mNarrowDownParameter.checkFamilyHonnin) find = true;
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Keeps members whose first family slot is filled and whose relationship is one of the
        /// checked kinds. The kinds are ORed: with Children and Spouse both checked, either one
        /// matches. With no kind checked, nothing passes.
        /// </summary>
        private IEnumerable<Membership> NarrowDownRelationshipFamily01(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkRelationship)
            {
                members = members.Where(m =>
                {
                    // A slot without a kanji name counts as unused and never matches the
                    // relationship search.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily01)) return false;
                    bool find = false;
                    // Each checked kind can set find independently. None of them clears it.
                    if (mNarrowDownParameter.checkFamilyChildren)
                    {
                        if (m.RelationshipFamily01 == Membership.eRelationship.Children)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilySpouse)
                    {
                        if (m.RelationshipFamily01 == Membership.eRelationship.Spouse)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilyGrandParents)
                    {
                        if (m.RelationshipFamily01 == Membership.eRelationship.GrandParents)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilyOthers)
                    {
                        if (m.RelationshipFamily01 == Membership.eRelationship.Others)
                        {
                            find = true;
                        }
                    }
                    // find stays false when the relationship is a kind that is not checked.
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// The same relationship test applied to the second family slot.
        /// </summary>
        private IEnumerable<Membership> NarrowDownRelationshipFamily02(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkRelationship)
            {
                members = members.Where(m =>
                {
                    // An unused second slot is excluded.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily02)) return false;
                    bool find = false;
                    if (mNarrowDownParameter.checkFamilyChildren)
                    {
                        if (m.RelationshipFamily02 == Membership.eRelationship.Children)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilySpouse)
                    {
                        if (m.RelationshipFamily02 == Membership.eRelationship.Spouse)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilyGrandParents)
                    {
                        if (m.RelationshipFamily02 == Membership.eRelationship.GrandParents)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilyOthers)
                    {
                        if (m.RelationshipFamily02 == Membership.eRelationship.Others)
                        {
                            find = true;
                        }
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// The same relationship test applied to the third family slot.
        /// </summary>
        private IEnumerable<Membership> NarrowDownRelationshipFamily03(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkRelationship)
            {
                members = members.Where(m =>
                {
                    // An unused third slot is excluded.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily03)) return false;
                    bool find = false;
                    if (mNarrowDownParameter.checkFamilyChildren)
                    {
                        if (m.RelationshipFamily03 == Membership.eRelationship.Children)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilySpouse)
                    {
                        if (m.RelationshipFamily03 == Membership.eRelationship.Spouse)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilyGrandParents)
                    {
                        if (m.RelationshipFamily03 == Membership.eRelationship.GrandParents)
                        {
                            find = true;
                        }
                    }
                    if (mNarrowDownParameter.checkFamilyOthers)
                    {
                        if (m.RelationshipFamily03 == Membership.eRelationship.Others)
                        {
                            find = true;
                        }
                    }
                    return find;
                });
            }
            return members;
        }


        /// <summary>
        /// Keeps a member if any name fragment occurs in the kanji name or in the reading.
        /// string.Contains is an ordinal, case-sensitive test. An empty fragment list keeps no one,
        /// and an empty fragment matches every name.
        /// </summary>
        IEnumerable<Membership> NarrowDownName(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkName)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    // The loop stops at the first fragment that matches either field.
                    foreach (string str in mNarrowDownParameter.NameFragment)
                    {
                        // 【漢字名】
                        if (m.NameKanji.Contains(str))
                        {
                            find = true;
                            break;
                        }
                        // 【フリガナ】
                        if (m.NameRubi.Contains(str))
                        {
                            find = true;
                            break;
                        }
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Fragment test on the first family member's names. Unlike the age, birthday and gender
        /// family filters, there is no empty-name check here, so an empty family name passes only
        /// through an empty fragment.
        /// </summary>
        IEnumerable<Membership> NarrowDownNameFamily01(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkName)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    foreach (string str in mNarrowDownParameter.NameFragment)
                    {
                        // 【漢字名】
                        if (m.NameKanjiFamily01.Contains(str))
                        {
                            find = true;
                            break;
                        }
                        // 【フリガナ】
                        if (m.NameRubiFamily01.Contains(str))
                        {
                            find = true;
                            break;
                        }
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Fragment test on the second family member's names, with the same rules as the first
        /// slot.
        /// </summary>
        IEnumerable<Membership> NarrowDownNameFamily02(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkName)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    foreach (string str in mNarrowDownParameter.NameFragment)
                    {
                        // 【漢字名】
                        if (m.NameKanjiFamily02.Contains(str))
                        {
                            find = true;
                            break;
                        }
                        // 【フリガナ】
                        if (m.NameRubiFamily02.Contains(str))
                        {
                            find = true;
                            break;
                        }
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Fragment test on the third family member's names, with the same rules as the first slot.
        /// </summary>
        IEnumerable<Membership> NarrowDownNameFamily03(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkName)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    foreach (string str in mNarrowDownParameter.NameFragment)
                    {
                        // 【漢字名】
                        if (m.NameKanjiFamily03.Contains(str))
                        {
                            find = true;
                            break;
                        }
                        // 【フリガナ】
                        if (m.NameRubiFamily03.Contains(str))
                        {
                            find = true;
                            break;
                        }
                    }
                    return find;
                });
            }
            return members;
        }


        /// <summary>
        /// Keeps a member if any listed residence fragment occurs in the address. This is a
        /// substring test, so a fragment can match any part of the address.
        /// </summary>
        IEnumerable<Membership> NarrowDownResidence(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkResidence)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    // An empty Residence list keeps no one when the residence check is on.
                    foreach (string str in mNarrowDownParameter.Residence)
                    {
                        // 【住所】
                        if (m.Residence.Contains(str))
                        {
                            find = true;
                            break;
                        }
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Keeps a member if any remark fragment occurs in the member's own remark or in the remark
        /// of any of that member's visits. The visits are queried once per member and fragment, so
        /// cost grows with rows times fragments.
        /// </summary>
        IEnumerable<Membership> NarrowDownBiko(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkBiko)
            {
                members = members.Where(m =>
                {
                    // find is never changed, so ret |= find simply sets ret to true.
                    bool find = true;
                    bool ret = false;
                    // A new context is opened for every member the filter examines, inside the
                    // deferred predicate.
                    using (var dbase = new YourDBContext())
                    {
                        // visits is a query, not a list, so each pass of the inner loop sends it
                        // to the database again.
                        IEnumerable<Visit> visits = dbase.Visits.Where(v => v.MemberId == m.MemberId);
                        // A match in the member's remark ends the whole fragment loop. A match in
                        // a visit ends only the visit loop, and the next fragment is still
                        // checked.
                        foreach (string str in mNarrowDownParameter.Biko)
                        {
                            // 【会員備考】
                            if (m.Biko.Contains(str))
                            {
                                ret |= find;
                                break;
                            }
                            // 【最新来店備考】
                            foreach (Visit visit in visits)
                            {
                                // Visits without a remark are skipped, because calling Contains on
                                // null would throw.
                                if (visit.Biko == null) continue;
                                if (visit.Biko.Contains(str))
                                {
                                    ret |= find;
                                    break;
                                }
                            }
                        }
                    }
                    return ret;
                });
            }
            return members;
        }

        /// <summary>
        /// Compares phone numbers with hyphens removed, and requires exact equality. For example,
        /// "03-1234-5678" matches "0312345678". Spaces and brackets are not removed, so
        /// "(03)1234-5678" does not match.
        /// </summary>
        IEnumerable<Membership> NarrowDownPhoneNumber(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkPhoneNumber)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    string strMPhone = m.PhoneNumber.Replace("-", "");
                    // The search value is normalized inside the predicate, once for every member.
                    string strNPhone = mNarrowDownParameter.PhoneNumber.Replace("-", "");
                    // 【電話番号】
                    if (strMPhone == strNPhone)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Keeps holders whose age in whole years is at least AgeLow and below AgeHigh. Example:
        /// today in March, birthday in October thirty years ago. The year difference is 30, but
        /// today minus 30 years falls before the birthday, so the age is 29. With AgeLow 20 and
        /// AgeHigh 30, ages 20 to 29 pass and 30 does not.
        /// </summary>
        IEnumerable<Membership> NarrowDownAge(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkAge)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    // Today is read from TestClock for each member rather than from DateTime
                    // directly.
                    DateTime today = TestClock.GetClock().Today;
                    int age = today.Year - m.Birthday.Year;
                    // If the birthday has not yet come this year, the year difference is one too
                    // high.
                    if (today.AddYears(-age) < m.Birthday)
                    {
                        age--;
                    }
                    if (age >= mNarrowDownParameter.AgeLow && age < mNarrowDownParameter.AgeHigh)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// The same age range test on the first family member's birthday, skipping unused slots.
        /// </summary>
        IEnumerable<Membership> NarrowDownAgeFamily01(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkAge)
            {
                members = members.Where(m =>
                {
                    // An empty slot never passes the age search, whatever its stored birthday.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily01)) return false;
                    bool find = false;
                    DateTime today = TestClock.GetClock().Today;
                    int age = today.Year - m.BirthdayFamily01.Year;
                    if (today.AddYears(-age) < m.BirthdayFamily01)
                    {
                        age--;
                    }
                    if (age >= mNarrowDownParameter.AgeLow && age < mNarrowDownParameter.AgeHigh)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// The same age range test on the second family member's birthday.
        /// </summary>
        IEnumerable<Membership> NarrowDownAgeFamily02(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkAge)
            {
                members = members.Where(m =>
                {
                    // An empty second slot never passes.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily02)) return false;
                    bool find = false;
                    DateTime today = TestClock.GetClock().Today;
                    int age = today.Year - m.BirthdayFamily02.Year;
                    if (today.AddYears(-age) < m.BirthdayFamily02)
                    {
                        age--;
                    }
                    if (age >= mNarrowDownParameter.AgeLow && age < mNarrowDownParameter.AgeHigh)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// The same age range test on the third family member's birthday.
        /// </summary>
        IEnumerable<Membership> NarrowDownAgeFamily03(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkAge)
            {
                members = members.Where(m =>
                {
                    // An empty third slot never passes.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily03)) return false;
                    bool find = false;
                    DateTime today = TestClock.GetClock().Today;
                    int age = today.Year - m.BirthdayFamily03.Year;
                    if (today.AddYears(-age) < m.BirthdayFamily03)
                    {
                        age--;
                    }
                    if (age >= mNarrowDownParameter.AgeLow && age < mNarrowDownParameter.AgeHigh)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Computes full years since joining, in the same way as age, and requires an exact match.
        /// YearJoin 0 keeps members who joined less than a year ago, and 1 keeps those who joined
        /// between one and two years ago.
        /// </summary>
        IEnumerable<Membership> NarrowDownJoinYear(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkJoin)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    DateTime today = TestClock.GetClock().Today;
                    int year = today.Year - m.Joinday.Year;
                    // A joining anniversary not yet reached this year lowers the count by one.
                    if (today.AddYears(-year) < m.Joinday)
                    {
                        year--;
                    }
                    if (year == mNarrowDownParameter.YearJoin)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// The month and the day are separate filters. With both on, only that exact birthday
        /// passes; with only the day on, the 15th matches in every month.
        /// </summary>
        IEnumerable<Membership> NarrowDownMonthDay(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkMonth)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    if (m.Birthday.Month == mNarrowDownParameter.BirthMonth)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            // Runs on the result of the month filter, so the two are ANDed.
            if (mNarrowDownParameter.checkDay)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    if (m.Birthday.Day == mNarrowDownParameter.BirthDate)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Birthday month and day filters on the first family slot. Each one excludes unused slots.
        /// </summary>
        IEnumerable<Membership> NarrowDownMonthDayFamily01(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkMonth)
            {
                members = members.Where(m =>
                {
                    if (string.IsNullOrEmpty(m.NameKanjiFamily01)) return false;
                    bool find = false;
                    if (m.BirthdayFamily01.Month == mNarrowDownParameter.BirthMonth)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            if (mNarrowDownParameter.checkDay)
            {
                members = members.Where(m =>
                {
                    // Repeated here because the day filter can run without the month filter.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily01)) return false;
                    bool find = false;
                    if (m.BirthdayFamily01.Day == mNarrowDownParameter.BirthDate)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Birthday month and day filters on the second family slot.
        /// </summary>
        IEnumerable<Membership> NarrowDownMonthDayFamily02(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkMonth)
            {
                members = members.Where(m =>
                {
                    if (string.IsNullOrEmpty(m.NameKanjiFamily02)) return false;
                    bool find = false;
                    if (m.BirthdayFamily02.Month == mNarrowDownParameter.BirthMonth)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            if (mNarrowDownParameter.checkDay)
            {
                members = members.Where(m =>
                {
                    // Repeated for the day-only case.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily02)) return false;
                    bool find = false;
                    if (m.BirthdayFamily02.Day == mNarrowDownParameter.BirthDate)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Birthday month and day filters on the third family slot.
        /// </summary>
        IEnumerable<Membership> NarrowDownMonthDayFamily03(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkMonth)
            {
                members = members.Where(m =>
                {
                    if (string.IsNullOrEmpty(m.NameKanjiFamily03)) return false;
                    bool find = false;
                    if (m.BirthdayFamily03.Month == mNarrowDownParameter.BirthMonth)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            if (mNarrowDownParameter.checkDay)
            {
                members = members.Where(m =>
                {
                    // Repeated for the day-only case.
                    if (string.IsNullOrEmpty(m.NameKanjiFamily03)) return false;
                    bool find = false;
                    if (m.BirthdayFamily03.Day == mNarrowDownParameter.BirthDate)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Exact equality with the single searched gender.
        /// </summary>
        IEnumerable<Membership> NarrowDownGender(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkGender)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    if (m.Gender == mNarrowDownParameter.Gender)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Gender test on the first family member, excluding unused slots.
        /// </summary>
        IEnumerable<Membership> NarrowDownGenderFamily01(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkGender)
            {
                members = members.Where(m =>
                {
                    if (string.IsNullOrEmpty(m.NameKanjiFamily01)) return false;
                    bool find = false;
                    if (m.GenderFamily01 == mNarrowDownParameter.Gender)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Gender test on the second family member, excluding unused slots.
        /// </summary>
        IEnumerable<Membership> NarrowDownGenderFamily02(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkGender)
            {
                members = members.Where(m =>
                {
                    if (string.IsNullOrEmpty(m.NameKanjiFamily02)) return false;
                    bool find = false;
                    if (m.GenderFamily02 == mNarrowDownParameter.Gender)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Gender test on the third family member, excluding unused slots.
        /// </summary>
        IEnumerable<Membership> NarrowDownGenderFamily03(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkGender)
            {
                members = members.Where(m =>
                {
                    if (string.IsNullOrEmpty(m.NameKanjiFamily03)) return false;
                    bool find = false;
                    if (m.GenderFamily03 == mNarrowDownParameter.Gender)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Exact equality with one rank. Ranges of ranks are not supported.
        /// </summary>
        IEnumerable<Membership> NarrowDownRank(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkRank)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    if (m.Rank == mNarrowDownParameter.Rank)
                    {
                        find = true;
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Uses one numeric input, VisitNumber, in four ways chosen by VisitConditionSelectIndex.
        /// An index outside 0 to 3 matches nothing. Each member gets its own context and Visits
        /// query, so cost grows with the number of members.
        /// </summary>
        IEnumerable<Membership> NarrowDownVisitCondition(IEnumerable<Membership> members)
        {
            if (mNarrowDownParameter.checkVisit)
            {
                members = members.Where(m =>
                {
                    bool find = false;
                    using (var dbase = new YourDBContext())
                    {
                        // Counting and year checks use the visit table directly, not the member's
                        // NumberOfVisits property.
                        IEnumerable<Visit> visits = dbase.Visits.Where(v => v.MemberId == m.MemberId);
                        switch (mNarrowDownParameter.VisitConditionSelectIndex)
                        {
                            // Case 0 requires at least VisitNumber recorded visits. With 5, a
                            // member with five visits passes and one with four does not.
                            case 0:
                                if (visits.Count() >= mNarrowDownParameter.VisitNumber)
                                {
                                    find = true;
                                }
                                break;
                            case 1:
                                // Case 1 reads VisitNumber as a calendar year and requires at
                                // least one visit in it.
                                visits = visits.Where(v => v.DateTime.Year == mNarrowDownParameter.VisitNumber);
                                if (visits.Any())
                                {
                                    find = true;
                                }
                                break;
                            // Case 2 keeps members whose last visit is within VisitNumber years.
                            // With 2, it keeps a last visit on or after the same day two years
                            // ago.
                            case 2:
                                DateTime today = TestClock.GetClock().Today;
                                if ((today.AddYears(-mNarrowDownParameter.VisitNumber)) <= m.LastDateTime)
                                {
                                    find = true;
                                }
                                break;
                            // Case 3 is the complement of case 2: the last visit is strictly
                            // before that cutoff.
                            case 3:
                                // today is declared in case 2 but not assigned on this path, so it
                                // is assigned again here.
                                today = TestClock.GetClock().Today;
                                if ((today.AddYears(-mNarrowDownParameter.VisitNumber)) > m.LastDateTime)
                                {
                                    find = true;
                                }
                                break;
                        }
                    }
                    return find;
                });
            }
            return members;
        }

        /// <summary>
        /// Binds a member sequence to the grid. This is where the deferred NarrowDown filters
        /// actually run, so any exception they throw, including database failures in the per-member
        /// queries, is caught here. Any exception shows an error dialog and then ends the
        /// application through formBase.AppExit.
        /// </summary>
        private void SelectMembership(IEnumerable<Membership> members)
        {
            if (formBase == null) return;

            // The executable's name, used only in the error dialog's title.
            string AppName = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath); //アプリケーション名

            try
            {
                // Change notifications and binding are suspended while the DataSource is swapped,
                // so the grid redraws once, on ResetBindings, instead of on each intermediate
                // state.
                // The position goes back to the first row first: Mono's grid otherwise moves its
                // current cell to the old position, past the end of a shorter list.
                yourEntityBindingSource.Position = 0;
                // Together with SuspendBinding, this stops the grid from seeing the intermediate
                // states while DataSource changes.
                yourEntityBindingSource.RaiseListChangedEvents = false;
                yourEntityBindingSource.SuspendBinding();

                // 無効会員表示
                members = members.Where(m => checkBoxShowInvalidMember.Checked || !m.Invalid);

                // Sorting applies only when rows remain. A column name with no case below
                // (NameKanji, NameRubi, Invalid) shows the rows in the order they were found.
                if ((members.Count() > 0))
                {
                    // LastDateTime, Rank and NumberOfVisits sort in descending order; MemberId,
                    // CardId, Gender and Birthday sort in ascending order. ToList runs the whole
                    // filter chain a second time, after the Count call above.
                    switch (mOrderColumnName)
                    {
                        case "CardId":
                            yourEntityBindingSource.DataSource = members.OrderBy(e => e.CardId).ToList();
                            break;
                        case "MemberId":
                            yourEntityBindingSource.DataSource = members.OrderBy(e => e.MemberId).ToList();
                            break;
                        case "LastDateTime":
                            yourEntityBindingSource.DataSource = members.OrderByDescending(e => e.LastDateTime).ToList();
                            break;
                        case "Gender":
                            yourEntityBindingSource.DataSource = members.OrderBy(e => e.Gender).ToList();
                            break;
                        case "Birthday":
                            yourEntityBindingSource.DataSource = members.OrderBy(e => e.Birthday).ToList();
                            break;
                        case "Rank":
                            yourEntityBindingSource.DataSource = members.OrderByDescending(e => e.Rank).ToList();
                            break;
                        case "NumberOfVisits":
                            yourEntityBindingSource.DataSource = members.OrderByDescending(e=> e.NumberOfVisits).ToList();
                            break;
                        default:
                            yourEntityBindingSource.DataSource = members.ToList();
                            break;
                    }
                }
                else
                {
                    // A Type as DataSource gives an empty list of that type. The grid keeps its
                    // bound columns and shows no rows.
                    yourEntityBindingSource.DataSource = typeof(Membership);
                }
                // Change events are re-enabled before ResumeBinding, so the reset below reaches
                // the grid.
                yourEntityBindingSource.RaiseListChangedEvents = true;
                yourEntityBindingSource.ResumeBinding();
                // false means the list's structure is unchanged, so the grid refreshes only its
                // values.
                yourEntityBindingSource.ResetBindings(false);
            }
            catch (Exception e)
            {
                // The message includes the exception text. The dialog is shown before the
                // application exits.
                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => { return new FormMessageBox("DBエラー : " + e.Message, AppName + " エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); });
                
                formBase.AppExit();
                return;
            }
        }

        /// <summary>
        /// With FullRowSelect, this selects every row. Export and mail then act on all selected
        /// member numbers.
        /// </summary>
        private void AllSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "AllSelectToolStripMenuItem_Click");

            // Only rows in the grid are selected, so this covers the current filtered list.
            DataGridView1.SelectAll();
        }

        /// <summary>
        /// Clearing the selection makes export and mail fall back to every valid member in the
        /// table.
        /// </summary>
        private void UnselectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "UnselectToolStripMenuItem_Click");

            DataGridView1.ClearSelection();
        }

        /// <summary>
        /// Writes members to a CSV file in the Shift_JIS encoding, with one record per Membership
        /// in CsvHelper's default mapping. Selected rows are fetched again from the database by
        /// member number. Invalid members are left out even if selected. With nothing selected,
        /// every valid member in the table is written, not just the filtered grid.
        /// </summary>
        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "ExportToolStripMenuItem_Click");

            // Clearing FileName stops the dialog from offering the previous export path.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "csv file (*.csv)|*.csv";
            // The keeper returns a tuple whose first item is the dialog result.
            var result = FileDialogKeeper.Instance.ShowDialog<SaveFileDialog>(this, () => { return saveFileDialog1; });
            switch(result.Item1)
            {
                case DialogResult.OK: // 新規
                    try
                    {
                        // 新規ファイル
                        string csvFileName = saveFileDialog1.FileName;
                        using (var dbase = new YourDBContext())
                        {
                            // false overwrites an existing file instead of appending.
                            using (var sw = new StreamWriter(csvFileName, false, Encoding.GetEncoding("shift_jis")))
                            {
                                // Field formatting follows the current culture. The last argument,
                                // false, lets the writer close the stream when it is disposed.
                                using (var csvWriter = new CsvWriter(sw, CultureInfo.CurrentCulture, false))
                                {
                                    // After each refresh, selection is cleared, so this branch is
                                    // taken only after a user selection or All Select.
                                    if (DataGridView1.SelectedRows.Count > 0) // 選択
                                    {
                                        List<int> memberIdList = new List<int>();
                                        foreach (DataGridViewRow selectedRow in DataGridView1.SelectedRows)
                                        {
                                            // Member numbers are read from the bound cells, in
                                            // selection order. The query below re-sorts them by
                                            // number.
                                            memberIdList.Add(Convert.ToInt32(selectedRow.Cells["memberIdDataGridViewTextBoxColumn"].Value));
                                        }
                                        // Contains over a local list is translated into a
                                        // set-membership test in the query.
                                        var members = dbase.Memberships.Where(m => !m.Invalid && memberIdList.Contains(m.MemberId)).OrderBy(m => m.MemberId).ToList();
                                        csvWriter.WriteRecords(members);
                                        sw.Flush();
                                    }
                                    else // すべて選択
                                    {
                                        // This branch ignores the search and the grid contents and
                                        // exports the whole valid table.
                                        var members = dbase.Memberships.Where(m => !m.Invalid).OrderBy(m => m.MemberId).ToList();
                                        csvWriter.WriteRecords(members);
                                        sw.Flush();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        // A file open in another program, or a folder that cannot be written to.
                        DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("CSVファイルの書込みに失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                    }
                    // Other exceptions are not caught here and propagate to the caller.
                    break;
                case DialogResult.Cancel:
                default:
                    // Cancel or any other result leaves without writing anything.
                    return;
            }
        }

        /// <summary>
        /// Hands the current parameter object to the base form for editing. A new parameter comes
        /// back to this form through ReceiveDataFromSearchParam.
        /// </summary>
        private void SearchOptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;
            // Also requires the database service, unlike most handlers here.
            if (dbService == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "SearchOptionToolStripMenuItem_Click");
            
            formBase.SearchParamSendInitialData(mNarrowDownParameter);
        }

        /// <summary>
        /// Keeps the parameter's Enabled flag equal to the checkbox, marks an active search in
        /// light green and rebuilds the list.
        /// </summary>
        private void checkBoxSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "checkBoxSearch_CheckedChanged");

            // Written before the refresh, so anything else holding the same parameter object sees
            // the new state.
            mNarrowDownParameter.Enabled = checkBoxSearch.Checked;

            if (checkBoxSearch.Checked)
            {
                checkBoxSearch.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                checkBoxSearch.BackColor = System.Drawing.SystemColors.Control;
            }

            SelectMembership(NarrowDownMembershipAll());
            DataGridView1.CurrentCell = null;
            DataGridView1.ClearSelection();
        }

        /// <summary>
        /// Opens the default mail handler with the members' addresses in the BCC field. Each
        /// address is escaped with Uri.EscapeDataString and joined with commas. For example, a@x
        /// and b@y become mailto:?bcc=a%40x,b%40y. Members without an address are dropped first.
        /// </summary>
        private void SelectMailMembership(IEnumerable<Membership> members)
        {
            if (formBase == null) return;

            string AppName = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath); //アプリケーション名

            try
            {
                // メールアドレスのあるものを絞り込む
                members = members.Where(m => !string.IsNullOrEmpty(m.Email));

                // If no member has an address, a warning is shown and no mail handler is started.
                if ((members.Count() > 0))
                {
                    List<string> escapedEmails = members.Select(m => Uri.EscapeDataString(m.Email)).ToList();
                    string emails = string.Join(",", escapedEmails);
                    // UseShellExecute is needed so the system resolves the mailto URI to its
                    // registered program.
                    ProcessStartInfo psInfo = new ProcessStartInfo("mailto:?bcc=" + emails)
                    {
                        UseShellExecute = true
                    };
                    Process.Start(psInfo);
                }
                else // メールアドレスの無い会員選択エラー
                {
                    DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => { return new FormMessageBox("メールを送る会員が見つかりませんでした", AppName + " 警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                }
            }
            catch (Exception ex)
            {
                // Any failure while starting the process, for example with no mail handler
                // registered, is reported with the exception text.
                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => { return new FormMessageBox("メールを送信できませんでした：" + ex.Message, AppName + " エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); });
            }
        }

        /// <summary>
        /// Selects mail recipients from the holder search only. NarrowDownMembershipHonnin ignores
        /// family matches, so a row shown only because a family member matched is dropped even when
        /// it is selected. With nothing selected, the recipients are every valid holder that passes
        /// the current holder filters.
        /// </summary>
        private void ExecMailSoftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formBase == null) return;
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "ExecMailSoftToolStripMenuItem_Click");

            // As with export, having no selection means all members, not none.
            if (DataGridView1.SelectedRows.Count > 0) // 選択
            {
                List<int> memberIdList = new List<int>();
                foreach (DataGridViewRow selectedRow in DataGridView1.SelectedRows)
                {
                    memberIdList.Add(Convert.ToInt32(selectedRow.Cells["memberIdDataGridViewTextBoxColumn"].Value));
                }
                // Selected member numbers are intersected with a fresh holder query, and invalid
                // members are removed.
                var members = NarrowDownMembershipHonnin().Where(m => !m.Invalid && memberIdList.Contains(m.MemberId)).OrderBy(m => m.MemberId).ToList();
                SelectMailMembership(members);

            }
            else // すべて選択
            {
                var members = NarrowDownMembershipHonnin().Where(m => !m.Invalid).OrderBy(m => m.MemberId).ToList();
                SelectMailMembership(members);
            }
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Restarts the timer on every scroll event. The tick fires only once scrolling has paused
        /// for the timer's interval, which the designer leaves at the default 100 ms.
        /// </summary>
        private void DataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            timerScroll.Stop(); // タイマーをリセット
            timerScroll.Start();
        }

        /// <summary>
        /// After scrolling stops, this asks the grid to refresh every cell in the visible rows.
        /// Rows counts partly shown rows, and all columns are included. Cell i lies i / columns
        /// rows below the first displayed cell and i % columns columns to the right. Both indexes
        /// wrap with a modulo. Example: 7 columns, first cell at row 40, column 0, so i = 15 gives
        /// row 42, column 1.
        /// </summary>
        private void timerScroll_Tick(object sender, EventArgs e)
        {
            // Stopping first makes this a one-shot refresh until the next scroll.
            timerScroll.Stop(); // タイマーを停止
            int visibleRowCount = DataGridView1.DisplayedRowCount(true); // 可視範囲の行数
            int visibleColumnCount = DataGridView1.ColumnCount; // 列数（固定）

            int totalVisibleCells = visibleRowCount * visibleColumnCount;

            DataGridViewCell? firstDisplayedCell = DataGridView1.FirstDisplayedCell;
            // There is no displayed cell when the grid is empty. Returning here also avoids a
            // modulo by a zero RowCount.
            if (firstDisplayedCell == null) return;
            for (int i = 0; i < totalVisibleCells; i++)
            {
                // アクセスするセルの行と列を計算（循環アクセス）
                int rowIndex = (firstDisplayedCell.RowIndex + (i / visibleColumnCount)) % DataGridView1.RowCount;
                // A first displayed column other than 0 wraps round to the leftmost columns.
                int columnIndex = (firstDisplayedCell.ColumnIndex + (i % visibleColumnCount)) % DataGridView1.ColumnCount;

                // 可視範囲内のセルの値を更新
                DataGridView1.UpdateCellValue(columnIndex, rowIndex);
            }
        }

        /// <summary>
        /// Closes any open Selection or Processing drop-down, so no menu stays open over the locked
        /// screen.
        /// </summary>
        public override void Locking()
        {
            toolStripMenuItemSelection.DropDown.Visible = false;
            toolStripMenuItemProcessing.DropDown.Visible = false;
        }

        public override void Unlocking()
        {

        }

        /// <summary>
        /// Toggles the top panel between one and two rows of controls, using the arrow text as its
        /// state. The step is 48 scaled, so at 96 DPI the panel goes from 60 to 108, which shows
        /// the show-invalid checkbox.
        /// </summary>
        private void buttonExpand_Click(object sender, EventArgs e)
        {
            if (buttonExpand.Text== "↓")
            {
                panel1.Height += ScaleSize(48);
                buttonExpand.Text = "↑";
            }
            else
            {
                panel1.Height -= ScaleSize(48);
                buttonExpand.Text = "↓";
            }
        }

        /// <summary>
        /// Converts a 96 DPI size to the current DPI. With AutoScaleMode.Dpi,
        /// CurrentAutoScaleDimensions holds the screen DPI. At 120 DPI the scale is 1.25: 48
        /// becomes 60, and 47 becomes 58 because the cast truncates.
        /// </summary>
        private int ScaleSize(int originalSize)
        {
            // 解像度の比率を計算
            float scale = CurrentAutoScaleDimensions.Width / 96f; // 96 DPI を基準とする（Dpi モードでは画面の DPI）

            // 拡大率をセットするサイズ
            return (int)(originalSize * scale);
        }

        private System.Drawing.Size ScaleSize(System.Drawing.Size originalSize)
        {
            // 解像度の比率を計算
            float scale = CurrentAutoScaleDimensions.Width / 96f; // 96 DPI を基準とする（Dpi モードでは画面の DPI）

            // 拡大率をセットするサイズ
            return new System.Drawing.Size((int)(originalSize.Width * scale), (int)(originalSize.Height * scale));
        }

        /// <summary>
        /// Handles the closing of the embedded search dialog. OK replaces the parameter and
        /// rebuilds the list. The filters still run only while checkBoxSearch is checked, because
        /// the new parameter's Enabled flag is not copied to the checkbox here. Every result is
        /// logged, and None is logged as a timeout.
        /// </summary>
        public override void ReceiveDataFromSearchParam(DialogResult result, MembershipNarrowDownParameter parameter, string dlgText)
        {
            switch (result)
            {
                case DialogResult.OK:
                    // The new object replaces the old reference, so earlier holders of the old
                    // parameter no longer see this form's changes.
                    mNarrowDownParameter = parameter;
                    SelectMembership(NarrowDownMembershipAll());
                    DataGridView1.CurrentCell = null;
                    DataGridView1.ClearSelection();
                    Program.logger.WriteLog(new LogEventArgs("【Embedded Dialog】" + dlgText + " Closed with OK"));
                    break;
                // A timeout leaves the current parameter and the list unchanged.
                case DialogResult.None:
                    Program.logger.WriteLog(new LogEventArgs("【Embedded Dialog】" + dlgText + " Closed with Timeout"));
                    break;
                case DialogResult.Yes:
                case DialogResult.Retry:
                case DialogResult.Ignore:
                case DialogResult.Abort:
                case DialogResult.No:
                case DialogResult.Cancel:
                default:
                    // Every non-OK result keeps the previous search settings.
                    Program.logger.WriteLog(new LogEventArgs("【Embedded Dialog】" + dlgText + " Closed with not OK"));
                    break;
            }
        }
    }
}

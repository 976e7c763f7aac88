/*
 * Defines the EF Core migration that builds the whole SQLite schema for YourDBContext: Up creates
 * eight tables and a unique index on Memberships.MemberId, and Down drops the same eight tables.
 * Each table gets an int Id key that SQLite numbers itself, value-type columns that refuse null,
 * and text columns that allow it. No foreign keys are declared, so the member and site numbers
 * stored in Visits and CardFelicePoints are plain integers the database never checks. EF Core
 * records a migration once it has run and does not run it again, so editing this class leaves
 * existing databases unchanged.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SolmeLor.Migrations
{
    /// <summary>
    /// YourDBContext の全テーブルを作成する初期マイグレーション
    /// </summary>
    [DbContext(typeof(YourDBContext))]
    [Migration("20250101000000_InitialCreate")]
    public class InitialCreate : Migration
    {
        /// <summary>
        /// The tables are created one by one in this order, and since none refers to another, the
        /// order carries no dependency.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Memberships holds the member rows: Id is the row key, while MemberId is the number
            // MembershipComparer compares by and the unique index at the end keeps distinct.
            // Family members live in three fixed column groups, Family01 to Family03, so a fourth
            // would need a new migration adding columns; their birthday, gender and relationship
            // columns refuse null, so an empty slot still has to carry values.
            migrationBuilder.CreateTable(
                name: "Memberships",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MemberId = table.Column<int>(nullable: false),
                    CardId = table.Column<string>(nullable: true),
                    NameKanji = table.Column<string>(nullable: true),
                    NameRubi = table.Column<string>(nullable: true),
                    PhoneNumber = table.Column<string>(nullable: true),
                    Email = table.Column<string>(nullable: true),
                    CalendarType = table.Column<string>(nullable: true),
                    Birthday = table.Column<DateTime>(nullable: false),
                    PostalCode = table.Column<string>(nullable: true),
                    Residence = table.Column<string>(nullable: true),
                    Gender = table.Column<int>(nullable: false),
                    Joinday = table.Column<DateTime>(nullable: false),
                    UpdateDateTime = table.Column<DateTime>(nullable: false),
                    LastDateTime = table.Column<DateTime>(nullable: false),
                    NumberOfVisits = table.Column<uint>(nullable: false),
                    Biko = table.Column<string>(nullable: true),
                    Rank = table.Column<int>(nullable: false),
                    CurrentTotalAmount = table.Column<int>(nullable: false),
                    PointTotalAmount = table.Column<int>(nullable: false),
                    Invalid = table.Column<bool>(nullable: false),
                    NameKanjiFamily01 = table.Column<string>(nullable: true),
                    NameRubiFamily01 = table.Column<string>(nullable: true),
                    CalendarTypeFamily01 = table.Column<string>(nullable: true),
                    BirthdayFamily01 = table.Column<DateTime>(nullable: false),
                    GenderFamily01 = table.Column<int>(nullable: false),
                    RelationshipFamily01 = table.Column<int>(nullable: false),
                    NameKanjiFamily02 = table.Column<string>(nullable: true),
                    NameRubiFamily02 = table.Column<string>(nullable: true),
                    CalendarTypeFamily02 = table.Column<string>(nullable: true),
                    BirthdayFamily02 = table.Column<DateTime>(nullable: false),
                    GenderFamily02 = table.Column<int>(nullable: false),
                    RelationshipFamily02 = table.Column<int>(nullable: false),
                    NameKanjiFamily03 = table.Column<string>(nullable: true),
                    NameRubiFamily03 = table.Column<string>(nullable: true),
                    CalendarTypeFamily03 = table.Column<string>(nullable: true),
                    BirthdayFamily03 = table.Column<DateTime>(nullable: false),
                    GenderFamily03 = table.Column<int>(nullable: false),
                    RelationshipFamily03 = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The key is Id, not MemberId, so a member number can be changed without
                    // touching the key, as long as the new number is still free under the unique
                    // index.
                    table.PrimaryKey("PK_Memberships", x => x.Id);
                });

            // Staffs has no index on CardId or Name, so the database lets two staff rows share a
            // card, and AccessLevel is a plain integer whose range the database does not limit.
            migrationBuilder.CreateTable(
                name: "Staffs",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CardId = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    AccessLevel = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Staffs", x => x.Id);
                });

            // Visits stores the member number and card ID as copied values with no foreign key, so
            // the database accepts a visit for a MemberId that has no Memberships row and keeps
            // visits after their member is deleted. CardSolbenoGrantPointId and
            // CardSolbenoConsumePointId are the only nullable numeric columns in the schema, so a
            // visit can be saved without either.
            migrationBuilder.CreateTable(
                name: "Visits",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MemberId = table.Column<int>(nullable: false),
                    CardId = table.Column<string>(nullable: true),
                    SiteId = table.Column<int>(nullable: false),
                    DateTime = table.Column<DateTime>(nullable: false),
                    NumberOfVisits = table.Column<uint>(nullable: false),
                    Biko = table.Column<string>(nullable: true),
                    CurrencyAmount = table.Column<int>(nullable: false),
                    CardSolbenoGrantPointId = table.Column<int>(nullable: true),
                    CardSolbenoConsumePointId = table.Column<int>(nullable: true),
                    IsDoneCardSolbenoPointInput = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Visits", x => x.Id);
                });

            // Sites has both a row key Id and a separate SiteId column; only Memberships.MemberId
            // gets a unique index, so nothing stops two Sites rows from having the same SiteId.
            migrationBuilder.CreateTable(
                name: "Sites",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    SiteId = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    PhoneNumber = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Sites", x => x.Id);
                });

            // CardFelicePoints links to a member only through the MembershipId integer, which has
            // no foreign key or index. GrantPoints, RemainingPoints and ConsumePoints are separate
            // non-null integers with no constraint tying them together, and MainSerialNumber and
            // SubSerialNumber have no unique constraint either.
            migrationBuilder.CreateTable(
                name: "CardFelicePoints",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MainSerialNumber = table.Column<int>(nullable: false),
                    SubSerialNumber = table.Column<int>(nullable: false),
                    MembershipId = table.Column<int>(nullable: false),
                    Subject = table.Column<string>(nullable: true),
                    IssueDateTime = table.Column<DateTime>(nullable: false),
                    GrantPoints = table.Column<int>(nullable: false),
                    RemainingPoints = table.Column<int>(nullable: false),
                    ConsumePoints = table.Column<int>(nullable: false),
                    ExpiryDateTime = table.Column<DateTime>(nullable: false),
                    Biko = table.Column<string>(nullable: true),
                    ChangedBy = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CardFelicePoints", x => x.Id);
                });

            // Config holds the settings as columns of a row, and nothing here limits the table to
            // a single row. Every preset, period and flag column refuses null, so a new row needs
            // all of them set, while the calendar-type and device-name text columns may be null.
            migrationBuilder.CreateTable(
                name: "Config",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    LockWaitTimeMin = table.Column<int>(nullable: false),
                    PCSCDeviceName = table.Column<string>(nullable: true),
                    ValidityPeriod = table.Column<int>(nullable: false),
                    FiscalStartMonth = table.Column<int>(nullable: false),
                    WelcomeVisitNumberPeriod = table.Column<int>(nullable: false),
                    IsPointON = table.Column<bool>(nullable: false),
                    IsPointInputAutoOpenON = table.Column<bool>(nullable: false),
                    RegularPointPreset01 = table.Column<int>(nullable: false),
                    RegularPointPreset02 = table.Column<int>(nullable: false),
                    RegularPointPreset03 = table.Column<int>(nullable: false),
                    RegularPointPreset04 = table.Column<int>(nullable: false),
                    ConsumePointPreset01 = table.Column<int>(nullable: false),
                    ConsumePointPreset02 = table.Column<int>(nullable: false),
                    ConsumePointPreset03 = table.Column<int>(nullable: false),
                    ConsumePointPreset04 = table.Column<int>(nullable: false),
                    ExpirablePointPreset01 = table.Column<int>(nullable: false),
                    ExpirablePointPreset02 = table.Column<int>(nullable: false),
                    ExpirablePointPreset03 = table.Column<int>(nullable: false),
                    ExpirablePointPreset04 = table.Column<int>(nullable: false),
                    RegularPointRangeSelection = table.Column<int>(nullable: false),
                    RegularPointRangeRelativeYear = table.Column<int>(nullable: false),
                    RegularPointRangeRelativeMonth = table.Column<int>(nullable: false),
                    isSupportRegularPointRangeRelativeMonthBeginning = table.Column<bool>(nullable: false),
                    RegularPointRangeAbsoluteCalendarType = table.Column<string>(nullable: true),
                    RegularPointRangeAbsoluteDate = table.Column<DateTime>(nullable: false),
                    ExpirablePointRangeSelection = table.Column<int>(nullable: false),
                    ExpirablePointRangeRelativeYear = table.Column<int>(nullable: false),
                    ExpirablePointRangeRelativeMonth = table.Column<int>(nullable: false),
                    isSupportExpirablePointRangeRelativeEndMonth = table.Column<bool>(nullable: false),
                    ExpirablePointRangeAbsoluteCalendarType = table.Column<string>(nullable: true),
                    ExpirablePointRangeAbsoluteDate = table.Column<DateTime>(nullable: false),
                    EnabledExpirableInitialPoint = table.Column<bool>(nullable: false),
                    ExpirableInitialPointPreset01 = table.Column<int>(nullable: false),
                    ExpirableInitialPointRangeSelection = table.Column<int>(nullable: false),
                    ExpirableInitialPointRangeAbsoluteCalendarType = table.Column<string>(nullable: true),
                    ExpirableInitialPointRangeRelativeYear = table.Column<int>(nullable: false),
                    ExpirableInitialPointRangeRelativeMonth = table.Column<int>(nullable: false),
                    isSupportExpirableInitialPointRangeRelativeEndOfMonth = table.Column<bool>(nullable: false),
                    ExpirableInitialPointRangeAbsoluteDate = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Config", x => x.Id);
                });

            // Each ChangeHistories row names a table, a record Id and a field, with the old and
            // new values as text, so values of every type must be turned into strings before they
            // are stored; RecordID is not a foreign key.
            migrationBuilder.CreateTable(
                name: "ChangeHistories",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    RecordID = table.Column<int>(nullable: false),
                    TableName = table.Column<string>(nullable: true),
                    ChangeDate = table.Column<DateTime>(nullable: false),
                    ChangeType = table.Column<string>(nullable: true),
                    FieldName = table.Column<string>(nullable: true),
                    OldValue = table.Column<string>(nullable: true),
                    NewValue = table.Column<string>(nullable: true),
                    ChangedBy = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ChangeHistories", x => x.Id);
                });

            // OperationHistories links to no other table; ChangedBy is free text rather than a
            // Staffs key.
            migrationBuilder.CreateTable(
                name: "OperationHistories",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    OperationTimestamp = table.Column<DateTime>(nullable: false),
                    OperationType = table.Column<string>(nullable: true),
                    ChangedBy = table.Column<string>(nullable: true),
                    Details = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OperationHistories", x => x.Id);
                });

            // The unique index makes the database refuse a second Memberships row with the same
            // MemberId, so an insert or update that repeats a number fails at save time rather
            // than creating a duplicate member.
            migrationBuilder.CreateIndex(
                name: "IX_Memberships_MemberId",
                table: "Memberships",
                column: "MemberId",
                unique: true);
        }

        /// <summary>
        /// Reverses Up by dropping the eight tables, which deletes all their rows; SQLite removes
        /// the MemberId index together with Memberships, so it needs no separate drop.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No table refers to another through a foreign key, so the drop order does not matter.
            migrationBuilder.DropTable(name: "Memberships");
            migrationBuilder.DropTable(name: "Staffs");
            migrationBuilder.DropTable(name: "Visits");
            migrationBuilder.DropTable(name: "Sites");
            migrationBuilder.DropTable(name: "CardFelicePoints");
            migrationBuilder.DropTable(name: "Config");
            migrationBuilder.DropTable(name: "ChangeHistories");
            // A table added to Up must also be dropped here, or rolling back leaves it behind.
            migrationBuilder.DropTable(name: "OperationHistories");
        }
    }
}

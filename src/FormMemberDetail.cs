/*
 * FormMemberDetail holds the fields behind a member detail form that derives from CustomForm.
 * Beyond the controls, it keeps the member id, a card id buffer, loading and invalid-member flags,
 * a fiscal start month, the caller's MemberDetailArgs and two Membership objects. The constructor
 * builds the controls, passes the form to RegisterControlEvents, and only then records the member
 * id and arguments. During construction, the controls are therefore created and registered before
 * MemberId and detailArgs hold the caller's values.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SolmeLor.UI;

namespace SolmeLor
{
    public partial class FormMemberDetail : CustomForm
    {
        /// <summary>
        /// Set once, in the constructor, from args.memberId. Until that assignment it holds the int
        /// default of 0, and that is the value any code run by InitializeComponent or
        /// RegisterControlEvents would read.
        /// </summary>
        private int MemberId;
        /// <summary>
        /// Starts as an empty string rather than null. Nothing in this code changes it.
        /// </summary>
        private string CardIdBuffer = "";
        /// <summary>
        /// Has no initializer, so it begins false. Nothing shown here sets it.
        /// </summary>
        private bool invalidMember;
        /// <summary>
        /// Explicitly starts false, and the constructor leaves it unchanged.
        /// </summary>
        private bool Loading = false;
        /// <summary>
        /// Starts at 4 and is not touched by the constructor.
        /// </summary>
        private int fiscalStartMonth = 4;
        /// <summary>
        /// The MemberDetailArgs created here is replaced by the caller's args at the end of the
        /// constructor. It is only what this field holds while InitializeComponent and
        /// RegisterControlEvents run.
        /// </summary>
        private MemberDetailArgs detailArgs = new MemberDetailArgs();
        /// <summary>
        /// originalData and currentData are built separately, so each is non-null from the start
        /// and neither is the same object as the other until code assigns one to the other.
        /// </summary>
        private Membership originalData = new Membership();
        private Membership currentData = new Membership();

        private IContainer components;
        private Button buttonApply;
        private Button buttonBack;
        private Button buttonDeleteMember;
        private Label label14;
        private TabControl tabControl;
        private TabPage tabPage1;
        private NumericUpDown numericUpDownRank;
        private Label label8;
        private TabPage tabPage3;
        private TouchScrollDataGridView dataGridViewMemberVisit;
        private BindingSource visitBindingSource;
        private DataGridViewTextBoxColumn dateTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Biko;
        private Label labelVisitNumber;
        private CustomFlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Label labelMemberId;
        private Label label1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Button buttonFeliCaRealloc;
        private Label labelCardIdBuffer;
        private Label label21;
        private Label label2;
        private TextBox textBoxNameKanji;
        private Label label3;
        private TextBox textBoxNameRubi;
        private TextBox textBoxPhoneNumber;
        private Label label4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Label label13;
        private TextBox textBoxEmail;
        private TextBox textBoxResidence;
        private Label label5;
        private TextBox textBoxYear;
        private Label label12;
        private Label label10;
        private Label label9;
        private Label label7;
        private Panel panel9;
        private Label label11;
        private Panel panelGender;
        private RadioButton radioButtonWoman;
        private RadioButton radioButtonMan;
        private RadioButton radioButtonOthers;
        private TextBox textBoxJoinYear;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private TabPage tabPage2;
        private TouchScrollDataGridView dataGridViewPointHist;
        private Label label20;
        private Label labelTotalPoints;
        private BindingSource cardFelicePointBindingSource;
        private Timer timerScrolldataGridViewMemberVisit;
        private Timer timerScrolldataGridViewPointHist;
        private TabPage tabPage4;
        private Panel panel12;
        private Panel panel13;
        private Label label22;
        private Label label23;
        private DateTimePicker dateTimePickerTail;
        private DateTimePicker dateTimePickerHead;
        private Panel panelPointTotal;
        private Label label24;
        private Label labelPointsCarryOver;
        private Label label26;
        private ComboBox comboBoxFiscalYear;
        private Label label27;
        private Label labelPointsRemains;
        private Label label29;
        private Label labelPointsExpiry;
        private Label label31;
        private Label labelPointsConsume;
        private Label label33;
        private Label labelPointsGrant;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Panel panel15;
        private Label label25;
        /// <summary>
        /// Family01, Family02 and Family03 each repeat one set of controls. Each has a NameKanji
        /// and a NameRubi text box, year, month and day text boxes, an era combo, a calendar-type
        /// combo, gender radio buttons in their own gender panel, and a relationship combo. A
        /// change to one family slot generally has to be mirrored in the other two.
        /// </summary>
        private TextBox textBoxNameKanjiFamily01;
        private Label label28;
        private Label label43;
        private TextBox textBoxYearFamily01;
        private Label label34;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label32;
        private TextBox textBoxNameRubiFamily01;
        private Label label30;
        private ComboBox comboBoxRelationshipFamily01;
        private Label label44;
        private Panel panelGenderFamily01;
        private RadioButton radioButtonWomanFamily01;
        private RadioButton radioButtonManFamily01;
        private RadioButton radioButtonOthersFamily01;
        private Panel panel17;
        private ComboBox comboBoxRelationshipFamily02;
        private Label label45;
        private Panel panelGenderFamily02;
        private RadioButton radioButtonWomanFamily02;
        private RadioButton radioButtonManFamily02;
        private RadioButton radioButtonOthersFamily02;
        private Label label46;
        private TextBox textBoxYearFamily02;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private TextBox textBoxNameRubiFamily02;
        private Label label52;
        private Label label53;
        private TextBox textBoxNameKanjiFamily02;
        private Panel panel19;
        private ComboBox comboBoxRelationshipFamily03;
        private Label label54;
        private Panel panelGenderFamily03;
        private RadioButton radioButtonWomanFamily03;
        private RadioButton radioButtonManFamily03;
        private RadioButton radioButtonOthersFamily03;
        private Label label55;
        private TextBox textBoxYearFamily03;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private TextBox textBoxNameRubiFamily03;
        private Label label61;
        private Label label62;
        private TextBox textBoxNameKanjiFamily03;
        private Panel panel10;
        private TextBox textBoxBiko;
        private Label label6;
        private Panel panel11;
        private Label labelUpdateDateTime;
        private Label label19;
        /// <summary>
        /// These ten columns belong to the point history grid. In order they are issue date/time,
        /// MembershipId, subject, Biko, granted points, consumed points, expiry date/time,
        /// ChangedBy, Id and RemainingPoints.
        /// </summary>
        private DataGridViewTextBoxColumn issueDateTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MembershipId;
        private DataGridViewTextBoxColumn subjectDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bikoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn grantPointsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn consumePointsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn expiryDateTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ChangedBy;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn RemainingPoints;
        /// <summary>
        /// The era and calendar-type combos come in pairs. There is one pair for the member
        /// (comboBoxEra, comboBoxCalendarType) and one pair for each family slot.
        /// </summary>
        private ComboBox comboBoxEraFamily01;
        private ComboBox comboBoxCalendarTypeFamily01;
        private ComboBox comboBoxCalendarTypeFamily02;
        private ComboBox comboBoxEraFamily02;
        private ComboBox comboBoxCalendarTypeFamily03;
        private ComboBox comboBoxEraFamily03;
        private ComboBox comboBoxCalendarType;
        private ComboBox comboBoxEra;
        private Label label63;
        private TextBox textBoxPostalCode;
        private Button buttonPostalToAddress;
        private Label label64;
        private TextBox textBoxMonth;
        private TextBox textBoxDay;
        private TextBox textBoxDayFamily01;
        private TextBox textBoxMonthFamily01;
        private TextBox textBoxDayFamily02;
        private TextBox textBoxMonthFamily02;
        private TextBox textBoxDayFamily03;
        private TextBox textBoxMonthFamily03;
        private TextBox textBoxJoinDay;
        private TextBox textBoxJoinMonth;
        /// <summary>
        /// There are twelve panelChanged panels. Each is named after one control: the rank spinner,
        /// the member's birthday calendar type and era, each family slot's birthday calendar type
        /// and era, and each family slot's relationship combo.
        /// </summary>
        private Panel panelChangednumericUpDownRank;
        private Panel panelChangedBirthdayCalendarType;
        private Panel panelChangedBirthdayEra;
        private Panel panelChangedBirthdayCalendarTypeFamily01;
        private Panel panelChangedBirthdayEraFamily01;
        private Panel panelChangedBirthdayCalendarTypeFamily02;
        private Panel panelChangedBirthdayEraFamily02;
        private Panel panelChangedBirthdayCalendarTypeFamily03;
        private Panel panelChangedBirthdayEraFamily03;
        private Panel panelChangedRelationshipFamily01;
        private Panel panelChangedRelationshipFamily02;
        private Panel panelChangedRelationshipFamily03;

        /// <summary>
        /// formBase and dbService go straight to the CustomForm base constructor. If args is a null
        /// reference, reading args.memberId throws after InitializeComponent and
        /// RegisterControlEvents have already run, leaving MemberId at 0.
        /// </summary>
        public FormMemberDetail(FormBase formBase, DbService dbService, MemberDetailArgs args) : base(formBase, dbService)
        {
            // Under the Windows Forms designer pattern, this call creates the controls stored in
            // the fields above. It must run before RegisterControlEvents so that the form passed
            // there already contains those controls.
            InitializeComponent();
            // Receives the whole form, not a single control, and is called before MemberId and
            // detailArgs are assigned.
            RegisterControlEvents(this);
            // MemberId is an int, so it keeps the value read at this moment. A later change to
            // args.memberId does not reach this field.
            MemberId = args.memberId;
            // Keeps the caller's args, discarding the default MemberDetailArgs from the field
            // initializer.
            detailArgs = args;
        }
    }
}

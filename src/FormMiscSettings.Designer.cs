using System.Drawing;
using System.Windows.Forms;

namespace SolmeLor
{
    public partial class FormMiscSettings : SolmeLor.CustomForm
    {
        private void InitializeComponent()
        {
            buttonMenu = new Button();
            buttonDBClear = new Button();
            label2 = new Label();
            numericUpDownLock = new NumericUpDown();
            label1 = new Label();
            buttonOK = new Button();
            button_ClearMembership = new Button();
            label3 = new Label();
            comboBoxPointPeroid = new ComboBox();
            label4 = new Label();
            label5 = new Label();
            comboBoxWelcomeVisitNumberPeroid = new ComboBox();
            groupBox1 = new GroupBox();
            groupBox3 = new GroupBox();
            checkBoxExpirableInitialPointRangeRelativeMonth = new CheckBox();
            label21 = new Label();
            label22 = new Label();
            textBoxExpirableInitialPointRangeRelativeMonth = new TextBox();
            textBoxExpirableInitialPointRangeRelativeYear = new TextBox();
            radioButtonExpirableInitialPointRangeRelative = new RadioButton();
            textBoxExpirableInitialPointRangeAbsoluteMonth = new TextBox();
            label17 = new Label();
            label16 = new Label();
            checkBoxExpirableInitialPoint = new CheckBox();
            textBoxExpirableInitialPoint = new TextBox();
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType = new ComboBox();
            comboBoxExpirableInitialPointRangeAbsoluteEra = new ComboBox();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            radioButtonExpirableInitialPointRangeInfinite = new RadioButton();
            textBoxExpirableInitialPointRangeAbsoluteDay = new TextBox();
            textBoxExpirableInitialPointRangeAbsoluteYear = new TextBox();
            radioButtonExpirableInitialPointRangeAbsolute = new RadioButton();
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType = new Panel();
            panelChangedExpirableInitialPointRangeAbsoluteEra = new Panel();
            textBoxExpirablePointPreset04 = new TextBox();
            textBoxExpirablePointPreset03 = new TextBox();
            textBoxExpirablePointPreset02 = new TextBox();
            textBoxExpirablePointPreset01 = new TextBox();
            label15 = new Label();
            groupBox2 = new GroupBox();
            textBoxRegularPointRangeAbsoluteMonth = new TextBox();
            checkBoxRegularPointRangeRelativeMonth = new CheckBox();
            label10 = new Label();
            label11 = new Label();
            comboBoxRegularPointRangeAbsoluteCalendarType = new ComboBox();
            comboBoxRegularPointRangeAbsoluteEra = new ComboBox();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            radioButtonRegularPointRangeInfinite = new RadioButton();
            textBoxRegularPointRangeAbsoluteDay = new TextBox();
            textBoxRegularPointRangeAbsoluteYear = new TextBox();
            textBoxRegularPointRangeRelativeMonth = new TextBox();
            textBoxRegularPointRangeRelativeYear = new TextBox();
            radioButtonRegularPointRangeAbsolute = new RadioButton();
            radioButtonRegularPointRangeRelative = new RadioButton();
            panelChangedRegularPointRangeAbsoluteCalendarType = new Panel();
            panelChangedRegularPointRangeAbsoluteEra = new Panel();
            textBoxConsumePointPreset04 = new TextBox();
            textBoxConsumePointPreset03 = new TextBox();
            textBoxConsumePointPreset02 = new TextBox();
            textBoxConsumePointPreset01 = new TextBox();
            textBoxRegularPointPreset04 = new TextBox();
            textBoxRegularPointPreset03 = new TextBox();
            textBoxRegularPointPreset02 = new TextBox();
            textBoxRegularPointPreset01 = new TextBox();
            label9 = new Label();
            label8 = new Label();
            panel2 = new Panel();
            rBInputAutoOpenOFF = new RadioButton();
            rBInputAutoOpenON = new RadioButton();
            panel1 = new Panel();
            rBPointOFF = new RadioButton();
            rBPointON = new RadioButton();
            label7 = new Label();
            label6 = new Label();
            panel3 = new Panel();
            panelChangednumericUpDownLock = new Panel();
            panelChangedWelcomeVisitNumberPeroid = new Panel();
            textBoxFiscalStartMonth = new TextBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDownLock).BeginInit();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // buttonMenu
            // 
            buttonMenu.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonMenu.Location = new Point(7, 8);
            buttonMenu.Name = "buttonMenu";
            buttonMenu.Size = new Size(157, 46);
            buttonMenu.TabIndex = 0;
            buttonMenu.Text = "戻る";
            buttonMenu.UseVisualStyleBackColor = true;
            buttonMenu.Click += buttonMenu_Click;
            // 
            // buttonDBClear
            // 
            buttonDBClear.BackColor = Color.Red;
            buttonDBClear.BackgroundImageLayout = ImageLayout.Zoom;
            buttonDBClear.Font = new Font("Yu Gothic UI", 18F, FontStyle.Bold, GraphicsUnit.Point, 128);
            buttonDBClear.ForeColor = Color.White;
            buttonDBClear.Location = new Point(0, 991);
            buttonDBClear.Name = "buttonDBClear";
            buttonDBClear.Size = new Size(219, 92);
            buttonDBClear.TabIndex = 10;
            buttonDBClear.Text = "データベース消去";
            buttonDBClear.UseVisualStyleBackColor = false;
            buttonDBClear.Click += buttonDBClear_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Yu Gothic UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label2.Location = new Point(43, 42);
            label2.Name = "label2";
            label2.Size = new Size(216, 25);
            label2.TabIndex = 2;
            label2.Text = "0を設定するとロックしません";
            // 
            // numericUpDownLock
            // 
            numericUpDownLock.Location = new Point(349, 8);
            numericUpDownLock.Name = "numericUpDownLock";
            numericUpDownLock.ReadOnly = true;
            numericUpDownLock.Size = new Size(120, 39);
            numericUpDownLock.TabIndex = 3;
            numericUpDownLock.ValueChanged += numericUpDownLock_ValueChanged;
            numericUpDownLock.Click += numericUpDownLock_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 10);
            label1.Name = "label1";
            label1.Size = new Size(256, 32);
            label1.TabIndex = 1;
            label1.Text = "画面ロックまでの時間(分)";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonOK.Location = new Point(585, 433);
            buttonOK.Margin = new Padding(6);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(138, 47);
            buttonOK.TabIndex = 11;
            buttonOK.Text = "更新";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // button_ClearMembership
            // 
            button_ClearMembership.BackColor = Color.Violet;
            button_ClearMembership.BackgroundImageLayout = ImageLayout.Zoom;
            button_ClearMembership.Font = new Font("Yu Gothic UI", 18F, FontStyle.Bold, GraphicsUnit.Point, 128);
            button_ClearMembership.ForeColor = Color.White;
            button_ClearMembership.Location = new Point(225, 991);
            button_ClearMembership.Name = "button_ClearMembership";
            button_ClearMembership.Size = new Size(219, 92);
            button_ClearMembership.TabIndex = 11;
            button_ClearMembership.Text = "会員一覧\r\n来店履歴消去";
            button_ClearMembership.UseVisualStyleBackColor = false;
            button_ClearMembership.Click += button_ClearMembership_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Enabled = false;
            label3.Font = new Font("Yu Gothic UI", 9F);
            label3.Location = new Point(13, 120);
            label3.Name = "label3";
            label3.Size = new Size(91, 15);
            label3.TabIndex = 4;
            label3.Text = "ポイント有効期間";
            // 
            // comboBoxPointPeroid
            // 
            comboBoxPointPeroid.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPointPeroid.Enabled = false;
            comboBoxPointPeroid.Font = new Font("Yu Gothic UI", 9F);
            comboBoxPointPeroid.FormattingEnabled = true;
            comboBoxPointPeroid.Items.AddRange(new object[] { "無期限", "付与日より1年後の月末" });
            comboBoxPointPeroid.Location = new Point(110, 117);
            comboBoxPointPeroid.Name = "comboBoxPointPeroid";
            comboBoxPointPeroid.Size = new Size(376, 23);
            comboBoxPointPeroid.TabIndex = 5;
            comboBoxPointPeroid.SelectedIndexChanged += comboBoxPointPeroid_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 67);
            label4.Name = "label4";
            label4.Size = new Size(150, 32);
            label4.TabIndex = 4;
            label4.Text = "年度初めの月";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 113);
            label5.Name = "label5";
            label5.Size = new Size(158, 32);
            label5.TabIndex = 6;
            label5.Text = "来店回数期間";
            // 
            // comboBoxWelcomeVisitNumberPeroid
            // 
            comboBoxWelcomeVisitNumberPeroid.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxWelcomeVisitNumberPeroid.ForeColor = SystemColors.WindowText;
            comboBoxWelcomeVisitNumberPeroid.FormattingEnabled = true;
            comboBoxWelcomeVisitNumberPeroid.Location = new Point(192, 110);
            comboBoxWelcomeVisitNumberPeroid.Name = "comboBoxWelcomeVisitNumberPeroid";
            comboBoxWelcomeVisitNumberPeroid.Size = new Size(278, 40);
            comboBoxWelcomeVisitNumberPeroid.TabIndex = 8;
            comboBoxWelcomeVisitNumberPeroid.SelectedIndexChanged += comboBoxWelcomeVisitNumberPeroid_SelectedIndexChanged;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(groupBox3);
            groupBox1.Controls.Add(textBoxExpirablePointPreset04);
            groupBox1.Controls.Add(textBoxExpirablePointPreset03);
            groupBox1.Controls.Add(textBoxExpirablePointPreset02);
            groupBox1.Controls.Add(textBoxExpirablePointPreset01);
            groupBox1.Controls.Add(label15);
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(textBoxConsumePointPreset04);
            groupBox1.Controls.Add(textBoxConsumePointPreset03);
            groupBox1.Controls.Add(textBoxConsumePointPreset02);
            groupBox1.Controls.Add(textBoxConsumePointPreset01);
            groupBox1.Controls.Add(textBoxRegularPointPreset04);
            groupBox1.Controls.Add(textBoxRegularPointPreset03);
            groupBox1.Controls.Add(textBoxRegularPointPreset02);
            groupBox1.Controls.Add(textBoxRegularPointPreset01);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(panel2);
            groupBox1.Controls.Add(panel1);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(comboBoxPointPeroid);

            groupBox1.Location = new Point(3, 156);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(604, 829);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "ポイント機能";

            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(checkBoxExpirableInitialPointRangeRelativeMonth);
            groupBox3.Controls.Add(label21);
            groupBox3.Controls.Add(label22);
            groupBox3.Controls.Add(textBoxExpirableInitialPointRangeRelativeMonth);
            groupBox3.Controls.Add(textBoxExpirableInitialPointRangeRelativeYear);
            groupBox3.Controls.Add(radioButtonExpirableInitialPointRangeRelative);
            groupBox3.Controls.Add(textBoxExpirableInitialPointRangeAbsoluteMonth);
            groupBox3.Controls.Add(label17);
            groupBox3.Controls.Add(label16);
            groupBox3.Controls.Add(checkBoxExpirableInitialPoint);
            groupBox3.Controls.Add(textBoxExpirableInitialPoint);
            groupBox3.Controls.Add(comboBoxExpirableInitialPointRangeAbsoluteCalendarType);
            groupBox3.Controls.Add(comboBoxExpirableInitialPointRangeAbsoluteEra);
            groupBox3.Controls.Add(label18);
            groupBox3.Controls.Add(label19);
            groupBox3.Controls.Add(label20);
            groupBox3.Controls.Add(radioButtonExpirableInitialPointRangeInfinite);
            groupBox3.Controls.Add(textBoxExpirableInitialPointRangeAbsoluteDay);
            groupBox3.Controls.Add(textBoxExpirableInitialPointRangeAbsoluteYear);
            groupBox3.Controls.Add(radioButtonExpirableInitialPointRangeAbsolute);
            groupBox3.Controls.Add(panelChangedExpirableInitialPointRangeAbsoluteCalendarType);
            groupBox3.Controls.Add(panelChangedExpirableInitialPointRangeAbsoluteEra);
            groupBox3.Location = new Point(6, 563);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(592, 260);
            groupBox3.TabIndex = 23;
            groupBox3.TabStop = false;
            groupBox3.Text = "初期付与P設定";
            // 
            // checkBoxExpirableInitialPointRangeRelativeMonth
            // 
            checkBoxExpirableInitialPointRangeRelativeMonth.AutoSize = true;
            checkBoxExpirableInitialPointRangeRelativeMonth.Checked = true;
            checkBoxExpirableInitialPointRangeRelativeMonth.CheckState = CheckState.Checked;
            checkBoxExpirableInitialPointRangeRelativeMonth.Location = new Point(404, 125);
            checkBoxExpirableInitialPointRangeRelativeMonth.Name = "checkBoxExpirableInitialPointRangeRelativeMonth";
            checkBoxExpirableInitialPointRangeRelativeMonth.Size = new Size(81, 36);
            checkBoxExpirableInitialPointRangeRelativeMonth.TabIndex = 8;
            checkBoxExpirableInitialPointRangeRelativeMonth.Text = "月末";
            checkBoxExpirableInitialPointRangeRelativeMonth.UseVisualStyleBackColor = true;
            checkBoxExpirableInitialPointRangeRelativeMonth.CheckedChanged += checkBoxExpirableInitialPointRangeRelativeMonth_CheckedChanged;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Yu Gothic UI", 18F);
            label21.Location = new Point(303, 126);
            label21.Margin = new Padding(6, 0, 6, 0);
            label21.Name = "label21";
            label21.Size = new Size(78, 32);
            label21.TabIndex = 7;
            label21.Text = "ヶ月後";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Yu Gothic UI", 18F);
            label22.Location = new Point(204, 126);
            label22.Margin = new Padding(6, 0, 6, 0);
            label22.Name = "label22";
            label22.Size = new Size(38, 32);
            label22.TabIndex = 5;
            label22.Text = "年";
            // 
            // textBoxExpirableInitialPointRangeRelativeMonth
            // 
            textBoxExpirableInitialPointRangeRelativeMonth.BackColor = SystemColors.Window;
            textBoxExpirableInitialPointRangeRelativeMonth.Location = new Point(243, 123);
            textBoxExpirableInitialPointRangeRelativeMonth.Name = "textBoxExpirableInitialPointRangeRelativeMonth";
            textBoxExpirableInitialPointRangeRelativeMonth.ReadOnly = true;
            textBoxExpirableInitialPointRangeRelativeMonth.Size = new Size(58, 39);
            textBoxExpirableInitialPointRangeRelativeMonth.TabIndex = 6;
            textBoxExpirableInitialPointRangeRelativeMonth.Text = "0";
            textBoxExpirableInitialPointRangeRelativeMonth.TextAlign = HorizontalAlignment.Right;
            textBoxExpirableInitialPointRangeRelativeMonth.Click += textBoxExpirableInitialPointRangeRelativeMonth_Click;
            textBoxExpirableInitialPointRangeRelativeMonth.TextChanged += textBoxExpirableInitialPointRangeRelativeMonth_TextChanged;
            textBoxExpirableInitialPointRangeRelativeMonth.KeyDown += textBoxExpirableInitialPointRangeRelativeMonth_KeyDown;
            // 
            // textBoxExpirableInitialPointRangeRelativeYear
            // 
            textBoxExpirableInitialPointRangeRelativeYear.BackColor = SystemColors.Window;
            textBoxExpirableInitialPointRangeRelativeYear.Location = new Point(142, 123);
            textBoxExpirableInitialPointRangeRelativeYear.Name = "textBoxExpirableInitialPointRangeRelativeYear";
            textBoxExpirableInitialPointRangeRelativeYear.ReadOnly = true;
            textBoxExpirableInitialPointRangeRelativeYear.Size = new Size(61, 39);
            textBoxExpirableInitialPointRangeRelativeYear.TabIndex = 4;
            textBoxExpirableInitialPointRangeRelativeYear.Text = "1";
            textBoxExpirableInitialPointRangeRelativeYear.TextAlign = HorizontalAlignment.Right;
            textBoxExpirableInitialPointRangeRelativeYear.Click += textBoxExpirableInitialPointRangeRelativeYear_Click;
            textBoxExpirableInitialPointRangeRelativeYear.TextChanged += textBoxExpirableInitialPointRangeRelativeYear_TextChanged;
            textBoxExpirableInitialPointRangeRelativeYear.KeyDown += textBoxExpirableInitialPointRangeRelativeYear_KeyDown;
            // 
            // radioButtonExpirableInitialPointRangeRelative
            // 
            radioButtonExpirableInitialPointRangeRelative.AutoSize = true;
            radioButtonExpirableInitialPointRangeRelative.Checked = true;
            radioButtonExpirableInitialPointRangeRelative.Location = new Point(6, 124);
            radioButtonExpirableInitialPointRangeRelative.Name = "radioButtonExpirableInitialPointRangeRelative";
            radioButtonExpirableInitialPointRangeRelative.Size = new Size(128, 36);
            radioButtonExpirableInitialPointRangeRelative.TabIndex = 3;
            radioButtonExpirableInitialPointRangeRelative.TabStop = true;
            radioButtonExpirableInitialPointRangeRelative.Text = "相対指定";
            radioButtonExpirableInitialPointRangeRelative.UseVisualStyleBackColor = true;
            radioButtonExpirableInitialPointRangeRelative.CheckedChanged += radioButtonExpirableInitialPointRangeRelative_CheckedChanged;
            // 
            // textBoxExpirableInitialPointRangeAbsoluteMonth
            // 
            textBoxExpirableInitialPointRangeAbsoluteMonth.BackColor = SystemColors.Window;
            textBoxExpirableInitialPointRangeAbsoluteMonth.Location = new Point(413, 166);
            textBoxExpirableInitialPointRangeAbsoluteMonth.Name = "textBoxExpirableInitialPointRangeAbsoluteMonth";
            textBoxExpirableInitialPointRangeAbsoluteMonth.ReadOnly = true;
            textBoxExpirableInitialPointRangeAbsoluteMonth.Size = new Size(48, 39);
            textBoxExpirableInitialPointRangeAbsoluteMonth.TabIndex = 14;
            textBoxExpirableInitialPointRangeAbsoluteMonth.Text = "3";
            textBoxExpirableInitialPointRangeAbsoluteMonth.TextAlign = HorizontalAlignment.Right;
            textBoxExpirableInitialPointRangeAbsoluteMonth.Click += textBoxExpirableInitialPointRangeAbsoluteMonth_Click;
            textBoxExpirableInitialPointRangeAbsoluteMonth.TextChanged += textBoxExpirableInitialPointRangeAbsoluteMonth_TextChanged;
            textBoxExpirableInitialPointRangeAbsoluteMonth.KeyDown += textBoxExpirableInitialPointRangeAbsoluteMonth_KeyDown;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Yu Gothic UI", 18F);
            label17.Location = new Point(3, 89);
            label17.Margin = new Padding(6, 0, 6, 0);
            label17.Name = "label17";
            label17.Size = new Size(158, 32);
            label17.TabIndex = 3;
            label17.Text = "［有効期限］";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Yu Gothic UI", 18F);
            label16.Location = new Point(315, 39);
            label16.Margin = new Padding(6, 0, 6, 0);
            label16.Name = "label16";
            label16.Size = new Size(86, 32);
            label16.TabIndex = 2;
            label16.Text = "ポイント";
            // 
            // checkBoxExpirableInitialPoint
            // 
            checkBoxExpirableInitialPoint.AutoSize = true;
            checkBoxExpirableInitialPoint.Location = new Point(7, 38);
            checkBoxExpirableInitialPoint.Name = "checkBoxExpirableInitialPoint";
            checkBoxExpirableInitialPoint.Size = new Size(119, 36);
            checkBoxExpirableInitialPoint.TabIndex = 0;
            checkBoxExpirableInitialPoint.Text = "使用する";
            checkBoxExpirableInitialPoint.UseVisualStyleBackColor = true;
            checkBoxExpirableInitialPoint.CheckedChanged += checkBoxExpirableInitialPoint_CheckedChanged;
            // 
            // textBoxExpirableInitialPoint
            // 
            textBoxExpirableInitialPoint.Location = new Point(140, 36);
            textBoxExpirableInitialPoint.Name = "textBoxExpirableInitialPoint";
            textBoxExpirableInitialPoint.Size = new Size(166, 39);
            textBoxExpirableInitialPoint.TabIndex = 1;
            textBoxExpirableInitialPoint.TextChanged += textBoxExpirableInitialPoint_TextChanged;
            textBoxExpirableInitialPoint.KeyPress += textBoxMisc_KeyPress;
            // 
            // comboBoxExpirableInitialPointRangeAbsoluteCalendarType
            // 
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.FormattingEnabled = true;
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.ImeMode = ImeMode.Disable;
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.IntegralHeight = false;
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.Items.AddRange(new object[] { "西暦", "和暦" });
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.Location = new Point(140, 167);
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.MaxDropDownItems = 12;
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.Name = "comboBoxExpirableInitialPointRangeAbsoluteCalendarType";
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.Size = new Size(77, 40);
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.TabIndex = 10;
            comboBoxExpirableInitialPointRangeAbsoluteCalendarType.SelectedIndexChanged += comboBoxExpirableInitialPointRangeAbsoluteCalendarType_SelectedIndexChanged;
            // 
            // comboBoxExpirableInitialPointRangeAbsoluteEra
            // 
            comboBoxExpirableInitialPointRangeAbsoluteEra.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxExpirableInitialPointRangeAbsoluteEra.FormattingEnabled = true;
            comboBoxExpirableInitialPointRangeAbsoluteEra.ImeMode = ImeMode.Disable;
            comboBoxExpirableInitialPointRangeAbsoluteEra.IntegralHeight = false;
            comboBoxExpirableInitialPointRangeAbsoluteEra.Items.AddRange(new object[] { "令和" });
            comboBoxExpirableInitialPointRangeAbsoluteEra.Location = new Point(219, 167);
            comboBoxExpirableInitialPointRangeAbsoluteEra.MaxDropDownItems = 12;
            comboBoxExpirableInitialPointRangeAbsoluteEra.Name = "comboBoxExpirableInitialPointRangeAbsoluteEra";
            comboBoxExpirableInitialPointRangeAbsoluteEra.Size = new Size(87, 40);
            comboBoxExpirableInitialPointRangeAbsoluteEra.TabIndex = 11;
            comboBoxExpirableInitialPointRangeAbsoluteEra.SelectedIndexChanged += comboBoxExpirableInitialPointRangeAbsoluteEra_SelectedIndexChanged;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Yu Gothic UI", 18F);
            label18.Location = new Point(545, 170);
            label18.Margin = new Padding(6, 0, 6, 0);
            label18.Name = "label18";
            label18.Size = new Size(38, 32);
            label18.TabIndex = 17;
            label18.Text = "日";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Yu Gothic UI", 18F);
            label19.Location = new Point(464, 171);
            label19.Margin = new Padding(6, 0, 6, 0);
            label19.Name = "label19";
            label19.Size = new Size(38, 32);
            label19.TabIndex = 15;
            label19.Text = "月";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Yu Gothic UI", 18F);
            label20.Location = new Point(379, 171);
            label20.Margin = new Padding(6, 0, 6, 0);
            label20.Name = "label20";
            label20.Size = new Size(38, 32);
            label20.TabIndex = 13;
            label20.Text = "年";
            // 
            // radioButtonExpirableInitialPointRangeInfinite
            // 
            radioButtonExpirableInitialPointRangeInfinite.AutoSize = true;
            radioButtonExpirableInitialPointRangeInfinite.Location = new Point(6, 212);
            radioButtonExpirableInitialPointRangeInfinite.Name = "radioButtonExpirableInitialPointRangeInfinite";
            radioButtonExpirableInitialPointRangeInfinite.Size = new Size(104, 36);
            radioButtonExpirableInitialPointRangeInfinite.TabIndex = 18;
            radioButtonExpirableInitialPointRangeInfinite.Text = "無期限";
            radioButtonExpirableInitialPointRangeInfinite.UseVisualStyleBackColor = true;
            radioButtonExpirableInitialPointRangeInfinite.CheckedChanged += radioButtonExpirableInitialPointRangeInfinite_CheckedChanged;
            // 
            // textBoxExpirableInitialPointRangeAbsoluteDay
            // 
            textBoxExpirableInitialPointRangeAbsoluteDay.BackColor = SystemColors.Window;
            textBoxExpirableInitialPointRangeAbsoluteDay.Location = new Point(504, 167);
            textBoxExpirableInitialPointRangeAbsoluteDay.Name = "textBoxExpirableInitialPointRangeAbsoluteDay";
            textBoxExpirableInitialPointRangeAbsoluteDay.ReadOnly = true;
            textBoxExpirableInitialPointRangeAbsoluteDay.Size = new Size(40, 39);
            textBoxExpirableInitialPointRangeAbsoluteDay.TabIndex = 16;
            textBoxExpirableInitialPointRangeAbsoluteDay.Text = "1";
            textBoxExpirableInitialPointRangeAbsoluteDay.TextAlign = HorizontalAlignment.Right;
            textBoxExpirableInitialPointRangeAbsoluteDay.Click += textBoxExpirableInitialPointRangeAbsoluteDay_Click;
            textBoxExpirableInitialPointRangeAbsoluteDay.TextChanged += textBoxExpirableInitialPointRangeAbsoluteDay_TextChanged;
            textBoxExpirableInitialPointRangeAbsoluteDay.KeyDown += textBoxExpirableInitialPointRangeAbsoluteDay_KeyDown;
            // 
            // textBoxExpirableInitialPointRangeAbsoluteYear
            // 
            textBoxExpirableInitialPointRangeAbsoluteYear.BackColor = SystemColors.Window;
            textBoxExpirableInitialPointRangeAbsoluteYear.Location = new Point(308, 168);
            textBoxExpirableInitialPointRangeAbsoluteYear.Name = "textBoxExpirableInitialPointRangeAbsoluteYear";
            textBoxExpirableInitialPointRangeAbsoluteYear.ReadOnly = true;
            textBoxExpirableInitialPointRangeAbsoluteYear.Size = new Size(71, 39);
            textBoxExpirableInitialPointRangeAbsoluteYear.TabIndex = 12;
            textBoxExpirableInitialPointRangeAbsoluteYear.Text = "2025";
            textBoxExpirableInitialPointRangeAbsoluteYear.TextAlign = HorizontalAlignment.Right;
            textBoxExpirableInitialPointRangeAbsoluteYear.Click += textBoxExpirableInitialPointRangeAbsoluteYear_Click;
            textBoxExpirableInitialPointRangeAbsoluteYear.TextChanged += textBoxExpirableInitialPointRangeAbsoluteYear_TextChanged;
            textBoxExpirableInitialPointRangeAbsoluteYear.KeyDown += textBoxExpirableInitialPointRangeAbsoluteYear_KeyDown;
            textBoxExpirableInitialPointRangeAbsoluteYear.KeyPress += textBoxMisc_KeyPress;
            // 
            // radioButtonExpirableInitialPointRangeAbsolute
            // 
            radioButtonExpirableInitialPointRangeAbsolute.AutoSize = true;
            radioButtonExpirableInitialPointRangeAbsolute.Location = new Point(6, 168);
            radioButtonExpirableInitialPointRangeAbsolute.Name = "radioButtonExpirableInitialPointRangeAbsolute";
            radioButtonExpirableInitialPointRangeAbsolute.Size = new Size(128, 36);
            radioButtonExpirableInitialPointRangeAbsolute.TabIndex = 9;
            radioButtonExpirableInitialPointRangeAbsolute.Text = "絶対指定";
            radioButtonExpirableInitialPointRangeAbsolute.UseVisualStyleBackColor = true;
            radioButtonExpirableInitialPointRangeAbsolute.CheckedChanged += radioButtonExpirableInitialPointRangeAbsolute_CheckedChanged;
            // 
            // panelChangedExpirableInitialPointRangeAbsoluteCalendarType
            // 
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.BackColor = Color.Red;
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.ForeColor = Color.Red;
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.Location = new Point(136, 163);
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.Name = "panelChangedExpirableInitialPointRangeAbsoluteCalendarType";
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.Size = new Size(84, 48);
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.TabIndex = 16;
            panelChangedExpirableInitialPointRangeAbsoluteCalendarType.Visible = false;
            // 
            // panelChangedExpirableInitialPointRangeAbsoluteEra
            // 
            panelChangedExpirableInitialPointRangeAbsoluteEra.BackColor = Color.Red;
            panelChangedExpirableInitialPointRangeAbsoluteEra.ForeColor = Color.Red;
            panelChangedExpirableInitialPointRangeAbsoluteEra.Location = new Point(218, 163);
            panelChangedExpirableInitialPointRangeAbsoluteEra.Name = "panelChangedExpirableInitialPointRangeAbsoluteEra";
            panelChangedExpirableInitialPointRangeAbsoluteEra.Size = new Size(93, 48);
            panelChangedExpirableInitialPointRangeAbsoluteEra.TabIndex = 17;
            panelChangedExpirableInitialPointRangeAbsoluteEra.Visible = false;
            // 
            // textBoxExpirablePointPreset04
            // 
            textBoxExpirablePointPreset04.Location = new Point(439, 261);
            textBoxExpirablePointPreset04.Name = "textBoxExpirablePointPreset04";
            textBoxExpirablePointPreset04.Size = new Size(136, 39);
            textBoxExpirablePointPreset04.TabIndex = 15;
            textBoxExpirablePointPreset04.Text = "999999";
            textBoxExpirablePointPreset04.TextAlign = HorizontalAlignment.Right;
            textBoxExpirablePointPreset04.TextChanged += textBoxExpirablePointPreset04_TextChanged;
            textBoxExpirablePointPreset04.KeyPress += textBoxExpirablePointPreset_KeyPress;
            // 
            // textBoxExpirablePointPreset03
            // 
            textBoxExpirablePointPreset03.Location = new Point(297, 261);
            textBoxExpirablePointPreset03.Name = "textBoxExpirablePointPreset03";
            textBoxExpirablePointPreset03.Size = new Size(136, 39);
            textBoxExpirablePointPreset03.TabIndex = 14;
            textBoxExpirablePointPreset03.Text = "999999";
            textBoxExpirablePointPreset03.TextAlign = HorizontalAlignment.Right;
            textBoxExpirablePointPreset03.TextChanged += textBoxExpirablePointPreset03_TextChanged;
            textBoxExpirablePointPreset03.KeyPress += textBoxExpirablePointPreset_KeyPress;
            // 
            // textBoxExpirablePointPreset02
            // 
            textBoxExpirablePointPreset02.Location = new Point(155, 261);
            textBoxExpirablePointPreset02.Name = "textBoxExpirablePointPreset02";
            textBoxExpirablePointPreset02.Size = new Size(136, 39);
            textBoxExpirablePointPreset02.TabIndex = 13;
            textBoxExpirablePointPreset02.Text = "999999";
            textBoxExpirablePointPreset02.TextAlign = HorizontalAlignment.Right;
            textBoxExpirablePointPreset02.TextChanged += textBoxExpirablePointPreset02_TextChanged;
            textBoxExpirablePointPreset02.KeyPress += textBoxExpirablePointPreset_KeyPress;
            // 
            // textBoxExpirablePointPreset01
            // 
            textBoxExpirablePointPreset01.Location = new Point(13, 261);
            textBoxExpirablePointPreset01.Name = "textBoxExpirablePointPreset01";
            textBoxExpirablePointPreset01.Size = new Size(136, 39);
            textBoxExpirablePointPreset01.TabIndex = 12;
            textBoxExpirablePointPreset01.Text = "999999";
            textBoxExpirablePointPreset01.TextAlign = HorizontalAlignment.Right;
            textBoxExpirablePointPreset01.TextChanged += textBoxExpirablePointPreset01_TextChanged;
            textBoxExpirablePointPreset01.KeyPress += textBoxExpirablePointPreset_KeyPress;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(13, 226);
            label15.Name = "label15";
            label15.Size = new Size(293, 32);
            label15.TabIndex = 11;
            label15.Text = "期限付ポイント付与プリセット";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(textBoxRegularPointRangeAbsoluteMonth);
            groupBox2.Controls.Add(checkBoxRegularPointRangeRelativeMonth);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(comboBoxRegularPointRangeAbsoluteCalendarType);
            groupBox2.Controls.Add(comboBoxRegularPointRangeAbsoluteEra);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(radioButtonRegularPointRangeInfinite);
            groupBox2.Controls.Add(textBoxRegularPointRangeAbsoluteDay);
            groupBox2.Controls.Add(textBoxRegularPointRangeAbsoluteYear);
            groupBox2.Controls.Add(textBoxRegularPointRangeRelativeMonth);
            groupBox2.Controls.Add(textBoxRegularPointRangeRelativeYear);
            groupBox2.Controls.Add(radioButtonRegularPointRangeAbsolute);
            groupBox2.Controls.Add(radioButtonRegularPointRangeRelative);
            groupBox2.Controls.Add(panelChangedRegularPointRangeAbsoluteCalendarType);
            groupBox2.Controls.Add(panelChangedRegularPointRangeAbsoluteEra);
            groupBox2.Location = new Point(6, 380);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(592, 177);
            groupBox2.TabIndex = 21;
            groupBox2.TabStop = false;
            groupBox2.Text = "通常P有効範囲";
            // 
            // textBoxRegularPointRangeAbsoluteMonth
            // 
            textBoxRegularPointRangeAbsoluteMonth.BackColor = SystemColors.Window;
            textBoxRegularPointRangeAbsoluteMonth.Location = new Point(413, 85);
            textBoxRegularPointRangeAbsoluteMonth.Name = "textBoxRegularPointRangeAbsoluteMonth";
            textBoxRegularPointRangeAbsoluteMonth.ReadOnly = true;
            textBoxRegularPointRangeAbsoluteMonth.Size = new Size(48, 39);
            textBoxRegularPointRangeAbsoluteMonth.TabIndex = 11;
            textBoxRegularPointRangeAbsoluteMonth.Text = "3";
            textBoxRegularPointRangeAbsoluteMonth.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointRangeAbsoluteMonth.Click += textBoxRegularPointRangeAbsoluteMonth_Click;
            textBoxRegularPointRangeAbsoluteMonth.TextChanged += textBoxRegularPointRangeAbsoluteMonth_TextChanged;
            textBoxRegularPointRangeAbsoluteMonth.KeyDown += textBoxRegularPointRangeAbsoluteMonth_KeyDown;
            // 
            // checkBoxRegularPointRangeRelativeMonth
            // 
            checkBoxRegularPointRangeRelativeMonth.AutoSize = true;
            checkBoxRegularPointRangeRelativeMonth.Checked = true;
            checkBoxRegularPointRangeRelativeMonth.CheckState = CheckState.Checked;
            checkBoxRegularPointRangeRelativeMonth.Location = new Point(404, 39);
            checkBoxRegularPointRangeRelativeMonth.Name = "checkBoxRegularPointRangeRelativeMonth";
            checkBoxRegularPointRangeRelativeMonth.Size = new Size(81, 36);
            checkBoxRegularPointRangeRelativeMonth.TabIndex = 5;
            checkBoxRegularPointRangeRelativeMonth.Text = "月初";
            checkBoxRegularPointRangeRelativeMonth.UseVisualStyleBackColor = true;
            checkBoxRegularPointRangeRelativeMonth.CheckedChanged += checkBoxRegularPointRangeRelativeMonth_CheckedChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Yu Gothic UI", 18F);
            label10.Location = new Point(303, 40);
            label10.Margin = new Padding(6, 0, 6, 0);
            label10.Name = "label10";
            label10.Size = new Size(78, 32);
            label10.TabIndex = 4;
            label10.Text = "ヶ月前";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Yu Gothic UI", 18F);
            label11.Location = new Point(204, 40);
            label11.Margin = new Padding(6, 0, 6, 0);
            label11.Name = "label11";
            label11.Size = new Size(38, 32);
            label11.TabIndex = 2;
            label11.Text = "年";
            // 
            // comboBoxRegularPointRangeAbsoluteCalendarType
            // 
            comboBoxRegularPointRangeAbsoluteCalendarType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRegularPointRangeAbsoluteCalendarType.FormattingEnabled = true;
            comboBoxRegularPointRangeAbsoluteCalendarType.ImeMode = ImeMode.Disable;
            comboBoxRegularPointRangeAbsoluteCalendarType.IntegralHeight = false;
            comboBoxRegularPointRangeAbsoluteCalendarType.Items.AddRange(new object[] { "西暦", "和暦" });
            comboBoxRegularPointRangeAbsoluteCalendarType.Location = new Point(140, 86);
            comboBoxRegularPointRangeAbsoluteCalendarType.MaxDropDownItems = 12;
            comboBoxRegularPointRangeAbsoluteCalendarType.Name = "comboBoxRegularPointRangeAbsoluteCalendarType";
            comboBoxRegularPointRangeAbsoluteCalendarType.Size = new Size(77, 40);
            comboBoxRegularPointRangeAbsoluteCalendarType.TabIndex = 7;
            comboBoxRegularPointRangeAbsoluteCalendarType.SelectedIndexChanged += comboBoxRegularPointRangeAbsoluteCalendarType_SelectedIndexChanged;
            // 
            // comboBoxRegularPointRangeAbsoluteEra
            // 
            comboBoxRegularPointRangeAbsoluteEra.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRegularPointRangeAbsoluteEra.FormattingEnabled = true;
            comboBoxRegularPointRangeAbsoluteEra.ImeMode = ImeMode.Disable;
            comboBoxRegularPointRangeAbsoluteEra.IntegralHeight = false;
            comboBoxRegularPointRangeAbsoluteEra.Items.AddRange(new object[] { "平成", "令和" });
            comboBoxRegularPointRangeAbsoluteEra.Location = new Point(219, 86);
            comboBoxRegularPointRangeAbsoluteEra.MaxDropDownItems = 12;
            comboBoxRegularPointRangeAbsoluteEra.Name = "comboBoxRegularPointRangeAbsoluteEra";
            comboBoxRegularPointRangeAbsoluteEra.Size = new Size(87, 40);
            comboBoxRegularPointRangeAbsoluteEra.TabIndex = 8;
            comboBoxRegularPointRangeAbsoluteEra.SelectedIndexChanged += comboBoxRegularPointRangeAbsoluteEra_SelectedIndexChanged;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Yu Gothic UI", 18F);
            label12.Location = new Point(545, 89);
            label12.Margin = new Padding(6, 0, 6, 0);
            label12.Name = "label12";
            label12.Size = new Size(38, 32);
            label12.TabIndex = 14;
            label12.Text = "日";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Yu Gothic UI", 18F);
            label13.Location = new Point(464, 90);
            label13.Margin = new Padding(6, 0, 6, 0);
            label13.Name = "label13";
            label13.Size = new Size(38, 32);
            label13.TabIndex = 12;
            label13.Text = "月";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Yu Gothic UI", 18F);
            label14.Location = new Point(379, 90);
            label14.Margin = new Padding(6, 0, 6, 0);
            label14.Name = "label14";
            label14.Size = new Size(38, 32);
            label14.TabIndex = 10;
            label14.Text = "年";
            // 
            // radioButtonRegularPointRangeInfinite
            // 
            radioButtonRegularPointRangeInfinite.AutoSize = true;
            radioButtonRegularPointRangeInfinite.Location = new Point(6, 131);
            radioButtonRegularPointRangeInfinite.Name = "radioButtonRegularPointRangeInfinite";
            radioButtonRegularPointRangeInfinite.Size = new Size(104, 36);
            radioButtonRegularPointRangeInfinite.TabIndex = 15;
            radioButtonRegularPointRangeInfinite.Text = "無制限";
            radioButtonRegularPointRangeInfinite.UseVisualStyleBackColor = true;
            radioButtonRegularPointRangeInfinite.CheckedChanged += radioButtonRegularPointRangeInfinite_CheckedChanged;
            // 
            // textBoxRegularPointRangeAbsoluteDay
            // 
            textBoxRegularPointRangeAbsoluteDay.BackColor = SystemColors.Window;
            textBoxRegularPointRangeAbsoluteDay.Location = new Point(504, 86);
            textBoxRegularPointRangeAbsoluteDay.Name = "textBoxRegularPointRangeAbsoluteDay";
            textBoxRegularPointRangeAbsoluteDay.ReadOnly = true;
            textBoxRegularPointRangeAbsoluteDay.Size = new Size(40, 39);
            textBoxRegularPointRangeAbsoluteDay.TabIndex = 13;
            textBoxRegularPointRangeAbsoluteDay.Text = "1";
            textBoxRegularPointRangeAbsoluteDay.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointRangeAbsoluteDay.Click += textBoxRegularPointRangeAbsoluteDay_Click;
            textBoxRegularPointRangeAbsoluteDay.TextChanged += textBoxRegularPointRangeAbsoluteDay_TextChanged;
            textBoxRegularPointRangeAbsoluteDay.KeyDown += textBoxRegularPointRangeAbsoluteDay_KeyDown;
            // 
            // textBoxRegularPointRangeAbsoluteYear
            // 
            textBoxRegularPointRangeAbsoluteYear.BackColor = SystemColors.Window;
            textBoxRegularPointRangeAbsoluteYear.Location = new Point(308, 87);
            textBoxRegularPointRangeAbsoluteYear.Name = "textBoxRegularPointRangeAbsoluteYear";
            textBoxRegularPointRangeAbsoluteYear.ReadOnly = true;
            textBoxRegularPointRangeAbsoluteYear.Size = new Size(71, 39);
            textBoxRegularPointRangeAbsoluteYear.TabIndex = 9;
            textBoxRegularPointRangeAbsoluteYear.Text = "2025";
            textBoxRegularPointRangeAbsoluteYear.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointRangeAbsoluteYear.Click += textBoxRegularPointRangeAbsoluteYear_Click;
            textBoxRegularPointRangeAbsoluteYear.TextChanged += textBoxRegularPointRangeAbsoluteYear_TextChanged;
            textBoxRegularPointRangeAbsoluteYear.KeyDown += textBoxRegularPointRangeAbsoluteYear_KeyDown;
            textBoxRegularPointRangeAbsoluteYear.KeyPress += textBoxMisc_KeyPress;
            // 
            // textBoxRegularPointRangeRelativeMonth
            // 
            textBoxRegularPointRangeRelativeMonth.BackColor = SystemColors.Window;
            textBoxRegularPointRangeRelativeMonth.Location = new Point(243, 37);
            textBoxRegularPointRangeRelativeMonth.Name = "textBoxRegularPointRangeRelativeMonth";
            textBoxRegularPointRangeRelativeMonth.ReadOnly = true;
            textBoxRegularPointRangeRelativeMonth.Size = new Size(58, 39);
            textBoxRegularPointRangeRelativeMonth.TabIndex = 3;
            textBoxRegularPointRangeRelativeMonth.Text = "0";
            textBoxRegularPointRangeRelativeMonth.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointRangeRelativeMonth.Click += textBoxRegularPointRangeRelativeMonth_Click;
            textBoxRegularPointRangeRelativeMonth.TextChanged += textBoxRegularPointRangeRelativeMonth_TextChanged;
            textBoxRegularPointRangeRelativeMonth.KeyDown += textBoxRegularPointRangeRelativeMonth_KeyDown;
            // 
            // textBoxRegularPointRangeRelativeYear
            // 
            textBoxRegularPointRangeRelativeYear.BackColor = SystemColors.Window;
            textBoxRegularPointRangeRelativeYear.Location = new Point(142, 37);
            textBoxRegularPointRangeRelativeYear.Name = "textBoxRegularPointRangeRelativeYear";
            textBoxRegularPointRangeRelativeYear.ReadOnly = true;
            textBoxRegularPointRangeRelativeYear.Size = new Size(61, 39);
            textBoxRegularPointRangeRelativeYear.TabIndex = 1;
            textBoxRegularPointRangeRelativeYear.Text = "1";
            textBoxRegularPointRangeRelativeYear.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointRangeRelativeYear.Click += textBoxRegularPointRangeRelativeYear_Click;
            textBoxRegularPointRangeRelativeYear.TextChanged += textBoxRegularPointRangeRelativeYear_TextChanged;
            textBoxRegularPointRangeRelativeYear.KeyDown += textBoxRegularPointRangeRelativeYear_KeyDown;
            // 
            // radioButtonRegularPointRangeAbsolute
            // 
            radioButtonRegularPointRangeAbsolute.AutoSize = true;
            radioButtonRegularPointRangeAbsolute.Location = new Point(6, 87);
            radioButtonRegularPointRangeAbsolute.Name = "radioButtonRegularPointRangeAbsolute";
            radioButtonRegularPointRangeAbsolute.Size = new Size(128, 36);
            radioButtonRegularPointRangeAbsolute.TabIndex = 6;
            radioButtonRegularPointRangeAbsolute.Text = "絶対指定";
            radioButtonRegularPointRangeAbsolute.UseVisualStyleBackColor = true;
            radioButtonRegularPointRangeAbsolute.CheckedChanged += radioButtonRegularPointRangeAbsolute_CheckedChanged;
            // 
            // radioButtonRegularPointRangeRelative
            // 
            radioButtonRegularPointRangeRelative.AutoSize = true;
            radioButtonRegularPointRangeRelative.Checked = true;
            radioButtonRegularPointRangeRelative.Location = new Point(6, 38);
            radioButtonRegularPointRangeRelative.Name = "radioButtonRegularPointRangeRelative";
            radioButtonRegularPointRangeRelative.Size = new Size(128, 36);
            radioButtonRegularPointRangeRelative.TabIndex = 0;
            radioButtonRegularPointRangeRelative.TabStop = true;
            radioButtonRegularPointRangeRelative.Text = "相対指定";
            radioButtonRegularPointRangeRelative.UseVisualStyleBackColor = true;
            radioButtonRegularPointRangeRelative.CheckedChanged += radioButtonRegularPointRangeRelative_CheckedChanged;
            // 
            // panelChangedRegularPointRangeAbsoluteCalendarType
            // 
            panelChangedRegularPointRangeAbsoluteCalendarType.BackColor = Color.Red;
            panelChangedRegularPointRangeAbsoluteCalendarType.ForeColor = Color.Red;
            panelChangedRegularPointRangeAbsoluteCalendarType.Location = new Point(135, 82);
            panelChangedRegularPointRangeAbsoluteCalendarType.Name = "panelChangedRegularPointRangeAbsoluteCalendarType";
            panelChangedRegularPointRangeAbsoluteCalendarType.Size = new Size(84, 48);
            panelChangedRegularPointRangeAbsoluteCalendarType.TabIndex = 16;
            panelChangedRegularPointRangeAbsoluteCalendarType.Visible = false;
            // 
            // panelChangedRegularPointRangeAbsoluteEra
            // 
            panelChangedRegularPointRangeAbsoluteEra.BackColor = Color.Red;
            panelChangedRegularPointRangeAbsoluteEra.ForeColor = Color.Red;
            panelChangedRegularPointRangeAbsoluteEra.Location = new Point(217, 82);
            panelChangedRegularPointRangeAbsoluteEra.Name = "panelChangedRegularPointRangeAbsoluteEra";
            panelChangedRegularPointRangeAbsoluteEra.Size = new Size(93, 48);
            panelChangedRegularPointRangeAbsoluteEra.TabIndex = 17;
            panelChangedRegularPointRangeAbsoluteEra.Visible = false;
            // 
            // textBoxConsumePointPreset04
            // 
            textBoxConsumePointPreset04.Location = new Point(439, 338);
            textBoxConsumePointPreset04.Name = "textBoxConsumePointPreset04";
            textBoxConsumePointPreset04.Size = new Size(136, 39);
            textBoxConsumePointPreset04.TabIndex = 20;
            textBoxConsumePointPreset04.Text = "999999";
            textBoxConsumePointPreset04.TextAlign = HorizontalAlignment.Right;
            textBoxConsumePointPreset04.TextChanged += textBoxConsumePointPreset04_TextChanged;
            textBoxConsumePointPreset04.KeyPress += textBoxConsumePointPreset_KeyPress;
            // 
            // textBoxConsumePointPreset03
            // 
            textBoxConsumePointPreset03.Location = new Point(297, 338);
            textBoxConsumePointPreset03.Name = "textBoxConsumePointPreset03";
            textBoxConsumePointPreset03.Size = new Size(136, 39);
            textBoxConsumePointPreset03.TabIndex = 19;
            textBoxConsumePointPreset03.Text = "999999";
            textBoxConsumePointPreset03.TextAlign = HorizontalAlignment.Right;
            textBoxConsumePointPreset03.TextChanged += textBoxConsumePointPreset03_TextChanged;
            textBoxConsumePointPreset03.KeyPress += textBoxConsumePointPreset_KeyPress;
            // 
            // textBoxConsumePointPreset02
            // 
            textBoxConsumePointPreset02.Location = new Point(155, 338);
            textBoxConsumePointPreset02.Name = "textBoxConsumePointPreset02";
            textBoxConsumePointPreset02.Size = new Size(136, 39);
            textBoxConsumePointPreset02.TabIndex = 18;
            textBoxConsumePointPreset02.Text = "999999";
            textBoxConsumePointPreset02.TextAlign = HorizontalAlignment.Right;
            textBoxConsumePointPreset02.TextChanged += textBoxConsumePointPreset02_TextChanged;
            textBoxConsumePointPreset02.KeyPress += textBoxConsumePointPreset_KeyPress;
            // 
            // textBoxConsumePointPreset01
            // 
            textBoxConsumePointPreset01.Location = new Point(13, 338);
            textBoxConsumePointPreset01.Name = "textBoxConsumePointPreset01";
            textBoxConsumePointPreset01.Size = new Size(136, 39);
            textBoxConsumePointPreset01.TabIndex = 17;
            textBoxConsumePointPreset01.Text = "999999";
            textBoxConsumePointPreset01.TextAlign = HorizontalAlignment.Right;
            textBoxConsumePointPreset01.TextChanged += textBoxConsumePointPreset01_TextChanged;
            textBoxConsumePointPreset01.KeyPress += textBoxConsumePointPreset_KeyPress;
            // 
            // textBoxRegularPointPreset04
            // 
            textBoxRegularPointPreset04.Location = new Point(439, 184);
            textBoxRegularPointPreset04.Name = "textBoxRegularPointPreset04";
            textBoxRegularPointPreset04.Size = new Size(136, 39);
            textBoxRegularPointPreset04.TabIndex = 10;
            textBoxRegularPointPreset04.Text = "999999";
            textBoxRegularPointPreset04.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointPreset04.TextChanged += textBoxRegularPointPreset04_TextChanged;
            textBoxRegularPointPreset04.KeyPress += textBoxRegularPointPreset_KeyPress;
            // 
            // textBoxRegularPointPreset03
            // 
            textBoxRegularPointPreset03.Location = new Point(297, 184);
            textBoxRegularPointPreset03.Name = "textBoxRegularPointPreset03";
            textBoxRegularPointPreset03.Size = new Size(136, 39);
            textBoxRegularPointPreset03.TabIndex = 9;
            textBoxRegularPointPreset03.Text = "999999";
            textBoxRegularPointPreset03.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointPreset03.TextChanged += textBoxRegularPointPreset03_TextChanged;
            textBoxRegularPointPreset03.KeyPress += textBoxRegularPointPreset_KeyPress;
            // 
            // textBoxRegularPointPreset02
            // 
            textBoxRegularPointPreset02.Location = new Point(155, 184);
            textBoxRegularPointPreset02.Name = "textBoxRegularPointPreset02";
            textBoxRegularPointPreset02.Size = new Size(136, 39);
            textBoxRegularPointPreset02.TabIndex = 8;
            textBoxRegularPointPreset02.Text = "999999";
            textBoxRegularPointPreset02.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointPreset02.TextChanged += textBoxRegularPointPreset02_TextChanged;
            textBoxRegularPointPreset02.KeyPress += textBoxRegularPointPreset_KeyPress;
            // 
            // textBoxRegularPointPreset01
            // 
            textBoxRegularPointPreset01.Location = new Point(13, 184);
            textBoxRegularPointPreset01.Name = "textBoxRegularPointPreset01";
            textBoxRegularPointPreset01.Size = new Size(136, 39);
            textBoxRegularPointPreset01.TabIndex = 7;
            textBoxRegularPointPreset01.Text = "999999";
            textBoxRegularPointPreset01.TextAlign = HorizontalAlignment.Right;
            textBoxRegularPointPreset01.TextChanged += textBoxRegularPointPreset01_TextChanged;
            textBoxRegularPointPreset01.KeyPress += textBoxRegularPointPreset_KeyPress;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(13, 303);
            label9.Name = "label9";
            label9.Size = new Size(221, 32);
            label9.TabIndex = 16;
            label9.Text = "消費ポイントプリセット";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(13, 149);
            label8.Name = "label8";
            label8.Size = new Size(269, 32);
            label8.TabIndex = 6;
            label8.Text = "通常ポイント付与プリセット";
            // 
            // panel2
            // 
            panel2.Controls.Add(rBInputAutoOpenOFF);
            panel2.Controls.Add(rBInputAutoOpenON);
            panel2.Location = new Point(241, 69);
            panel2.Name = "panel2";
            panel2.Size = new Size(160, 41);
            panel2.TabIndex = 3;
            // 
            // rBInputAutoOpenOFF
            // 
            rBInputAutoOpenOFF.AutoSize = true;
            rBInputAutoOpenOFF.Location = new Point(77, 3);
            rBInputAutoOpenOFF.Name = "rBInputAutoOpenOFF";
            rBInputAutoOpenOFF.Size = new Size(74, 36);
            rBInputAutoOpenOFF.TabIndex = 1;
            rBInputAutoOpenOFF.TabStop = true;
            rBInputAutoOpenOFF.Text = "OFF";
            rBInputAutoOpenOFF.UseVisualStyleBackColor = true;
            // 
            // rBInputAutoOpenON
            // 
            rBInputAutoOpenON.AutoSize = true;
            rBInputAutoOpenON.Location = new Point(3, 3);
            rBInputAutoOpenON.Name = "rBInputAutoOpenON";
            rBInputAutoOpenON.Size = new Size(68, 36);
            rBInputAutoOpenON.TabIndex = 0;
            rBInputAutoOpenON.TabStop = true;
            rBInputAutoOpenON.Text = "ON";
            rBInputAutoOpenON.UseVisualStyleBackColor = true;
            rBInputAutoOpenON.CheckedChanged += rBInputAutoOpenON_CheckedChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(rBPointOFF);
            panel1.Controls.Add(rBPointON);
            panel1.Location = new Point(241, 29);
            panel1.Name = "panel1";
            panel1.Size = new Size(160, 41);
            panel1.TabIndex = 2;
            // 
            // rBPointOFF
            // 
            rBPointOFF.AutoSize = true;
            rBPointOFF.Location = new Point(77, 3);
            rBPointOFF.Name = "rBPointOFF";
            rBPointOFF.Size = new Size(74, 36);
            rBPointOFF.TabIndex = 1;
            rBPointOFF.TabStop = true;
            rBPointOFF.Text = "OFF";
            rBPointOFF.UseVisualStyleBackColor = true;
            // 
            // rBPointON
            // 
            rBPointON.AutoSize = true;
            rBPointON.Location = new Point(3, 3);
            rBPointON.Name = "rBPointON";
            rBPointON.Size = new Size(68, 36);
            rBPointON.TabIndex = 0;
            rBPointON.TabStop = true;
            rBPointON.Text = "ON";
            rBPointON.UseVisualStyleBackColor = true;
            rBPointON.CheckedChanged += rBPointON_CheckedChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(13, 74);
            label7.Name = "label7";
            label7.Size = new Size(206, 32);
            label7.TabIndex = 1;
            label7.Text = "入力画面自動表示";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(13, 34);
            label6.Name = "label6";
            label6.Size = new Size(110, 32);
            label6.TabIndex = 0;
            label6.Text = "入力画面";
            // 
            // panel3
            // 
            panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel3.AutoScroll = true;
            panel3.Controls.Add(numericUpDownLock);
            panel3.Controls.Add(panelChangednumericUpDownLock);
            panel3.Controls.Add(comboBoxWelcomeVisitNumberPeroid);
            panel3.Controls.Add(panelChangedWelcomeVisitNumberPeroid);
            panel3.Controls.Add(textBoxFiscalStartMonth);
            panel3.Controls.Add(buttonDBClear);
            panel3.Controls.Add(groupBox1);
            panel3.Controls.Add(button_ClearMembership);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(label5);
            panel3.Controls.Add(label2);
            panel3.Controls.Add(label4);
            panel3.Location = new Point(12, 60);
            panel3.Name = "panel3";
            panel3.Size = new Size(728, 364);
            panel3.TabIndex = 0;
            // 
            // panelChangednumericUpDownLock
            // 
            panelChangednumericUpDownLock.BackColor = Color.Red;
            panelChangednumericUpDownLock.ForeColor = Color.Red;
            panelChangednumericUpDownLock.Location = new Point(345, 4);
            panelChangednumericUpDownLock.Name = "panelChangednumericUpDownLock";
            panelChangednumericUpDownLock.Size = new Size(128, 48);
            panelChangednumericUpDownLock.TabIndex = 12;
            panelChangednumericUpDownLock.Visible = false;
            // 
            // panelChangedWelcomeVisitNumberPeroid
            // 
            panelChangedWelcomeVisitNumberPeroid.BackColor = Color.Red;
            panelChangedWelcomeVisitNumberPeroid.ForeColor = Color.Red;
            panelChangedWelcomeVisitNumberPeroid.Location = new Point(188, 106);
            panelChangedWelcomeVisitNumberPeroid.Name = "panelChangedWelcomeVisitNumberPeroid";
            panelChangedWelcomeVisitNumberPeroid.Size = new Size(286, 48);
            panelChangedWelcomeVisitNumberPeroid.TabIndex = 11;
            panelChangedWelcomeVisitNumberPeroid.Visible = false;
            // 
            // textBoxFiscalStartMonth
            // 
            textBoxFiscalStartMonth.BackColor = SystemColors.Window;
            textBoxFiscalStartMonth.Location = new Point(349, 64);
            textBoxFiscalStartMonth.Name = "textBoxFiscalStartMonth";
            textBoxFiscalStartMonth.ReadOnly = true;
            textBoxFiscalStartMonth.Size = new Size(120, 39);
            textBoxFiscalStartMonth.TabIndex = 5;
            textBoxFiscalStartMonth.Click += textBoxFiscalStartMonth_Click;
            textBoxFiscalStartMonth.TextChanged += textBoxFiscalStartMonth_TextChanged;
            textBoxFiscalStartMonth.KeyDown += textBoxFiscalStartMonth_KeyDown;
            // 
            // FormMiscSettings
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(752, 495);
            Controls.Add(panel3);

            Controls.Add(buttonOK);
            Controls.Add(buttonMenu);
            Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormMiscSettings";
            Text = "アプリケーション設定";
            FormClosed += FormMiscSettings_FormClosed;
            Load += FormMiscSettings_Load;
            ((System.ComponentModel.ISupportInitialize)numericUpDownLock).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private Button buttonMenu;
        private Button buttonDBClear;
        private Label label2;
        private NumericUpDown numericUpDownLock;
        private Label label1;
        private Button buttonOK;
        private Button button_ClearMembership;
        private Label label3;
        private ComboBox comboBoxPointPeroid;
        private Label label4;
        private Label label5;
        private ComboBox comboBoxWelcomeVisitNumberPeroid;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private CheckBox checkBoxExpirableInitialPointRangeRelativeMonth;
        private Label label21;
        private Label label22;
        private TextBox textBoxExpirableInitialPointRangeRelativeMonth;
        private TextBox textBoxExpirableInitialPointRangeRelativeYear;
        private RadioButton radioButtonExpirableInitialPointRangeRelative;
        private TextBox textBoxExpirableInitialPointRangeAbsoluteMonth;
        private Label label17;
        private Label label16;
        private CheckBox checkBoxExpirableInitialPoint;
        private TextBox textBoxExpirableInitialPoint;
        private ComboBox comboBoxExpirableInitialPointRangeAbsoluteCalendarType;
        private ComboBox comboBoxExpirableInitialPointRangeAbsoluteEra;
        private Label label18;
        private Label label19;
        private Label label20;
        private RadioButton radioButtonExpirableInitialPointRangeInfinite;
        private TextBox textBoxExpirableInitialPointRangeAbsoluteDay;
        private TextBox textBoxExpirableInitialPointRangeAbsoluteYear;
        private RadioButton radioButtonExpirableInitialPointRangeAbsolute;
        private Panel panelChangedExpirableInitialPointRangeAbsoluteCalendarType;
        private Panel panelChangedExpirableInitialPointRangeAbsoluteEra;
        private TextBox textBoxExpirablePointPreset04;
        private TextBox textBoxExpirablePointPreset03;
        private TextBox textBoxExpirablePointPreset02;
        private TextBox textBoxExpirablePointPreset01;
        private Label label15;
        private GroupBox groupBox2;
        private TextBox textBoxRegularPointRangeAbsoluteMonth;
        private CheckBox checkBoxRegularPointRangeRelativeMonth;
        private Label label10;
        private Label label11;
        private ComboBox comboBoxRegularPointRangeAbsoluteCalendarType;
        private ComboBox comboBoxRegularPointRangeAbsoluteEra;
        private Label label12;
        private Label label13;
        private Label label14;
        private RadioButton radioButtonRegularPointRangeInfinite;
        private TextBox textBoxRegularPointRangeAbsoluteDay;
        private TextBox textBoxRegularPointRangeAbsoluteYear;
        private TextBox textBoxRegularPointRangeRelativeMonth;
        private TextBox textBoxRegularPointRangeRelativeYear;
        private RadioButton radioButtonRegularPointRangeAbsolute;
        private RadioButton radioButtonRegularPointRangeRelative;
        private Panel panelChangedRegularPointRangeAbsoluteCalendarType;
        private Panel panelChangedRegularPointRangeAbsoluteEra;
        private TextBox textBoxConsumePointPreset04;
        private TextBox textBoxConsumePointPreset03;
        private TextBox textBoxConsumePointPreset02;
        private TextBox textBoxConsumePointPreset01;
        private TextBox textBoxRegularPointPreset04;
        private TextBox textBoxRegularPointPreset03;
        private TextBox textBoxRegularPointPreset02;
        private TextBox textBoxRegularPointPreset01;
        private Label label9;
        private Label label8;
        private Panel panel2;
        private RadioButton rBInputAutoOpenOFF;
        private RadioButton rBInputAutoOpenON;
        private Panel panel1;
        private RadioButton rBPointOFF;
        private RadioButton rBPointON;
        private Label label7;
        private Label label6;
        private Panel panel3;
        private Panel panelChangednumericUpDownLock;
        private Panel panelChangedWelcomeVisitNumberPeroid;
        private TextBox textBoxFiscalStartMonth;
    }
}

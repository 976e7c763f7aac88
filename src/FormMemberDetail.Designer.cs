namespace SolmeLor
{
    partial class FormMemberDetail
    {
        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            buttonApply = new Button();
            buttonDeleteMember = new Button();
            label14 = new Label();
            tabControl = new TabControl();
            tabPage3 = new TabPage();
            dataGridViewMemberVisit = new UI.TouchScrollDataGridView();
            dateTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            Biko = new DataGridViewTextBoxColumn();
            visitBindingSource = new BindingSource(components);
            tabPage2 = new TabPage();
            panel13 = new Panel();
            dataGridViewPointHist = new UI.TouchScrollDataGridView();
            issueDateTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            MembershipId = new DataGridViewTextBoxColumn();
            subjectDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bikoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            grantPointsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            consumePointsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            expiryDateTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ChangedBy = new DataGridViewTextBoxColumn();
            Id = new DataGridViewTextBoxColumn();
            RemainingPoints = new DataGridViewTextBoxColumn();
            cardFelicePointBindingSource = new BindingSource(components);
            panel12 = new Panel();
            label22 = new Label();
            label23 = new Label();
            dateTimePickerTail = new DateTimePicker();
            dateTimePickerHead = new DateTimePicker();
            tabPage4 = new TabPage();
            panelPointTotal = new Panel();
            label24 = new Label();
            labelPointsCarryOver = new Label();
            label26 = new Label();
            comboBoxFiscalYear = new ComboBox();
            label27 = new Label();
            labelPointsRemains = new Label();
            label29 = new Label();
            labelPointsExpiry = new Label();
            label31 = new Label();
            labelPointsConsume = new Label();
            label33 = new Label();
            labelPointsGrant = new Label();
            label35 = new Label();
            label36 = new Label();
            label37 = new Label();
            label38 = new Label();
            label39 = new Label();
            tabPage1 = new TabPage();
            flowLayoutPanel1 = new CustomFlowLayoutPanel();
            panel1 = new Panel();
            labelMemberId = new Label();
            label1 = new Label();
            numericUpDownRank = new NumericUpDown();
            panelChangednumericUpDownRank = new Panel();
            panel2 = new Panel();
            buttonFeliCaRealloc = new Button();
            labelCardIdBuffer = new Label();
            label21 = new Label();
            panel3 = new Panel();
            label63 = new Label();
            label3 = new Label();
            textBoxNameRubi = new TextBox();
            label2 = new Label();
            textBoxNameKanji = new TextBox();
            panel4 = new Panel();
            label28 = new Label();
            textBoxPhoneNumber = new TextBox();
            label4 = new Label();
            panel5 = new Panel();
            label13 = new Label();
            textBoxEmail = new TextBox();
            panel6 = new Panel();
            label64 = new Label();
            textBoxPostalCode = new TextBox();
            buttonPostalToAddress = new Button();
            textBoxResidence = new TextBox();
            label5 = new Label();
            panel7 = new Panel();
            textBoxDay = new TextBox();
            comboBoxCalendarType = new ComboBox();
            textBoxMonth = new TextBox();
            comboBoxEra = new ComboBox();
            textBoxYear = new TextBox();
            label12 = new Label();
            label10 = new Label();
            label9 = new Label();
            label7 = new Label();
            panelChangedBirthdayCalendarType = new Panel();
            panelChangedBirthdayEra = new Panel();
            panel8 = new Panel();
            label11 = new Label();
            panelGender = new Panel();
            radioButtonWoman = new RadioButton();
            radioButtonMan = new RadioButton();
            radioButtonOthers = new RadioButton();
            panel9 = new Panel();
            textBoxJoinDay = new TextBox();
            textBoxJoinMonth = new TextBox();
            textBoxJoinYear = new TextBox();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            panel15 = new Panel();
            textBoxDayFamily01 = new TextBox();
            textBoxMonthFamily01 = new TextBox();
            comboBoxCalendarTypeFamily01 = new ComboBox();
            comboBoxEraFamily01 = new ComboBox();
            comboBoxRelationshipFamily01 = new ComboBox();
            label44 = new Label();
            panelGenderFamily01 = new Panel();
            radioButtonWomanFamily01 = new RadioButton();
            radioButtonManFamily01 = new RadioButton();
            radioButtonOthersFamily01 = new RadioButton();
            label43 = new Label();
            textBoxYearFamily01 = new TextBox();
            label34 = new Label();
            label40 = new Label();
            label41 = new Label();
            label42 = new Label();
            label32 = new Label();
            textBoxNameRubiFamily01 = new TextBox();
            label30 = new Label();
            label25 = new Label();
            textBoxNameKanjiFamily01 = new TextBox();
            panelChangedBirthdayCalendarTypeFamily01 = new Panel();
            panelChangedBirthdayEraFamily01 = new Panel();
            panelChangedRelationshipFamily01 = new Panel();
            panel17 = new Panel();
            textBoxDayFamily02 = new TextBox();
            textBoxMonthFamily02 = new TextBox();
            comboBoxCalendarTypeFamily02 = new ComboBox();
            comboBoxEraFamily02 = new ComboBox();
            comboBoxRelationshipFamily02 = new ComboBox();
            label45 = new Label();
            panelGenderFamily02 = new Panel();
            radioButtonWomanFamily02 = new RadioButton();
            radioButtonManFamily02 = new RadioButton();
            radioButtonOthersFamily02 = new RadioButton();
            label46 = new Label();
            textBoxYearFamily02 = new TextBox();
            label47 = new Label();
            label48 = new Label();
            label49 = new Label();
            label50 = new Label();
            label51 = new Label();
            textBoxNameRubiFamily02 = new TextBox();
            label52 = new Label();
            label53 = new Label();
            textBoxNameKanjiFamily02 = new TextBox();
            panelChangedBirthdayCalendarTypeFamily02 = new Panel();
            panelChangedBirthdayEraFamily02 = new Panel();
            panelChangedRelationshipFamily02 = new Panel();
            panel19 = new Panel();
            textBoxDayFamily03 = new TextBox();
            textBoxMonthFamily03 = new TextBox();
            comboBoxCalendarTypeFamily03 = new ComboBox();
            comboBoxEraFamily03 = new ComboBox();
            comboBoxRelationshipFamily03 = new ComboBox();
            label54 = new Label();
            panelGenderFamily03 = new Panel();
            radioButtonWomanFamily03 = new RadioButton();
            radioButtonManFamily03 = new RadioButton();
            radioButtonOthersFamily03 = new RadioButton();
            label55 = new Label();
            textBoxYearFamily03 = new TextBox();
            label56 = new Label();
            label57 = new Label();
            label58 = new Label();
            label59 = new Label();
            label60 = new Label();
            textBoxNameRubiFamily03 = new TextBox();
            label61 = new Label();
            label62 = new Label();
            textBoxNameKanjiFamily03 = new TextBox();
            panelChangedBirthdayCalendarTypeFamily03 = new Panel();
            panelChangedBirthdayEraFamily03 = new Panel();
            panelChangedRelationshipFamily03 = new Panel();
            panel10 = new Panel();
            textBoxBiko = new TextBox();
            label6 = new Label();
            panel11 = new Panel();
            labelUpdateDateTime = new Label();
            label19 = new Label();
            label8 = new Label();
            labelVisitNumber = new Label();
            buttonBack = new Button();
            label20 = new Label();
            labelTotalPoints = new Label();
            timerScrolldataGridViewMemberVisit = new System.Windows.Forms.Timer(components);
            timerScrolldataGridViewPointHist = new System.Windows.Forms.Timer(components);
            tabControl.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewMemberVisit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)visitBindingSource).BeginInit();
            tabPage2.SuspendLayout();
            panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewPointHist).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cardFelicePointBindingSource).BeginInit();
            panel12.SuspendLayout();
            tabPage4.SuspendLayout();
            panelPointTotal.SuspendLayout();
            tabPage1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownRank).BeginInit();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel8.SuspendLayout();
            panelGender.SuspendLayout();
            panel9.SuspendLayout();
            panel15.SuspendLayout();
            panelGenderFamily01.SuspendLayout();
            panel17.SuspendLayout();
            panelGenderFamily02.SuspendLayout();
            panel19.SuspendLayout();
            panelGenderFamily03.SuspendLayout();
            panel10.SuspendLayout();
            panel11.SuspendLayout();
            SuspendLayout();
            // 
            // buttonApply
            // 
            buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonApply.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonApply.Location = new Point(584, 513);
            buttonApply.Margin = new Padding(6);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(153, 63);
            buttonApply.TabIndex = 7;
            buttonApply.Text = "確定";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += buttonApply_Click;
            // 
            // buttonDeleteMember
            // 
            buttonDeleteMember.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonDeleteMember.BackColor = Color.Red;
            buttonDeleteMember.Font = new Font("Yu Gothic UI", 18F, FontStyle.Bold, GraphicsUnit.Point, 128);
            buttonDeleteMember.ForeColor = Color.White;
            buttonDeleteMember.Location = new Point(15, 513);
            buttonDeleteMember.Margin = new Padding(6);
            buttonDeleteMember.Name = "buttonDeleteMember";
            buttonDeleteMember.Size = new Size(138, 63);
            buttonDeleteMember.TabIndex = 6;
            buttonDeleteMember.Text = "無効化";
            buttonDeleteMember.UseVisualStyleBackColor = false;
            buttonDeleteMember.Click += buttonDeleteMember_Click;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Yu Gothic UI", 18F);
            label14.Location = new Point(497, 10);
            label14.Margin = new Padding(6, 0, 6, 0);
            label14.Name = "label14";
            label14.Size = new Size(67, 32);
            label14.TabIndex = 2;
            label14.Text = "ランク";
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage3);
            tabControl.Controls.Add(tabPage2);
            tabControl.Controls.Add(tabPage4);
            tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            tabControl.ItemSize = new Size(150, 37);
            tabControl.Location = new Point(6, 64);
            tabControl.Margin = new Padding(6);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(731, 437);
            tabControl.SizeMode = TabSizeMode.Fixed;
            tabControl.TabIndex = 5;
            tabControl.DrawItem += tabControl1_DrawItem;
            tabControl.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            tabControl.Click += FormMemberDetail_Enter;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = SystemColors.Control;
            tabPage3.BorderStyle = BorderStyle.FixedSingle;
            tabPage3.Controls.Add(dataGridViewMemberVisit);
            tabPage3.Location = new Point(4, 41);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(723, 392);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "来店履歴";
            // 
            // dataGridViewMemberVisit
            // 
            dataGridViewMemberVisit.AllowUserToAddRows = false;
            dataGridViewMemberVisit.AllowUserToDeleteRows = false;
            dataGridViewMemberVisit.AutoGenerateColumns = false;
            dataGridViewMemberVisit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridViewMemberVisit.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewMemberVisit.BackgroundColor = SystemColors.Control;
            dataGridViewMemberVisit.BorderStyle = BorderStyle.None;
            dataGridViewMemberVisit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewMemberVisit.Columns.AddRange(new DataGridViewColumn[] { dateTimeDataGridViewTextBoxColumn, Biko });
            dataGridViewMemberVisit.DataSource = visitBindingSource;
            dataGridViewMemberVisit.Dock = DockStyle.Fill;
            dataGridViewMemberVisit.Location = new Point(0, 0);
            dataGridViewMemberVisit.Name = "dataGridViewMemberVisit";
            dataGridViewMemberVisit.ReadOnly = true;
            dataGridViewMemberVisit.RowHeadersVisible = false;
            dataGridViewMemberVisit.ShowCellToolTips = false;
            dataGridViewMemberVisit.Size = new Size(721, 390);
            dataGridViewMemberVisit.TabIndex = 0;
            dataGridViewMemberVisit.CellContentClick += dataGridViewMemberVisit_CellContentClick;
            dataGridViewMemberVisit.Scroll += dataGridViewMemberVisit_Scroll;
            // 
            // dateTimeDataGridViewTextBoxColumn
            // 
            dateTimeDataGridViewTextBoxColumn.DataPropertyName = "DateTime";
            dateTimeDataGridViewTextBoxColumn.HeaderText = "来店日時";
            dateTimeDataGridViewTextBoxColumn.Name = "dateTimeDataGridViewTextBoxColumn";
            dateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            dateTimeDataGridViewTextBoxColumn.Width = 135;
            // 
            // Biko
            // 
            Biko.DataPropertyName = "Biko";
            Biko.HeaderText = "備考";
            Biko.MinimumWidth = 300;
            Biko.Name = "Biko";
            Biko.ReadOnly = true;
            Biko.Resizable = DataGridViewTriState.True;
            Biko.Width = 300;
            // 
            // visitBindingSource
            // 
            visitBindingSource.DataSource = typeof(Visit);
            // 
            // tabPage2
            // 
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Controls.Add(panel13);
            tabPage2.Controls.Add(panel12);
            tabPage2.Location = new Point(4, 41);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(723, 392);
            tabPage2.TabIndex = 3;
            tabPage2.Text = "ポイント履歴";
            // 
            // panel13
            // 
            panel13.Controls.Add(dataGridViewPointHist);
            panel13.Dock = DockStyle.Fill;
            panel13.Location = new Point(3, 54);
            panel13.Name = "panel13";
            panel13.Size = new Size(717, 335);
            panel13.TabIndex = 1;
            // 
            // dataGridViewPointHist
            // 
            dataGridViewPointHist.AllowUserToAddRows = false;
            dataGridViewPointHist.AllowUserToDeleteRows = false;
            dataGridViewPointHist.AutoGenerateColumns = false;
            dataGridViewPointHist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridViewPointHist.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewPointHist.BackgroundColor = SystemColors.Control;
            dataGridViewPointHist.BorderStyle = BorderStyle.None;
            dataGridViewPointHist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewPointHist.Columns.AddRange(new DataGridViewColumn[] { issueDateTimeDataGridViewTextBoxColumn, MembershipId, subjectDataGridViewTextBoxColumn, bikoDataGridViewTextBoxColumn, grantPointsDataGridViewTextBoxColumn, consumePointsDataGridViewTextBoxColumn, expiryDateTimeDataGridViewTextBoxColumn, ChangedBy, Id, RemainingPoints });
            dataGridViewPointHist.DataSource = cardFelicePointBindingSource;
            dataGridViewPointHist.Dock = DockStyle.Fill;
            dataGridViewPointHist.Location = new Point(0, 0);
            dataGridViewPointHist.Name = "dataGridViewPointHist";
            dataGridViewPointHist.ReadOnly = true;
            dataGridViewPointHist.RowHeadersVisible = false;
            dataGridViewPointHist.ShowCellToolTips = false;
            dataGridViewPointHist.Size = new Size(717, 335);
            dataGridViewPointHist.TabIndex = 0;
            dataGridViewPointHist.CellDoubleClick += dataGridViewPointHist_CellDoubleClick;
            dataGridViewPointHist.CellFormatting += dataGridViewPointHist_CellFormatting;
            dataGridViewPointHist.Scroll += dataGridViewPointHist_Scroll;
            // 
            // issueDateTimeDataGridViewTextBoxColumn
            // 
            issueDateTimeDataGridViewTextBoxColumn.DataPropertyName = "IssueDateTime";
            issueDateTimeDataGridViewTextBoxColumn.HeaderText = "日付";
            issueDateTimeDataGridViewTextBoxColumn.Name = "issueDateTimeDataGridViewTextBoxColumn";
            issueDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            issueDateTimeDataGridViewTextBoxColumn.Width = 87;
            // 
            // MembershipId
            // 
            MembershipId.DataPropertyName = "MembershipId";
            MembershipId.HeaderText = "会員番号";
            MembershipId.Name = "MembershipId";
            MembershipId.ReadOnly = true;
            MembershipId.Width = 135;
            // 
            // subjectDataGridViewTextBoxColumn
            // 
            subjectDataGridViewTextBoxColumn.DataPropertyName = "Subject";
            subjectDataGridViewTextBoxColumn.HeaderText = "項目";
            subjectDataGridViewTextBoxColumn.Name = "subjectDataGridViewTextBoxColumn";
            subjectDataGridViewTextBoxColumn.ReadOnly = true;
            subjectDataGridViewTextBoxColumn.Width = 87;
            // 
            // bikoDataGridViewTextBoxColumn
            // 
            bikoDataGridViewTextBoxColumn.DataPropertyName = "Biko";
            bikoDataGridViewTextBoxColumn.HeaderText = "詳細";
            bikoDataGridViewTextBoxColumn.Name = "bikoDataGridViewTextBoxColumn";
            bikoDataGridViewTextBoxColumn.ReadOnly = true;
            bikoDataGridViewTextBoxColumn.Width = 87;
            // 
            // grantPointsDataGridViewTextBoxColumn
            // 
            grantPointsDataGridViewTextBoxColumn.DataPropertyName = "GrantPoints";
            grantPointsDataGridViewTextBoxColumn.HeaderText = "付与P";
            grantPointsDataGridViewTextBoxColumn.Name = "grantPointsDataGridViewTextBoxColumn";
            grantPointsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // consumePointsDataGridViewTextBoxColumn
            // 
            consumePointsDataGridViewTextBoxColumn.DataPropertyName = "ConsumePoints";
            consumePointsDataGridViewTextBoxColumn.HeaderText = "消費P";
            consumePointsDataGridViewTextBoxColumn.Name = "consumePointsDataGridViewTextBoxColumn";
            consumePointsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // expiryDateTimeDataGridViewTextBoxColumn
            // 
            expiryDateTimeDataGridViewTextBoxColumn.DataPropertyName = "ExpiryDateTime";
            expiryDateTimeDataGridViewTextBoxColumn.HeaderText = "有効期限";
            expiryDateTimeDataGridViewTextBoxColumn.Name = "expiryDateTimeDataGridViewTextBoxColumn";
            expiryDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            expiryDateTimeDataGridViewTextBoxColumn.Width = 135;
            // 
            // ChangedBy
            // 
            ChangedBy.DataPropertyName = "ChangedBy";
            ChangedBy.HeaderText = "担当者";
            ChangedBy.Name = "ChangedBy";
            ChangedBy.ReadOnly = true;
            ChangedBy.Width = 111;
            // 
            // Id
            // 
            Id.DataPropertyName = "Id";
            Id.HeaderText = "Id";
            Id.Name = "Id";
            Id.ReadOnly = true;
            Id.Visible = false;
            Id.Width = 59;
            // 
            // RemainingPoints
            // 
            RemainingPoints.DataPropertyName = "RemainingPoints";
            RemainingPoints.HeaderText = "RemainingPoints";
            RemainingPoints.Name = "RemainingPoints";
            RemainingPoints.ReadOnly = true;
            RemainingPoints.Visible = false;
            RemainingPoints.Width = 218;
            // 
            // cardFelicePointBindingSource
            // 
            cardFelicePointBindingSource.DataSource = typeof(CardFelicePoint);
            // 
            // panel12
            // 
            panel12.Controls.Add(label22);
            panel12.Controls.Add(label23);
            panel12.Controls.Add(dateTimePickerTail);
            panel12.Controls.Add(dateTimePickerHead);
            panel12.Dock = DockStyle.Top;
            panel12.Location = new Point(3, 3);
            panel12.Name = "panel12";
            panel12.Size = new Size(717, 51);
            panel12.TabIndex = 0;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(366, 10);
            label22.Name = "label22";
            label22.Size = new Size(38, 32);
            label22.TabIndex = 2;
            label22.Text = "～";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(3, 10);
            label23.Name = "label23";
            label23.Size = new Size(86, 32);
            label23.TabIndex = 0;
            label23.Text = "期間：";
            // 
            // dateTimePickerTail
            // 
            dateTimePickerTail.Enabled = false;
            dateTimePickerTail.Location = new Point(410, 5);
            dateTimePickerTail.Name = "dateTimePickerTail";
            dateTimePickerTail.Size = new Size(265, 39);
            dateTimePickerTail.TabIndex = 3;
            // 
            // dateTimePickerHead
            // 
            dateTimePickerHead.Enabled = false;
            dateTimePickerHead.Location = new Point(95, 5);
            dateTimePickerHead.Name = "dateTimePickerHead";
            dateTimePickerHead.Size = new Size(265, 39);
            dateTimePickerHead.TabIndex = 1;
            // 
            // tabPage4
            // 
            tabPage4.BackColor = SystemColors.Control;
            tabPage4.Controls.Add(panelPointTotal);
            tabPage4.Location = new Point(4, 41);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Size = new Size(723, 392);
            tabPage4.TabIndex = 4;
            tabPage4.Text = "ポイント集計";
            // 
            // panelPointTotal
            // 
            panelPointTotal.Controls.Add(label24);
            panelPointTotal.Controls.Add(labelPointsCarryOver);
            panelPointTotal.Controls.Add(label26);
            panelPointTotal.Controls.Add(comboBoxFiscalYear);
            panelPointTotal.Controls.Add(label27);
            panelPointTotal.Controls.Add(labelPointsRemains);
            panelPointTotal.Controls.Add(label29);
            panelPointTotal.Controls.Add(labelPointsExpiry);
            panelPointTotal.Controls.Add(label31);
            panelPointTotal.Controls.Add(labelPointsConsume);
            panelPointTotal.Controls.Add(label33);
            panelPointTotal.Controls.Add(labelPointsGrant);
            panelPointTotal.Controls.Add(label35);
            panelPointTotal.Controls.Add(label36);
            panelPointTotal.Controls.Add(label37);
            panelPointTotal.Controls.Add(label38);
            panelPointTotal.Controls.Add(label39);
            panelPointTotal.Dock = DockStyle.Fill;
            panelPointTotal.Location = new Point(3, 3);
            panelPointTotal.Name = "panelPointTotal";
            panelPointTotal.Size = new Size(717, 386);
            panelPointTotal.TabIndex = 0;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(499, 121);
            label24.Name = "label24";
            label24.Size = new Size(86, 32);
            label24.TabIndex = 4;
            label24.Text = "ポイント";
            // 
            // labelPointsCarryOver
            // 
            labelPointsCarryOver.Location = new Point(340, 121);
            labelPointsCarryOver.Name = "labelPointsCarryOver";
            labelPointsCarryOver.Size = new Size(153, 32);
            labelPointsCarryOver.TabIndex = 3;
            labelPointsCarryOver.Text = "00000";
            labelPointsCarryOver.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(159, 121);
            label26.Name = "label26";
            label26.Size = new Size(158, 32);
            label26.TabIndex = 2;
            label26.Text = "繰越ポイント数";
            // 
            // comboBoxFiscalYear
            // 
            comboBoxFiscalYear.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFiscalYear.FormattingEnabled = true;
            comboBoxFiscalYear.Items.AddRange(new object[] { "全期間", "2025年度", "2024年度" });
            comboBoxFiscalYear.Location = new Point(227, 61);
            comboBoxFiscalYear.Name = "comboBoxFiscalYear";
            comboBoxFiscalYear.Size = new Size(330, 40);
            comboBoxFiscalYear.TabIndex = 1;
            comboBoxFiscalYear.SelectedIndexChanged += comboBoxFiscalYear_SelectedIndexChanged;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(499, 293);
            label27.Name = "label27";
            label27.Size = new Size(86, 32);
            label27.TabIndex = 16;
            label27.Text = "ポイント";
            // 
            // labelPointsRemains
            // 
            labelPointsRemains.Location = new Point(340, 293);
            labelPointsRemains.Name = "labelPointsRemains";
            labelPointsRemains.Size = new Size(153, 32);
            labelPointsRemains.TabIndex = 15;
            labelPointsRemains.Text = "00000";
            labelPointsRemains.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new Point(499, 250);
            label29.Name = "label29";
            label29.Size = new Size(86, 32);
            label29.TabIndex = 13;
            label29.Text = "ポイント";
            // 
            // labelPointsExpiry
            // 
            labelPointsExpiry.Location = new Point(340, 250);
            labelPointsExpiry.Name = "labelPointsExpiry";
            labelPointsExpiry.Size = new Size(153, 32);
            labelPointsExpiry.TabIndex = 12;
            labelPointsExpiry.Text = "00000";
            labelPointsExpiry.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new Point(499, 207);
            label31.Name = "label31";
            label31.Size = new Size(86, 32);
            label31.TabIndex = 10;
            label31.Text = "ポイント";
            // 
            // labelPointsConsume
            // 
            labelPointsConsume.Location = new Point(340, 207);
            labelPointsConsume.Name = "labelPointsConsume";
            labelPointsConsume.Size = new Size(153, 32);
            labelPointsConsume.TabIndex = 9;
            labelPointsConsume.Text = "00000";
            labelPointsConsume.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(499, 164);
            label33.Name = "label33";
            label33.Size = new Size(86, 32);
            label33.TabIndex = 7;
            label33.Text = "ポイント";
            // 
            // labelPointsGrant
            // 
            labelPointsGrant.Location = new Point(340, 164);
            labelPointsGrant.Name = "labelPointsGrant";
            labelPointsGrant.Size = new Size(153, 32);
            labelPointsGrant.TabIndex = 6;
            labelPointsGrant.Text = "00000";
            labelPointsGrant.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new Point(159, 64);
            label35.Name = "label35";
            label35.Size = new Size(62, 32);
            label35.TabIndex = 0;
            label35.Text = "期間";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new Point(159, 293);
            label36.Name = "label36";
            label36.Size = new Size(158, 32);
            label36.TabIndex = 14;
            label36.Text = "残存ポイント数";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new Point(159, 250);
            label37.Name = "label37";
            label37.Size = new Size(182, 32);
            label37.TabIndex = 11;
            label37.Text = "失効ポイント総数";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new Point(159, 207);
            label38.Name = "label38";
            label38.Size = new Size(182, 32);
            label38.TabIndex = 8;
            label38.Text = "消費ポイント総数";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new Point(159, 164);
            label39.Name = "label39";
            label39.Size = new Size(182, 32);
            label39.TabIndex = 5;
            label39.Text = "付与ポイント総数";
            // 
            // tabPage1
            // 
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.BorderStyle = BorderStyle.FixedSingle;
            tabPage1.Controls.Add(flowLayoutPanel1);
            tabPage1.Location = new Point(4, 41);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(723, 392);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "個人情報";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.AutoScrollMargin = new Size(100, 100);
            flowLayoutPanel1.BackColor = SystemColors.Control;
            flowLayoutPanel1.Controls.Add(panel1);
            flowLayoutPanel1.Controls.Add(panel2);
            flowLayoutPanel1.Controls.Add(panel3);
            flowLayoutPanel1.Controls.Add(panel4);
            flowLayoutPanel1.Controls.Add(panel5);
            flowLayoutPanel1.Controls.Add(panel6);
            flowLayoutPanel1.Controls.Add(panel7);
            flowLayoutPanel1.Controls.Add(panel8);
            flowLayoutPanel1.Controls.Add(panel9);
            flowLayoutPanel1.Controls.Add(panel15);
            flowLayoutPanel1.Controls.Add(panel17);
            flowLayoutPanel1.Controls.Add(panel19);
            flowLayoutPanel1.Controls.Add(panel10);
            flowLayoutPanel1.Controls.Add(panel11);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(721, 390);
            flowLayoutPanel1.TabIndex = 0;
            flowLayoutPanel1.WrapContents = false;
            flowLayoutPanel1.Resize += flowLayoutPanel1_Resize;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(labelMemberId);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(numericUpDownRank);
            panel1.Controls.Add(panelChangednumericUpDownRank);
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(687, 65);
            panel1.TabIndex = 0;
            // 
            // labelMemberId
            // 
            labelMemberId.AutoSize = true;
            labelMemberId.Font = new Font("Yu Gothic UI", 18F);
            labelMemberId.Location = new Point(125, 10);
            labelMemberId.Margin = new Padding(6, 0, 6, 0);
            labelMemberId.Name = "labelMemberId";
            labelMemberId.Size = new Size(122, 32);
            labelMemberId.TabIndex = 1;
            labelMemberId.Text = "NNNNNN";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Yu Gothic UI", 18F);
            label1.Location = new Point(11, 10);
            label1.Margin = new Padding(6, 0, 6, 0);
            label1.Name = "label1";
            label1.Size = new Size(110, 32);
            label1.TabIndex = 0;
            label1.Text = "会員番号";
            // 
            // numericUpDownRank
            // 
            numericUpDownRank.Location = new Point(573, 8);
            numericUpDownRank.Name = "numericUpDownRank";
            numericUpDownRank.ReadOnly = true;
            numericUpDownRank.Size = new Size(101, 39);
            numericUpDownRank.TabIndex = 3;
            numericUpDownRank.ValueChanged += numericUpDownRank_ValueChanged;
            numericUpDownRank.Click += numericUpDownRank_Click;
            numericUpDownRank.Enter += ControlNoScrollWhileFocus_Enter;
            numericUpDownRank.KeyPress += FormMemberDetail_KeyPress;
            numericUpDownRank.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // panelChangednumericUpDownRank
            // 
            panelChangednumericUpDownRank.BackColor = Color.Red;
            panelChangednumericUpDownRank.ForeColor = Color.Red;
            panelChangednumericUpDownRank.Location = new Point(569, 3);
            panelChangednumericUpDownRank.Name = "panelChangednumericUpDownRank";
            panelChangednumericUpDownRank.Size = new Size(108, 48);
            panelChangednumericUpDownRank.TabIndex = 13;
            panelChangednumericUpDownRank.Visible = false;
            // 
            // panel2
            // 
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(buttonFeliCaRealloc);
            panel2.Controls.Add(labelCardIdBuffer);
            panel2.Controls.Add(label21);
            panel2.Location = new Point(3, 74);
            panel2.Name = "panel2";
            panel2.Size = new Size(687, 65);
            panel2.TabIndex = 1;
            // 
            // buttonFeliCaRealloc
            // 
            buttonFeliCaRealloc.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonFeliCaRealloc.Location = new Point(522, 6);
            buttonFeliCaRealloc.Margin = new Padding(6);
            buttonFeliCaRealloc.Name = "buttonFeliCaRealloc";
            buttonFeliCaRealloc.Size = new Size(159, 53);
            buttonFeliCaRealloc.TabIndex = 2;
            buttonFeliCaRealloc.Text = "カード再割当";
            buttonFeliCaRealloc.UseVisualStyleBackColor = true;
            buttonFeliCaRealloc.Click += buttonFeliCaRealloc_Click;
            // 
            // labelCardIdBuffer
            // 
            labelCardIdBuffer.Font = new Font("Courier New", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCardIdBuffer.Location = new Point(125, 19);
            labelCardIdBuffer.Margin = new Padding(6, 0, 6, 0);
            labelCardIdBuffer.Name = "labelCardIdBuffer";
            labelCardIdBuffer.Size = new Size(337, 32);
            labelCardIdBuffer.TabIndex = 1;
            labelCardIdBuffer.Text = "NN-NN-NN-NN-NN-NN-NN-NN";
            labelCardIdBuffer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Yu Gothic UI", 18F);
            label21.Location = new Point(11, 16);
            label21.Margin = new Padding(6, 0, 6, 0);
            label21.Name = "label21";
            label21.Size = new Size(87, 32);
            label21.TabIndex = 0;
            label21.Text = "カードID";
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(label63);
            panel3.Controls.Add(label3);
            panel3.Controls.Add(textBoxNameRubi);
            panel3.Controls.Add(label2);
            panel3.Controls.Add(textBoxNameKanji);
            panel3.Location = new Point(3, 145);
            panel3.Name = "panel3";
            panel3.Size = new Size(687, 126);
            panel3.TabIndex = 2;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label63.Location = new Point(125, 104);
            label63.Margin = new Padding(6, 0, 6, 0);
            label63.Name = "label63";
            label63.Size = new Size(350, 15);
            label63.TabIndex = 4;
            label63.Text = "ふりがな欄は、全角ひらがな・全角カタカナ・長音記号・スペースが使えます";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Yu Gothic UI", 18F);
            label3.Location = new Point(11, 62);
            label3.Margin = new Padding(6, 0, 6, 0);
            label3.Name = "label3";
            label3.Size = new Size(91, 32);
            label3.TabIndex = 2;
            label3.Text = "ふりがな";
            // 
            // textBoxNameRubi
            // 
            textBoxNameRubi.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameRubi.Location = new Point(125, 59);
            textBoxNameRubi.Margin = new Padding(6);
            textBoxNameRubi.Name = "textBoxNameRubi";
            textBoxNameRubi.Size = new Size(556, 39);
            textBoxNameRubi.TabIndex = 3;
            textBoxNameRubi.TextChanged += textBoxNameRubi_TextChanged;
            textBoxNameRubi.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameRubi.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Yu Gothic UI", 18F);
            label2.Location = new Point(11, 14);
            label2.Margin = new Padding(6, 0, 6, 0);
            label2.Name = "label2";
            label2.Size = new Size(62, 32);
            label2.TabIndex = 0;
            label2.Text = "氏名";
            // 
            // textBoxNameKanji
            // 
            textBoxNameKanji.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameKanji.Location = new Point(125, 11);
            textBoxNameKanji.Margin = new Padding(6);
            textBoxNameKanji.Name = "textBoxNameKanji";
            textBoxNameKanji.Size = new Size(556, 39);
            textBoxNameKanji.TabIndex = 1;
            textBoxNameKanji.TextChanged += textBoxNameKanji_TextChanged;
            textBoxNameKanji.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameKanji.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // panel4
            // 
            panel4.BorderStyle = BorderStyle.FixedSingle;
            panel4.Controls.Add(label28);
            panel4.Controls.Add(textBoxPhoneNumber);
            panel4.Controls.Add(label4);
            panel4.Location = new Point(3, 277);
            panel4.Name = "panel4";
            panel4.Size = new Size(687, 81);
            panel4.TabIndex = 9;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label28.Location = new Point(125, 58);
            label28.Margin = new Padding(6, 0, 6, 0);
            label28.Name = "label28";
            label28.Size = new Size(275, 15);
            label28.TabIndex = 2;
            label28.Text = "市外局番を含む10桁または11桁の番号（ハイフン無し）";
            // 
            // textBoxPhoneNumber
            // 
            textBoxPhoneNumber.Font = new Font("Yu Gothic UI", 18F);
            textBoxPhoneNumber.ImeMode = ImeMode.Disable;
            textBoxPhoneNumber.Location = new Point(125, 13);
            textBoxPhoneNumber.Margin = new Padding(6);
            textBoxPhoneNumber.Name = "textBoxPhoneNumber";
            textBoxPhoneNumber.Size = new Size(556, 39);
            textBoxPhoneNumber.TabIndex = 1;
            textBoxPhoneNumber.TextChanged += textBoxPhoneNumber_TextChanged;
            textBoxPhoneNumber.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxPhoneNumber.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Yu Gothic UI", 18F);
            label4.Location = new Point(10, 16);
            label4.Margin = new Padding(6, 0, 6, 0);
            label4.Name = "label4";
            label4.Size = new Size(110, 32);
            label4.TabIndex = 0;
            label4.Text = "電話番号";
            // 
            // panel5
            // 
            panel5.BorderStyle = BorderStyle.FixedSingle;
            panel5.Controls.Add(label13);
            panel5.Controls.Add(textBoxEmail);
            panel5.Location = new Point(3, 364);
            panel5.Name = "panel5";
            panel5.Size = new Size(687, 65);
            panel5.TabIndex = 4;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Yu Gothic UI", 18F);
            label13.Location = new Point(10, 13);
            label13.Margin = new Padding(6, 0, 6, 0);
            label13.Name = "label13";
            label13.Size = new Size(78, 32);
            label13.TabIndex = 0;
            label13.Text = "Eメール";
            // 
            // textBoxEmail
            // 
            textBoxEmail.Font = new Font("Yu Gothic UI", 18F);
            textBoxEmail.ImeMode = ImeMode.Disable;
            textBoxEmail.Location = new Point(125, 10);
            textBoxEmail.Margin = new Padding(6);
            textBoxEmail.Name = "textBoxEmail";
            textBoxEmail.Size = new Size(556, 39);
            textBoxEmail.TabIndex = 1;
            textBoxEmail.TextChanged += textBoxEmail_TextChanged;
            textBoxEmail.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxEmail.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // panel6
            // 
            panel6.BorderStyle = BorderStyle.FixedSingle;
            panel6.Controls.Add(label64);
            panel6.Controls.Add(textBoxPostalCode);
            panel6.Controls.Add(buttonPostalToAddress);
            panel6.Controls.Add(textBoxResidence);
            panel6.Controls.Add(label5);
            panel6.Location = new Point(3, 435);
            panel6.Name = "panel6";
            panel6.Size = new Size(687, 175);
            panel6.TabIndex = 5;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new Font("Yu Gothic UI", 18F);
            label64.Location = new Point(125, 16);
            label64.Margin = new Padding(6, 0, 6, 0);
            label64.Name = "label64";
            label64.Size = new Size(38, 32);
            label64.TabIndex = 4;
            label64.Text = "〒";
            // 
            // textBoxPostalCode
            // 
            textBoxPostalCode.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            textBoxPostalCode.Location = new Point(172, 13);
            textBoxPostalCode.MaxLength = 8;
            textBoxPostalCode.Name = "textBoxPostalCode";
            textBoxPostalCode.Size = new Size(118, 39);
            textBoxPostalCode.TabIndex = 3;
            textBoxPostalCode.TextChanged += textBoxPostalCode_TextChanged;
            textBoxPostalCode.KeyPress += textBoxPostalCode_KeyPress;
            // 
            // buttonPostalToAddress
            // 
            buttonPostalToAddress.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonPostalToAddress.Location = new Point(296, 13);
            buttonPostalToAddress.Name = "buttonPostalToAddress";
            buttonPostalToAddress.Size = new Size(128, 39);
            buttonPostalToAddress.TabIndex = 2;
            buttonPostalToAddress.Text = "住所検索";
            buttonPostalToAddress.UseVisualStyleBackColor = true;
            buttonPostalToAddress.Click += buttonPostalToAddress_Click;
            // 
            // textBoxResidence
            // 
            textBoxResidence.Font = new Font("Yu Gothic UI", 18F);
            textBoxResidence.Location = new Point(125, 61);
            textBoxResidence.Margin = new Padding(6);
            textBoxResidence.Multiline = true;
            textBoxResidence.Name = "textBoxResidence";
            textBoxResidence.Size = new Size(556, 108);
            textBoxResidence.TabIndex = 1;
            textBoxResidence.TextChanged += textBoxResidence_TextChanged;
            textBoxResidence.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxResidence.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Yu Gothic UI", 18F);
            label5.Location = new Point(10, 16);
            label5.Margin = new Padding(6, 0, 6, 0);
            label5.Name = "label5";
            label5.Size = new Size(62, 32);
            label5.TabIndex = 0;
            label5.Text = "住所";
            // 
            // panel7
            // 
            panel7.BorderStyle = BorderStyle.FixedSingle;
            panel7.Controls.Add(textBoxDay);
            panel7.Controls.Add(comboBoxCalendarType);
            panel7.Controls.Add(textBoxMonth);
            panel7.Controls.Add(comboBoxEra);
            panel7.Controls.Add(textBoxYear);
            panel7.Controls.Add(label12);
            panel7.Controls.Add(label10);
            panel7.Controls.Add(label9);
            panel7.Controls.Add(label7);
            panel7.Controls.Add(panelChangedBirthdayCalendarType);
            panel7.Controls.Add(panelChangedBirthdayEra);
            panel7.Location = new Point(3, 616);
            panel7.Name = "panel7";
            panel7.Size = new Size(687, 65);
            panel7.TabIndex = 6;
            // 
            // textBoxDay
            // 
            textBoxDay.BackColor = SystemColors.Window;
            textBoxDay.Location = new Point(522, 13);
            textBoxDay.Name = "textBoxDay";
            textBoxDay.ReadOnly = true;
            textBoxDay.Size = new Size(56, 39);
            textBoxDay.TabIndex = 7;
            textBoxDay.Click += textBoxDay_Click;
            textBoxDay.TextChanged += textBoxDay_TextChanged;
            textBoxDay.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxDay.KeyDown += textBoxDay_KeyDown;
            textBoxDay.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxCalendarType
            // 
            comboBoxCalendarType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCalendarType.FormattingEnabled = true;
            comboBoxCalendarType.ImeMode = ImeMode.Disable;
            comboBoxCalendarType.IntegralHeight = false;
            comboBoxCalendarType.Items.AddRange(new object[] { "西暦", "和暦" });
            comboBoxCalendarType.Location = new Point(125, 13);
            comboBoxCalendarType.MaxDropDownItems = 12;
            comboBoxCalendarType.Name = "comboBoxCalendarType";
            comboBoxCalendarType.Size = new Size(77, 40);
            comboBoxCalendarType.TabIndex = 1;
            comboBoxCalendarType.SelectedIndexChanged += comboBoxCalendarType_SelectedIndexChanged;
            comboBoxCalendarType.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxCalendarType.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // textBoxMonth
            // 
            textBoxMonth.BackColor = SystemColors.Window;
            textBoxMonth.Location = new Point(419, 13);
            textBoxMonth.Name = "textBoxMonth";
            textBoxMonth.ReadOnly = true;
            textBoxMonth.Size = new Size(56, 39);
            textBoxMonth.TabIndex = 5;
            textBoxMonth.Click += textBoxMonth_Click;
            textBoxMonth.TextChanged += textBoxMonth_TextChanged;
            textBoxMonth.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxMonth.KeyDown += textBoxMonth_KeyDown;
            textBoxMonth.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxEra
            // 
            comboBoxEra.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEra.FormattingEnabled = true;
            comboBoxEra.ImeMode = ImeMode.Disable;
            comboBoxEra.IntegralHeight = false;
            comboBoxEra.Items.AddRange(new object[] { "昭和", "平成", "令和" });
            comboBoxEra.Location = new Point(207, 13);
            comboBoxEra.MaxDropDownItems = 12;
            comboBoxEra.Name = "comboBoxEra";
            comboBoxEra.Size = new Size(87, 40);
            comboBoxEra.TabIndex = 2;
            comboBoxEra.SelectedIndexChanged += comboBoxEra_SelectedIndexChanged;
            comboBoxEra.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxEra.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // textBoxYear
            // 
            textBoxYear.BackColor = SystemColors.Window;
            textBoxYear.Font = new Font("Yu Gothic UI", 18F);
            textBoxYear.ImeMode = ImeMode.Disable;
            textBoxYear.Location = new Point(297, 13);
            textBoxYear.Margin = new Padding(6);
            textBoxYear.Name = "textBoxYear";
            textBoxYear.ReadOnly = true;
            textBoxYear.Size = new Size(72, 39);
            textBoxYear.TabIndex = 3;
            textBoxYear.TextAlign = HorizontalAlignment.Right;
            textBoxYear.Click += textBoxYear_Click;
            textBoxYear.TextChanged += textBoxYear_TextChanged;
            textBoxYear.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxYear.KeyDown += textBoxYear_KeyDown;
            textBoxYear.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Yu Gothic UI", 18F);
            label12.Location = new Point(576, 16);
            label12.Margin = new Padding(6, 0, 6, 0);
            label12.Name = "label12";
            label12.Size = new Size(38, 32);
            label12.TabIndex = 8;
            label12.Text = "日";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Yu Gothic UI", 18F);
            label10.Location = new Point(475, 16);
            label10.Margin = new Padding(6, 0, 6, 0);
            label10.Name = "label10";
            label10.Size = new Size(38, 32);
            label10.TabIndex = 6;
            label10.Text = "月";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Yu Gothic UI", 18F);
            label9.Location = new Point(373, 16);
            label9.Margin = new Padding(6, 0, 6, 0);
            label9.Name = "label9";
            label9.Size = new Size(38, 32);
            label9.TabIndex = 4;
            label9.Text = "年";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Yu Gothic UI", 18F);
            label7.Location = new Point(10, 16);
            label7.Margin = new Padding(6, 0, 6, 0);
            label7.Name = "label7";
            label7.Size = new Size(86, 32);
            label7.TabIndex = 0;
            label7.Text = "誕生日";
            // 
            // panelChangedBirthdayCalendarType
            // 
            panelChangedBirthdayCalendarType.BackColor = Color.Red;
            panelChangedBirthdayCalendarType.ForeColor = Color.Red;
            panelChangedBirthdayCalendarType.Location = new Point(122, 9);
            panelChangedBirthdayCalendarType.Name = "panelChangedBirthdayCalendarType";
            panelChangedBirthdayCalendarType.Size = new Size(84, 48);
            panelChangedBirthdayCalendarType.TabIndex = 14;
            panelChangedBirthdayCalendarType.Visible = false;
            // 
            // panelChangedBirthdayEra
            // 
            panelChangedBirthdayEra.BackColor = Color.Red;
            panelChangedBirthdayEra.ForeColor = Color.Red;
            panelChangedBirthdayEra.Location = new Point(204, 9);
            panelChangedBirthdayEra.Name = "panelChangedBirthdayEra";
            panelChangedBirthdayEra.Size = new Size(93, 48);
            panelChangedBirthdayEra.TabIndex = 15;
            panelChangedBirthdayEra.Visible = false;
            // 
            // panel8
            // 
            panel8.BorderStyle = BorderStyle.FixedSingle;
            panel8.Controls.Add(label11);
            panel8.Controls.Add(panelGender);
            panel8.Location = new Point(3, 687);
            panel8.Name = "panel8";
            panel8.Size = new Size(687, 65);
            panel8.TabIndex = 7;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Yu Gothic UI", 18F);
            label11.Location = new Point(10, 20);
            label11.Margin = new Padding(6, 0, 6, 0);
            label11.Name = "label11";
            label11.Size = new Size(62, 32);
            label11.TabIndex = 0;
            label11.Text = "性別";
            // 
            // panelGender
            // 
            panelGender.Controls.Add(radioButtonWoman);
            panelGender.Controls.Add(radioButtonMan);
            panelGender.Controls.Add(radioButtonOthers);
            panelGender.Location = new Point(125, 12);
            panelGender.Margin = new Padding(6);
            panelGender.Name = "panelGender";
            panelGender.Size = new Size(349, 47);
            panelGender.TabIndex = 1;
            panelGender.Enter += ControlNoScrollWhileFocus_Enter;
            panelGender.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonWoman
            // 
            radioButtonWoman.AutoSize = true;
            radioButtonWoman.Font = new Font("Yu Gothic UI", 18F);
            radioButtonWoman.Location = new Point(6, 6);
            radioButtonWoman.Margin = new Padding(6);
            radioButtonWoman.Name = "radioButtonWoman";
            radioButtonWoman.Size = new Size(80, 36);
            radioButtonWoman.TabIndex = 0;
            radioButtonWoman.TabStop = true;
            radioButtonWoman.Text = "女性";
            radioButtonWoman.UseVisualStyleBackColor = true;
            radioButtonWoman.CheckedChanged += radioButtonWoman_CheckedChanged;
            radioButtonWoman.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonWoman.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonMan
            // 
            radioButtonMan.AutoSize = true;
            radioButtonMan.Font = new Font("Yu Gothic UI", 18F);
            radioButtonMan.Location = new Point(98, 6);
            radioButtonMan.Margin = new Padding(6);
            radioButtonMan.Name = "radioButtonMan";
            radioButtonMan.Size = new Size(80, 36);
            radioButtonMan.TabIndex = 1;
            radioButtonMan.TabStop = true;
            radioButtonMan.Text = "男性";
            radioButtonMan.UseVisualStyleBackColor = true;
            radioButtonMan.CheckedChanged += radioButtonMan_CheckedChanged;
            radioButtonMan.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonMan.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonOthers
            // 
            radioButtonOthers.AutoSize = true;
            radioButtonOthers.Font = new Font("Yu Gothic UI", 18F);
            radioButtonOthers.Location = new Point(190, 6);
            radioButtonOthers.Margin = new Padding(6);
            radioButtonOthers.Name = "radioButtonOthers";
            radioButtonOthers.Size = new Size(116, 36);
            radioButtonOthers.TabIndex = 2;
            radioButtonOthers.TabStop = true;
            radioButtonOthers.Text = "答えない";
            radioButtonOthers.UseVisualStyleBackColor = true;
            radioButtonOthers.CheckedChanged += radioButtonOthers_CheckedChanged;
            radioButtonOthers.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonOthers.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // panel9
            // 
            panel9.BorderStyle = BorderStyle.FixedSingle;
            panel9.Controls.Add(textBoxJoinDay);
            panel9.Controls.Add(textBoxJoinMonth);
            panel9.Controls.Add(textBoxJoinYear);
            panel9.Controls.Add(label15);
            panel9.Controls.Add(label16);
            panel9.Controls.Add(label17);
            panel9.Controls.Add(label18);
            panel9.Location = new Point(3, 758);
            panel9.Name = "panel9";
            panel9.Size = new Size(687, 65);
            panel9.TabIndex = 8;
            // 
            // textBoxJoinDay
            // 
            textBoxJoinDay.BackColor = SystemColors.Window;
            textBoxJoinDay.Location = new Point(373, 17);
            textBoxJoinDay.Name = "textBoxJoinDay";
            textBoxJoinDay.ReadOnly = true;
            textBoxJoinDay.Size = new Size(56, 39);
            textBoxJoinDay.TabIndex = 8;
            textBoxJoinDay.Click += textBoxJoinDay_Click;
            textBoxJoinDay.TextChanged += textBoxJoinDay_TextChanged;
            textBoxJoinDay.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxJoinDay.KeyDown += textBoxJoinDay_KeyDown;
            textBoxJoinDay.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // textBoxJoinMonth
            // 
            textBoxJoinMonth.BackColor = SystemColors.Window;
            textBoxJoinMonth.Location = new Point(259, 17);
            textBoxJoinMonth.Name = "textBoxJoinMonth";
            textBoxJoinMonth.ReadOnly = true;
            textBoxJoinMonth.Size = new Size(56, 39);
            textBoxJoinMonth.TabIndex = 7;
            textBoxJoinMonth.Click += textBoxJoinMonth_Click;
            textBoxJoinMonth.TextChanged += textBoxJoinMonth_TextChanged;
            textBoxJoinMonth.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxJoinMonth.KeyDown += textBoxJoinMonth_KeyDown;
            textBoxJoinMonth.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // textBoxJoinYear
            // 
            textBoxJoinYear.Font = new Font("Yu Gothic UI", 18F);
            textBoxJoinYear.ImeMode = ImeMode.Disable;
            textBoxJoinYear.Location = new Point(125, 18);
            textBoxJoinYear.Margin = new Padding(6);
            textBoxJoinYear.Name = "textBoxJoinYear";
            textBoxJoinYear.Size = new Size(72, 39);
            textBoxJoinYear.TabIndex = 1;
            textBoxJoinYear.TextAlign = HorizontalAlignment.Right;
            textBoxJoinYear.Click += textBoxJoinYear_Click;
            textBoxJoinYear.TextChanged += textBoxJoinYear_TextChanged;
            textBoxJoinYear.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxJoinYear.KeyDown += textBoxJoinYear_KeyDown;
            textBoxJoinYear.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Yu Gothic UI", 18F);
            label15.Location = new Point(440, 21);
            label15.Margin = new Padding(6, 0, 6, 0);
            label15.Name = "label15";
            label15.Size = new Size(38, 32);
            label15.TabIndex = 6;
            label15.Text = "日";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Yu Gothic UI", 18F);
            label16.Location = new Point(326, 20);
            label16.Margin = new Padding(6, 0, 6, 0);
            label16.Name = "label16";
            label16.Size = new Size(38, 32);
            label16.TabIndex = 4;
            label16.Text = "月";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Yu Gothic UI", 18F);
            label17.Location = new Point(212, 20);
            label17.Margin = new Padding(6, 0, 6, 0);
            label17.Name = "label17";
            label17.Size = new Size(38, 32);
            label17.TabIndex = 2;
            label17.Text = "年";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Yu Gothic UI", 18F);
            label18.Location = new Point(11, 20);
            label18.Margin = new Padding(6, 0, 6, 0);
            label18.Name = "label18";
            label18.Size = new Size(86, 32);
            label18.TabIndex = 0;
            label18.Text = "入会日";
            // 
            // panel15
            // 
            panel15.BorderStyle = BorderStyle.FixedSingle;
            panel15.Controls.Add(textBoxDayFamily01);
            panel15.Controls.Add(textBoxMonthFamily01);
            panel15.Controls.Add(comboBoxCalendarTypeFamily01);
            panel15.Controls.Add(comboBoxEraFamily01);
            panel15.Controls.Add(comboBoxRelationshipFamily01);
            panel15.Controls.Add(label44);
            panel15.Controls.Add(panelGenderFamily01);
            panel15.Controls.Add(label43);
            panel15.Controls.Add(textBoxYearFamily01);
            panel15.Controls.Add(label34);
            panel15.Controls.Add(label40);
            panel15.Controls.Add(label41);
            panel15.Controls.Add(label42);
            panel15.Controls.Add(label32);
            panel15.Controls.Add(textBoxNameRubiFamily01);
            panel15.Controls.Add(label30);
            panel15.Controls.Add(label25);
            panel15.Controls.Add(textBoxNameKanjiFamily01);
            panel15.Controls.Add(panelChangedBirthdayCalendarTypeFamily01);
            panel15.Controls.Add(panelChangedBirthdayEraFamily01);
            panel15.Controls.Add(panelChangedRelationshipFamily01);
            panel15.Location = new Point(3, 829);
            panel15.Name = "panel15";
            panel15.Size = new Size(687, 214);
            panel15.TabIndex = 9;
            // 
            // textBoxDayFamily01
            // 
            textBoxDayFamily01.BackColor = SystemColors.Window;
            textBoxDayFamily01.Location = new Point(582, 108);
            textBoxDayFamily01.Name = "textBoxDayFamily01";
            textBoxDayFamily01.ReadOnly = true;
            textBoxDayFamily01.Size = new Size(56, 39);
            textBoxDayFamily01.TabIndex = 19;
            textBoxDayFamily01.Click += textBoxDayFamily01_Click;
            textBoxDayFamily01.TextChanged += textBoxDayFamily01_TextChanged;
            textBoxDayFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxDayFamily01.KeyDown += textBoxDayFamily01_KeyDown;
            textBoxDayFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // textBoxMonthFamily01
            // 
            textBoxMonthFamily01.BackColor = SystemColors.Window;
            textBoxMonthFamily01.Location = new Point(482, 108);
            textBoxMonthFamily01.Name = "textBoxMonthFamily01";
            textBoxMonthFamily01.ReadOnly = true;
            textBoxMonthFamily01.Size = new Size(56, 39);
            textBoxMonthFamily01.TabIndex = 18;
            textBoxMonthFamily01.Click += textBoxMonthFamily01_Click;
            textBoxMonthFamily01.TextChanged += textBoxMonthFamily01_TextChanged;
            textBoxMonthFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxMonthFamily01.KeyDown += textBoxMonthFamily01_KeyDown;
            textBoxMonthFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxCalendarTypeFamily01
            // 
            comboBoxCalendarTypeFamily01.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCalendarTypeFamily01.FormattingEnabled = true;
            comboBoxCalendarTypeFamily01.ImeMode = ImeMode.Disable;
            comboBoxCalendarTypeFamily01.IntegralHeight = false;
            comboBoxCalendarTypeFamily01.Items.AddRange(new object[] { "西暦", "和暦" });
            comboBoxCalendarTypeFamily01.Location = new Point(191, 108);
            comboBoxCalendarTypeFamily01.MaxDropDownItems = 12;
            comboBoxCalendarTypeFamily01.Name = "comboBoxCalendarTypeFamily01";
            comboBoxCalendarTypeFamily01.Size = new Size(77, 40);
            comboBoxCalendarTypeFamily01.TabIndex = 8;
            comboBoxCalendarTypeFamily01.SelectedIndexChanged += comboBoxCalendarTypeFamily01_SelectedIndexChanged;
            comboBoxCalendarTypeFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxCalendarTypeFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxEraFamily01
            // 
            comboBoxEraFamily01.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEraFamily01.FormattingEnabled = true;
            comboBoxEraFamily01.ImeMode = ImeMode.Disable;
            comboBoxEraFamily01.IntegralHeight = false;
            comboBoxEraFamily01.Items.AddRange(new object[] { "昭和", "平成", "令和" });
            comboBoxEraFamily01.Location = new Point(272, 108);
            comboBoxEraFamily01.MaxDropDownItems = 12;
            comboBoxEraFamily01.Name = "comboBoxEraFamily01";
            comboBoxEraFamily01.Size = new Size(87, 40);
            comboBoxEraFamily01.TabIndex = 9;
            comboBoxEraFamily01.SelectedIndexChanged += comboBoxEraFamily01_SelectedIndexChanged;
            comboBoxEraFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxEraFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxRelationshipFamily01
            // 
            comboBoxRelationshipFamily01.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRelationshipFamily01.FormattingEnabled = true;
            comboBoxRelationshipFamily01.ImeMode = ImeMode.Disable;
            comboBoxRelationshipFamily01.IntegralHeight = false;
            comboBoxRelationshipFamily01.Items.AddRange(new object[] { "子", "配偶者", "祖父母", "その他" });
            comboBoxRelationshipFamily01.Location = new Point(560, 58);
            comboBoxRelationshipFamily01.MaxDropDownItems = 12;
            comboBoxRelationshipFamily01.Name = "comboBoxRelationshipFamily01";
            comboBoxRelationshipFamily01.Size = new Size(114, 40);
            comboBoxRelationshipFamily01.TabIndex = 6;
            comboBoxRelationshipFamily01.SelectedIndexChanged += comboBoxRelationshipFamily01_SelectedIndexChanged;
            comboBoxRelationshipFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxRelationshipFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Yu Gothic UI", 18F);
            label44.Location = new Point(87, 165);
            label44.Margin = new Padding(6, 0, 6, 0);
            label44.Name = "label44";
            label44.Size = new Size(62, 32);
            label44.TabIndex = 16;
            label44.Text = "性別";
            // 
            // panelGenderFamily01
            // 
            panelGenderFamily01.Controls.Add(radioButtonWomanFamily01);
            panelGenderFamily01.Controls.Add(radioButtonManFamily01);
            panelGenderFamily01.Controls.Add(radioButtonOthersFamily01);
            panelGenderFamily01.Location = new Point(190, 157);
            panelGenderFamily01.Margin = new Padding(6);
            panelGenderFamily01.Name = "panelGenderFamily01";
            panelGenderFamily01.Size = new Size(349, 47);
            panelGenderFamily01.TabIndex = 17;
            panelGenderFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            panelGenderFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonWomanFamily01
            // 
            radioButtonWomanFamily01.AutoSize = true;
            radioButtonWomanFamily01.Font = new Font("Yu Gothic UI", 18F);
            radioButtonWomanFamily01.Location = new Point(6, 6);
            radioButtonWomanFamily01.Margin = new Padding(6);
            radioButtonWomanFamily01.Name = "radioButtonWomanFamily01";
            radioButtonWomanFamily01.Size = new Size(80, 36);
            radioButtonWomanFamily01.TabIndex = 0;
            radioButtonWomanFamily01.TabStop = true;
            radioButtonWomanFamily01.Text = "女性";
            radioButtonWomanFamily01.UseVisualStyleBackColor = true;
            radioButtonWomanFamily01.CheckedChanged += radioButtonWomanFamily01_CheckedChanged;
            radioButtonWomanFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonWomanFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonManFamily01
            // 
            radioButtonManFamily01.AutoSize = true;
            radioButtonManFamily01.Font = new Font("Yu Gothic UI", 18F);
            radioButtonManFamily01.Location = new Point(98, 6);
            radioButtonManFamily01.Margin = new Padding(6);
            radioButtonManFamily01.Name = "radioButtonManFamily01";
            radioButtonManFamily01.Size = new Size(80, 36);
            radioButtonManFamily01.TabIndex = 1;
            radioButtonManFamily01.TabStop = true;
            radioButtonManFamily01.Text = "男性";
            radioButtonManFamily01.UseVisualStyleBackColor = true;
            radioButtonManFamily01.CheckedChanged += radioButtonManFamily01_CheckedChanged;
            radioButtonManFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonManFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonOthersFamily01
            // 
            radioButtonOthersFamily01.AutoSize = true;
            radioButtonOthersFamily01.Font = new Font("Yu Gothic UI", 18F);
            radioButtonOthersFamily01.Location = new Point(190, 6);
            radioButtonOthersFamily01.Margin = new Padding(6);
            radioButtonOthersFamily01.Name = "radioButtonOthersFamily01";
            radioButtonOthersFamily01.Size = new Size(116, 36);
            radioButtonOthersFamily01.TabIndex = 2;
            radioButtonOthersFamily01.TabStop = true;
            radioButtonOthersFamily01.Text = "答えない";
            radioButtonOthersFamily01.UseVisualStyleBackColor = true;
            radioButtonOthersFamily01.CheckedChanged += radioButtonOthersFamily01_CheckedChanged;
            radioButtonOthersFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonOthersFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new Font("Yu Gothic UI", 18F);
            label43.Location = new Point(563, 13);
            label43.Margin = new Padding(6, 0, 6, 0);
            label43.Name = "label43";
            label43.Size = new Size(62, 32);
            label43.TabIndex = 5;
            label43.Text = "続柄";
            // 
            // textBoxYearFamily01
            // 
            textBoxYearFamily01.BackColor = SystemColors.Window;
            textBoxYearFamily01.Font = new Font("Yu Gothic UI", 18F);
            textBoxYearFamily01.ImeMode = ImeMode.Disable;
            textBoxYearFamily01.Location = new Point(363, 108);
            textBoxYearFamily01.Margin = new Padding(6);
            textBoxYearFamily01.Name = "textBoxYearFamily01";
            textBoxYearFamily01.ReadOnly = true;
            textBoxYearFamily01.Size = new Size(72, 39);
            textBoxYearFamily01.TabIndex = 10;
            textBoxYearFamily01.Text = "2999";
            textBoxYearFamily01.TextAlign = HorizontalAlignment.Right;
            textBoxYearFamily01.Click += textBoxYearFamily01_Click;
            textBoxYearFamily01.TextChanged += textBoxYearFamily01_TextChanged;
            textBoxYearFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxYearFamily01.KeyDown += textBoxYearFamily01_KeyDown;
            textBoxYearFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new Font("Yu Gothic UI", 18F);
            label34.Location = new Point(643, 111);
            label34.Margin = new Padding(6, 0, 6, 0);
            label34.Name = "label34";
            label34.Size = new Size(38, 32);
            label34.TabIndex = 15;
            label34.Text = "日";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new Font("Yu Gothic UI", 18F);
            label40.Location = new Point(541, 111);
            label40.Margin = new Padding(6, 0, 6, 0);
            label40.Name = "label40";
            label40.Size = new Size(38, 32);
            label40.TabIndex = 13;
            label40.Text = "月";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new Font("Yu Gothic UI", 18F);
            label41.Location = new Point(439, 111);
            label41.Margin = new Padding(6, 0, 6, 0);
            label41.Name = "label41";
            label41.Size = new Size(38, 32);
            label41.TabIndex = 11;
            label41.Text = "年";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new Font("Yu Gothic UI", 18F);
            label42.Location = new Point(87, 111);
            label42.Margin = new Padding(6, 0, 6, 0);
            label42.Name = "label42";
            label42.Size = new Size(86, 32);
            label42.TabIndex = 7;
            label42.Text = "誕生日";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new Font("Yu Gothic UI", 18F);
            label32.Location = new Point(87, 62);
            label32.Margin = new Padding(6, 0, 6, 0);
            label32.Name = "label32";
            label32.Size = new Size(91, 32);
            label32.TabIndex = 3;
            label32.Text = "ふりがな";
            // 
            // textBoxNameRubiFamily01
            // 
            textBoxNameRubiFamily01.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameRubiFamily01.Location = new Point(190, 59);
            textBoxNameRubiFamily01.Margin = new Padding(6);
            textBoxNameRubiFamily01.Name = "textBoxNameRubiFamily01";
            textBoxNameRubiFamily01.Size = new Size(361, 39);
            textBoxNameRubiFamily01.TabIndex = 4;
            textBoxNameRubiFamily01.TextChanged += textBoxNameRubiFamily01_TextChanged;
            textBoxNameRubiFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameRubiFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("Yu Gothic UI", 18F);
            label30.Location = new Point(87, 13);
            label30.Margin = new Padding(6, 0, 6, 0);
            label30.Name = "label30";
            label30.Size = new Size(62, 32);
            label30.TabIndex = 1;
            label30.Text = "氏名";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("Yu Gothic UI", 18F);
            label25.Location = new Point(10, 13);
            label25.Margin = new Padding(6, 0, 6, 0);
            label25.Name = "label25";
            label25.Size = new Size(75, 32);
            label25.TabIndex = 0;
            label25.Text = "家族1";
            // 
            // textBoxNameKanjiFamily01
            // 
            textBoxNameKanjiFamily01.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameKanjiFamily01.ImeMode = ImeMode.NoControl;
            textBoxNameKanjiFamily01.Location = new Point(190, 10);
            textBoxNameKanjiFamily01.Margin = new Padding(6);
            textBoxNameKanjiFamily01.Name = "textBoxNameKanjiFamily01";
            textBoxNameKanjiFamily01.Size = new Size(361, 39);
            textBoxNameKanjiFamily01.TabIndex = 2;
            textBoxNameKanjiFamily01.TextChanged += textBoxNameKanjiFamily01_TextChanged;
            textBoxNameKanjiFamily01.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameKanjiFamily01.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // panelChangedBirthdayCalendarTypeFamily01
            // 
            panelChangedBirthdayCalendarTypeFamily01.BackColor = Color.Red;
            panelChangedBirthdayCalendarTypeFamily01.ForeColor = Color.Red;
            panelChangedBirthdayCalendarTypeFamily01.Location = new Point(188, 104);
            panelChangedBirthdayCalendarTypeFamily01.Name = "panelChangedBirthdayCalendarTypeFamily01";
            panelChangedBirthdayCalendarTypeFamily01.Size = new Size(84, 48);
            panelChangedBirthdayCalendarTypeFamily01.TabIndex = 20;
            panelChangedBirthdayCalendarTypeFamily01.Visible = false;
            // 
            // panelChangedBirthdayEraFamily01
            // 
            panelChangedBirthdayEraFamily01.BackColor = Color.Red;
            panelChangedBirthdayEraFamily01.ForeColor = Color.Red;
            panelChangedBirthdayEraFamily01.Location = new Point(270, 104);
            panelChangedBirthdayEraFamily01.Name = "panelChangedBirthdayEraFamily01";
            panelChangedBirthdayEraFamily01.Size = new Size(93, 48);
            panelChangedBirthdayEraFamily01.TabIndex = 21;
            panelChangedBirthdayEraFamily01.Visible = false;
            // 
            // panelChangedRelationshipFamily01
            // 
            panelChangedRelationshipFamily01.BackColor = Color.Red;
            panelChangedRelationshipFamily01.ForeColor = Color.Red;
            panelChangedRelationshipFamily01.Location = new Point(555, 54);
            panelChangedRelationshipFamily01.Name = "panelChangedRelationshipFamily01";
            panelChangedRelationshipFamily01.Size = new Size(122, 48);
            panelChangedRelationshipFamily01.TabIndex = 22;
            panelChangedRelationshipFamily01.Visible = false;
            // 
            // panel17
            // 
            panel17.BorderStyle = BorderStyle.FixedSingle;
            panel17.Controls.Add(textBoxDayFamily02);
            panel17.Controls.Add(textBoxMonthFamily02);
            panel17.Controls.Add(comboBoxCalendarTypeFamily02);
            panel17.Controls.Add(comboBoxEraFamily02);
            panel17.Controls.Add(comboBoxRelationshipFamily02);
            panel17.Controls.Add(label45);
            panel17.Controls.Add(panelGenderFamily02);
            panel17.Controls.Add(label46);
            panel17.Controls.Add(textBoxYearFamily02);
            panel17.Controls.Add(label47);
            panel17.Controls.Add(label48);
            panel17.Controls.Add(label49);
            panel17.Controls.Add(label50);
            panel17.Controls.Add(label51);
            panel17.Controls.Add(textBoxNameRubiFamily02);
            panel17.Controls.Add(label52);
            panel17.Controls.Add(label53);
            panel17.Controls.Add(textBoxNameKanjiFamily02);
            panel17.Controls.Add(panelChangedBirthdayCalendarTypeFamily02);
            panel17.Controls.Add(panelChangedBirthdayEraFamily02);
            panel17.Controls.Add(panelChangedRelationshipFamily02);
            panel17.Location = new Point(3, 1049);
            panel17.Name = "panel17";
            panel17.Size = new Size(687, 214);
            panel17.TabIndex = 10;
            // 
            // textBoxDayFamily02
            // 
            textBoxDayFamily02.BackColor = SystemColors.Window;
            textBoxDayFamily02.Location = new Point(582, 108);
            textBoxDayFamily02.Name = "textBoxDayFamily02";
            textBoxDayFamily02.ReadOnly = true;
            textBoxDayFamily02.Size = new Size(56, 39);
            textBoxDayFamily02.TabIndex = 21;
            textBoxDayFamily02.Click += textBoxDayFamily02_Click;
            textBoxDayFamily02.TextChanged += textBoxDayFamily02_TextChanged;
            textBoxDayFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxDayFamily02.KeyDown += textBoxDayFamily02_KeyDown;
            textBoxDayFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // textBoxMonthFamily02
            // 
            textBoxMonthFamily02.BackColor = SystemColors.Window;
            textBoxMonthFamily02.Location = new Point(482, 108);
            textBoxMonthFamily02.Name = "textBoxMonthFamily02";
            textBoxMonthFamily02.ReadOnly = true;
            textBoxMonthFamily02.Size = new Size(56, 39);
            textBoxMonthFamily02.TabIndex = 20;
            textBoxMonthFamily02.Click += textBoxMonthFamily02_Click;
            textBoxMonthFamily02.TextChanged += textBoxMonthFamily02_TextChanged;
            textBoxMonthFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxMonthFamily02.KeyDown += textBoxMonthFamily02_KeyDown;
            textBoxMonthFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxCalendarTypeFamily02
            // 
            comboBoxCalendarTypeFamily02.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCalendarTypeFamily02.FormattingEnabled = true;
            comboBoxCalendarTypeFamily02.ImeMode = ImeMode.Disable;
            comboBoxCalendarTypeFamily02.IntegralHeight = false;
            comboBoxCalendarTypeFamily02.Items.AddRange(new object[] { "西暦", "和暦" });
            comboBoxCalendarTypeFamily02.Location = new Point(190, 108);
            comboBoxCalendarTypeFamily02.MaxDropDownItems = 12;
            comboBoxCalendarTypeFamily02.Name = "comboBoxCalendarTypeFamily02";
            comboBoxCalendarTypeFamily02.Size = new Size(77, 40);
            comboBoxCalendarTypeFamily02.TabIndex = 8;
            comboBoxCalendarTypeFamily02.SelectedIndexChanged += comboBoxCalendarTypeFamily02_SelectedIndexChanged;
            comboBoxCalendarTypeFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxCalendarTypeFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxEraFamily02
            // 
            comboBoxEraFamily02.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEraFamily02.FormattingEnabled = true;
            comboBoxEraFamily02.ImeMode = ImeMode.Disable;
            comboBoxEraFamily02.IntegralHeight = false;
            comboBoxEraFamily02.Items.AddRange(new object[] { "昭和", "平成", "令和" });
            comboBoxEraFamily02.Location = new Point(271, 108);
            comboBoxEraFamily02.MaxDropDownItems = 12;
            comboBoxEraFamily02.Name = "comboBoxEraFamily02";
            comboBoxEraFamily02.Size = new Size(87, 40);
            comboBoxEraFamily02.TabIndex = 9;
            comboBoxEraFamily02.SelectedIndexChanged += comboBoxEraFamily02_SelectedIndexChanged;
            comboBoxEraFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxEraFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxRelationshipFamily02
            // 
            comboBoxRelationshipFamily02.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRelationshipFamily02.FormattingEnabled = true;
            comboBoxRelationshipFamily02.ImeMode = ImeMode.Disable;
            comboBoxRelationshipFamily02.IntegralHeight = false;
            comboBoxRelationshipFamily02.Items.AddRange(new object[] { "子", "配偶者", "祖父母", "その他" });
            comboBoxRelationshipFamily02.Location = new Point(560, 58);
            comboBoxRelationshipFamily02.MaxDropDownItems = 12;
            comboBoxRelationshipFamily02.Name = "comboBoxRelationshipFamily02";
            comboBoxRelationshipFamily02.Size = new Size(114, 40);
            comboBoxRelationshipFamily02.TabIndex = 6;
            comboBoxRelationshipFamily02.SelectedIndexChanged += comboBoxRelationshipFamily02_SelectedIndexChanged;
            comboBoxRelationshipFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxRelationshipFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Font = new Font("Yu Gothic UI", 18F);
            label45.Location = new Point(87, 165);
            label45.Margin = new Padding(6, 0, 6, 0);
            label45.Name = "label45";
            label45.Size = new Size(62, 32);
            label45.TabIndex = 16;
            label45.Text = "性別";
            // 
            // panelGenderFamily02
            // 
            panelGenderFamily02.Controls.Add(radioButtonWomanFamily02);
            panelGenderFamily02.Controls.Add(radioButtonManFamily02);
            panelGenderFamily02.Controls.Add(radioButtonOthersFamily02);
            panelGenderFamily02.Location = new Point(190, 157);
            panelGenderFamily02.Margin = new Padding(6);
            panelGenderFamily02.Name = "panelGenderFamily02";
            panelGenderFamily02.Size = new Size(349, 47);
            panelGenderFamily02.TabIndex = 17;
            panelGenderFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            panelGenderFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonWomanFamily02
            // 
            radioButtonWomanFamily02.AutoSize = true;
            radioButtonWomanFamily02.Font = new Font("Yu Gothic UI", 18F);
            radioButtonWomanFamily02.Location = new Point(6, 6);
            radioButtonWomanFamily02.Margin = new Padding(6);
            radioButtonWomanFamily02.Name = "radioButtonWomanFamily02";
            radioButtonWomanFamily02.Size = new Size(80, 36);
            radioButtonWomanFamily02.TabIndex = 0;
            radioButtonWomanFamily02.TabStop = true;
            radioButtonWomanFamily02.Text = "女性";
            radioButtonWomanFamily02.UseVisualStyleBackColor = true;
            radioButtonWomanFamily02.CheckedChanged += radioButtonWomanFamily02_CheckedChanged;
            radioButtonWomanFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonWomanFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonManFamily02
            // 
            radioButtonManFamily02.AutoSize = true;
            radioButtonManFamily02.Font = new Font("Yu Gothic UI", 18F);
            radioButtonManFamily02.Location = new Point(98, 6);
            radioButtonManFamily02.Margin = new Padding(6);
            radioButtonManFamily02.Name = "radioButtonManFamily02";
            radioButtonManFamily02.Size = new Size(80, 36);
            radioButtonManFamily02.TabIndex = 1;
            radioButtonManFamily02.TabStop = true;
            radioButtonManFamily02.Text = "男性";
            radioButtonManFamily02.UseVisualStyleBackColor = true;
            radioButtonManFamily02.CheckedChanged += radioButtonManFamily02_CheckedChanged;
            radioButtonManFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonManFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonOthersFamily02
            // 
            radioButtonOthersFamily02.AutoSize = true;
            radioButtonOthersFamily02.Font = new Font("Yu Gothic UI", 18F);
            radioButtonOthersFamily02.Location = new Point(190, 6);
            radioButtonOthersFamily02.Margin = new Padding(6);
            radioButtonOthersFamily02.Name = "radioButtonOthersFamily02";
            radioButtonOthersFamily02.Size = new Size(116, 36);
            radioButtonOthersFamily02.TabIndex = 2;
            radioButtonOthersFamily02.TabStop = true;
            radioButtonOthersFamily02.Text = "答えない";
            radioButtonOthersFamily02.UseVisualStyleBackColor = true;
            radioButtonOthersFamily02.CheckedChanged += radioButtonOthersFamily02_CheckedChanged;
            radioButtonOthersFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonOthersFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Font = new Font("Yu Gothic UI", 18F);
            label46.Location = new Point(563, 13);
            label46.Margin = new Padding(6, 0, 6, 0);
            label46.Name = "label46";
            label46.Size = new Size(62, 32);
            label46.TabIndex = 5;
            label46.Text = "続柄";
            // 
            // textBoxYearFamily02
            // 
            textBoxYearFamily02.Font = new Font("Yu Gothic UI", 18F);
            textBoxYearFamily02.ImeMode = ImeMode.Disable;
            textBoxYearFamily02.Location = new Point(363, 108);
            textBoxYearFamily02.Margin = new Padding(6);
            textBoxYearFamily02.Name = "textBoxYearFamily02";
            textBoxYearFamily02.Size = new Size(72, 39);
            textBoxYearFamily02.TabIndex = 10;
            textBoxYearFamily02.Text = "2999";
            textBoxYearFamily02.TextAlign = HorizontalAlignment.Right;
            textBoxYearFamily02.Click += textBoxYearFamily02_Click;
            textBoxYearFamily02.TextChanged += textBoxYearFamily02_TextChanged;
            textBoxYearFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxYearFamily02.KeyDown += textBoxYearFamily02_KeyDown;
            textBoxYearFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new Font("Yu Gothic UI", 18F);
            label47.Location = new Point(643, 111);
            label47.Margin = new Padding(6, 0, 6, 0);
            label47.Name = "label47";
            label47.Size = new Size(38, 32);
            label47.TabIndex = 15;
            label47.Text = "日";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Font = new Font("Yu Gothic UI", 18F);
            label48.Location = new Point(541, 111);
            label48.Margin = new Padding(6, 0, 6, 0);
            label48.Name = "label48";
            label48.Size = new Size(38, 32);
            label48.TabIndex = 13;
            label48.Text = "月";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Font = new Font("Yu Gothic UI", 18F);
            label49.Location = new Point(439, 111);
            label49.Margin = new Padding(6, 0, 6, 0);
            label49.Name = "label49";
            label49.Size = new Size(38, 32);
            label49.TabIndex = 11;
            label49.Text = "年";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Font = new Font("Yu Gothic UI", 18F);
            label50.Location = new Point(87, 111);
            label50.Margin = new Padding(6, 0, 6, 0);
            label50.Name = "label50";
            label50.Size = new Size(86, 32);
            label50.TabIndex = 7;
            label50.Text = "誕生日";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new Font("Yu Gothic UI", 18F);
            label51.Location = new Point(87, 62);
            label51.Margin = new Padding(6, 0, 6, 0);
            label51.Name = "label51";
            label51.Size = new Size(91, 32);
            label51.TabIndex = 3;
            label51.Text = "ふりがな";
            // 
            // textBoxNameRubiFamily02
            // 
            textBoxNameRubiFamily02.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameRubiFamily02.Location = new Point(190, 59);
            textBoxNameRubiFamily02.Margin = new Padding(6);
            textBoxNameRubiFamily02.Name = "textBoxNameRubiFamily02";
            textBoxNameRubiFamily02.Size = new Size(361, 39);
            textBoxNameRubiFamily02.TabIndex = 4;
            textBoxNameRubiFamily02.TextChanged += textBoxNameRubiFamily02_TextChanged;
            textBoxNameRubiFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameRubiFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Font = new Font("Yu Gothic UI", 18F);
            label52.Location = new Point(87, 13);
            label52.Margin = new Padding(6, 0, 6, 0);
            label52.Name = "label52";
            label52.Size = new Size(62, 32);
            label52.TabIndex = 1;
            label52.Text = "氏名";
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Font = new Font("Yu Gothic UI", 18F);
            label53.Location = new Point(10, 13);
            label53.Margin = new Padding(6, 0, 6, 0);
            label53.Name = "label53";
            label53.Size = new Size(75, 32);
            label53.TabIndex = 0;
            label53.Text = "家族2";
            // 
            // textBoxNameKanjiFamily02
            // 
            textBoxNameKanjiFamily02.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameKanjiFamily02.ImeMode = ImeMode.NoControl;
            textBoxNameKanjiFamily02.Location = new Point(190, 10);
            textBoxNameKanjiFamily02.Margin = new Padding(6);
            textBoxNameKanjiFamily02.Name = "textBoxNameKanjiFamily02";
            textBoxNameKanjiFamily02.Size = new Size(361, 39);
            textBoxNameKanjiFamily02.TabIndex = 2;
            textBoxNameKanjiFamily02.TextChanged += textBoxNameKanjiFamily02_TextChanged;
            textBoxNameKanjiFamily02.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameKanjiFamily02.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // panelChangedBirthdayCalendarTypeFamily02
            // 
            panelChangedBirthdayCalendarTypeFamily02.BackColor = Color.Red;
            panelChangedBirthdayCalendarTypeFamily02.ForeColor = Color.Red;
            panelChangedBirthdayCalendarTypeFamily02.Location = new Point(187, 104);
            panelChangedBirthdayCalendarTypeFamily02.Name = "panelChangedBirthdayCalendarTypeFamily02";
            panelChangedBirthdayCalendarTypeFamily02.Size = new Size(84, 48);
            panelChangedBirthdayCalendarTypeFamily02.TabIndex = 22;
            panelChangedBirthdayCalendarTypeFamily02.Visible = false;
            // 
            // panelChangedBirthdayEraFamily02
            // 
            panelChangedBirthdayEraFamily02.BackColor = Color.Red;
            panelChangedBirthdayEraFamily02.ForeColor = Color.Red;
            panelChangedBirthdayEraFamily02.Location = new Point(269, 104);
            panelChangedBirthdayEraFamily02.Name = "panelChangedBirthdayEraFamily02";
            panelChangedBirthdayEraFamily02.Size = new Size(93, 48);
            panelChangedBirthdayEraFamily02.TabIndex = 23;
            panelChangedBirthdayEraFamily02.Visible = false;
            // 
            // panelChangedRelationshipFamily02
            // 
            panelChangedRelationshipFamily02.BackColor = Color.Red;
            panelChangedRelationshipFamily02.ForeColor = Color.Red;
            panelChangedRelationshipFamily02.Location = new Point(556, 54);
            panelChangedRelationshipFamily02.Name = "panelChangedRelationshipFamily02";
            panelChangedRelationshipFamily02.Size = new Size(122, 48);
            panelChangedRelationshipFamily02.TabIndex = 24;
            panelChangedRelationshipFamily02.Visible = false;
            // 
            // panel19
            // 
            panel19.BorderStyle = BorderStyle.FixedSingle;
            panel19.Controls.Add(textBoxDayFamily03);
            panel19.Controls.Add(textBoxMonthFamily03);
            panel19.Controls.Add(comboBoxCalendarTypeFamily03);
            panel19.Controls.Add(comboBoxEraFamily03);
            panel19.Controls.Add(comboBoxRelationshipFamily03);
            panel19.Controls.Add(label54);
            panel19.Controls.Add(panelGenderFamily03);
            panel19.Controls.Add(label55);
            panel19.Controls.Add(textBoxYearFamily03);
            panel19.Controls.Add(label56);
            panel19.Controls.Add(label57);
            panel19.Controls.Add(label58);
            panel19.Controls.Add(label59);
            panel19.Controls.Add(label60);
            panel19.Controls.Add(textBoxNameRubiFamily03);
            panel19.Controls.Add(label61);
            panel19.Controls.Add(label62);
            panel19.Controls.Add(textBoxNameKanjiFamily03);
            panel19.Controls.Add(panelChangedBirthdayCalendarTypeFamily03);
            panel19.Controls.Add(panelChangedBirthdayEraFamily03);
            panel19.Controls.Add(panelChangedRelationshipFamily03);
            panel19.Location = new Point(3, 1269);
            panel19.Name = "panel19";
            panel19.Size = new Size(687, 214);
            panel19.TabIndex = 11;
            // 
            // textBoxDayFamily03
            // 
            textBoxDayFamily03.BackColor = SystemColors.Window;
            textBoxDayFamily03.Location = new Point(582, 108);
            textBoxDayFamily03.Name = "textBoxDayFamily03";
            textBoxDayFamily03.ReadOnly = true;
            textBoxDayFamily03.Size = new Size(56, 39);
            textBoxDayFamily03.TabIndex = 23;
            textBoxDayFamily03.Click += textBoxDayFamily03_Click;
            textBoxDayFamily03.TextChanged += textBoxDayFamily03_TextChanged;
            textBoxDayFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxDayFamily03.KeyDown += textBoxDayFamily03_KeyDown;
            textBoxDayFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // textBoxMonthFamily03
            // 
            textBoxMonthFamily03.BackColor = SystemColors.Window;
            textBoxMonthFamily03.Location = new Point(482, 108);
            textBoxMonthFamily03.Name = "textBoxMonthFamily03";
            textBoxMonthFamily03.ReadOnly = true;
            textBoxMonthFamily03.Size = new Size(56, 39);
            textBoxMonthFamily03.TabIndex = 22;
            textBoxMonthFamily03.Click += textBoxMonthFamily03_Click;
            textBoxMonthFamily03.TextChanged += textBoxMonthFamily03_TextChanged;
            textBoxMonthFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxMonthFamily03.KeyDown += textBoxMonthFamily03_KeyDown;
            textBoxMonthFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxCalendarTypeFamily03
            // 
            comboBoxCalendarTypeFamily03.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCalendarTypeFamily03.FormattingEnabled = true;
            comboBoxCalendarTypeFamily03.ImeMode = ImeMode.Disable;
            comboBoxCalendarTypeFamily03.IntegralHeight = false;
            comboBoxCalendarTypeFamily03.Items.AddRange(new object[] { "西暦", "和暦" });
            comboBoxCalendarTypeFamily03.Location = new Point(191, 108);
            comboBoxCalendarTypeFamily03.MaxDropDownItems = 12;
            comboBoxCalendarTypeFamily03.Name = "comboBoxCalendarTypeFamily03";
            comboBoxCalendarTypeFamily03.Size = new Size(77, 40);
            comboBoxCalendarTypeFamily03.TabIndex = 8;
            comboBoxCalendarTypeFamily03.SelectedIndexChanged += comboBoxCalendarTypeFamily03_SelectedIndexChanged;
            comboBoxCalendarTypeFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxCalendarTypeFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxEraFamily03
            // 
            comboBoxEraFamily03.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEraFamily03.FormattingEnabled = true;
            comboBoxEraFamily03.ImeMode = ImeMode.Disable;
            comboBoxEraFamily03.IntegralHeight = false;
            comboBoxEraFamily03.Items.AddRange(new object[] { "昭和", "平成", "令和" });
            comboBoxEraFamily03.Location = new Point(272, 108);
            comboBoxEraFamily03.MaxDropDownItems = 12;
            comboBoxEraFamily03.Name = "comboBoxEraFamily03";
            comboBoxEraFamily03.Size = new Size(87, 40);
            comboBoxEraFamily03.TabIndex = 9;
            comboBoxEraFamily03.SelectedIndexChanged += comboBoxEraFamily03_SelectedIndexChanged;
            comboBoxEraFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxEraFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // comboBoxRelationshipFamily03
            // 
            comboBoxRelationshipFamily03.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRelationshipFamily03.FormattingEnabled = true;
            comboBoxRelationshipFamily03.ImeMode = ImeMode.Disable;
            comboBoxRelationshipFamily03.IntegralHeight = false;
            comboBoxRelationshipFamily03.Items.AddRange(new object[] { "子", "配偶者", "祖父母", "その他" });
            comboBoxRelationshipFamily03.Location = new Point(560, 58);
            comboBoxRelationshipFamily03.MaxDropDownItems = 12;
            comboBoxRelationshipFamily03.Name = "comboBoxRelationshipFamily03";
            comboBoxRelationshipFamily03.Size = new Size(114, 40);
            comboBoxRelationshipFamily03.TabIndex = 6;
            comboBoxRelationshipFamily03.SelectedIndexChanged += comboBoxRelationshipFamily03_SelectedIndexChanged;
            comboBoxRelationshipFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            comboBoxRelationshipFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Font = new Font("Yu Gothic UI", 18F);
            label54.Location = new Point(87, 165);
            label54.Margin = new Padding(6, 0, 6, 0);
            label54.Name = "label54";
            label54.Size = new Size(62, 32);
            label54.TabIndex = 16;
            label54.Text = "性別";
            // 
            // panelGenderFamily03
            // 
            panelGenderFamily03.Controls.Add(radioButtonWomanFamily03);
            panelGenderFamily03.Controls.Add(radioButtonManFamily03);
            panelGenderFamily03.Controls.Add(radioButtonOthersFamily03);
            panelGenderFamily03.Location = new Point(190, 157);
            panelGenderFamily03.Margin = new Padding(6);
            panelGenderFamily03.Name = "panelGenderFamily03";
            panelGenderFamily03.Size = new Size(349, 47);
            panelGenderFamily03.TabIndex = 17;
            panelGenderFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            panelGenderFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonWomanFamily03
            // 
            radioButtonWomanFamily03.AutoSize = true;
            radioButtonWomanFamily03.Font = new Font("Yu Gothic UI", 18F);
            radioButtonWomanFamily03.Location = new Point(6, 6);
            radioButtonWomanFamily03.Margin = new Padding(6);
            radioButtonWomanFamily03.Name = "radioButtonWomanFamily03";
            radioButtonWomanFamily03.Size = new Size(80, 36);
            radioButtonWomanFamily03.TabIndex = 0;
            radioButtonWomanFamily03.TabStop = true;
            radioButtonWomanFamily03.Text = "女性";
            radioButtonWomanFamily03.UseVisualStyleBackColor = true;
            radioButtonWomanFamily03.CheckedChanged += radioButtonWomanFamily03_CheckedChanged;
            radioButtonWomanFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonWomanFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonManFamily03
            // 
            radioButtonManFamily03.AutoSize = true;
            radioButtonManFamily03.Font = new Font("Yu Gothic UI", 18F);
            radioButtonManFamily03.Location = new Point(98, 6);
            radioButtonManFamily03.Margin = new Padding(6);
            radioButtonManFamily03.Name = "radioButtonManFamily03";
            radioButtonManFamily03.Size = new Size(80, 36);
            radioButtonManFamily03.TabIndex = 1;
            radioButtonManFamily03.TabStop = true;
            radioButtonManFamily03.Text = "男性";
            radioButtonManFamily03.UseVisualStyleBackColor = true;
            radioButtonManFamily03.CheckedChanged += radioButtonManFamily03_CheckedChanged;
            radioButtonManFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonManFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // radioButtonOthersFamily03
            // 
            radioButtonOthersFamily03.AutoSize = true;
            radioButtonOthersFamily03.Font = new Font("Yu Gothic UI", 18F);
            radioButtonOthersFamily03.Location = new Point(190, 6);
            radioButtonOthersFamily03.Margin = new Padding(6);
            radioButtonOthersFamily03.Name = "radioButtonOthersFamily03";
            radioButtonOthersFamily03.Size = new Size(116, 36);
            radioButtonOthersFamily03.TabIndex = 2;
            radioButtonOthersFamily03.TabStop = true;
            radioButtonOthersFamily03.Text = "答えない";
            radioButtonOthersFamily03.UseVisualStyleBackColor = true;
            radioButtonOthersFamily03.CheckedChanged += radioButtonOthersFamily03_CheckedChanged;
            radioButtonOthersFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            radioButtonOthersFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Font = new Font("Yu Gothic UI", 18F);
            label55.Location = new Point(563, 13);
            label55.Margin = new Padding(6, 0, 6, 0);
            label55.Name = "label55";
            label55.Size = new Size(62, 32);
            label55.TabIndex = 5;
            label55.Text = "続柄";
            // 
            // textBoxYearFamily03
            // 
            textBoxYearFamily03.BackColor = SystemColors.Window;
            textBoxYearFamily03.Font = new Font("Yu Gothic UI", 18F);
            textBoxYearFamily03.ImeMode = ImeMode.Disable;
            textBoxYearFamily03.Location = new Point(363, 108);
            textBoxYearFamily03.Margin = new Padding(6);
            textBoxYearFamily03.Name = "textBoxYearFamily03";
            textBoxYearFamily03.ReadOnly = true;
            textBoxYearFamily03.Size = new Size(72, 39);
            textBoxYearFamily03.TabIndex = 10;
            textBoxYearFamily03.Text = "2999";
            textBoxYearFamily03.TextAlign = HorizontalAlignment.Right;
            textBoxYearFamily03.Click += textBoxYearFamily03_Click;
            textBoxYearFamily03.TextChanged += textBoxYearFamily03_TextChanged;
            textBoxYearFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxYearFamily03.KeyDown += textBoxYearFamily03_KeyDown;
            textBoxYearFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Font = new Font("Yu Gothic UI", 18F);
            label56.Location = new Point(643, 111);
            label56.Margin = new Padding(6, 0, 6, 0);
            label56.Name = "label56";
            label56.Size = new Size(38, 32);
            label56.TabIndex = 15;
            label56.Text = "日";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Font = new Font("Yu Gothic UI", 18F);
            label57.Location = new Point(541, 111);
            label57.Margin = new Padding(6, 0, 6, 0);
            label57.Name = "label57";
            label57.Size = new Size(38, 32);
            label57.TabIndex = 13;
            label57.Text = "月";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Font = new Font("Yu Gothic UI", 18F);
            label58.Location = new Point(440, 111);
            label58.Margin = new Padding(6, 0, 6, 0);
            label58.Name = "label58";
            label58.Size = new Size(38, 32);
            label58.TabIndex = 11;
            label58.Text = "年";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Font = new Font("Yu Gothic UI", 18F);
            label59.Location = new Point(87, 111);
            label59.Margin = new Padding(6, 0, 6, 0);
            label59.Name = "label59";
            label59.Size = new Size(86, 32);
            label59.TabIndex = 7;
            label59.Text = "誕生日";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Font = new Font("Yu Gothic UI", 18F);
            label60.Location = new Point(87, 62);
            label60.Margin = new Padding(6, 0, 6, 0);
            label60.Name = "label60";
            label60.Size = new Size(91, 32);
            label60.TabIndex = 3;
            label60.Text = "ふりがな";
            // 
            // textBoxNameRubiFamily03
            // 
            textBoxNameRubiFamily03.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameRubiFamily03.Location = new Point(190, 59);
            textBoxNameRubiFamily03.Margin = new Padding(6);
            textBoxNameRubiFamily03.Name = "textBoxNameRubiFamily03";
            textBoxNameRubiFamily03.Size = new Size(361, 39);
            textBoxNameRubiFamily03.TabIndex = 4;
            textBoxNameRubiFamily03.TextChanged += textBoxNameRubiFamily03_TextChanged;
            textBoxNameRubiFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameRubiFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Font = new Font("Yu Gothic UI", 18F);
            label61.Location = new Point(87, 13);
            label61.Margin = new Padding(6, 0, 6, 0);
            label61.Name = "label61";
            label61.Size = new Size(62, 32);
            label61.TabIndex = 1;
            label61.Text = "氏名";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Font = new Font("Yu Gothic UI", 18F);
            label62.Location = new Point(10, 13);
            label62.Margin = new Padding(6, 0, 6, 0);
            label62.Name = "label62";
            label62.Size = new Size(75, 32);
            label62.TabIndex = 0;
            label62.Text = "家族3";
            // 
            // textBoxNameKanjiFamily03
            // 
            textBoxNameKanjiFamily03.Font = new Font("Yu Gothic UI", 18F);
            textBoxNameKanjiFamily03.ImeMode = ImeMode.NoControl;
            textBoxNameKanjiFamily03.Location = new Point(190, 10);
            textBoxNameKanjiFamily03.Margin = new Padding(6);
            textBoxNameKanjiFamily03.Name = "textBoxNameKanjiFamily03";
            textBoxNameKanjiFamily03.Size = new Size(361, 39);
            textBoxNameKanjiFamily03.TabIndex = 2;
            textBoxNameKanjiFamily03.TextChanged += textBoxNameKanjiFamily03_TextChanged;
            textBoxNameKanjiFamily03.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxNameKanjiFamily03.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // panelChangedBirthdayCalendarTypeFamily03
            // 
            panelChangedBirthdayCalendarTypeFamily03.BackColor = Color.Red;
            panelChangedBirthdayCalendarTypeFamily03.ForeColor = Color.Red;
            panelChangedBirthdayCalendarTypeFamily03.Location = new Point(187, 104);
            panelChangedBirthdayCalendarTypeFamily03.Name = "panelChangedBirthdayCalendarTypeFamily03";
            panelChangedBirthdayCalendarTypeFamily03.Size = new Size(84, 48);
            panelChangedBirthdayCalendarTypeFamily03.TabIndex = 24;
            panelChangedBirthdayCalendarTypeFamily03.Visible = false;
            // 
            // panelChangedBirthdayEraFamily03
            // 
            panelChangedBirthdayEraFamily03.BackColor = Color.Red;
            panelChangedBirthdayEraFamily03.ForeColor = Color.Red;
            panelChangedBirthdayEraFamily03.Location = new Point(269, 104);
            panelChangedBirthdayEraFamily03.Name = "panelChangedBirthdayEraFamily03";
            panelChangedBirthdayEraFamily03.Size = new Size(93, 48);
            panelChangedBirthdayEraFamily03.TabIndex = 25;
            panelChangedBirthdayEraFamily03.Visible = false;
            // 
            // panelChangedRelationshipFamily03
            // 
            panelChangedRelationshipFamily03.BackColor = Color.Red;
            panelChangedRelationshipFamily03.ForeColor = Color.Red;
            panelChangedRelationshipFamily03.Location = new Point(556, 54);
            panelChangedRelationshipFamily03.Name = "panelChangedRelationshipFamily03";
            panelChangedRelationshipFamily03.Size = new Size(122, 48);
            panelChangedRelationshipFamily03.TabIndex = 26;
            panelChangedRelationshipFamily03.Visible = false;
            // 
            // panel10
            // 
            panel10.BorderStyle = BorderStyle.FixedSingle;
            panel10.Controls.Add(textBoxBiko);
            panel10.Controls.Add(label6);
            panel10.Location = new Point(3, 1489);
            panel10.Name = "panel10";
            panel10.Size = new Size(687, 181);
            panel10.TabIndex = 12;
            // 
            // textBoxBiko
            // 
            textBoxBiko.Font = new Font("Yu Gothic UI", 18F);
            textBoxBiko.Location = new Point(119, 6);
            textBoxBiko.Margin = new Padding(6);
            textBoxBiko.Multiline = true;
            textBoxBiko.Name = "textBoxBiko";
            textBoxBiko.ScrollBars = ScrollBars.Vertical;
            textBoxBiko.Size = new Size(562, 169);
            textBoxBiko.TabIndex = 1;
            textBoxBiko.TextChanged += textBoxBiko_TextChanged;
            textBoxBiko.Enter += ControlNoScrollWhileFocus_Enter;
            textBoxBiko.Leave += ControlNoScrollWhileFocus_Leave;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Yu Gothic UI", 18F);
            label6.Location = new Point(11, 17);
            label6.Margin = new Padding(6, 0, 6, 0);
            label6.Name = "label6";
            label6.Size = new Size(62, 32);
            label6.TabIndex = 0;
            label6.Text = "備考";
            // 
            // panel11
            // 
            panel11.BorderStyle = BorderStyle.FixedSingle;
            panel11.Controls.Add(labelUpdateDateTime);
            panel11.Controls.Add(label19);
            panel11.Location = new Point(3, 1676);
            panel11.Name = "panel11";
            panel11.Size = new Size(687, 65);
            panel11.TabIndex = 13;
            // 
            // labelUpdateDateTime
            // 
            labelUpdateDateTime.AutoSize = true;
            labelUpdateDateTime.Location = new Point(174, 20);
            labelUpdateDateTime.Name = "labelUpdateDateTime";
            labelUpdateDateTime.Size = new Size(288, 32);
            labelUpdateDateTime.TabIndex = 1;
            labelUpdateDateTime.Text = "YYYY/mm/DD HH:MM:SS ";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(10, 20);
            label19.Name = "label19";
            label19.Size = new Size(158, 32);
            label19.TabIndex = 0;
            label19.Text = "最終更新日時";
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Font = new Font("Yu Gothic UI", 18F);
            label8.Location = new Point(453, 20);
            label8.Margin = new Padding(6, 0, 6, 0);
            label8.Name = "label8";
            label8.Size = new Size(158, 32);
            label8.TabIndex = 3;
            label8.Text = "通算来店回数";
            // 
            // labelVisitNumber
            // 
            labelVisitNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelVisitNumber.Font = new Font("Yu Gothic UI", 18F);
            labelVisitNumber.Location = new Point(626, 20);
            labelVisitNumber.Margin = new Padding(6, 0, 6, 0);
            labelVisitNumber.Name = "labelVisitNumber";
            labelVisitNumber.Size = new Size(101, 32);
            labelVisitNumber.TabIndex = 4;
            labelVisitNumber.Text = "0";
            labelVisitNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonBack
            // 
            buttonBack.Location = new Point(6, 6);
            buttonBack.Margin = new Padding(6);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(157, 46);
            buttonBack.TabIndex = 0;
            buttonBack.Text = "戻る";
            buttonBack.UseVisualStyleBackColor = true;
            buttonBack.Click += buttonBack_Click;
            // 
            // label20
            // 
            label20.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label20.AutoSize = true;
            label20.Font = new Font("Yu Gothic UI", 18F);
            label20.Location = new Point(220, 20);
            label20.Margin = new Padding(6, 0, 6, 0);
            label20.Name = "label20";
            label20.Size = new Size(75, 32);
            label20.TabIndex = 1;
            label20.Text = "残存P";
            // 
            // labelTotalPoints
            // 
            labelTotalPoints.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelTotalPoints.Font = new Font("Yu Gothic UI", 18F);
            labelTotalPoints.Location = new Point(302, 20);
            labelTotalPoints.Margin = new Padding(6, 0, 6, 0);
            labelTotalPoints.Name = "labelTotalPoints";
            labelTotalPoints.Size = new Size(136, 32);
            labelTotalPoints.TabIndex = 2;
            labelTotalPoints.Text = "0";
            labelTotalPoints.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timerScrolldataGridViewMemberVisit
            // 
            timerScrolldataGridViewMemberVisit.Tick += timerScrolldataGridViewMemberVisit_Tick;
            // 
            // timerScrolldataGridViewPointHist
            // 
            timerScrolldataGridViewPointHist.Tick += timerScrolldataGridViewPointHist_Tick;
            // 
            // FormMemberDetail
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(752, 591);
            Controls.Add(labelTotalPoints);
            Controls.Add(label20);
            Controls.Add(buttonBack);
            Controls.Add(tabControl);
            Controls.Add(labelVisitNumber);
            Controls.Add(label8);
            Controls.Add(buttonDeleteMember);
            Controls.Add(buttonApply);
            Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(6);
            Name = "FormMemberDetail";
            Text = "会員情報詳細";
            Load += FormMemberDetail_Load;
            Click += FormMemberDetail_Enter;
            Enter += FormMemberDetail_Enter;
            KeyPress += FormMemberDetail_KeyPress;
            Resize += FormMemberDetail_Resize;
            tabControl.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewMemberVisit).EndInit();
            ((System.ComponentModel.ISupportInitialize)visitBindingSource).EndInit();
            tabPage2.ResumeLayout(false);
            panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewPointHist).EndInit();
            ((System.ComponentModel.ISupportInitialize)cardFelicePointBindingSource).EndInit();
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            tabPage4.ResumeLayout(false);
            panelPointTotal.ResumeLayout(false);
            panelPointTotal.PerformLayout();
            tabPage1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownRank).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panelGender.ResumeLayout(false);
            panelGender.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            panel15.ResumeLayout(false);
            panel15.PerformLayout();
            panelGenderFamily01.ResumeLayout(false);
            panelGenderFamily01.PerformLayout();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            panelGenderFamily02.ResumeLayout(false);
            panelGenderFamily02.PerformLayout();
            panel19.ResumeLayout(false);
            panel19.PerformLayout();
            panelGenderFamily03.ResumeLayout(false);
            panelGenderFamily03.PerformLayout();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

namespace SolmeLor
{
    partial class FormSearchParam
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonCheckOffAll = new System.Windows.Forms.Button();
            this.buttonCheckOnAll = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new SolmeLor.CustomFlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.checkBoxRelationship = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.checkBoxFamilyOthers = new System.Windows.Forms.CheckBox();
            this.checkBoxFamilyGrandParents = new System.Windows.Forms.CheckBox();
            this.checkBoxFamilySpouse = new System.Windows.Forms.CheckBox();
            this.checkBoxFamilyChildren = new System.Windows.Forms.CheckBox();
            this.checkBoxFamilyHonnin = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxName = new System.Windows.Forms.CheckBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName1 = new System.Windows.Forms.TextBox();
            this.textBoxName3 = new System.Windows.Forms.TextBox();
            this.textBoxName2 = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.checkBoxPhoneNumber = new System.Windows.Forms.CheckBox();
            this.labelPhoneNumber = new System.Windows.Forms.Label();
            this.textBoxPhoneNumber1 = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxJoin = new System.Windows.Forms.TextBox();
            this.checkBoxJoin = new System.Windows.Forms.CheckBox();
            this.labelJoin = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxAge = new System.Windows.Forms.CheckBox();
            this.labelAge1 = new System.Windows.Forms.Label();
            this.textBoxAgeLower = new System.Windows.Forms.TextBox();
            this.textBoxAgeHigher = new System.Windows.Forms.TextBox();
            this.labelAge2 = new System.Windows.Forms.Label();
            this.labelAge3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxDay = new System.Windows.Forms.TextBox();
            this.checkBoxDay = new System.Windows.Forms.CheckBox();
            this.labelDay = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxMonth = new System.Windows.Forms.TextBox();
            this.checkBoxMonth = new System.Windows.Forms.CheckBox();
            this.labelMonth = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxResidence = new System.Windows.Forms.CheckBox();
            this.labelResidence = new System.Windows.Forms.Label();
            this.textBoxResidence1 = new System.Windows.Forms.TextBox();
            this.textBoxResidence3 = new System.Windows.Forms.TextBox();
            this.textBoxResidence2 = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBoxRank = new System.Windows.Forms.TextBox();
            this.checkBoxRank = new System.Windows.Forms.CheckBox();
            this.labelRank = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panelGender = new System.Windows.Forms.Panel();
            this.radioButtonWoman = new System.Windows.Forms.RadioButton();
            this.radioButtonMan = new System.Windows.Forms.RadioButton();
            this.radioButtonOthers = new System.Windows.Forms.RadioButton();
            this.labelGender = new System.Windows.Forms.Label();
            this.checkBoxGender = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBoxVisitNumber = new System.Windows.Forms.TextBox();
            this.comboBoxVisitCondition = new System.Windows.Forms.ComboBox();
            this.labelVisit = new System.Windows.Forms.Label();
            this.checkBoxVisit = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBoxBiko = new System.Windows.Forms.CheckBox();
            this.labelBiko = new System.Windows.Forms.Label();
            this.textBoxBiko1 = new System.Windows.Forms.TextBox();
            this.textBoxBiko3 = new System.Windows.Forms.TextBox();
            this.textBoxBiko2 = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panelGender.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(586, 7);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(138, 47);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonCheckOffAll
            // 
            this.buttonCheckOffAll.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCheckOffAll.Location = new System.Drawing.Point(157, 7);
            this.buttonCheckOffAll.Margin = new System.Windows.Forms.Padding(6);
            this.buttonCheckOffAll.Name = "buttonCheckOffAll";
            this.buttonCheckOffAll.Size = new System.Drawing.Size(138, 47);
            this.buttonCheckOffAll.TabIndex = 1;
            this.buttonCheckOffAll.Text = "全解除";
            this.buttonCheckOffAll.UseVisualStyleBackColor = true;
            this.buttonCheckOffAll.Click += new System.EventHandler(this.buttonCheckOffAll_Click);
            // 
            // buttonCheckOnAll
            // 
            this.buttonCheckOnAll.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCheckOnAll.Location = new System.Drawing.Point(7, 7);
            this.buttonCheckOnAll.Margin = new System.Windows.Forms.Padding(6);
            this.buttonCheckOnAll.Name = "buttonCheckOnAll";
            this.buttonCheckOnAll.Size = new System.Drawing.Size(138, 47);
            this.buttonCheckOnAll.TabIndex = 0;
            this.buttonCheckOnAll.Text = "全チェック";
            this.buttonCheckOnAll.UseVisualStyleBackColor = true;
            this.buttonCheckOnAll.Click += new System.EventHandler(this.buttonCheckOnAll_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(438, 7);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(138, 47);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoScrollControlIntoView = true;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel7);
            this.flowLayoutPanel1.Controls.Add(this.panel8);
            this.flowLayoutPanel1.Controls.Add(this.panel9);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel10);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(764, 438);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox12);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 80);
            this.panel1.TabIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox12.Controls.Add(this.checkBoxRelationship);
            this.groupBox12.Controls.Add(this.panel11);
            this.groupBox12.Controls.Add(this.label1);
            this.groupBox12.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox12.Location = new System.Drawing.Point(6, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(709, 69);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            // 
            // checkBoxRelationship
            // 
            this.checkBoxRelationship.AutoSize = true;
            this.checkBoxRelationship.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxRelationship.Location = new System.Drawing.Point(6, 31);
            this.checkBoxRelationship.Name = "checkBoxRelationship";
            this.checkBoxRelationship.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRelationship.TabIndex = 0;
            this.checkBoxRelationship.UseVisualStyleBackColor = true;
            this.checkBoxRelationship.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxRelationship.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.checkBoxFamilyOthers);
            this.panel11.Controls.Add(this.checkBoxFamilyGrandParents);
            this.panel11.Controls.Add(this.checkBoxFamilySpouse);
            this.panel11.Controls.Add(this.checkBoxFamilyChildren);
            this.panel11.Controls.Add(this.checkBoxFamilyHonnin);
            this.panel11.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel11.Location = new System.Drawing.Point(148, 18);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(555, 45);
            this.panel11.TabIndex = 1;
            this.panel11.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.panel11.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxFamilyOthers
            // 
            this.checkBoxFamilyOthers.AutoSize = true;
            this.checkBoxFamilyOthers.Location = new System.Drawing.Point(378, 6);
            this.checkBoxFamilyOthers.Name = "checkBoxFamilyOthers";
            this.checkBoxFamilyOthers.Size = new System.Drawing.Size(95, 36);
            this.checkBoxFamilyOthers.TabIndex = 4;
            this.checkBoxFamilyOthers.Text = "その他";
            this.checkBoxFamilyOthers.UseVisualStyleBackColor = true;
            this.checkBoxFamilyOthers.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxFamilyOthers.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxFamilyGrandParents
            // 
            this.checkBoxFamilyGrandParents.AutoSize = true;
            this.checkBoxFamilyGrandParents.Location = new System.Drawing.Point(267, 6);
            this.checkBoxFamilyGrandParents.Name = "checkBoxFamilyGrandParents";
            this.checkBoxFamilyGrandParents.Size = new System.Drawing.Size(105, 36);
            this.checkBoxFamilyGrandParents.TabIndex = 3;
            this.checkBoxFamilyGrandParents.Text = "祖父母";
            this.checkBoxFamilyGrandParents.UseVisualStyleBackColor = true;
            this.checkBoxFamilyGrandParents.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxFamilyGrandParents.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxFamilySpouse
            // 
            this.checkBoxFamilySpouse.AutoSize = true;
            this.checkBoxFamilySpouse.Location = new System.Drawing.Point(156, 6);
            this.checkBoxFamilySpouse.Name = "checkBoxFamilySpouse";
            this.checkBoxFamilySpouse.Size = new System.Drawing.Size(105, 36);
            this.checkBoxFamilySpouse.TabIndex = 2;
            this.checkBoxFamilySpouse.Text = "配偶者";
            this.checkBoxFamilySpouse.UseVisualStyleBackColor = true;
            this.checkBoxFamilySpouse.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxFamilySpouse.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxFamilyChildren
            // 
            this.checkBoxFamilyChildren.AutoSize = true;
            this.checkBoxFamilyChildren.Location = new System.Drawing.Point(93, 6);
            this.checkBoxFamilyChildren.Name = "checkBoxFamilyChildren";
            this.checkBoxFamilyChildren.Size = new System.Drawing.Size(57, 36);
            this.checkBoxFamilyChildren.TabIndex = 1;
            this.checkBoxFamilyChildren.Text = "子";
            this.checkBoxFamilyChildren.UseVisualStyleBackColor = true;
            this.checkBoxFamilyChildren.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxFamilyChildren.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxFamilyHonnin
            // 
            this.checkBoxFamilyHonnin.AutoSize = true;
            this.checkBoxFamilyHonnin.Checked = true;
            this.checkBoxFamilyHonnin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFamilyHonnin.Location = new System.Drawing.Point(6, 6);
            this.checkBoxFamilyHonnin.Name = "checkBoxFamilyHonnin";
            this.checkBoxFamilyHonnin.Size = new System.Drawing.Size(81, 36);
            this.checkBoxFamilyHonnin.TabIndex = 0;
            this.checkBoxFamilyHonnin.Text = "本人";
            this.checkBoxFamilyHonnin.UseVisualStyleBackColor = true;
            this.checkBoxFamilyHonnin.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxFamilyHonnin.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.label1.Location = new System.Drawing.Point(26, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "続柄指定";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.groupBox3);
            this.panel7.Location = new System.Drawing.Point(3, 89);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(732, 80);
            this.panel7.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.checkBoxName);
            this.groupBox3.Controls.Add(this.labelName);
            this.groupBox3.Controls.Add(this.textBoxName1);
            this.groupBox3.Controls.Add(this.textBoxName3);
            this.groupBox3.Controls.Add(this.textBoxName2);
            this.groupBox3.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(709, 69);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // checkBoxName
            // 
            this.checkBoxName.AutoSize = true;
            this.checkBoxName.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxName.Location = new System.Drawing.Point(6, 28);
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.Size = new System.Drawing.Size(15, 14);
            this.checkBoxName.TabIndex = 0;
            this.checkBoxName.UseVisualStyleBackColor = true;
            this.checkBoxName.CheckedChanged += new System.EventHandler(this.checkBoxName_CheckedChanged);
            this.checkBoxName.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxName.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelName.Location = new System.Drawing.Point(30, 18);
            this.labelName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(151, 32);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "氏名・ふりがな";
            // 
            // textBoxName1
            // 
            this.textBoxName1.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxName1.Location = new System.Drawing.Point(193, 15);
            this.textBoxName1.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxName1.Name = "textBoxName1";
            this.textBoxName1.Size = new System.Drawing.Size(135, 39);
            this.textBoxName1.TabIndex = 2;
            this.textBoxName1.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxName1.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // textBoxName3
            // 
            this.textBoxName3.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxName3.Location = new System.Drawing.Point(487, 15);
            this.textBoxName3.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxName3.Name = "textBoxName3";
            this.textBoxName3.Size = new System.Drawing.Size(135, 39);
            this.textBoxName3.TabIndex = 4;
            this.textBoxName3.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxName3.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // textBoxName2
            // 
            this.textBoxName2.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxName2.Location = new System.Drawing.Point(340, 15);
            this.textBoxName2.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxName2.Name = "textBoxName2";
            this.textBoxName2.Size = new System.Drawing.Size(135, 39);
            this.textBoxName2.TabIndex = 3;
            this.textBoxName2.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxName2.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.groupBox11);
            this.panel8.Location = new System.Drawing.Point(3, 175);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(732, 80);
            this.panel8.TabIndex = 2;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.checkBoxPhoneNumber);
            this.groupBox11.Controls.Add(this.labelPhoneNumber);
            this.groupBox11.Controls.Add(this.textBoxPhoneNumber1);
            this.groupBox11.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox11.Location = new System.Drawing.Point(6, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(709, 66);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            // 
            // checkBoxPhoneNumber
            // 
            this.checkBoxPhoneNumber.AutoSize = true;
            this.checkBoxPhoneNumber.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxPhoneNumber.Location = new System.Drawing.Point(6, 26);
            this.checkBoxPhoneNumber.Name = "checkBoxPhoneNumber";
            this.checkBoxPhoneNumber.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPhoneNumber.TabIndex = 0;
            this.checkBoxPhoneNumber.UseVisualStyleBackColor = true;
            this.checkBoxPhoneNumber.CheckedChanged += new System.EventHandler(this.checkBoxPhoneNumber_CheckedChanged);
            this.checkBoxPhoneNumber.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxPhoneNumber.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPhoneNumber.Location = new System.Drawing.Point(30, 20);
            this.labelPhoneNumber.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new System.Drawing.Size(110, 32);
            this.labelPhoneNumber.TabIndex = 1;
            this.labelPhoneNumber.Text = "電話番号";
            // 
            // textBoxPhoneNumber1
            // 
            this.textBoxPhoneNumber1.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxPhoneNumber1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPhoneNumber1.Location = new System.Drawing.Point(193, 15);
            this.textBoxPhoneNumber1.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxPhoneNumber1.Name = "textBoxPhoneNumber1";
            this.textBoxPhoneNumber1.Size = new System.Drawing.Size(429, 39);
            this.textBoxPhoneNumber1.TabIndex = 2;
            this.textBoxPhoneNumber1.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxPhoneNumber1.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.groupBox10);
            this.panel9.Controls.Add(this.groupBox4);
            this.panel9.Location = new System.Drawing.Point(3, 261);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(732, 80);
            this.panel9.TabIndex = 3;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.textBoxJoin);
            this.groupBox10.Controls.Add(this.checkBoxJoin);
            this.groupBox10.Controls.Add(this.labelJoin);
            this.groupBox10.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox10.Location = new System.Drawing.Point(456, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(260, 67);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.label15.Location = new System.Drawing.Point(212, 18);
            this.label15.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(38, 32);
            this.label15.TabIndex = 3;
            this.label15.Text = "年";
            // 
            // textBoxJoin
            // 
            this.textBoxJoin.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxJoin.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxJoin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxJoin.Location = new System.Drawing.Point(128, 15);
            this.textBoxJoin.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxJoin.Name = "textBoxJoin";
            this.textBoxJoin.ReadOnly = true;
            this.textBoxJoin.Size = new System.Drawing.Size(72, 39);
            this.textBoxJoin.TabIndex = 2;
            this.textBoxJoin.Text = "99";
            this.textBoxJoin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxJoin.Click += new System.EventHandler(this.textBoxJoin_Click);
            this.textBoxJoin.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxJoin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxJoin_KeyDown);
            this.textBoxJoin.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxJoin
            // 
            this.checkBoxJoin.AutoSize = true;
            this.checkBoxJoin.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxJoin.Location = new System.Drawing.Point(7, 28);
            this.checkBoxJoin.Name = "checkBoxJoin";
            this.checkBoxJoin.Size = new System.Drawing.Size(15, 14);
            this.checkBoxJoin.TabIndex = 0;
            this.checkBoxJoin.UseVisualStyleBackColor = true;
            this.checkBoxJoin.CheckedChanged += new System.EventHandler(this.checkBoxJoin_CheckedChanged);
            this.checkBoxJoin.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxJoin.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelJoin
            // 
            this.labelJoin.AutoSize = true;
            this.labelJoin.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelJoin.Location = new System.Drawing.Point(30, 18);
            this.labelJoin.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelJoin.Name = "labelJoin";
            this.labelJoin.Size = new System.Drawing.Size(86, 32);
            this.labelJoin.TabIndex = 1;
            this.labelJoin.Text = "入会後";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxAge);
            this.groupBox4.Controls.Add(this.labelAge1);
            this.groupBox4.Controls.Add(this.textBoxAgeLower);
            this.groupBox4.Controls.Add(this.textBoxAgeHigher);
            this.groupBox4.Controls.Add(this.labelAge2);
            this.groupBox4.Controls.Add(this.labelAge3);
            this.groupBox4.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new System.Drawing.Point(6, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(444, 67);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // checkBoxAge
            // 
            this.checkBoxAge.AutoSize = true;
            this.checkBoxAge.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxAge.Location = new System.Drawing.Point(6, 28);
            this.checkBoxAge.Name = "checkBoxAge";
            this.checkBoxAge.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAge.TabIndex = 0;
            this.checkBoxAge.UseVisualStyleBackColor = true;
            this.checkBoxAge.CheckedChanged += new System.EventHandler(this.checkBoxAge_CheckedChanged);
            this.checkBoxAge.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxAge.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelAge1
            // 
            this.labelAge1.AutoSize = true;
            this.labelAge1.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelAge1.Location = new System.Drawing.Point(30, 18);
            this.labelAge1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelAge1.Name = "labelAge1";
            this.labelAge1.Size = new System.Drawing.Size(62, 32);
            this.labelAge1.TabIndex = 1;
            this.labelAge1.Text = "年齢";
            // 
            // textBoxAgeLower
            // 
            this.textBoxAgeLower.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAgeLower.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxAgeLower.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxAgeLower.Location = new System.Drawing.Point(106, 15);
            this.textBoxAgeLower.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxAgeLower.Name = "textBoxAgeLower";
            this.textBoxAgeLower.ReadOnly = true;
            this.textBoxAgeLower.Size = new System.Drawing.Size(72, 39);
            this.textBoxAgeLower.TabIndex = 2;
            this.textBoxAgeLower.Text = "2999";
            this.textBoxAgeLower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAgeLower.Click += new System.EventHandler(this.textBoxAgeLower_Click);
            this.textBoxAgeLower.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxAgeLower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAgeLower_KeyDown);
            this.textBoxAgeLower.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // textBoxAgeHigher
            // 
            this.textBoxAgeHigher.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAgeHigher.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxAgeHigher.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxAgeHigher.Location = new System.Drawing.Point(264, 15);
            this.textBoxAgeHigher.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxAgeHigher.Name = "textBoxAgeHigher";
            this.textBoxAgeHigher.ReadOnly = true;
            this.textBoxAgeHigher.Size = new System.Drawing.Size(72, 39);
            this.textBoxAgeHigher.TabIndex = 4;
            this.textBoxAgeHigher.Text = "2999";
            this.textBoxAgeHigher.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAgeHigher.Click += new System.EventHandler(this.textBoxAgeHigher_Click);
            this.textBoxAgeHigher.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxAgeHigher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAgeHigher_KeyDown);
            this.textBoxAgeHigher.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelAge2
            // 
            this.labelAge2.AutoSize = true;
            this.labelAge2.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelAge2.Location = new System.Drawing.Point(190, 18);
            this.labelAge2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelAge2.Name = "labelAge2";
            this.labelAge2.Size = new System.Drawing.Size(62, 32);
            this.labelAge2.TabIndex = 3;
            this.labelAge2.Text = "以上";
            // 
            // labelAge3
            // 
            this.labelAge3.AutoSize = true;
            this.labelAge3.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelAge3.Location = new System.Drawing.Point(348, 18);
            this.labelAge3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelAge3.Name = "labelAge3";
            this.labelAge3.Size = new System.Drawing.Size(62, 32);
            this.labelAge3.TabIndex = 5;
            this.labelAge3.Text = "未満";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new System.Drawing.Point(3, 347);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(732, 80);
            this.panel2.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxDay);
            this.groupBox2.Controls.Add(this.checkBoxDay);
            this.groupBox2.Controls.Add(this.labelDay);
            this.groupBox2.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(255, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(243, 67);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // textBoxDay
            // 
            this.textBoxDay.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDay.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDay.Location = new System.Drawing.Point(161, 15);
            this.textBoxDay.Name = "textBoxDay";
            this.textBoxDay.ReadOnly = true;
            this.textBoxDay.Size = new System.Drawing.Size(47, 39);
            this.textBoxDay.TabIndex = 2;
            this.textBoxDay.Click += new System.EventHandler(this.textBoxDay_Click);
            this.textBoxDay.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDay_KeyDown);
            this.textBoxDay.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxDay
            // 
            this.checkBoxDay.AutoSize = true;
            this.checkBoxDay.Location = new System.Drawing.Point(7, 28);
            this.checkBoxDay.Name = "checkBoxDay";
            this.checkBoxDay.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDay.TabIndex = 0;
            this.checkBoxDay.UseVisualStyleBackColor = true;
            this.checkBoxDay.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxDay.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxDay.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelDay
            // 
            this.labelDay.AutoSize = true;
            this.labelDay.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelDay.Location = new System.Drawing.Point(30, 18);
            this.labelDay.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(122, 32);
            this.labelDay.TabIndex = 1;
            this.labelDay.Text = "誕生した日";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxMonth);
            this.groupBox1.Controls.Add(this.checkBoxMonth);
            this.groupBox1.Controls.Add(this.labelMonth);
            this.groupBox1.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // textBoxMonth
            // 
            this.textBoxMonth.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMonth.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxMonth.Location = new System.Drawing.Point(161, 15);
            this.textBoxMonth.Name = "textBoxMonth";
            this.textBoxMonth.ReadOnly = true;
            this.textBoxMonth.Size = new System.Drawing.Size(47, 39);
            this.textBoxMonth.TabIndex = 3;
            this.textBoxMonth.Click += new System.EventHandler(this.textBoxMonth_Click);
            this.textBoxMonth.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMonth_KeyDown);
            this.textBoxMonth.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxMonth
            // 
            this.checkBoxMonth.AutoSize = true;
            this.checkBoxMonth.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxMonth.Location = new System.Drawing.Point(6, 28);
            this.checkBoxMonth.Name = "checkBoxMonth";
            this.checkBoxMonth.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMonth.TabIndex = 0;
            this.checkBoxMonth.UseVisualStyleBackColor = true;
            this.checkBoxMonth.CheckedChanged += new System.EventHandler(this.checkBoxMonth_CheckedChanged);
            this.checkBoxMonth.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxMonth.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelMonth.Location = new System.Drawing.Point(30, 18);
            this.labelMonth.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(122, 32);
            this.labelMonth.TabIndex = 1;
            this.labelMonth.Text = "誕生した月";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Location = new System.Drawing.Point(3, 433);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(732, 80);
            this.panel3.TabIndex = 5;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxResidence);
            this.groupBox5.Controls.Add(this.labelResidence);
            this.groupBox5.Controls.Add(this.textBoxResidence1);
            this.groupBox5.Controls.Add(this.textBoxResidence3);
            this.groupBox5.Controls.Add(this.textBoxResidence2);
            this.groupBox5.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.Location = new System.Drawing.Point(6, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(710, 66);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // checkBoxResidence
            // 
            this.checkBoxResidence.AutoSize = true;
            this.checkBoxResidence.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxResidence.Location = new System.Drawing.Point(6, 24);
            this.checkBoxResidence.Name = "checkBoxResidence";
            this.checkBoxResidence.Size = new System.Drawing.Size(15, 14);
            this.checkBoxResidence.TabIndex = 0;
            this.checkBoxResidence.UseVisualStyleBackColor = true;
            this.checkBoxResidence.CheckedChanged += new System.EventHandler(this.checkBoxResidence_CheckedChanged);
            this.checkBoxResidence.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxResidence.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelResidence
            // 
            this.labelResidence.AutoSize = true;
            this.labelResidence.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelResidence.Location = new System.Drawing.Point(30, 18);
            this.labelResidence.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelResidence.Name = "labelResidence";
            this.labelResidence.Size = new System.Drawing.Size(130, 32);
            this.labelResidence.TabIndex = 1;
            this.labelResidence.Text = "住所の一部";
            // 
            // textBoxResidence1
            // 
            this.textBoxResidence1.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxResidence1.Location = new System.Drawing.Point(174, 15);
            this.textBoxResidence1.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxResidence1.Name = "textBoxResidence1";
            this.textBoxResidence1.Size = new System.Drawing.Size(156, 39);
            this.textBoxResidence1.TabIndex = 2;
            this.textBoxResidence1.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxResidence1.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // textBoxResidence3
            // 
            this.textBoxResidence3.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxResidence3.Location = new System.Drawing.Point(510, 15);
            this.textBoxResidence3.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxResidence3.Name = "textBoxResidence3";
            this.textBoxResidence3.Size = new System.Drawing.Size(156, 39);
            this.textBoxResidence3.TabIndex = 4;
            this.textBoxResidence3.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxResidence3.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // textBoxResidence2
            // 
            this.textBoxResidence2.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxResidence2.Location = new System.Drawing.Point(342, 15);
            this.textBoxResidence2.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxResidence2.Name = "textBoxResidence2";
            this.textBoxResidence2.Size = new System.Drawing.Size(156, 39);
            this.textBoxResidence2.TabIndex = 3;
            this.textBoxResidence2.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxResidence2.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.groupBox8);
            this.panel10.Controls.Add(this.groupBox6);
            this.panel10.Location = new System.Drawing.Point(3, 519);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(732, 80);
            this.panel10.TabIndex = 6;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBoxRank);
            this.groupBox8.Controls.Add(this.checkBoxRank);
            this.groupBox8.Controls.Add(this.labelRank);
            this.groupBox8.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox8.Location = new System.Drawing.Point(456, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(214, 67);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            // 
            // textBoxRank
            // 
            this.textBoxRank.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxRank.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxRank.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxRank.Location = new System.Drawing.Point(128, 15);
            this.textBoxRank.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxRank.Name = "textBoxRank";
            this.textBoxRank.ReadOnly = true;
            this.textBoxRank.Size = new System.Drawing.Size(72, 39);
            this.textBoxRank.TabIndex = 2;
            this.textBoxRank.Text = "99";
            this.textBoxRank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRank.Click += new System.EventHandler(this.textBoxRank_Click);
            this.textBoxRank.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxRank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxRank_KeyDown);
            this.textBoxRank.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // checkBoxRank
            // 
            this.checkBoxRank.AutoSize = true;
            this.checkBoxRank.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxRank.Location = new System.Drawing.Point(7, 28);
            this.checkBoxRank.Name = "checkBoxRank";
            this.checkBoxRank.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRank.TabIndex = 0;
            this.checkBoxRank.UseVisualStyleBackColor = true;
            this.checkBoxRank.CheckedChanged += new System.EventHandler(this.checkBoxRank_CheckedChanged);
            this.checkBoxRank.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxRank.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelRank
            // 
            this.labelRank.AutoSize = true;
            this.labelRank.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelRank.Location = new System.Drawing.Point(30, 18);
            this.labelRank.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelRank.Name = "labelRank";
            this.labelRank.Size = new System.Drawing.Size(67, 32);
            this.labelRank.TabIndex = 1;
            this.labelRank.Text = "ランク";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.panelGender);
            this.groupBox6.Controls.Add(this.labelGender);
            this.groupBox6.Controls.Add(this.checkBoxGender);
            this.groupBox6.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox6.Location = new System.Drawing.Point(6, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(444, 66);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            // 
            // panelGender
            // 
            this.panelGender.Controls.Add(this.radioButtonWoman);
            this.panelGender.Controls.Add(this.radioButtonMan);
            this.panelGender.Controls.Add(this.radioButtonOthers);
            this.panelGender.Location = new System.Drawing.Point(122, 10);
            this.panelGender.Margin = new System.Windows.Forms.Padding(6);
            this.panelGender.Name = "panelGender";
            this.panelGender.Size = new System.Drawing.Size(313, 47);
            this.panelGender.TabIndex = 2;
            this.panelGender.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.panelGender.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // radioButtonWoman
            // 
            this.radioButtonWoman.AutoSize = true;
            this.radioButtonWoman.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.radioButtonWoman.Location = new System.Drawing.Point(6, 6);
            this.radioButtonWoman.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonWoman.Name = "radioButtonWoman";
            this.radioButtonWoman.Size = new System.Drawing.Size(80, 36);
            this.radioButtonWoman.TabIndex = 0;
            this.radioButtonWoman.TabStop = true;
            this.radioButtonWoman.Text = "女性";
            this.radioButtonWoman.UseVisualStyleBackColor = true;
            this.radioButtonWoman.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.radioButtonWoman.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // radioButtonMan
            // 
            this.radioButtonMan.AutoSize = true;
            this.radioButtonMan.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.radioButtonMan.Location = new System.Drawing.Point(98, 6);
            this.radioButtonMan.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonMan.Name = "radioButtonMan";
            this.radioButtonMan.Size = new System.Drawing.Size(80, 36);
            this.radioButtonMan.TabIndex = 1;
            this.radioButtonMan.TabStop = true;
            this.radioButtonMan.Text = "男性";
            this.radioButtonMan.UseVisualStyleBackColor = true;
            this.radioButtonMan.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.radioButtonMan.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // radioButtonOthers
            // 
            this.radioButtonOthers.AutoSize = true;
            this.radioButtonOthers.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.radioButtonOthers.Location = new System.Drawing.Point(190, 6);
            this.radioButtonOthers.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonOthers.Name = "radioButtonOthers";
            this.radioButtonOthers.Size = new System.Drawing.Size(116, 36);
            this.radioButtonOthers.TabIndex = 2;
            this.radioButtonOthers.TabStop = true;
            this.radioButtonOthers.Text = "答えない";
            this.radioButtonOthers.UseVisualStyleBackColor = true;
            this.radioButtonOthers.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.radioButtonOthers.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelGender
            // 
            this.labelGender.AutoSize = true;
            this.labelGender.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelGender.Location = new System.Drawing.Point(30, 18);
            this.labelGender.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelGender.Name = "labelGender";
            this.labelGender.Size = new System.Drawing.Size(62, 32);
            this.labelGender.TabIndex = 1;
            this.labelGender.Text = "性別";
            // 
            // checkBoxGender
            // 
            this.checkBoxGender.AutoSize = true;
            this.checkBoxGender.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxGender.Location = new System.Drawing.Point(6, 28);
            this.checkBoxGender.Name = "checkBoxGender";
            this.checkBoxGender.Size = new System.Drawing.Size(15, 14);
            this.checkBoxGender.TabIndex = 0;
            this.checkBoxGender.UseVisualStyleBackColor = true;
            this.checkBoxGender.CheckedChanged += new System.EventHandler(this.checkBoxGender_CheckedChanged);
            this.checkBoxGender.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxGender.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox7);
            this.panel4.Location = new System.Drawing.Point(3, 605);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(732, 80);
            this.panel4.TabIndex = 7;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBoxVisitNumber);
            this.groupBox7.Controls.Add(this.comboBoxVisitCondition);
            this.groupBox7.Controls.Add(this.labelVisit);
            this.groupBox7.Controls.Add(this.checkBoxVisit);
            this.groupBox7.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox7.Location = new System.Drawing.Point(6, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(710, 66);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            // 
            // textBoxVisitNumber
            // 
            this.textBoxVisitNumber.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVisitNumber.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxVisitNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxVisitNumber.Location = new System.Drawing.Point(122, 15);
            this.textBoxVisitNumber.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxVisitNumber.Name = "textBoxVisitNumber";
            this.textBoxVisitNumber.ReadOnly = true;
            this.textBoxVisitNumber.Size = new System.Drawing.Size(72, 39);
            this.textBoxVisitNumber.TabIndex = 2;
            this.textBoxVisitNumber.Text = "99";
            this.textBoxVisitNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxVisitNumber.Click += new System.EventHandler(this.textBoxVisitNumber_Click);
            this.textBoxVisitNumber.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxVisitNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxVisitNumber_KeyDown);
            this.textBoxVisitNumber.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // comboBoxVisitCondition
            // 
            this.comboBoxVisitCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVisitCondition.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxVisitCondition.FormattingEnabled = true;
            this.comboBoxVisitCondition.Items.AddRange(new object[] {
            "回以上通算で来店",
            "年(西暦)に来店歴あり",
            "年間で来店歴あり",
            "年間で来店歴なし"});
            this.comboBoxVisitCondition.Location = new System.Drawing.Point(203, 15);
            this.comboBoxVisitCondition.Name = "comboBoxVisitCondition";
            this.comboBoxVisitCondition.Size = new System.Drawing.Size(461, 40);
            this.comboBoxVisitCondition.TabIndex = 3;
            this.comboBoxVisitCondition.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.comboBoxVisitCondition.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelVisit
            // 
            this.labelVisit.AutoSize = true;
            this.labelVisit.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.labelVisit.Location = new System.Drawing.Point(30, 18);
            this.labelVisit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelVisit.Name = "labelVisit";
            this.labelVisit.Size = new System.Drawing.Size(62, 32);
            this.labelVisit.TabIndex = 1;
            this.labelVisit.Text = "来店";
            // 
            // checkBoxVisit
            // 
            this.checkBoxVisit.AutoSize = true;
            this.checkBoxVisit.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxVisit.Location = new System.Drawing.Point(6, 24);
            this.checkBoxVisit.Name = "checkBoxVisit";
            this.checkBoxVisit.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisit.TabIndex = 0;
            this.checkBoxVisit.UseVisualStyleBackColor = true;
            this.checkBoxVisit.CheckedChanged += new System.EventHandler(this.checkBoxVisit_CheckedChanged);
            this.checkBoxVisit.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxVisit.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox9);
            this.panel6.Location = new System.Drawing.Point(3, 691);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(732, 80);
            this.panel6.TabIndex = 8;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.checkBoxBiko);
            this.groupBox9.Controls.Add(this.labelBiko);
            this.groupBox9.Controls.Add(this.textBoxBiko1);
            this.groupBox9.Controls.Add(this.textBoxBiko3);
            this.groupBox9.Controls.Add(this.textBoxBiko2);
            this.groupBox9.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox9.Location = new System.Drawing.Point(6, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(710, 66);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            // 
            // checkBoxBiko
            // 
            this.checkBoxBiko.AutoSize = true;
            this.checkBoxBiko.Font = new System.Drawing.Font("Yu Gothic UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxBiko.Location = new System.Drawing.Point(6, 24);
            this.checkBoxBiko.Name = "checkBoxBiko";
            this.checkBoxBiko.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBiko.TabIndex = 0;
            this.checkBoxBiko.UseVisualStyleBackColor = true;
            this.checkBoxBiko.CheckedChanged += new System.EventHandler(this.checkBoxBiko_CheckedChanged);
            this.checkBoxBiko.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.checkBoxBiko.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // labelBiko
            // 
            this.labelBiko.AutoSize = true;
            this.labelBiko.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelBiko.Location = new System.Drawing.Point(30, 18);
            this.labelBiko.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelBiko.Name = "labelBiko";
            this.labelBiko.Size = new System.Drawing.Size(130, 32);
            this.labelBiko.TabIndex = 1;
            this.labelBiko.Text = "備考の一部";
            // 
            // textBoxBiko1
            // 
            this.textBoxBiko1.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxBiko1.Location = new System.Drawing.Point(174, 15);
            this.textBoxBiko1.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxBiko1.Name = "textBoxBiko1";
            this.textBoxBiko1.Size = new System.Drawing.Size(156, 39);
            this.textBoxBiko1.TabIndex = 2;
            this.textBoxBiko1.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxBiko1.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // textBoxBiko3
            // 
            this.textBoxBiko3.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxBiko3.Location = new System.Drawing.Point(510, 15);
            this.textBoxBiko3.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxBiko3.Name = "textBoxBiko3";
            this.textBoxBiko3.Size = new System.Drawing.Size(156, 39);
            this.textBoxBiko3.TabIndex = 4;
            this.textBoxBiko3.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxBiko3.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // textBoxBiko2
            // 
            this.textBoxBiko2.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            this.textBoxBiko2.Location = new System.Drawing.Point(342, 15);
            this.textBoxBiko2.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxBiko2.Name = "textBoxBiko2";
            this.textBoxBiko2.Size = new System.Drawing.Size(156, 39);
            this.textBoxBiko2.TabIndex = 3;
            this.textBoxBiko2.Enter += new System.EventHandler(this.ControlNoScrollWhileFocus_Enter);
            this.textBoxBiko2.Leave += new System.EventHandler(this.ControlNoScrollWhileFocus_Leave);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.buttonOK);
            this.panel5.Controls.Add(this.buttonCancel);
            this.panel5.Controls.Add(this.buttonCheckOffAll);
            this.panel5.Controls.Add(this.buttonCheckOnAll);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 438);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(764, 69);
            this.panel5.TabIndex = 1;
            // 
            // FormSearchParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(764, 507);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel5);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSearchParam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検索オプション";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgSearchParam_FormClosed);
            this.Load += new System.EventHandler(this.DlgSearchParam_Load);
            this.Shown += new System.EventHandler(this.DlgSearchParam_Shown);
            this.Resize += new System.EventHandler(this.DlgSearchParam_Resize);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panelGender.ResumeLayout(false);
            this.panelGender.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Button buttonCancel;
        private Button buttonCheckOffAll;
        private Button buttonCheckOnAll;
        private Button buttonOK;
        private CustomFlowLayoutPanel flowLayoutPanel1;
        private Panel panel5;
        private Panel panel1;
        private GroupBox groupBox12;
        private Label label1;
        private Panel panel7;
        private GroupBox groupBox3;
        private CheckBox checkBoxName;
        private Label labelName;
        private TextBox textBoxName1;
        private TextBox textBoxName3;
        private TextBox textBoxName2;
        private Panel panel8;
        private GroupBox groupBox11;
        private CheckBox checkBoxPhoneNumber;
        private Label labelPhoneNumber;
        private TextBox textBoxPhoneNumber1;
        private Panel panel9;
        private GroupBox groupBox10;
        private Label label15;
        private TextBox textBoxJoin;
        private CheckBox checkBoxJoin;
        private Label labelJoin;
        private GroupBox groupBox4;
        private CheckBox checkBoxAge;
        private Label labelAge1;
        private TextBox textBoxAgeLower;
        private TextBox textBoxAgeHigher;
        private Label labelAge2;
        private Label labelAge3;
        private Panel panel2;
        private GroupBox groupBox2;
        private TextBox textBoxDay;
        private CheckBox checkBoxDay;
        private Label labelDay;
        private GroupBox groupBox1;
        private TextBox textBoxMonth;
        private CheckBox checkBoxMonth;
        private Label labelMonth;
        private Panel panel3;
        private GroupBox groupBox5;
        private CheckBox checkBoxResidence;
        private Label labelResidence;
        private TextBox textBoxResidence1;
        private TextBox textBoxResidence3;
        private TextBox textBoxResidence2;
        private Panel panel10;
        private GroupBox groupBox8;
        private TextBox textBoxRank;
        private CheckBox checkBoxRank;
        private Label labelRank;
        private GroupBox groupBox6;
        private Panel panelGender;
        private RadioButton radioButtonWoman;
        private RadioButton radioButtonMan;
        private RadioButton radioButtonOthers;
        private Label labelGender;
        private CheckBox checkBoxGender;
        private Panel panel4;
        private GroupBox groupBox7;
        private TextBox textBoxVisitNumber;
        private ComboBox comboBoxVisitCondition;
        private Label labelVisit;
        private CheckBox checkBoxVisit;
        private Panel panel6;
        private GroupBox groupBox9;
        private CheckBox checkBoxBiko;
        private Label labelBiko;
        private TextBox textBoxBiko1;
        private TextBox textBoxBiko3;
        private TextBox textBoxBiko2;
        private Panel panel11;

        private CheckBox checkBoxFamilyOthers;
        private CheckBox checkBoxFamilyGrandParents;
        private CheckBox checkBoxFamilySpouse;
        private CheckBox checkBoxFamilyChildren;
        private CheckBox checkBoxFamilyHonnin;
        private CheckBox checkBoxRelationship;
    }
}

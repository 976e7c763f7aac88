namespace SolmeLor
{
    partial class FormMemberList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource yourEntityBindingSource;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            yourEntityBindingSource = new System.Windows.Forms.BindingSource(components);
            panel1 = new System.Windows.Forms.Panel();
            buttonExpand = new System.Windows.Forms.Button();
            labelNumberOfRecords = new System.Windows.Forms.Label();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            SearchOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemSelection = new System.Windows.Forms.ToolStripMenuItem();
            AllSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            UnselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemProcessing = new System.Windows.Forms.ToolStripMenuItem();
            ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ExecMailSoftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            checkBoxSearch = new System.Windows.Forms.CheckBox();
            checkBoxShowInvalidMember = new System.Windows.Forms.CheckBox();
            buttonMenu = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            DataGridView1 = new SolmeLor.UI.TouchScrollDataGridView();
            memberIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NameKanji = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NameRubi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Rank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            amountOfVisitsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lastDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            invalidDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            timerScroll = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)yourEntityBindingSource).BeginInit();
            panel1.SuspendLayout();
            menuStrip1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridView1).BeginInit();
            SuspendLayout();
            // 
            // yourEntityBindingSource
            // 
            yourEntityBindingSource.DataSource = typeof(Membership);
            // 
            // panel1
            // 
            panel1.Controls.Add(buttonExpand);
            panel1.Controls.Add(labelNumberOfRecords);
            panel1.Controls.Add(menuStrip1);
            panel1.Controls.Add(checkBoxSearch);
            panel1.Controls.Add(checkBoxShowInvalidMember);
            panel1.Controls.Add(buttonMenu);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(6);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(752, 108);
            panel1.TabIndex = 0;
            // 
            // buttonExpand
            // 
            buttonExpand.Location = new System.Drawing.Point(172, 9);
            buttonExpand.Name = "buttonExpand";
            buttonExpand.Size = new System.Drawing.Size(57, 41);
            buttonExpand.TabIndex = 1;
            buttonExpand.Text = "↓";
            buttonExpand.UseVisualStyleBackColor = true;
            buttonExpand.Click += buttonExpand_Click;
            // 
            // labelNumberOfRecords
            // 
            labelNumberOfRecords.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelNumberOfRecords.Font = new System.Drawing.Font("Yu Gothic UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelNumberOfRecords.Location = new System.Drawing.Point(628, 15);
            labelNumberOfRecords.Name = "labelNumberOfRecords";
            labelNumberOfRecords.Size = new System.Drawing.Size(112, 30);
            labelNumberOfRecords.TabIndex = 4;
            labelNumberOfRecords.Text = "888888888";
            labelNumberOfRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // menuStrip1
            // 
            menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip1.Font = new System.Drawing.Font("Yu Gothic UI", 15.75F);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { SearchOptionToolStripMenuItem, toolStripMenuItemSelection, toolStripMenuItemProcessing });
            menuStrip1.Location = new System.Drawing.Point(312, 9);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(286, 38);
            menuStrip1.TabIndex = 3;
            menuStrip1.Text = "menuStrip1";
            // 
            // SearchOptionToolStripMenuItem
            // 
            SearchOptionToolStripMenuItem.Name = "SearchOptionToolStripMenuItem";
            SearchOptionToolStripMenuItem.Size = new System.Drawing.Size(144, 34);
            SearchOptionToolStripMenuItem.Text = "検索オプション";
            SearchOptionToolStripMenuItem.Click += SearchOptionToolStripMenuItem_Click;
            // 
            // toolStripMenuItemSelection
            // 
            toolStripMenuItemSelection.CheckOnClick = true;
            toolStripMenuItemSelection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { AllSelectToolStripMenuItem, UnselectToolStripMenuItem });
            toolStripMenuItemSelection.Name = "toolStripMenuItemSelection";
            toolStripMenuItemSelection.Size = new System.Drawing.Size(67, 34);
            toolStripMenuItemSelection.Text = "選択";
            // 
            // AllSelectToolStripMenuItem
            // 
            AllSelectToolStripMenuItem.Name = "AllSelectToolStripMenuItem";
            AllSelectToolStripMenuItem.Size = new System.Drawing.Size(170, 34);
            AllSelectToolStripMenuItem.Text = "全選択";
            AllSelectToolStripMenuItem.Click += AllSelectToolStripMenuItem_Click;
            // 
            // UnselectToolStripMenuItem
            // 
            UnselectToolStripMenuItem.Name = "UnselectToolStripMenuItem";
            UnselectToolStripMenuItem.Size = new System.Drawing.Size(170, 34);
            UnselectToolStripMenuItem.Text = "選択解除";
            UnselectToolStripMenuItem.Click += UnselectToolStripMenuItem_Click;
            // 
            // toolStripMenuItemProcessing
            // 
            toolStripMenuItemProcessing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ExportToolStripMenuItem, ExecMailSoftToolStripMenuItem });
            toolStripMenuItemProcessing.Name = "toolStripMenuItemProcessing";
            toolStripMenuItemProcessing.Size = new System.Drawing.Size(67, 34);
            toolStripMenuItemProcessing.Text = "処理";
            // 
            // ExportToolStripMenuItem
            // 
            ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            ExportToolStripMenuItem.Size = new System.Drawing.Size(217, 34);
            ExportToolStripMenuItem.Text = "エクスポート";
            ExportToolStripMenuItem.Click += ExportToolStripMenuItem_Click;
            // 
            // ExecMailSoftToolStripMenuItem
            // 
            ExecMailSoftToolStripMenuItem.Name = "ExecMailSoftToolStripMenuItem";
            ExecMailSoftToolStripMenuItem.Size = new System.Drawing.Size(217, 34);
            ExecMailSoftToolStripMenuItem.Text = "メールソフト起動";
            ExecMailSoftToolStripMenuItem.Click += ExecMailSoftToolStripMenuItem_Click;
            // 
            // checkBoxSearch
            // 
            checkBoxSearch.AutoSize = true;
            checkBoxSearch.Font = new System.Drawing.Font("Yu Gothic UI", 15.75F);
            checkBoxSearch.Location = new System.Drawing.Point(235, 13);
            checkBoxSearch.Name = "checkBoxSearch";
            checkBoxSearch.Size = new System.Drawing.Size(74, 34);
            checkBoxSearch.TabIndex = 2;
            checkBoxSearch.Text = "検索";
            checkBoxSearch.UseVisualStyleBackColor = true;
            checkBoxSearch.CheckedChanged += checkBoxSearch_CheckedChanged;
            // 
            // checkBoxShowInvalidMember
            // 
            checkBoxShowInvalidMember.AutoSize = true;
            checkBoxShowInvalidMember.Font = new System.Drawing.Font("Yu Gothic UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            checkBoxShowInvalidMember.Location = new System.Drawing.Point(6, 62);
            checkBoxShowInvalidMember.Margin = new System.Windows.Forms.Padding(6);
            checkBoxShowInvalidMember.Name = "checkBoxShowInvalidMember";
            checkBoxShowInvalidMember.Size = new System.Drawing.Size(158, 34);
            checkBoxShowInvalidMember.TabIndex = 5;
            checkBoxShowInvalidMember.Text = "無効会員表示";
            checkBoxShowInvalidMember.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxShowInvalidMember.UseVisualStyleBackColor = true;
            checkBoxShowInvalidMember.CheckedChanged += checkBox1_CheckedChanged;
            // 
            // buttonMenu
            // 
            buttonMenu.Location = new System.Drawing.Point(6, 6);
            buttonMenu.Margin = new System.Windows.Forms.Padding(6);
            buttonMenu.Name = "buttonMenu";
            buttonMenu.Size = new System.Drawing.Size(157, 46);
            buttonMenu.TabIndex = 0;
            buttonMenu.Text = "戻る";
            buttonMenu.UseVisualStyleBackColor = true;
            buttonMenu.Click += buttonMenu_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(DataGridView1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 108);
            panel2.Margin = new System.Windows.Forms.Padding(6);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(752, 482);
            panel2.TabIndex = 1;
            // 
            // DataGridView1
            // 
            DataGridView1.AllowUserToAddRows = false;
            DataGridView1.AllowUserToDeleteRows = false;
            DataGridView1.AllowUserToResizeColumns = false;
            DataGridView1.AllowUserToResizeRows = false;
            DataGridView1.AutoGenerateColumns = false;
            DataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            DataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            DataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { memberIdDataGridViewTextBoxColumn, NameKanji, NameRubi, Rank, amountOfVisitsDataGridViewTextBoxColumn, lastDateTimeDataGridViewTextBoxColumn, invalidDataGridViewCheckBoxColumn });
            DataGridView1.DataSource = yourEntityBindingSource;
            DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            DataGridView1.Location = new System.Drawing.Point(0, 0);
            DataGridView1.Margin = new System.Windows.Forms.Padding(6);
            DataGridView1.Name = "DataGridView1";
            DataGridView1.ReadOnly = true;
            DataGridView1.RowHeadersVisible = false;
            DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DataGridView1.ShowCellToolTips = false;
            DataGridView1.Size = new System.Drawing.Size(752, 482);
            DataGridView1.StandardTab = true;
            DataGridView1.TabIndex = 0;
            DataGridView1.CellClick += DataGridView1_CellClick;
            DataGridView1.CellDoubleClick += DataGridView1_CellDoubleClick;
            DataGridView1.ColumnHeaderMouseDoubleClick += DataGridView1_ColumnHeaderMouseDoubleClick;
            DataGridView1.DataError += DataGridView1_DataError;
            DataGridView1.Scroll += DataGridView1_Scroll;
            // 
            // memberIdDataGridViewTextBoxColumn
            // 
            memberIdDataGridViewTextBoxColumn.DataPropertyName = "MemberId";
            memberIdDataGridViewTextBoxColumn.HeaderText = "会員番号";
            memberIdDataGridViewTextBoxColumn.Name = "memberIdDataGridViewTextBoxColumn";
            memberIdDataGridViewTextBoxColumn.ReadOnly = true;
            memberIdDataGridViewTextBoxColumn.Width = 135;
            // 
            // NameKanji
            // 
            NameKanji.DataPropertyName = "NameKanji";
            NameKanji.HeaderText = "氏名";
            NameKanji.Name = "NameKanji";
            NameKanji.ReadOnly = true;
            NameKanji.Width = 87;
            // 
            // NameRubi
            // 
            NameRubi.DataPropertyName = "NameRubi";
            NameRubi.HeaderText = "ふりがな";
            NameRubi.Name = "NameRubi";
            NameRubi.ReadOnly = true;
            NameRubi.Width = 116;
            // 
            // Rank
            // 
            Rank.DataPropertyName = "Rank";
            Rank.HeaderText = "ランク";
            Rank.Name = "Rank";
            Rank.ReadOnly = true;
            Rank.Width = 92;
            // 
            // amountOfVisitsDataGridViewTextBoxColumn
            // 
            amountOfVisitsDataGridViewTextBoxColumn.DataPropertyName = "NumberOfVisits";
            amountOfVisitsDataGridViewTextBoxColumn.HeaderText = "来店回数";
            amountOfVisitsDataGridViewTextBoxColumn.Name = "amountOfVisitsDataGridViewTextBoxColumn";
            amountOfVisitsDataGridViewTextBoxColumn.ReadOnly = true;
            amountOfVisitsDataGridViewTextBoxColumn.Width = 135;
            // 
            // lastDateTimeDataGridViewTextBoxColumn
            // 
            lastDateTimeDataGridViewTextBoxColumn.DataPropertyName = "LastDateTime";
            lastDateTimeDataGridViewTextBoxColumn.HeaderText = "最新来店日時";
            lastDateTimeDataGridViewTextBoxColumn.Name = "lastDateTimeDataGridViewTextBoxColumn";
            lastDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            lastDateTimeDataGridViewTextBoxColumn.Width = 183;
            // 
            // invalidDataGridViewCheckBoxColumn
            // 
            invalidDataGridViewCheckBoxColumn.DataPropertyName = "Invalid";
            invalidDataGridViewCheckBoxColumn.HeaderText = "無効";
            invalidDataGridViewCheckBoxColumn.Name = "invalidDataGridViewCheckBoxColumn";
            invalidDataGridViewCheckBoxColumn.ReadOnly = true;
            invalidDataGridViewCheckBoxColumn.Width = 68;
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.Title = "エクスポート先ファイル";
            // 
            // timerScroll
            // 
            timerScroll.Tick += timerScroll_Tick;
            // 
            // FormMemberList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(752, 590);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(6);
            Name = "FormMemberList";
            Text = "会員リスト";
            FormClosed += FormMemberList_FormClosed;
            Load += FormMemberList_Load;
            ((System.ComponentModel.ISupportInitialize)yourEntityBindingSource).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonMenu;
        private System.Windows.Forms.Panel panel2;
        private UI.TouchScrollDataGridView DataGridView1;
        private System.Windows.Forms.CheckBox checkBoxShowInvalidMember;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelection;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProcessing;
        private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AllSelectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnselectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SearchOptionToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox checkBoxSearch;
        private System.Windows.Forms.ToolStripMenuItem ExecMailSoftToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn memberIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameKanji;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameRubi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rank;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountOfVisitsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn invalidDataGridViewCheckBoxColumn;
        private System.Windows.Forms.Timer timerScroll;
        private System.Windows.Forms.Label labelNumberOfRecords;
        private System.Windows.Forms.Button buttonExpand;
    }
}

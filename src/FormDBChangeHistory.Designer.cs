namespace SolmeLor
{
    partial class FormDBChangeHistory
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel3 = new Panel();
            labelNumberOfRecords = new Label();
            buttonMenu = new Button();
            panel4 = new Panel();
            dataGridView2 = new SolmeLor.UI.TouchScrollDataGridView();
            ChangeDate = new DataGridViewTextBoxColumn();
            changedByDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ChangeType = new DataGridViewTextBoxColumn();
            TableName = new DataGridViewTextBoxColumn();
            RecordID = new DataGridViewTextBoxColumn();
            FieldName = new DataGridViewTextBoxColumn();
            OldValue = new DataGridViewTextBoxColumn();
            NewValue = new DataGridViewTextBoxColumn();
            idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            changeHistoryBindingSource = new BindingSource(components);
            timerScroll = new System.Windows.Forms.Timer(components);
            toolTip1 = new ToolTip(components);
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)changeHistoryBindingSource).BeginInit();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.Controls.Add(labelNumberOfRecords);
            panel3.Controls.Add(buttonMenu);
            panel3.Dock = DockStyle.Top;
            panel3.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(752, 60);
            panel3.TabIndex = 0;
            // 
            // labelNumberOfRecords
            // 
            labelNumberOfRecords.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelNumberOfRecords.AutoSize = true;
            labelNumberOfRecords.Location = new Point(609, 15);
            labelNumberOfRecords.Name = "labelNumberOfRecords";
            labelNumberOfRecords.Size = new Size(131, 32);
            labelNumberOfRecords.TabIndex = 1;
            labelNumberOfRecords.Text = "888888888";
            labelNumberOfRecords.TextAlign = ContentAlignment.MiddleRight;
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
            // panel4
            // 
            panel4.Controls.Add(dataGridView2);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(0, 60);
            panel4.Name = "panel4";
            panel4.Size = new Size(752, 353);
            panel4.TabIndex = 1;
            // 
            // dataGridView2
            // 
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.AutoGenerateColumns = false;
            dataGridView2.BackgroundColor = SystemColors.Control;
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Columns.AddRange(new DataGridViewColumn[] { ChangeDate, changedByDataGridViewTextBoxColumn, ChangeType, TableName, RecordID, FieldName, OldValue, NewValue, idDataGridViewTextBoxColumn });
            dataGridView2.DataSource = changeHistoryBindingSource;
            dataGridView2.Dock = DockStyle.Fill;
            dataGridView2.Location = new Point(0, 0);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.ReadOnly = true;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView2.Size = new Size(752, 353);
            dataGridView2.TabIndex = 0;
            dataGridView2.CellFormatting += dataGridView2_CellFormatting;
            dataGridView2.CellMouseEnter += dataGridView2_CellMouseEnter;
            dataGridView2.DataError += dataGridView2_DataError;
            dataGridView2.Scroll += dataGridView2_Scroll;
            dataGridView2.SelectionChanged += dataGridView2_SelectionChanged;
            // 
            // ChangeDate
            // 
            ChangeDate.DataPropertyName = "ChangeDate";
            ChangeDate.HeaderText = "変更日時";
            ChangeDate.Name = "ChangeDate";
            ChangeDate.ReadOnly = true;
            ChangeDate.Width = 89;
            // 
            // changedByDataGridViewTextBoxColumn
            // 
            changedByDataGridViewTextBoxColumn.DataPropertyName = "ChangedBy";
            changedByDataGridViewTextBoxColumn.HeaderText = "操作者";
            changedByDataGridViewTextBoxColumn.Name = "changedByDataGridViewTextBoxColumn";
            changedByDataGridViewTextBoxColumn.ReadOnly = true;
            changedByDataGridViewTextBoxColumn.Width = 75;
            // 
            // ChangeType
            // 
            ChangeType.DataPropertyName = "ChangeType";
            ChangeType.HeaderText = "変更種別";
            ChangeType.Name = "ChangeType";
            ChangeType.ReadOnly = true;
            ChangeType.Width = 89;
            // 
            // TableName
            // 
            TableName.DataPropertyName = "TableName";
            TableName.HeaderText = "テーブル名";
            TableName.Name = "TableName";
            TableName.ReadOnly = true;
            TableName.Width = 91;
            // 
            // RecordID
            // 
            RecordID.DataPropertyName = "RecordID";
            RecordID.HeaderText = "変更PK-Id";
            RecordID.Name = "RecordID";
            RecordID.ReadOnly = true;
            RecordID.Width = 106;
            // 
            // FieldName
            // 
            FieldName.DataPropertyName = "FieldName";
            FieldName.HeaderText = "項目名";
            FieldName.Name = "FieldName";
            FieldName.ReadOnly = true;
            FieldName.Width = 75;
            // 
            // OldValue
            // 
            OldValue.DataPropertyName = "OldValue";
            OldValue.HeaderText = "古い値";
            OldValue.Name = "OldValue";
            OldValue.ReadOnly = true;
            OldValue.Width = 72;
            // 
            // NewValue
            // 
            NewValue.DataPropertyName = "NewValue";
            NewValue.HeaderText = "新しい値";
            NewValue.Name = "NewValue";
            NewValue.ReadOnly = true;
            NewValue.Width = 82;
            // 
            // idDataGridViewTextBoxColumn
            // 
            idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            idDataGridViewTextBoxColumn.HeaderText = "Id";
            idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            idDataGridViewTextBoxColumn.ReadOnly = true;
            idDataGridViewTextBoxColumn.Visible = false;
            idDataGridViewTextBoxColumn.Width = 51;
            // 
            // changeHistoryBindingSource
            // 
            changeHistoryBindingSource.DataSource = typeof(ChangeHistory);
            // 
            // timerScroll
            // 
            timerScroll.Tick += timerScroll_Tick;
            // 
            // FormDBChangeHistory
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(752, 413);
            Controls.Add(panel4);
            Controls.Add(panel3);
            Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormDBChangeHistory";
            Text = "データベース変更履歴";
            FormClosed += FormDBChangeHistory_FormClosed;
            Load += FormDBChangeHistory_Load;
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)changeHistoryBindingSource).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Panel panel3;
        private Panel panel4;
        private Button buttonMenu;
        private UI.TouchScrollDataGridView dataGridView2;
        private BindingSource changeHistoryBindingSource;
        private System.Windows.Forms.Timer timerScroll;
        private DataGridViewTextBoxColumn changedByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ChangeDate;
        private DataGridViewTextBoxColumn ChangeType;
        private DataGridViewTextBoxColumn TableName;
        private DataGridViewTextBoxColumn RecordID;
        private DataGridViewTextBoxColumn FieldName;
        private DataGridViewTextBoxColumn OldValue;
        private DataGridViewTextBoxColumn NewValue;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private Label labelNumberOfRecords;
        private ToolTip toolTip1;
    }
}

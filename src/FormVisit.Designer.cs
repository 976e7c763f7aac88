namespace SolmeLor;

partial class FormVisit
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.BindingSource visitBindingSource;
	private System.Windows.Forms.Panel panel3;
	private System.Windows.Forms.Panel panel4;
	private System.Windows.Forms.Button buttonMenu;
	private SolmeLor.UI.TouchScrollDataGridView dataGridView2;
	private System.Windows.Forms.MenuStrip menuStrip1;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem AllSelectToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem UnselectToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
	private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
	private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	private System.Windows.Forms.DataGridViewTextBoxColumn Id;
	private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeDataGridViewTextBoxColumn;
	private System.Windows.Forms.DataGridViewTextBoxColumn cardIdDataGridViewTextBoxColumn;
	private System.Windows.Forms.DataGridViewTextBoxColumn MemberId;
	private System.Windows.Forms.DataGridViewTextBoxColumn NumberOfVisits;
	private System.Windows.Forms.DataGridViewTextBoxColumn Biko;
	private System.Windows.Forms.Timer timerScroll;
	private System.Windows.Forms.Label labelNumberOfRecords;

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		visitBindingSource = new System.Windows.Forms.BindingSource(components);
		panel3 = new System.Windows.Forms.Panel();
		labelNumberOfRecords = new System.Windows.Forms.Label();
		menuStrip1 = new System.Windows.Forms.MenuStrip();
		toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		AllSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		UnselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		buttonMenu = new System.Windows.Forms.Button();
		panel4 = new System.Windows.Forms.Panel();
		dataGridView2 = new SolmeLor.UI.TouchScrollDataGridView();
		Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
		dateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		cardIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		MemberId = new System.Windows.Forms.DataGridViewTextBoxColumn();
		NumberOfVisits = new System.Windows.Forms.DataGridViewTextBoxColumn();
		Biko = new System.Windows.Forms.DataGridViewTextBoxColumn();
		saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
		timerScroll = new System.Windows.Forms.Timer(components);
		((System.ComponentModel.ISupportInitialize)visitBindingSource).BeginInit();
		panel3.SuspendLayout();
		menuStrip1.SuspendLayout();
		panel4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
		SuspendLayout();
		// 
		// visitBindingSource
		// 
		visitBindingSource.DataSource = typeof(Visit);
		// 
		// panel3
		// 
		panel3.Controls.Add(labelNumberOfRecords);
		panel3.Controls.Add(menuStrip1);
		panel3.Controls.Add(buttonMenu);
		panel3.Dock = System.Windows.Forms.DockStyle.Top;
		panel3.Font = new System.Drawing.Font("Yu Gothic UI", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		panel3.Location = new System.Drawing.Point(0, 0);
		panel3.Name = "panel3";
		panel3.Size = new System.Drawing.Size(752, 60);
		panel3.TabIndex = 0;
		// 
		// labelNumberOfRecords
		// 
		labelNumberOfRecords.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		labelNumberOfRecords.AutoSize = true;
		labelNumberOfRecords.Location = new System.Drawing.Point(609, 15);
		labelNumberOfRecords.Name = "labelNumberOfRecords";
		labelNumberOfRecords.Size = new System.Drawing.Size(131, 32);
		labelNumberOfRecords.TabIndex = 2;
		labelNumberOfRecords.Text = "888888888";
		labelNumberOfRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// menuStrip1
		// 
		menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
		menuStrip1.Font = new System.Drawing.Font("Yu Gothic UI", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2 });
		menuStrip1.Location = new System.Drawing.Point(176, 9);
		menuStrip1.Name = "menuStrip1";
		menuStrip1.Size = new System.Drawing.Size(156, 40);
		menuStrip1.TabIndex = 1;
		menuStrip1.Text = "menuStrip1";
		// 
		// toolStripMenuItem1
		// 
		toolStripMenuItem1.CheckOnClick = true;
		toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { AllSelectToolStripMenuItem, UnselectToolStripMenuItem });
		toolStripMenuItem1.Name = "toolStripMenuItem1";
		toolStripMenuItem1.Size = new System.Drawing.Size(74, 36);
		toolStripMenuItem1.Text = "選択";
		// 
		// AllSelectToolStripMenuItem
		// 
		AllSelectToolStripMenuItem.Name = "AllSelectToolStripMenuItem";
		AllSelectToolStripMenuItem.Size = new System.Drawing.Size(184, 36);
		AllSelectToolStripMenuItem.Text = "全選択";
		AllSelectToolStripMenuItem.Click += AllSelectToolStripMenuItem_Click;
		// 
		// UnselectToolStripMenuItem
		// 
		UnselectToolStripMenuItem.Name = "UnselectToolStripMenuItem";
		UnselectToolStripMenuItem.Size = new System.Drawing.Size(184, 36);
		UnselectToolStripMenuItem.Text = "選択解除";
		UnselectToolStripMenuItem.Click += UnselectToolStripMenuItem_Click;
		// 
		// toolStripMenuItem2
		// 
		toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ExportToolStripMenuItem });
		toolStripMenuItem2.Name = "toolStripMenuItem2";
		toolStripMenuItem2.Size = new System.Drawing.Size(74, 36);
		toolStripMenuItem2.Text = "処理";
		// 
		// ExportToolStripMenuItem
		// 
		ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
		ExportToolStripMenuItem.Size = new System.Drawing.Size(194, 36);
		ExportToolStripMenuItem.Text = "エクスポート";
		ExportToolStripMenuItem.Click += ExportToolStripMenuItem_Click;
		// 
		// buttonMenu
		// 
		buttonMenu.Font = new System.Drawing.Font("Yu Gothic UI", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		buttonMenu.Location = new System.Drawing.Point(7, 8);
		buttonMenu.Name = "buttonMenu";
		buttonMenu.Size = new System.Drawing.Size(157, 46);
		buttonMenu.TabIndex = 0;
		buttonMenu.Text = "戻る";
		buttonMenu.UseVisualStyleBackColor = true;
		buttonMenu.Click += buttonMenu_Click;
		// 
		// panel4
		// 
		panel4.Controls.Add(dataGridView2);
		panel4.Dock = System.Windows.Forms.DockStyle.Fill;
		panel4.Location = new System.Drawing.Point(0, 60);
		panel4.Name = "panel4";
		panel4.Size = new System.Drawing.Size(752, 353);
		panel4.TabIndex = 1;
		// 
		// dataGridView2
		// 
		dataGridView2.AllowUserToAddRows = false;
		dataGridView2.AllowUserToDeleteRows = false;
		dataGridView2.AutoGenerateColumns = false;
		dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
		dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
		dataGridView2.BackgroundColor = System.Drawing.SystemColors.Control;
		dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Id, dateTimeDataGridViewTextBoxColumn, cardIdDataGridViewTextBoxColumn, MemberId, NumberOfVisits, Biko });
		dataGridView2.DataSource = visitBindingSource;
		dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
		dataGridView2.Location = new System.Drawing.Point(0, 0);
		dataGridView2.Name = "dataGridView2";
		dataGridView2.ReadOnly = true;
		dataGridView2.RowHeadersVisible = false;
		dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		dataGridView2.Size = new System.Drawing.Size(752, 353);
		dataGridView2.TabIndex = 0;
		dataGridView2.DataError += dataGridView2_DataError;
		dataGridView2.Scroll += dataGridView2_Scroll;
		dataGridView2.SelectionChanged += dataGridView2_SelectionChanged;
		// 
		// Id
		// 
		Id.DataPropertyName = "Id";
		Id.HeaderText = "Id";
		Id.Name = "Id";
		Id.ReadOnly = true;
		Id.Visible = false;
		Id.Width = 32;
		// 
		// dateTimeDataGridViewTextBoxColumn
		// 
		dateTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
		dateTimeDataGridViewTextBoxColumn.DataPropertyName = "DateTime";
		dateTimeDataGridViewTextBoxColumn.HeaderText = "日時";
		dateTimeDataGridViewTextBoxColumn.Name = "dateTimeDataGridViewTextBoxColumn";
		dateTimeDataGridViewTextBoxColumn.ReadOnly = true;
		dateTimeDataGridViewTextBoxColumn.Width = 61;
		// 
		// cardIdDataGridViewTextBoxColumn
		// 
		cardIdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
		cardIdDataGridViewTextBoxColumn.DataPropertyName = "CardId";
		cardIdDataGridViewTextBoxColumn.HeaderText = "カード番号";
		cardIdDataGridViewTextBoxColumn.Name = "cardIdDataGridViewTextBoxColumn";
		cardIdDataGridViewTextBoxColumn.ReadOnly = true;
		cardIdDataGridViewTextBoxColumn.Width = 92;
		// 
		// MemberId
		// 
		MemberId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
		MemberId.DataPropertyName = "MemberId";
		MemberId.HeaderText = "会員番号";
		MemberId.Name = "MemberId";
		MemberId.ReadOnly = true;
		MemberId.Width = 89;
		// 
		// NumberOfVisits
		// 
		NumberOfVisits.DataPropertyName = "NumberOfVisits";
		NumberOfVisits.HeaderText = "来店回数";
		NumberOfVisits.Name = "NumberOfVisits";
		NumberOfVisits.ReadOnly = true;
		NumberOfVisits.Width = 89;
		// 
		// Biko
		// 
		Biko.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
		Biko.DataPropertyName = "Biko";
		Biko.HeaderText = "備考";
		Biko.Name = "Biko";
		Biko.ReadOnly = true;
		Biko.Width = 61;
		// 
		// saveFileDialog1
		// 
		saveFileDialog1.Title = "エクスポート先ファイル";
		// 
		// timerScroll
		// 
		timerScroll.Tick += timerScroll_Tick;
		// 
		// FormVisit
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		AutoScroll = true;
		ClientSize = new System.Drawing.Size(752, 413);
		Controls.Add(panel4);
		Controls.Add(panel3);
		Font = new System.Drawing.Font("Courier New", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		Name = "FormVisit";
		Text = "会員カード読取りログ";
		FormClosed += FormVisit_FormClosed;
		Load += FormVisit_Load;
		((System.ComponentModel.ISupportInitialize)visitBindingSource).EndInit();
		panel3.ResumeLayout(false);
		panel3.PerformLayout();
		menuStrip1.ResumeLayout(false);
		menuStrip1.PerformLayout();
		panel4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
		ResumeLayout(false);
	}
}

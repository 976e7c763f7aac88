using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SolmeLor
{
	partial class FormStaffDetail
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のすべてのリソースをクリーンアップします。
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
			components = new System.ComponentModel.Container();
			textBoxStaffName = new TextBox();
			labelStaffName = new Label();
			labelCardId = new Label();
			buttonApply = new Button();
			buttonDeleteStaff = new Button();
			labelCardIdBuffer = new Label();
			buttonFeliCaRealloc = new Button();
			visitBindingSource = new BindingSource(components);
			panelAccessLevel = new Panel();
			radioButtonStaff = new RadioButton();
			radioButtonOwner = new RadioButton();
			labelAccessLevel = new Label();
			tableLayoutPanel1 = new TableLayoutPanel();
			buttonMenu = new Button();

			((System.ComponentModel.ISupportInitialize)visitBindingSource).BeginInit();
			panelAccessLevel.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// textBoxStaffName
			// 
			textBoxStaffName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBoxStaffName.Font = new Font("Yu Gothic UI", 18F);
			textBoxStaffName.Location = new Point(179, 79);
			textBoxStaffName.Margin = new Padding(6);
			textBoxStaffName.Name = "textBoxStaffName";
			textBoxStaffName.Size = new Size(543, 39);
			textBoxStaffName.TabIndex = 3;
			textBoxStaffName.Click += FormStaffDetail_Enter;
			textBoxStaffName.TextChanged += textBoxStaffName_TextChanged;
			textBoxStaffName.KeyPress += FormStaffDetail_KeyPress;
			// 
			// labelStaffName
			// 
			labelStaffName.Anchor = AnchorStyles.Left;
			labelStaffName.AutoSize = true;
			labelStaffName.Font = new Font("Yu Gothic UI", 18F);
			labelStaffName.Location = new Point(6, 83);
			labelStaffName.Margin = new Padding(6, 0, 6, 0);
			labelStaffName.Name = "labelStaffName";
			labelStaffName.Size = new Size(106, 32);
			labelStaffName.TabIndex = 2;
			labelStaffName.Text = "スタッフ名";
			// 
			// labelCardId
			// 
			labelCardId.Anchor = AnchorStyles.Left;
			labelCardId.AutoSize = true;
			labelCardId.Font = new Font("Yu Gothic UI", 18F);
			labelCardId.Location = new Point(6, 17);
			labelCardId.Margin = new Padding(6, 0, 6, 0);
			labelCardId.Name = "labelCardId";
			labelCardId.Size = new Size(112, 32);
			labelCardId.TabIndex = 0;
			labelCardId.Text = "カード番号";
			// 
			// buttonApply
			// 
			buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonApply.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
			buttonApply.Location = new Point(584, 484);
			buttonApply.Margin = new Padding(6);
			buttonApply.Name = "buttonApply";
			buttonApply.Size = new Size(153, 63);
			buttonApply.TabIndex = 3;
			buttonApply.Text = "確定";
			buttonApply.UseVisualStyleBackColor = true;
			buttonApply.Click += buttonApply_Click;
			// 
			// buttonDeleteStaff
			// 
			buttonDeleteStaff.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonDeleteStaff.BackColor = Color.Red;
			buttonDeleteStaff.Font = new Font("Yu Gothic UI", 18F, FontStyle.Bold, GraphicsUnit.Point, 128);
			buttonDeleteStaff.ForeColor = Color.White;
			buttonDeleteStaff.Location = new Point(15, 484);
			buttonDeleteStaff.Margin = new Padding(6);
			buttonDeleteStaff.Name = "buttonDeleteStaff";
			buttonDeleteStaff.Size = new Size(138, 63);
			buttonDeleteStaff.TabIndex = 2;
			buttonDeleteStaff.Text = "削除";
			buttonDeleteStaff.UseVisualStyleBackColor = false;
			buttonDeleteStaff.Click += buttonDeleteStaff_Click;
			// 
			// labelCardIdBuffer
			// 
			labelCardIdBuffer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			labelCardIdBuffer.Font = new Font("Courier New", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelCardIdBuffer.Location = new Point(179, 17);
			labelCardIdBuffer.Margin = new Padding(6, 0, 6, 0);
			labelCardIdBuffer.Name = "labelCardIdBuffer";
			labelCardIdBuffer.Size = new Size(543, 32);
			labelCardIdBuffer.TabIndex = 1;
			labelCardIdBuffer.Text = "NN-NN-NN-NN-NN-NN-NN-NN";
			labelCardIdBuffer.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonFeliCaRealloc
			// 
			buttonFeliCaRealloc.Anchor = AnchorStyles.Left;
			tableLayoutPanel1.SetColumnSpan(buttonFeliCaRealloc, 2);
			buttonFeliCaRealloc.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
			buttonFeliCaRealloc.Location = new Point(6, 204);
			buttonFeliCaRealloc.Margin = new Padding(6);
			buttonFeliCaRealloc.Name = "buttonFeliCaRealloc";
			buttonFeliCaRealloc.Size = new Size(307, 55);
			buttonFeliCaRealloc.TabIndex = 6;
			buttonFeliCaRealloc.Text = "カード再割当";
			buttonFeliCaRealloc.UseVisualStyleBackColor = true;
			buttonFeliCaRealloc.Click += buttonFeliCaRealloc_Click;
			// 
			// visitBindingSource
			// 
			visitBindingSource.DataSource = typeof(Visit);
			// 
			// panelAccessLevel
			// 
			panelAccessLevel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			panelAccessLevel.Controls.Add(radioButtonStaff);
			panelAccessLevel.Controls.Add(radioButtonOwner);
			panelAccessLevel.Location = new Point(179, 141);
			panelAccessLevel.Margin = new Padding(6);
			panelAccessLevel.Name = "panelAccessLevel";
			panelAccessLevel.Size = new Size(543, 47);
			panelAccessLevel.TabIndex = 5;
			// 
			// radioButtonStaff
			// 
			radioButtonStaff.AutoSize = true;
			radioButtonStaff.Font = new Font("Yu Gothic UI", 18F);
			radioButtonStaff.Location = new Point(6, 6);
			radioButtonStaff.Margin = new Padding(6);
			radioButtonStaff.Name = "radioButtonStaff";
			radioButtonStaff.Size = new Size(100, 36);
			radioButtonStaff.TabIndex = 0;
			radioButtonStaff.TabStop = true;
			radioButtonStaff.Text = "スタッフ";
			radioButtonStaff.UseVisualStyleBackColor = true;
			radioButtonStaff.CheckedChanged += radioButtonStaff_CheckedChanged;
			// 
			// radioButtonOwner
			// 
			radioButtonOwner.AutoSize = true;
			radioButtonOwner.Font = new Font("Yu Gothic UI", 18F);
			radioButtonOwner.Location = new Point(118, 6);
			radioButtonOwner.Margin = new Padding(6);
			radioButtonOwner.Name = "radioButtonOwner";
			radioButtonOwner.Size = new Size(98, 36);
			radioButtonOwner.TabIndex = 1;
			radioButtonOwner.TabStop = true;
			radioButtonOwner.Text = "オーナー";
			radioButtonOwner.UseVisualStyleBackColor = true;
			radioButtonOwner.CheckedChanged += radioButtonOwner_CheckedChanged;
			// 
			// labelAccessLevel
			// 
			labelAccessLevel.Anchor = AnchorStyles.Left;
			labelAccessLevel.AutoSize = true;
			labelAccessLevel.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
			labelAccessLevel.Location = new Point(3, 149);
			labelAccessLevel.Name = "labelAccessLevel";
			labelAccessLevel.Size = new Size(146, 32);
			labelAccessLevel.TabIndex = 4;
			labelAccessLevel.Text = "アクセスレベル";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.7637386F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.23627F));
			tableLayoutPanel1.Controls.Add(labelCardId, 0, 0);
			tableLayoutPanel1.Controls.Add(labelCardIdBuffer, 1, 0);
			tableLayoutPanel1.Controls.Add(panelAccessLevel, 1, 2);
			tableLayoutPanel1.Controls.Add(labelStaffName, 0, 1);
			tableLayoutPanel1.Controls.Add(buttonFeliCaRealloc, 0, 3);
			tableLayoutPanel1.Controls.Add(labelAccessLevel, 0, 2);
			tableLayoutPanel1.Controls.Add(textBoxStaffName, 1, 1);
			tableLayoutPanel1.Location = new Point(12, 61);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 4;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel1.Size = new Size(728, 265);
			tableLayoutPanel1.TabIndex = 1;
			// 
			// buttonMenu
			// 
			buttonMenu.Location = new Point(6, 6);
			buttonMenu.Margin = new Padding(6);
			buttonMenu.Name = "buttonMenu";
			buttonMenu.Size = new Size(157, 46);
			buttonMenu.TabIndex = 0;
			buttonMenu.Text = "戻る";
			buttonMenu.UseVisualStyleBackColor = true;
			buttonMenu.Click += buttonBack_Click;
			// 
			// FormStaffDetail
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(752, 562);
			Controls.Add(buttonMenu);
			Controls.Add(tableLayoutPanel1);
			Controls.Add(buttonDeleteStaff);
			Controls.Add(buttonApply);
			Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
			FormBorderStyle = FormBorderStyle.None;
			Margin = new Padding(6);
			Name = "FormStaffDetail";
			Text = "スタッフ情報";
			Load += FormStaffDetail_Load;
			Click += FormStaffDetail_Enter;
			Enter += FormStaffDetail_Enter;
			KeyPress += FormStaffDetail_KeyPress;

			((System.ComponentModel.ISupportInitialize)visitBindingSource).EndInit();
			panelAccessLevel.ResumeLayout(false);
			panelAccessLevel.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private TextBox textBoxStaffName;
		private Label labelStaffName;
		private Label labelCardId;
		private Button buttonApply;
		private Button buttonDeleteStaff;
		private Label labelCardIdBuffer;
		private Button buttonFeliCaRealloc;
		private BindingSource visitBindingSource;
		private Panel panelAccessLevel;
		private RadioButton radioButtonStaff;
		private RadioButton radioButtonOwner;
		private Label labelAccessLevel;
		private TableLayoutPanel tableLayoutPanel1;
		private Button buttonMenu;
	}
}

namespace SolmeLor
{
    partial class FormMemberNew
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxMemberId;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label labelCardIdBuffer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonMemberIdAssign;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxAutoAssign;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelCaution;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelCardReadStatus;
        private System.Windows.Forms.Label labelMemberIdStatus;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelAutoNumberingStatus;
        private System.Windows.Forms.Label labelExpirableInitialPointRangeAbsoluteDate;
        private System.Windows.Forms.Label labelExpirableInitialPointPreset01;
        private System.Windows.Forms.Label labelExpirableInitialPoint;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new System.Windows.Forms.Label();
            textBoxMemberId = new System.Windows.Forms.TextBox();
            buttonApply = new System.Windows.Forms.Button();
            labelCardIdBuffer = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            buttonMemberIdAssign = new System.Windows.Forms.Button();
            buttonBack = new System.Windows.Forms.Button();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel4 = new System.Windows.Forms.Panel();
            labelAutoNumberingStatus = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            labelCardReadStatus = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            labelMemberIdStatus = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            labelExpirableInitialPointPreset01 = new System.Windows.Forms.Label();
            labelExpirableInitialPoint = new System.Windows.Forms.Label();
            labelExpirableInitialPointRangeAbsoluteDate = new System.Windows.Forms.Label();
            labelCaution = new System.Windows.Forms.Label();
            checkBoxAutoAssign = new System.Windows.Forms.CheckBox();
            timer1 = new System.Windows.Forms.Timer(components);
            tableLayoutPanel1.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label1.Location = new System.Drawing.Point(3, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(158, 32);
            label1.TabIndex = 0;
            label1.Text = "会員番号入力";
            // 
            // textBoxMemberId
            // 
            textBoxMemberId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textBoxMemberId.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            textBoxMemberId.ImeMode = System.Windows.Forms.ImeMode.Disable;
            textBoxMemberId.Location = new System.Drawing.Point(185, 9);
            textBoxMemberId.MaxLength = 8;
            textBoxMemberId.Name = "textBoxMemberId";
            textBoxMemberId.Size = new System.Drawing.Size(176, 39);
            textBoxMemberId.TabIndex = 1;
            textBoxMemberId.KeyPress += textBoxMemberId_KeyPress;
            // 
            // buttonApply
            // 
            buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonApply.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            buttonApply.Location = new System.Drawing.Point(610, 515);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new System.Drawing.Size(130, 64);
            buttonApply.TabIndex = 2;
            buttonApply.Text = "確定";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += buttonApply_Click;
            // 
            // labelCardIdBuffer
            // 
            labelCardIdBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelCardIdBuffer.AutoSize = true;
            labelCardIdBuffer.Font = new System.Drawing.Font("Yu Gothic UI", 18F);
            labelCardIdBuffer.Location = new System.Drawing.Point(5, 11);
            labelCardIdBuffer.Name = "labelCardIdBuffer";
            labelCardIdBuffer.Size = new System.Drawing.Size(153, 32);
            labelCardIdBuffer.TabIndex = 0;
            labelCardIdBuffer.Text = "カードIDバッファ";
            labelCardIdBuffer.Click += labelCardIdBuffer_Click;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label3.Location = new System.Drawing.Point(5, 57);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(533, 32);
            label3.TabIndex = 1;
            label3.Text = "（その他の情報は会員リストからの詳細画面で入力）";
            // 
            // buttonMemberIdAssign
            // 
            buttonMemberIdAssign.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            buttonMemberIdAssign.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            buttonMemberIdAssign.Location = new System.Drawing.Point(367, 9);
            buttonMemberIdAssign.Name = "buttonMemberIdAssign";
            buttonMemberIdAssign.Size = new System.Drawing.Size(176, 39);
            buttonMemberIdAssign.TabIndex = 2;
            buttonMemberIdAssign.Text = "空き番号取得";
            buttonMemberIdAssign.UseVisualStyleBackColor = true;
            buttonMemberIdAssign.Click += buttonMemberIdAssign_Click;
            // 
            // buttonBack
            // 
            buttonBack.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            buttonBack.Location = new System.Drawing.Point(6, 6);
            buttonBack.Margin = new System.Windows.Forms.Padding(6);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new System.Drawing.Size(157, 46);
            buttonBack.TabIndex = 0;
            buttonBack.Text = "戻る";
            buttonBack.UseVisualStyleBackColor = true;
            buttonBack.Click += buttonBack_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(panel4, 0, 4);
            tableLayoutPanel1.Controls.Add(panel3, 0, 2);
            tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            tableLayoutPanel1.Controls.Add(panel1, 0, 3);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(textBoxMemberId, 1, 0);
            tableLayoutPanel1.Controls.Add(buttonMemberIdAssign, 2, 0);
            tableLayoutPanel1.Controls.Add(checkBoxAutoAssign, 3, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 61);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            tableLayoutPanel1.Size = new System.Drawing.Size(728, 448);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // panel4
            // 
            tableLayoutPanel1.SetColumnSpan(panel4, 4);
            panel4.Controls.Add(labelAutoNumberingStatus);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(3, 397);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(722, 48);
            panel4.TabIndex = 7;
            // 
            // labelAutoNumberingStatus
            // 
            labelAutoNumberingStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelAutoNumberingStatus.AutoSize = true;
            labelAutoNumberingStatus.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAutoNumberingStatus.Location = new System.Drawing.Point(5, 9);
            labelAutoNumberingStatus.Name = "labelAutoNumberingStatus";
            labelAutoNumberingStatus.Size = new System.Drawing.Size(241, 32);
            labelAutoNumberingStatus.TabIndex = 0;
            labelAutoNumberingStatus.Text = "自動取得用のメッセージ";
            // 
            // panel3
            // 
            tableLayoutPanel1.SetColumnSpan(panel3, 4);
            panel3.Controls.Add(labelCardReadStatus);
            panel3.Controls.Add(labelCardIdBuffer);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(3, 173);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(722, 106);
            panel3.TabIndex = 5;
            // 
            // labelCardReadStatus
            // 
            labelCardReadStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCardReadStatus.AutoSize = true;
            labelCardReadStatus.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelCardReadStatus.Location = new System.Drawing.Point(5, 57);
            labelCardReadStatus.Name = "labelCardReadStatus";
            labelCardReadStatus.Size = new System.Drawing.Size(434, 32);
            labelCardReadStatus.TabIndex = 1;
            labelCardReadStatus.Text = "カード読み出しエラー情報とカードID確定情報";
            // 
            // panel2
            // 
            tableLayoutPanel1.SetColumnSpan(panel2, 4);
            panel2.Controls.Add(labelMemberIdStatus);
            panel2.Controls.Add(label3);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(3, 61);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(722, 106);
            panel2.TabIndex = 4;
            // 
            // labelMemberIdStatus
            // 
            labelMemberIdStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelMemberIdStatus.AutoSize = true;
            labelMemberIdStatus.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelMemberIdStatus.Location = new System.Drawing.Point(5, 11);
            labelMemberIdStatus.Name = "labelMemberIdStatus";
            labelMemberIdStatus.Size = new System.Drawing.Size(278, 32);
            labelMemberIdStatus.TabIndex = 0;
            labelMemberIdStatus.Text = "会員番号に関するメッセージ";
            // 
            // panel1
            // 
            tableLayoutPanel1.SetColumnSpan(panel1, 4);
            panel1.Controls.Add(labelExpirableInitialPointPreset01);
            panel1.Controls.Add(labelExpirableInitialPoint);
            panel1.Controls.Add(labelExpirableInitialPointRangeAbsoluteDate);
            panel1.Controls.Add(labelCaution);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            panel1.Location = new System.Drawing.Point(3, 285);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(722, 106);
            panel1.TabIndex = 6;
            // 
            // labelExpirableInitialPointPreset01
            // 
            labelExpirableInitialPointPreset01.Location = new System.Drawing.Point(193, 56);
            labelExpirableInitialPointPreset01.Name = "labelExpirableInitialPointPreset01";
            labelExpirableInitialPointPreset01.Size = new System.Drawing.Size(126, 32);
            labelExpirableInitialPointPreset01.TabIndex = 5;
            labelExpirableInitialPointPreset01.Text = "999999";
            labelExpirableInitialPointPreset01.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelExpirableInitialPoint
            // 
            labelExpirableInitialPoint.AutoSize = true;
            labelExpirableInitialPoint.Location = new System.Drawing.Point(5, 56);
            labelExpirableInitialPoint.Name = "labelExpirableInitialPoint";
            labelExpirableInitialPoint.Size = new System.Drawing.Size(182, 32);
            labelExpirableInitialPoint.TabIndex = 4;
            labelExpirableInitialPoint.Text = "初期付与ポイント";
            // 
            // labelExpirableInitialPointRangeAbsoluteDate
            // 
            labelExpirableInitialPointRangeAbsoluteDate.AutoSize = true;
            labelExpirableInitialPointRangeAbsoluteDate.Location = new System.Drawing.Point(364, 56);
            labelExpirableInitialPointRangeAbsoluteDate.Name = "labelExpirableInitialPointRangeAbsoluteDate";
            labelExpirableInitialPointRangeAbsoluteDate.Size = new System.Drawing.Size(288, 32);
            labelExpirableInitialPointRangeAbsoluteDate.TabIndex = 3;
            labelExpirableInitialPointRangeAbsoluteDate.Text = "期限　YYYY年MM月DD日";
            // 
            // labelCaution
            // 
            labelCaution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCaution.AutoSize = true;
            labelCaution.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelCaution.Location = new System.Drawing.Point(5, 11);
            labelCaution.Name = "labelCaution";
            labelCaution.Size = new System.Drawing.Size(322, 32);
            labelCaution.TabIndex = 0;
            labelCaution.Text = "カードリーダーへのカードかざし指示";
            // 
            // checkBoxAutoAssign
            // 
            checkBoxAutoAssign.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            checkBoxAutoAssign.AutoSize = true;
            checkBoxAutoAssign.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            checkBoxAutoAssign.Location = new System.Drawing.Point(549, 3);
            checkBoxAutoAssign.Name = "checkBoxAutoAssign";
            checkBoxAutoAssign.Size = new System.Drawing.Size(176, 52);
            checkBoxAutoAssign.TabIndex = 3;
            checkBoxAutoAssign.Text = "自動取得";
            checkBoxAutoAssign.UseVisualStyleBackColor = true;
            checkBoxAutoAssign.CheckedChanged += checkBoxAutoAssign_CheckedChanged;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // FormMemberNew
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(752, 591);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(buttonBack);
            Controls.Add(buttonApply);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FormMemberNew";
            Text = "会員追加";
            FormClosed += FormMemberNew_FormClosed;
            Load += FormMemberNew_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}

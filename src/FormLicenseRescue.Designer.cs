namespace SolmeLor
{
    partial class FormLicenseRescue
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            buttonClose = new Button();
            buttonLicenseUpdate = new Button();
            buttonReqPaidLicense = new Button();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            saveFileDialog1 = new SaveFileDialog();
            openFileDialog1 = new OpenFileDialog();
            label5 = new Label();
            label6 = new Label();
            label11 = new Label();
            SuspendLayout();
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonClose.Location = new Point(521, 309);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(219, 92);
            buttonClose.TabIndex = 8;
            buttonClose.Text = "閉じる";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;
            // 
            // buttonLicenseUpdate
            // 
            buttonLicenseUpdate.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonLicenseUpdate.Location = new Point(491, 229);
            buttonLicenseUpdate.Margin = new Padding(6);
            buttonLicenseUpdate.Name = "buttonLicenseUpdate";
            buttonLicenseUpdate.Size = new Size(249, 46);
            buttonLicenseUpdate.TabIndex = 6;
            buttonLicenseUpdate.Text = "ライセンスファイル読込";
            buttonLicenseUpdate.UseVisualStyleBackColor = true;
            buttonLicenseUpdate.Click += buttonLicenseUpdate_Click;
            // 
            // buttonReqPaidLicense
            // 
            buttonReqPaidLicense.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonReqPaidLicense.Location = new Point(491, 113);
            buttonReqPaidLicense.Margin = new Padding(6);
            buttonReqPaidLicense.Name = "buttonReqPaidLicense";
            buttonReqPaidLicense.Size = new Size(249, 46);
            buttonReqPaidLicense.TabIndex = 3;
            buttonReqPaidLicense.Text = "申請データ出力";
            buttonReqPaidLicense.UseVisualStyleBackColor = true;
            buttonReqPaidLicense.Click += buttonReqPaidLicense_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Yu Gothic UI", 18F);
            label2.Location = new Point(15, 188);
            label2.Margin = new Padding(6, 0, 6, 0);
            label2.Name = "label2";
            label2.Size = new Size(541, 32);
            label2.TabIndex = 4;
            label2.Text = "有料版ライセンスをお持ちの方：お手数をおかけしますが";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Yu Gothic UI", 18F);
            label3.Location = new Point(15, 236);
            label3.Margin = new Padding(6, 0, 6, 0);
            label3.Name = "label3";
            label3.Size = new Size(359, 32);
            label3.TabIndex = 5;
            label3.Text = "再度セットアップをお願いいたします。";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Yu Gothic UI", 18F);
            label4.Location = new Point(15, 339);
            label4.Margin = new Padding(6, 0, 6, 0);
            label4.Name = "label4";
            label4.Size = new Size(360, 32);
            label4.TabIndex = 7;
            label4.Text = "アプリケーションを閉じるときはこちら：";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Yu Gothic UI", 18F);
            label5.Location = new Point(15, 120);
            label5.Margin = new Padding(6, 0, 6, 0);
            label5.Name = "label5";
            label5.Size = new Size(376, 32);
            label5.TabIndex = 2;
            label5.Text = "有料版ライセンス申請をお願いします。";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Yu Gothic UI", 18F);
            label6.Location = new Point(15, 49);
            label6.Margin = new Padding(6, 0, 6, 0);
            label6.Name = "label6";
            label6.Size = new Size(498, 64);
            label6.TabIndex = 1;
            label6.Text = "有料版ライセンスをお持ちでない方ならびに\r\n有料版ライセンスの差し替え等で再申請される方：";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Yu Gothic UI", 18F);
            label11.Location = new Point(15, 9);
            label11.Margin = new Padding(6, 0, 6, 0);
            label11.Name = "label11";
            label11.Size = new Size(313, 32);
            label11.TabIndex = 0;
            label11.Text = "ライセンス状態に問題があります";
            // 
            // FormLicenseRescue
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(752, 413);
            Controls.Add(label11);
            Controls.Add(label5);
            Controls.Add(label6);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(buttonLicenseUpdate);
            Controls.Add(buttonReqPaidLicense);
            Controls.Add(buttonClose);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormLicenseRescue";
            Text = "有料版ライセンスのお願い";
            FormClosed += FormLicenseRescue_FormClosed;
            Load += FormLicenseRescue_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private Button buttonClose;
        private Button buttonLicenseUpdate;
        private Button buttonReqPaidLicense;
        private Label label2;
        private Label label3;
        private Label label4;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Label label5;
        private Label label6;
        private Label label11;
    }
}

namespace SolmeLor
{
    partial class FormAbout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            buttonMenu = new Button();
            labelProductName = new Label();
            pictureBox1 = new PictureBox();
            labelVersion = new Label();
            labelCopyright = new Label();
            label1 = new Label();
            textBox1 = new TextBox();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            groupBoxPaidLicense = new GroupBox();
            label3 = new Label();
            label2 = new Label();
            label4 = new Label();
            label5 = new Label();
            buttonLicenseUpdate = new Button();
            buttonReqPaidLicense = new Button();
            labelLicenseExpirationDate = new Label();
            labelLicenseStatus = new Label();
            label11 = new Label();
            labelHeaderExpiration = new Label();
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBoxPaidLicense.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonMenu
            // 
            buttonMenu.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonMenu.Location = new Point(7, 8);
            buttonMenu.Margin = new Padding(6);
            buttonMenu.Name = "buttonMenu";
            buttonMenu.Size = new Size(157, 46);
            buttonMenu.TabIndex = 0;
            buttonMenu.Text = "戻る";
            buttonMenu.UseVisualStyleBackColor = true;
            buttonMenu.Click += buttonMenu_Click;
            // 
            // labelProductName
            // 
            labelProductName.AutoSize = true;
            labelProductName.Location = new Point(6, 13);
            labelProductName.Margin = new Padding(6, 0, 6, 0);
            labelProductName.Name = "labelProductName";
            labelProductName.Size = new Size(86, 32);
            labelProductName.TabIndex = 0;
            labelProductName.Text = "製品名";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox1.Image = Properties.Resources.present_and__cards;
            pictureBox1.Location = new Point(558, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(157, 144);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(6, 65);
            labelVersion.Margin = new Padding(6, 0, 6, 0);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(100, 32);
            labelVersion.TabIndex = 1;
            labelVersion.Text = "バージョン";
            // 
            // labelCopyright
            // 
            labelCopyright.AutoSize = true;
            labelCopyright.Location = new Point(6, 119);
            labelCopyright.Margin = new Padding(6, 0, 6, 0);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new Size(86, 32);
            labelCopyright.TabIndex = 2;
            labelCopyright.Text = "著作権";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label1.Location = new Point(6, 171);
            label1.Margin = new Padding(6, 0, 6, 0);
            label1.Name = "label1";
            label1.Size = new Size(83, 17);
            label1.TabIndex = 3;
            label1.Text = "ライセンス情報";
            // 
            // textBox1
            // 
            textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBox1.Font = new Font("Yu Gothic UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            textBox1.Location = new Point(6, 191);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.Size = new Size(706, 200);
            textBox1.TabIndex = 4;
            textBox1.TabStop = false;
            textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            tabControl1.ItemSize = new Size(200, 37);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Margin = new Padding(6);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(728, 442);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 0;
            tabControl1.DrawItem += tabControl1_DrawItem;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.BorderStyle = BorderStyle.FixedSingle;
            tabPage1.Controls.Add(textBox1);
            tabPage1.Controls.Add(pictureBox1);
            tabPage1.Controls.Add(label1);
            tabPage1.Controls.Add(labelCopyright);
            tabPage1.Controls.Add(labelProductName);
            tabPage1.Controls.Add(labelVersion);
            tabPage1.Location = new Point(4, 41);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(720, 397);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "バージョン情報";
            // 
            // tabPage2
            // 
            tabPage2.BorderStyle = BorderStyle.FixedSingle;
            tabPage2.Controls.Add(groupBoxPaidLicense);
            tabPage2.Controls.Add(labelLicenseExpirationDate);
            tabPage2.Controls.Add(labelLicenseStatus);
            tabPage2.Controls.Add(label11);
            tabPage2.Controls.Add(labelHeaderExpiration);
            tabPage2.Location = new Point(4, 41);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(720, 397);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "ライセンス管理";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBoxPaidLicense
            // 
            groupBoxPaidLicense.Controls.Add(label3);
            groupBoxPaidLicense.Controls.Add(label2);
            groupBoxPaidLicense.Controls.Add(label4);
            groupBoxPaidLicense.Controls.Add(label5);
            groupBoxPaidLicense.Controls.Add(buttonLicenseUpdate);
            groupBoxPaidLicense.Controls.Add(buttonReqPaidLicense);
            groupBoxPaidLicense.Location = new Point(6, 130);
            groupBoxPaidLicense.Name = "groupBoxPaidLicense";
            groupBoxPaidLicense.Size = new Size(705, 272);
            groupBoxPaidLicense.TabIndex = 4;
            groupBoxPaidLicense.TabStop = false;
            groupBoxPaidLicense.Text = "有料版ライセンス取得";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Yu Gothic UI", 18F);
            label3.Location = new Point(9, 222);
            label3.Margin = new Padding(6, 0, 6, 0);
            label3.Name = "label3";
            label3.Size = new Size(421, 32);
            label3.TabIndex = 4;
            label3.Text = "ライセンスのセットアップをお願いいたします。";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Yu Gothic UI", 18F);
            label2.Location = new Point(9, 181);
            label2.Margin = new Padding(6, 0, 6, 0);
            label2.Name = "label2";
            label2.Size = new Size(323, 32);
            label2.TabIndex = 3;
            label2.Text = "有料版ライセンスをお持ちの方：";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Yu Gothic UI", 18F);
            label4.Location = new Point(9, 117);
            label4.Margin = new Padding(6, 0, 6, 0);
            label4.Name = "label4";
            label4.Size = new Size(376, 32);
            label4.TabIndex = 1;
            label4.Text = "有料版ライセンス申請をお願いします。";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Yu Gothic UI", 18F);
            label5.Location = new Point(9, 44);
            label5.Margin = new Padding(6, 0, 6, 0);
            label5.Name = "label5";
            label5.Size = new Size(498, 64);
            label5.TabIndex = 0;
            label5.Text = "有料版ライセンスをお持ちでない方ならびに\r\n有料版ライセンスの差し替え等で再申請される方：";
            // 
            // buttonLicenseUpdate
            // 
            buttonLicenseUpdate.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonLicenseUpdate.Location = new Point(447, 215);
            buttonLicenseUpdate.Margin = new Padding(6);
            buttonLicenseUpdate.Name = "buttonLicenseUpdate";
            buttonLicenseUpdate.Size = new Size(249, 46);
            buttonLicenseUpdate.TabIndex = 5;
            buttonLicenseUpdate.Text = "ライセンスファイル読込";
            buttonLicenseUpdate.UseVisualStyleBackColor = true;
            buttonLicenseUpdate.Click += buttonLicense_Click;
            // 
            // buttonReqPaidLicense
            // 
            buttonReqPaidLicense.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonReqPaidLicense.Location = new Point(446, 110);
            buttonReqPaidLicense.Margin = new Padding(6);
            buttonReqPaidLicense.Name = "buttonReqPaidLicense";
            buttonReqPaidLicense.Size = new Size(249, 46);
            buttonReqPaidLicense.TabIndex = 2;
            buttonReqPaidLicense.Text = "申請データ出力";
            buttonReqPaidLicense.UseVisualStyleBackColor = true;
            buttonReqPaidLicense.Click += buttonReqPaidLicense_Click;
            // 
            // labelLicenseExpirationDate
            // 
            labelLicenseExpirationDate.AutoSize = true;
            labelLicenseExpirationDate.Location = new Point(189, 68);
            labelLicenseExpirationDate.Margin = new Padding(6, 0, 6, 0);
            labelLicenseExpirationDate.Name = "labelLicenseExpirationDate";
            labelLicenseExpirationDate.Size = new Size(160, 32);
            labelLicenseExpirationDate.TabIndex = 3;
            labelLicenseExpirationDate.Text = "YYYY/mm/DD";
            // 
            // labelLicenseStatus
            // 
            labelLicenseStatus.AutoSize = true;
            labelLicenseStatus.Location = new Point(189, 13);
            labelLicenseStatus.Margin = new Padding(6, 0, 6, 0);
            labelLicenseStatus.Name = "labelLicenseStatus";
            labelLicenseStatus.Size = new Size(278, 32);
            labelLicenseStatus.TabIndex = 1;
            labelLicenseStatus.Text = "試用版/ライセンス適用済み";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Yu Gothic UI", 18F);
            label11.Location = new Point(5, 13);
            label11.Margin = new Padding(6, 0, 6, 0);
            label11.Name = "label11";
            label11.Size = new Size(172, 32);
            label11.TabIndex = 0;
            label11.Text = "ライセンスの状態";
            // 
            // labelHeaderExpiration
            // 
            labelHeaderExpiration.AutoSize = true;
            labelHeaderExpiration.Font = new Font("Yu Gothic UI", 18F);
            labelHeaderExpiration.Location = new Point(6, 68);
            labelHeaderExpiration.Margin = new Padding(6, 0, 6, 0);
            labelHeaderExpiration.Name = "labelHeaderExpiration";
            labelHeaderExpiration.Size = new Size(110, 32);
            labelHeaderExpiration.TabIndex = 2;
            labelHeaderExpiration.Text = "使用期限";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            panel1.Controls.Add(tabControl1);
            panel1.Location = new Point(12, 146);
            panel1.Name = "panel1";
            panel1.Size = new Size(728, 442);
            panel1.TabIndex = 1;
            // 
            // FormAbout
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(752, 591);
            Controls.Add(panel1);
            Controls.Add(buttonMenu);
            Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(6);
            Name = "FormAbout";
            Text = "このアプリについて";
            FormClosed += FormAbout_FormClosed;
            Load += FormAbout_Load;
            Resize += FormAbout_Resize;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            groupBoxPaidLicense.ResumeLayout(false);
            groupBoxPaidLicense.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Button buttonMenu;
        private Label labelProductName;
        private PictureBox pictureBox1;
        private Label labelVersion;
        private Label labelCopyright;
        private Label label1;
        private TextBox textBox1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label11;
        private Label labelHeaderExpiration;
        private Label labelLicenseExpirationDate;
        private Label labelLicenseStatus;
        private Button buttonLicenseUpdate;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupBoxPaidLicense;
        private Button buttonReqPaidLicense;
        private SaveFileDialog saveFileDialog1;
        private Label label3;
        private Label label2;
        private Label label4;
        private Label label5;
        private Panel panel1;
    }
}

namespace SolmeLor
{
    partial class FormLock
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
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            labelLockStatus = new Label();
            labelStatus = new Label();
            pictureBox1 = new PictureBox();
            labelCaution = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(labelLockStatus);
            panel1.Controls.Add(labelStatus);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(labelCaution);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(578, 429);
            panel1.TabIndex = 0;
            // 
            // labelLockStatus
            // 
            labelLockStatus.Anchor = AnchorStyles.Bottom;
            labelLockStatus.BackColor = Color.Red;
            labelLockStatus.Font = new Font("Yu Gothic UI", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
            labelLockStatus.ForeColor = Color.White;
            labelLockStatus.Location = new Point(24, 26);
            labelLockStatus.Name = "labelLockStatus";
            labelLockStatus.Size = new Size(531, 50);
            labelLockStatus.TabIndex = 0;
            labelLockStatus.Text = "ロック中";
            labelLockStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelStatus
            // 
            labelStatus.Anchor = AnchorStyles.Bottom;
            labelStatus.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelStatus.Location = new Point(33, 379);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(513, 34);
            labelStatus.TabIndex = 2;
            labelStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.rfid_card_reader_touch;
            pictureBox1.Location = new Point(184, 112);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(210, 204);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 44;
            pictureBox1.TabStop = false;
            // 
            // labelCaution
            // 
            labelCaution.Anchor = AnchorStyles.Bottom;
            labelCaution.Font = new Font("Yu Gothic UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelCaution.Location = new Point(24, 331);
            labelCaution.Name = "labelCaution";
            labelCaution.Size = new Size(531, 48);
            labelCaution.TabIndex = 1;
            labelCaution.Text = "ログインしたスタッフカードで解除してください";
            labelCaution.TextAlign = ContentAlignment.TopCenter;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // FormLock
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(578, 429);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormLock";
            Text = "ロック画面";
            FormClosed += FormLock_FormClosed;
            Load += FormLock_Load;
            DockChanged += FormLock_DockChanged;
            SizeChanged += FormLock_DockChanged;
            Resize += FormLock_Resize;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private Panel panel1;
        private PictureBox pictureBox1;
        private Label labelCaution;
        private Label labelStatus;
        private System.Windows.Forms.Timer timer1;
        private Label labelLockStatus;
    }
}

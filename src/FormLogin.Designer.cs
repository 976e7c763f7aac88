namespace SolmeLor
{
    partial class FormLogin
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
            buttonExit = new Button();
            panel1 = new Panel();
            labelStatus = new Label();
            pictureBox1 = new PictureBox();
            labelCaution = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // buttonExit
            // 
            buttonExit.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonExit.Location = new Point(7, 8);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new Size(157, 46);
            buttonExit.TabIndex = 1;
            buttonExit.Text = "終了";
            buttonExit.UseVisualStyleBackColor = true;
            buttonExit.Click += buttonExit_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(labelStatus);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(labelCaution);
            panel1.Location = new Point(2, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(574, 368);
            panel1.TabIndex = 0;
            // 
            // labelStatus
            // 
            labelStatus.Anchor = AnchorStyles.Bottom;
            labelStatus.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelStatus.Location = new Point(31, 318);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(513, 34);
            labelStatus.TabIndex = 1;
            labelStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.rfid_card_reader_touch;
            pictureBox1.Location = new Point(182, 44);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(210, 204);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 44;
            pictureBox1.TabStop = false;
            // 
            // labelCaution
            // 
            labelCaution.Anchor = AnchorStyles.Bottom;
            labelCaution.Font = new Font("Yu Gothic UI", 27.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelCaution.Location = new Point(12, 270);
            labelCaution.Name = "labelCaution";
            labelCaution.Size = new Size(550, 50);
            labelCaution.TabIndex = 0;
            labelCaution.Text = "スタッフカードをかざしてください";
            labelCaution.TextAlign = ContentAlignment.TopCenter;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // FormLogin
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(578, 392);
            Controls.Add(buttonExit);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormLogin";
            Text = "スタッフログイン";
            FormClosed += FormLogin_FormClosed;
            Load += FormLogin_Load;
            ResizeEnd += FormLogin_ResizeEnd;
            Resize += FormLogin_DockChanged;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private Button buttonExit;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label labelCaution;
        private Label labelStatus;
        private System.Windows.Forms.Timer timer1;
    }
}

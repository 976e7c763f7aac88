namespace SolmeLor
{
    partial class DlgCardWait
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelCaution;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Timer timer1;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            buttonBack = new Button();
            panel1 = new Panel();
            labelStatus = new Label();
            pictureBox1 = new PictureBox();
            labelCaution = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // buttonBack
            // 
            buttonBack.DialogResult = DialogResult.Cancel;
            buttonBack.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonBack.Location = new Point(6, 6);
            buttonBack.Margin = new Padding(6);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(138, 47);
            buttonBack.TabIndex = 0;
            buttonBack.Text = "キャンセル";
            buttonBack.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(labelStatus);
            panel1.Controls.Add(buttonBack);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(labelCaution);
            panel1.Dock = DockStyle.Fill;
            panel1.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(6);
            panel1.Name = "panel1";
            panel1.Size = new Size(445, 375);
            panel1.TabIndex = 0;
            // 
            // labelStatus
            // 
            labelStatus.Anchor = AnchorStyles.Bottom;
            labelStatus.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelStatus.Location = new Point(15, 334);
            labelStatus.Margin = new Padding(6, 0, 6, 0);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(415, 32);
            labelStatus.TabIndex = 2;
            labelStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.rfid_card_reader_touch;
            pictureBox1.Location = new Point(137, 65);
            pictureBox1.Margin = new Padding(6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(170, 163);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 44;
            pictureBox1.TabStop = false;
            // 
            // labelCaution
            // 
            labelCaution.Anchor = AnchorStyles.Bottom;
            labelCaution.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelCaution.Location = new Point(48, 293);
            labelCaution.Margin = new Padding(6, 0, 6, 0);
            labelCaution.Name = "labelCaution";
            labelCaution.Size = new Size(349, 32);
            labelCaution.TabIndex = 1;
            labelCaution.Text = "会員カードをかざしてください";
            labelCaution.TextAlign = ContentAlignment.TopCenter;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // DlgCardWait
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(445, 375);
            ControlBox = false;
            Controls.Add(panel1);
            Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(6);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgCardWait";
            StartPosition = FormStartPosition.CenterParent;
            Text = "会員カード読取り";
            FormClosed += DlgCardWait_FormClosed;
            Load += DlgCardWait_Load;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

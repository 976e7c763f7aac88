namespace SolmeLor
{
    partial class FormSplash
    {
        /// <summary>
        ///  デザイナー必須の変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        ///  デザイナー サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplash));
            panel1 = new Panel();
            labelCopyright = new Label();
            labelVersion = new Label();
            pictureBox1 = new PictureBox();
            labelAppTitle = new Label();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(labelCopyright);
            panel1.Controls.Add(labelVersion);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(labelAppTitle);
            panel1.Location = new Point(2, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(574, 413);
            panel1.TabIndex = 0;
            // 
            // labelCopyright
            // 
            labelCopyright.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelCopyright.AutoEllipsis = true;
            labelCopyright.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelCopyright.Location = new Point(128, 358);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new Size(318, 45);
            labelCopyright.TabIndex = 2;
            labelCopyright.Text = "著作権表示";
            labelCopyright.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            labelVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelVersion.AutoEllipsis = true;
            labelVersion.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelVersion.Location = new Point(182, 295);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(210, 34);
            labelVersion.TabIndex = 1;
            labelVersion.Text = "バージョン x.xx.xx";
            labelVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.present_and__cards;
            pictureBox1.Location = new Point(182, 23);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(210, 204);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 44;
            pictureBox1.TabStop = false;
            // 
            // labelAppTitle
            // 
            labelAppTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelAppTitle.AutoEllipsis = true;
            labelAppTitle.Font = new Font("Yu Gothic UI", 27.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelAppTitle.Location = new Point(182, 245);
            labelAppTitle.Name = "labelAppTitle";
            labelAppTitle.Size = new Size(210, 50);
            labelAppTitle.TabIndex = 0;
            labelAppTitle.Text = "Card Felice";
            labelAppTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormSplash
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(578, 437);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormSplash";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "スプラッシュ画面";
            Load += FormSplash_Load;
            Resize += FormSplash_Resize;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private PictureBox pictureBox1;
        private Label labelAppTitle;
        private Label labelVersion;
        private Label labelCopyright;
    }
}

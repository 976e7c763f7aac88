namespace SolmeLor
{
    partial class DlgDrumRollSelector
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOK;
        private UI.DrumRollSelector drumRollSelector1;
        private Label labelSubject;
        private Label labelDescription;
        private Panel panelSubject;
        private Panel panelBottom;
        private Panel panelDrumRoll;
        private Panel panelDescription;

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
            buttonCancel = new Button();
            panel1 = new Panel();
            panelDrumRoll = new Panel();
            drumRollSelector1 = new UI.DrumRollSelector();
            panelBottom = new Panel();
            buttonOK = new Button();
            panelDescription = new Panel();
            labelDescription = new Label();
            panelSubject = new Panel();
            labelSubject = new Label();
            panel1.SuspendLayout();
            panelDrumRoll.SuspendLayout();
            panelBottom.SuspendLayout();
            panelDescription.SuspendLayout();
            panelSubject.SuspendLayout();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonCancel.Location = new Point(193, 11);
            buttonCancel.Margin = new Padding(6);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(138, 47);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(panelDrumRoll);
            panel1.Controls.Add(panelBottom);
            panel1.Controls.Add(panelDescription);
            panel1.Controls.Add(panelSubject);
            panel1.Dock = DockStyle.Fill;
            panel1.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(6);
            panel1.Name = "panel1";
            panel1.Size = new Size(346, 390);
            panel1.TabIndex = 0;
            // 
            // panelDrumRoll
            // 
            panelDrumRoll.Controls.Add(drumRollSelector1);
            panelDrumRoll.Dock = DockStyle.Fill;
            panelDrumRoll.Location = new Point(0, 96);
            panelDrumRoll.Name = "panelDrumRoll";
            panelDrumRoll.Size = new Size(346, 230);
            panelDrumRoll.TabIndex = 10;
            // 
            // drumRollSelector1
            // 
            drumRollSelector1.Dock = DockStyle.Fill;
            drumRollSelector1.Location = new Point(0, 0);
            drumRollSelector1.Name = "drumRollSelector1";
            drumRollSelector1.Size = new Size(346, 230);
            drumRollSelector1.TabIndex = 5;
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(buttonOK);
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 326);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(346, 64);
            panelBottom.TabIndex = 8;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOK.Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonOK.Location = new Point(15, 11);
            buttonOK.Margin = new Padding(6);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(138, 47);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // panelDescription
            // 
            panelDescription.Controls.Add(labelDescription);
            panelDescription.Dock = DockStyle.Top;
            panelDescription.Location = new Point(0, 36);
            panelDescription.Name = "panelDescription";
            panelDescription.Size = new Size(346, 60);
            panelDescription.TabIndex = 11;
            // 
            // labelDescription
            // 
            labelDescription.Dock = DockStyle.Fill;
            labelDescription.Font = new Font("Yu Gothic UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelDescription.Location = new Point(0, 0);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(346, 60);
            labelDescription.TabIndex = 7;
            labelDescription.Text = "labelCaution";
            // 
            // panelSubject
            // 
            panelSubject.Controls.Add(labelSubject);
            panelSubject.Dock = DockStyle.Top;
            panelSubject.Location = new Point(0, 0);
            panelSubject.Name = "panelSubject";
            panelSubject.Size = new Size(346, 36);
            panelSubject.TabIndex = 9;
            // 
            // labelSubject
            // 
            labelSubject.AutoSize = true;
            labelSubject.Dock = DockStyle.Fill;
            labelSubject.Location = new Point(0, 0);
            labelSubject.Name = "labelSubject";
            labelSubject.Size = new Size(144, 32);
            labelSubject.TabIndex = 6;
            labelSubject.Text = "labelSubject";
            // 
            // DlgDrumRollSelector
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(346, 390);
            ControlBox = false;
            Controls.Add(panel1);
            Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(6);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgDrumRollSelector";
            StartPosition = FormStartPosition.CenterParent;
            Text = "DrumRollSelector";
            FormClosed += DlgDrumRollSelector_FormClosed;
            Load += DlgDrumRollSelector_Load;
            panel1.ResumeLayout(false);
            panelDrumRoll.ResumeLayout(false);
            panelBottom.ResumeLayout(false);
            panelDescription.ResumeLayout(false);
            panelSubject.ResumeLayout(false);
            panelSubject.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}

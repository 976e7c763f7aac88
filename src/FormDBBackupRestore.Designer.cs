namespace SolmeLor
{
    partial class FormDBBackupRestore
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonRestore = new System.Windows.Forms.Button();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonMenu = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.labelCaution = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.labelOnVacuuming = new System.Windows.Forms.Label();
            this.buttonVacuum = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.backgroundWorkerVacuum = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRestore
            // 
            this.buttonRestore.BackgroundImage = global::SolmeLor.Properties.Resources.file_import_outline_icon_139599;
            this.buttonRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonRestore.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonRestore.Location = new System.Drawing.Point(12, 8);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new System.Drawing.Size(219, 180);
            this.buttonRestore.TabIndex = 0;
            this.buttonRestore.UseVisualStyleBackColor = true;
            this.buttonRestore.EnabledChanged += new System.EventHandler(this.buttonRestore_EnabledChanged);
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
            // 
            // buttonBackup
            // 
            this.buttonBackup.BackgroundImage = global::SolmeLor.Properties.Resources.file_export_outline_icon_139603;
            this.buttonBackup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonBackup.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonBackup.Location = new System.Drawing.Point(267, 8);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Size = new System.Drawing.Size(219, 180);
            this.buttonBackup.TabIndex = 2;
            this.buttonBackup.UseVisualStyleBackColor = true;
            this.buttonBackup.EnabledChanged += new System.EventHandler(this.buttonBackup_EnabledChanged);
            this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(260, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 32);
            this.label1.TabIndex = 3;
            this.label1.Text = "データベース バックアップ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(23, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 32);
            this.label2.TabIndex = 1;
            this.label2.Text = "データベース リストア";
            // 
            // buttonMenu
            // 
            this.buttonMenu.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMenu.Location = new System.Drawing.Point(6, 6);
            this.buttonMenu.Name = "buttonMenu";
            this.buttonMenu.Size = new System.Drawing.Size(157, 46);
            this.buttonMenu.TabIndex = 0;
            this.buttonMenu.Text = "戻る";
            this.buttonMenu.UseVisualStyleBackColor = true;
            this.buttonMenu.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AddExtension = false;
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Title = "リストア元ファイル";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            this.saveFileDialog1.FileName = "saveFileDialog1";
            this.saveFileDialog1.Title = "バックアップ先ファイル";
            // 
            // labelCaution
            // 
            this.labelCaution.Font = new System.Drawing.Font("Yu Gothic UI", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCaution.Location = new System.Drawing.Point(12, 300);
            this.labelCaution.Name = "labelCaution";
            this.labelCaution.Size = new System.Drawing.Size(733, 50);
            this.labelCaution.TabIndex = 7;
            this.labelCaution.Text = "バックアップ・リストアを選択してください";
            this.labelCaution.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonMenu);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 60);
            this.panel1.TabIndex = 0;
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.labelOnVacuuming);
            this.panelMenu.Controls.Add(this.buttonVacuum);
            this.panelMenu.Controls.Add(this.label3);
            this.panelMenu.Controls.Add(this.buttonRestore);
            this.panelMenu.Controls.Add(this.buttonBackup);
            this.panelMenu.Controls.Add(this.labelCaution);
            this.panelMenu.Controls.Add(this.label1);
            this.panelMenu.Controls.Add(this.label2);
            this.panelMenu.Location = new System.Drawing.Point(0, 58);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(752, 359);
            this.panelMenu.TabIndex = 1;
            // 
            // labelOnVacuuming
            // 
            this.labelOnVacuuming.AutoSize = true;
            this.labelOnVacuuming.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelOnVacuuming.Location = new System.Drawing.Point(585, 82);
            this.labelOnVacuuming.Name = "labelOnVacuuming";
            this.labelOnVacuuming.Size = new System.Drawing.Size(101, 32);
            this.labelOnVacuuming.TabIndex = 6;
            this.labelOnVacuuming.Text = "処理中...";
            this.labelOnVacuuming.Visible = false;
            // 
            // buttonVacuum
            // 
            this.buttonVacuum.BackgroundImage = global::SolmeLor.Properties.Resources.kaden_soujiki_cyclone;
            this.buttonVacuum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonVacuum.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonVacuum.Location = new System.Drawing.Point(521, 8);
            this.buttonVacuum.Name = "buttonVacuum";
            this.buttonVacuum.Size = new System.Drawing.Size(219, 180);
            this.buttonVacuum.TabIndex = 4;
            this.buttonVacuum.UseVisualStyleBackColor = true;
            this.buttonVacuum.EnabledChanged += new System.EventHandler(this.buttonVacuum_EnabledChanged);
            this.buttonVacuum.Click += new System.EventHandler(this.buttonVacuum_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(551, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 64);
            this.label3.TabIndex = 5;
            this.label3.Text = "データベース\r\n空き領域開放";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // backgroundWorkerVacuum
            // 
            this.backgroundWorkerVacuum.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVacuum_DoWork);
            this.backgroundWorkerVacuum.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVacuum_RunWorkerCompleted);
            // 
            // FormDBBackupRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(752, 563);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDBBackupRestore";
            this.Text = "データベースバックアップ・リストア";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDBBackupRestore_FormClosed);
            this.Load += new System.EventHandler(this.FormDBBackupRestore_Load);
            this.DockChanged += new System.EventHandler(this.FormDBBackupRestore_DockChanged);
            this.SizeChanged += new System.EventHandler(this.FormDBBackupRestore_DockChanged);
            this.Resize += new System.EventHandler(this.FormDBBackupRestore_Resize);
            this.panel1.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonRestore;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonMenu;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label labelCaution;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button buttonVacuum;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVacuum;
        private System.Windows.Forms.Label labelOnVacuuming;
    }
}

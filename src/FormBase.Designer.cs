namespace SolmeLor
{
    partial class FormBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            panelFunction = new System.Windows.Forms.Panel();
            buttonRestart = new System.Windows.Forms.Button();
            panelDevice = new System.Windows.Forms.Panel();
            buttonTestClock = new System.Windows.Forms.Button();
            labelCardReaderExistance = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            labelSubFormName = new System.Windows.Forms.Label();
            timerWatchCardReader = new System.Windows.Forms.Timer(components);
            timerPanelLock = new System.Windows.Forms.Timer(components);
            panelFunction.SuspendLayout();
            panelDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panelFunction
            // 
            panelFunction.AutoScroll = true;
            panelFunction.Controls.Add(buttonRestart);
            panelFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            panelFunction.Location = new System.Drawing.Point(0, 44);
            panelFunction.Name = "panelFunction";
            panelFunction.Size = new System.Drawing.Size(764, 557);
            panelFunction.TabIndex = 101;
            // 
            // buttonRestart
            // 
            buttonRestart.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            buttonRestart.Location = new System.Drawing.Point(293, 435);
            buttonRestart.Name = "buttonRestart";
            buttonRestart.Size = new System.Drawing.Size(178, 71);
            buttonRestart.TabIndex = 0;
            buttonRestart.Text = "再起動";
            buttonRestart.UseVisualStyleBackColor = true;
            buttonRestart.Click += buttonRestart_Click;
            // 
            // panelDevice
            // 
            panelDevice.Controls.Add(buttonTestClock);
            panelDevice.Controls.Add(labelCardReaderExistance);
            panelDevice.Controls.Add(pictureBox1);
            panelDevice.Controls.Add(labelSubFormName);
            panelDevice.Dock = System.Windows.Forms.DockStyle.Top;
            panelDevice.Location = new System.Drawing.Point(0, 0);
            panelDevice.Name = "panelDevice";
            panelDevice.Size = new System.Drawing.Size(764, 44);
            panelDevice.TabIndex = 100;
            // 
            // buttonTestClock
            // 
            buttonTestClock.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonTestClock.Location = new System.Drawing.Point(421, 1);
            buttonTestClock.Name = "buttonTestClock";
            buttonTestClock.Size = new System.Drawing.Size(123, 40);
            buttonTestClock.TabIndex = 1;
            buttonTestClock.TabStop = false;
            buttonTestClock.Text = "TestClock";
            buttonTestClock.UseVisualStyleBackColor = true;
            buttonTestClock.Visible = false;
            buttonTestClock.Click += buttonTestClock_Click;
            // 
            // labelCardReaderExistance
            // 
            labelCardReaderExistance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelCardReaderExistance.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelCardReaderExistance.Location = new System.Drawing.Point(550, 3);
            labelCardReaderExistance.Name = "labelCardReaderExistance";
            labelCardReaderExistance.Size = new System.Drawing.Size(211, 32);
            labelCardReaderExistance.TabIndex = 2;
            labelCardReaderExistance.Text = "カードリーダー無効";
            labelCardReaderExistance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            labelCardReaderExistance.DoubleClick += labelCardReaderExistance_DoubleClick;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.present_and__cards;
            pictureBox1.Location = new System.Drawing.Point(3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(40, 38);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 13;
            pictureBox1.TabStop = false;
            // 
            // labelSubFormName
            // 
            labelSubFormName.AutoSize = true;
            labelSubFormName.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelSubFormName.Location = new System.Drawing.Point(49, 3);
            labelSubFormName.Name = "labelSubFormName";
            labelSubFormName.Size = new System.Drawing.Size(124, 32);
            labelSubFormName.TabIndex = 0;
            labelSubFormName.Text = "サブ画面名";
            // 
            // timerWatchCardReader
            // 
            timerWatchCardReader.Interval = 500;
            timerWatchCardReader.Tick += timerWatchCardReader_Tick;
            // 
            // timerPanelLock
            // 
            timerPanelLock.Tick += timerPanelLock_Tick;
            // 
            // FormBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(764, 601);
            Controls.Add(panelFunction);
            Controls.Add(panelDevice);
            Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            Name = "FormBase";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FormBase";
            TopMost = true;
            FormClosing += FormBase_FormClosing;
            FormClosed += FormBase_FormClosed;
            Load += FormBase_Load;
            Shown += FormBase_Shown;
            panelFunction.ResumeLayout(false);
            panelDevice.ResumeLayout(false);
            panelDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelFunction;
        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.Label labelSubFormName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonRestart;
        private System.Windows.Forms.Label labelCardReaderExistance;
        private System.Windows.Forms.Timer timerWatchCardReader;
        private System.Windows.Forms.Timer timerPanelLock;
        private System.Windows.Forms.Button buttonTestClock;
    }
}

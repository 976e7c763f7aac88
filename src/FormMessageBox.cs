/*
 * Shows a themed message box built from the given text, caption, button set and icon. The icon
 * picture is hidden when the icon kind has no system image. Buttons are added Yes, No, Cancel into
 * a right-to-left panel, so the first one added sits rightmost. It uses the base constructor
 * without arguments, and the theme is applied only when Program.ColorMode is set.
 */
namespace SolmeLor
{
    /// <summary>
    /// アプリケーション共通のメッセージボックス。FormBase が無くても表示できる。
    /// </summary>
    public class FormMessageBox : CustomDialog
    {
        private PictureBox pictureBoxIcon;
        private Label labelMessage;
        private FlowLayoutPanel panelButtons;

        public FormMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) : base()
        {
            InitializeComponent();

            Text = caption;
            labelMessage.Text = text;
            pictureBoxIcon.Image = IconOf(icon)?.ToBitmap();
            pictureBoxIcon.Visible = pictureBoxIcon.Image != null;

            switch (buttons)
            {
                case MessageBoxButtons.YesNo:
                    AcceptButton = AddButton("はい", DialogResult.Yes);
                    CancelButton = AddButton("いいえ", DialogResult.No);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AcceptButton = AddButton("はい", DialogResult.Yes);
                    AddButton("いいえ", DialogResult.No);
                    CancelButton = AddButton("キャンセル", DialogResult.Cancel);
                    break;
                default:
                    // Every button set other than YesNo and YesNoCancel, including OKCancel, gets
                    // a single OK button that serves as both the Enter and the Escape target.
                    AcceptButton = CancelButton = AddButton("OK", DialogResult.OK);
                    break;
            }
            SetProperty("Text", caption);
        }

        /// <summary>
        /// Icon kinds without a case here, such as None, give null and leave the picture hidden.
        /// </summary>
        private static Icon? IconOf(MessageBoxIcon icon) => icon switch
        {
            MessageBoxIcon.Error => SystemIcons.Error,
            MessageBoxIcon.Warning => SystemIcons.Warning,
            MessageBoxIcon.Information => SystemIcons.Information,
            MessageBoxIcon.Question => SystemIcons.Question,
            _ => null,
        };

        private Button AddButton(string text, DialogResult result)
        {
            var button = new Button
            {
                Text = text,
                DialogResult = result,
                Font = new Font("Yu Gothic UI", 14F, FontStyle.Regular, GraphicsUnit.Point, 128),
                Size = new Size(150, 46),
            };
            panelButtons.Controls.Add(button);
            return button;
        }

        private void FormMessageBox_Load(object sender, EventArgs e)
        {
            Program.ColorMode?.ApplyTheme(this);
        }

        private void InitializeComponent()
        {
            pictureBoxIcon = new PictureBox();
            labelMessage = new Label();
            panelButtons = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // pictureBoxIcon
            // 
            pictureBoxIcon.Location = new Point(20, 24);
            pictureBoxIcon.Name = "pictureBoxIcon";
            pictureBoxIcon.Size = new Size(48, 48);
            pictureBoxIcon.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // labelMessage
            // 
            labelMessage.Font = new Font("Yu Gothic UI", 14F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelMessage.Location = new Point(80, 20);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(440, 150);
            labelMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelButtons
            // 
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Name = "panelButtons";
            panelButtons.Padding = new Padding(8);
            panelButtons.Size = new Size(540, 66);
            // 
            // FormMessageBox
            // 
            ClientSize = new Size(540, 250);
            Controls.Add(labelMessage);
            Controls.Add(pictureBoxIcon);
            Controls.Add(panelButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormMessageBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += FormMessageBox_Load;
            ResumeLayout(false);
        }
    }
}

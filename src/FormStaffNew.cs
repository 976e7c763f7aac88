/*
 * Registers a new staff member, or the first owner when the arguments ask for owner registration,
 * from a typed name, a chosen level and a card held to the reader. DetectCard puts an accepted
 * card ID into a label, and that label's text is what the apply button saves. A failed read or a
 * card already in use shows an error and starts a timer. The timer keeps the back button disabled
 * until 31 ticks pass with no new card event. Apply checks the inputs, checks the card again,
 * saves the staff row and switches screens.
 */
namespace SolmeLor
{
    /// <summary>
    /// スタッフ登録（初回起動時はオーナー登録）
    /// </summary>
    public class FormStaffNew : CustomForm
    {
        /// <summary>
        /// Timer ticks counted since the last card event while an error is showing.
        /// </summary>
        private int counter = 0;
        private readonly OwnerRegisterArgs registerArgs;

        private System.ComponentModel.IContainer components;
        private Label labelCaution;
        private TextBox textBoxStaffName;
        private RadioButton radioButtonOwner;
        private RadioButton radioButtonStaff;
        private Label labelCardIdBuffer;
        private Label labelCardReadStatus;
        private Button buttonApply;
        private Button buttonBack;
        private System.Windows.Forms.Timer timer1;

        public FormStaffNew(FormBase formBase, DbService dbService, OwnerRegisterArgs args) : base(formBase, dbService)
        {
            InitializeComponent();

            RegisterControlEvents(this);

            registerArgs = args;
            if (args.reqOwnerRegister)
            {
                Text = "オーナー登録";
            }
        }

        private void FormStaffNew_Load(object sender, EventArgs e)
        {
            Program.ColorMode.ApplyTheme(this);

            // In owner mode only the owner level can be chosen and the back button is hidden, so
            // the first registration must be an owner and cannot be left.
            radioButtonOwner.Checked = registerArgs.reqOwnerRegister;
            radioButtonStaff.Checked = !registerArgs.reqOwnerRegister;
            radioButtonStaff.Enabled = !registerArgs.reqOwnerRegister;
            buttonBack.Visible = !registerArgs.reqOwnerRegister;
        }

        public override void DetectCard(string cardId, string errStr)
        {
            // While an error is showing, every card event, even an empty one, restarts the count,
            // so the error stays until the card has been off the reader for a while.
            if (timer1.Enabled == true)
            {
                counter = 0;
            }

            // An empty ID means no card was read. The error is shown only when error text is
            // given; otherwise the call changes nothing.
            if (cardId == string.Empty)
            {
                if (!string.IsNullOrEmpty(errStr))
                {
                    ShowCardError(errStr);
                }
                return;
            }

            // On rejection the ID read earlier stays in the buffer label.
            if (CardInUse(cardId))
            {
                ShowCardError("このカードは既に使われています");
                return;
            }
            labelCardReadStatus.Text = "カードを正常に読み取りました";
            labelCardIdBuffer.Text = cardId;
        }

        /// <summary>
        /// 有効な会員か、いずれかのスタッフが使っているカードか
        /// </summary>
        private static bool CardInUse(string cardId)
        {
            using (var context = new YourDBContext())
            {
                // A card on an invalid membership does not count as in use, but any staff record
                // blocks it.
                return context.Memberships.Any(p => p.CardId == cardId && p.Invalid == false) || context.Staffs.Any(p => p.CardId == cardId);
            }
        }

        private void ShowCardError(string text)
        {
            labelCardReadStatus.Text = text;
            labelCaution.Text = "カードをリーダーから離してください";
            buttonBack.Enabled = false;
            counter = 0;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // With the timer's default 100 ms interval, the error clears on the 31st tick, about
            // 3.1 seconds after the last card event.
            counter++;
            if (counter > 30)
            {
                timer1.Enabled = false;
                labelCardReadStatus.Text = string.Empty;
                labelCaution.Text = "スタッフカードにするカードをかざしてください";
                buttonBack.Enabled = true;
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonApply_Click");

            // The card is checked before the name, so a form with neither filled reports only the
            // missing card.
            if (labelCardIdBuffer.Text.Length == 0)
            {
                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("スタッフカードの読み取りが必要です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                return;
            }
            if (textBoxStaffName.Text.Length == 0)
            {
                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("スタッフ名を入力してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
                return;
            }

            // 読み取り後に別の登録で使われていないかを確かめる
            if (CardInUse(labelCardIdBuffer.Text))
            {
                // Only the status label changes here; no dialog is shown, and nothing is saved.
                labelCardReadStatus.Text = "このカードは既に使われています";
                return;
            }
            using (var context = new YourDBContext())
            {
                // The owner radio button alone decides the level; in owner mode it is always
                // checked.
                context.Staffs.Add(new Staff
                {
                    Name = textBoxStaffName.Text,
                    CardId = labelCardIdBuffer.Text,
                    AccessLevel = radioButtonOwner.Checked ? eAccessLevel.Owners : eAccessLevel.Staffs,
                });
                context.SaveChanges();
            }

            // A new owner goes on to login. Otherwise the screen returns to the one named in the
            // arguments.
            formBase.SwitchForm(registerArgs.reqOwnerRegister ? FormKind.eLOGIN : registerArgs.fromForm, new EventArgs());
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonBack_Click");
            formBase.SwitchForm(registerArgs.fromForm, new EventArgs());
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelCaution = new Label();
            textBoxStaffName = new TextBox();
            radioButtonOwner = new RadioButton();
            radioButtonStaff = new RadioButton();
            labelCardIdBuffer = new Label();
            labelCardReadStatus = new Label();
            buttonApply = new Button();
            buttonBack = new Button();
            timer1 = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // labelCaution
            // 
            labelCaution.Location = new Point(30, 80);
            labelCaution.Name = "labelCaution";
            labelCaution.Size = new Size(840, 40);
            labelCaution.Text = "スタッフカードにするカードをかざしてください";
            // 
            // textBoxStaffName
            // 
            textBoxStaffName.Location = new Point(220, 140);
            textBoxStaffName.MaxLength = 50;
            textBoxStaffName.Name = "textBoxStaffName";
            textBoxStaffName.Size = new Size(400, 39);
            // 
            // radioButtonOwner
            // 
            radioButtonOwner.AutoSize = true;
            radioButtonOwner.Location = new Point(220, 200);
            radioButtonOwner.Name = "radioButtonOwner";
            radioButtonOwner.Text = "オーナー";
            // 
            // radioButtonStaff
            // 
            radioButtonStaff.AutoSize = true;
            radioButtonStaff.Location = new Point(400, 200);
            radioButtonStaff.Name = "radioButtonStaff";
            radioButtonStaff.Text = "スタッフ";
            // 
            // labelCardIdBuffer
            // 
            labelCardIdBuffer.BorderStyle = BorderStyle.FixedSingle;
            labelCardIdBuffer.Location = new Point(220, 260);
            labelCardIdBuffer.Name = "labelCardIdBuffer";
            labelCardIdBuffer.Size = new Size(400, 39);
            // 
            // labelCardReadStatus
            // 
            labelCardReadStatus.Location = new Point(220, 310);
            labelCardReadStatus.Name = "labelCardReadStatus";
            labelCardReadStatus.Size = new Size(650, 40);
            // 
            // buttonApply
            // 
            buttonApply.Location = new Point(220, 370);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(157, 46);
            buttonApply.Text = "確定";
            buttonApply.Click += buttonApply_Click;
            // 
            // buttonBack
            // 
            buttonBack.Location = new Point(12, 12);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(157, 46);
            buttonBack.Text = "戻る";
            buttonBack.Click += buttonBack_Click;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // FormStaffNew
            // 
            ClientSize = new Size(900, 500);
            Controls.AddRange(new Control[]
            {
                buttonBack, labelCaution,
                new Label { Text = "スタッフ名", Location = new Point(30, 143), AutoSize = true }, textBoxStaffName,
                new Label { Text = "権限", Location = new Point(30, 202), AutoSize = true }, radioButtonOwner, radioButtonStaff,
                new Label { Text = "カードID", Location = new Point(30, 263), AutoSize = true }, labelCardIdBuffer,
                labelCardReadStatus, buttonApply,
            });
            Font = new Font("Yu Gothic UI", 15F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormStaffNew";
            Text = "スタッフ登録";
            Load += FormStaffNew_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns timer1, so disposing it stops and frees the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

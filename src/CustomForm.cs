/*
 * Base WinForms form for screens that hold a FormBase and DbService. It gives subclasses empty
 * virtual hooks for card detection, locking and unlocking, and results coming back from pay-input
 * and search-parameter dialogs. Like the dialog base, it can subscribe every nested child control
 * so that user activity calls formBase.KeepAlive. AskToSaveChanges ties the validation,
 * change-detection and save hooks together: a caller runs it before leaving the screen and carries
 * on only when it returns true.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static SolmeLor.DialogKeeper;
using ListBox = System.Windows.Forms.ListBox;


namespace SolmeLor
{
    public class CustomForm : Form
    {
        /// <summary>
        /// Defaults to true and is kept out of designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Lockable { get; set; } = true;
        protected FormBase formBase;
        protected DbService dbService;
        private IContainer components;


        public CustomForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// this() runs InitializeComponent before the two fields are assigned.
        /// </summary>
        public CustomForm(FormBase formBase,DbService dbService) : this() // デフォルトコンストラクタを呼び出して初期化
        {
            this.formBase = formBase;
            this.dbService = dbService;
        }


        public void ShowCustomMessage()
        {
            MessageBox.Show("これはカスタムフォームです！");
        }

        public virtual void DetectCard(string cardId, string errStr)
        {

        }

        /// <summary>
        /// Empty overridable hooks; the base form does nothing on lock or unlock.
        /// </summary>
        public virtual void Locking()
        {

        }

        public virtual void Unlocking()
        {

        }
        /// <summary>
        /// Empty callbacks that subclasses override to receive a dialog's result and its payload.
        /// </summary>
        public virtual void ReceiveDataFromPayInput(DialogResult result, string data)
        {

        }
        public virtual void ReceiveDataFromSearchParam(DialogResult result, MembershipNarrowDownParameter parameter, string data)
        {

        }

        /// <summary>
        /// A null formBase (parameterless constructor) turns these handlers into no-ops.
        /// </summary>
        private void AnyControl_MouseMove(object sender, MouseEventArgs e) => formBase?.KeepAlive();
        private void AnyControl_KeyPress(object sender, KeyPressEventArgs e) => formBase?.KeepAlive();
        private void AnyControl_Enter(object sender, EventArgs e) => formBase?.KeepAlive();

        /// <summary>
        /// Same recursive subscription as the dialog base: parent itself is skipped, controls added
        /// later are missed, and repeated calls add duplicate handlers.
        /// </summary>
        protected void RegisterControlEvents(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                control.Enter += AnyControl_Enter;
                control.MouseMove += AnyControl_MouseMove;
                control.KeyPress += AnyControl_KeyPress;

                if (control.HasChildren)
                {
                    RegisterControlEvents(control); // 再帰
                }
            }
        }

        /// <summary>
        /// With these defaults (valid input, no changes), AskToSaveChanges returns true without
        /// showing any prompt.
        /// </summary>
        protected virtual bool ValidateUI() { return true; } // バリデーションを行うメソッド

        protected virtual bool HasChangedData() { return false; } // データに変更があったかをチェックするメソッド

        protected virtual bool SaveChanges() { return true; } // データを保存するメソッド

        /// <summary>
        /// 未保存のデータがあるかを確認して、ユーザーに保存を促し、バリデーションを行う
        /// </summary>
        /// <returns>このメソッド呼び出し元は、この値が「Yes」の場合はメニュー表示などを続け「No」の場合は処理を中止する必要がある。</returns>
        public bool AskToSaveChanges(string message= "メニューに戻ります。\n" +
                "未保存のデータがありますが\n" +
                "保存しますか？")
        {
            // Validation runs first on every call, so invalid input still reaches the prompt even
            // when nothing changed; any result other than Yes or No, such as Cancel, returns
            // false.
            bool isValid = ValidateUI(); // 入力の検証

            // 変更がない場合は即終了
            if (!HasChangedData() && isValid)
            {
                return true;
            }

            // メッセージボックスを表示し、ユーザーの選択を取得
            var (result, dic) = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this,
                () => new FormMessageBox(
                    message,
                    "警告",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning)
            );

            // はいの時
            if (result == DialogResult.Yes)
            {
                // 入力の検証が失敗の場合ここで終了
                if (!isValid)
                {
                    // Yes with invalid input shows this notice and returns false without calling
                    // SaveChanges. With valid input, Yes returns whatever SaveChanges returns, so
                    // a failed save also keeps the caller on the screen.
                    var (_, dic2) = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this,
                 () => new FormMessageBox(
                     "不正な入力が残っています。\n"
                     + "保存できません。",
                     "情報",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information)
                     );
                    return false;
                }

                // 保存処理を実行（成功していれば true を返す）
                return SaveChanges();
            }
            // いいえの時
            else if (result == DialogResult.No)
            {
                // 保存せずに閉じる場合
                return true;
            }

            // キャンセルの場合
            return false; // 何もせず戻ることを示す
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same designer setup as the dialog base, minus the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(533, 300);
            Margin = new Padding(2);
            Name = "CustomForm";
            Text = "CustomForm";
            ResumeLayout(false);
        }

    }
}

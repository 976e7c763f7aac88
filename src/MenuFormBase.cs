/*
 * Base for menu screens that are only a grid of buttons. The constructor fills the form with a
 * scrolling flow panel, and subclasses call AddMenuButton to place buttons in it in call order.
 * Each click first writes an operation history entry naming the logged-in staff, the form's Name
 * (its concrete class name) and the button name, then runs the given action, which in the FormKind
 * overload switches to another form.
 */
namespace SolmeLor
{
    /// <summary>
    /// ボタンを並べただけのメニュー画面の共通部分
    /// </summary>
    public class MenuFormBase : CustomForm
    {
        protected FlowLayoutPanel panelMenu = new();

        public MenuFormBase(FormBase formBase, DbService dbService, string title) : base(formBase, dbService)
        {
            SuspendLayout();
            panelMenu.Dock = DockStyle.Fill;
            panelMenu.AutoScroll = true;
            panelMenu.Padding = new Padding(30);
            panelMenu.Name = "panelMenu";
            Controls.Add(panelMenu);
            FormBorderStyle = FormBorderStyle.None;
            Font = new Font("Yu Gothic UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 128);
            Name = GetType().Name;
            Text = title;
            // ApplyTheme runs on Load, so it runs after the subclass constructor has finished
            // adding its buttons.
            Load += (s, e) => Program.ColorMode.ApplyTheme(this);
            ResumeLayout(false);
        }

        /// <summary>
        /// メニューボタンを追加する。押されたら操作履歴を記録してから action を行う。
        /// </summary>
        protected Button AddMenuButton(string name, string text, Action action)
        {
            var button = new Button { Name = name, Text = text, Size = new Size(200, 70), Margin = new Padding(10) };
            button.Click += (s, e) =>
            {
                OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, $"{name}_Click");
                action();
            };
            panelMenu.Controls.Add(button);
            return button;
        }

        protected Button AddMenuButton(string name, string text, FormKind kind, EventArgs? args = null)
        {
            return AddMenuButton(name, text, () => formBase.SwitchForm(kind, args ?? new EventArgs()));
        }
    }
}

/*
 * Base WinForms dialog that holds a FormBase and DbService for subclasses and keeps a string-keyed
 * bag of arbitrary values. It can also subscribe every nested child control so that focus, mouse
 * movement and key presses call formBase.KeepAlive. RegisterControlEvents only reaches controls
 * that already exist, so it has to run after the child controls are built.
 */
using System.ComponentModel;


namespace SolmeLor
{
    public class CustomDialog:Form
    {

        protected FormBase formBase;
        protected DbService dbService;
        private IContainer components;
        /// <summary>
        /// Kept out of designer serialization so the dictionary is never written into
        /// InitializeComponent; the private setter fixes the instance, though callers can still
        /// change its entries.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, object> CustomProperties { get; private set; } = new();

        public CustomDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the Text recorded below is the
        /// designer value "CustomDialog".
        /// </summary>
        public CustomDialog(FormBase formBase,DbService dbService) : this() // デフォルトコンストラクタを呼び出して初期化
        {
            this.formBase = formBase;
            this.dbService = dbService;
            SetProperty("Text", this.Text);
        }

        public void ShowCustomMessage()
        {
            MessageBox.Show("これはカスタムフォームです！");
        }

        /// <summary>
        /// Empty hook; the base dialog ignores card detections unless a subclass overrides it.
        /// </summary>
        public virtual void DetectCard(string cardId, string errStr)
        {

        }

        /// <summary>
        /// Upsert: SetProperty("Text", a) followed by SetProperty("Text", b) leaves a single entry
        /// holding b.
        /// </summary>
        public void SetProperty(string key, object value)
        {
            if (CustomProperties.ContainsKey(key))
                CustomProperties[key] = value;
            else
                CustomProperties.Add(key, value);
        }
        /// <summary>
        /// formBase is null when the parameterless constructor is used, so these handlers then do
        /// nothing.
        /// </summary>
        private void AnyControl_MouseMove(object sender, MouseEventArgs e) => formBase?.KeepAlive();
        private void AnyControl_KeyPress(object sender, KeyPressEventArgs e) => formBase?.KeepAlive();
        private void AnyControl_Enter(object sender, EventArgs e) => formBase?.KeepAlive();

        /// <summary>
        /// Depth-first walk that subscribes all three handlers on every descendant of parent, but
        /// not on parent itself; calling it twice on the same tree subscribes each handler twice.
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

        private void CustomDialog_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, where managed objects must not be
            // touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout(false) batch these settings without forcing an immediate
        /// layout pass; 96 dpi is the scaling baseline.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(533, 300);
            Margin = new Padding(2);
            Name = "CustomDialog";
            Text = "CustomDialog";
            Load += CustomDialog_Load;
            ResumeLayout(false);
        }
    }
}

/*
 * Modal dialog that shows a subject, an optional description and a drum-roll list of strings, and
 * returns the chosen string in Value when OK is pressed. The constructor stores the items and the
 * initial selection, and these reach the selector only in Load. Description must therefore be set
 * before the form loads, or its panel is hidden.
 */
using System.ComponentModel;

namespace SolmeLor
{
    public partial class DlgDrumRollSelector : CustomDialog
    {
        /// <summary>
        /// Stays null unless OK was clicked.
        /// </summary>
        private string _value;
        private BindingList<string> _items;
        private string _selecteditem;

        #region "プロパティ"

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string Subject
        {
            get { return labelSubject.Text; }
            set { labelSubject.Text = value; }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string Description
        {
            get { return labelDescription.Text; }
            set { labelDescription.Text = value; }
        }

        public string Value
        {
            get { return _value; }
        }

        #endregion  "プロパティ"


        #region "構築"
        public DlgDrumRollSelector(FormBase formBase, DbService dbService, string subject, List<string> Items, string SelectedItem) : base(formBase, dbService)
        {
            InitializeComponent();

            // 全てのコントロールに共通のイベントを割り当てる
            RegisterControlEvents(this);

            _items = new BindingList<string>( Items );
            _selecteditem = SelectedItem;

            // フォームの表示範囲外までフォームを伸ばすと、ドラムロールセレクタの描画が乱れるので
            // ダイアログのサイズ変更を禁止する。
            this.MaximumSize = Size;
            // Setting both limits to the current Size fixes the dialog's size.
            this.MinimumSize = Size;

            // Clears the designer's placeholder text, so the description panel is hidden unless
            // Description is set afterwards.
            labelDescription.Text = string.Empty ;
            Subject = subject;
        }
        #endregion

        #region "フォーム イベント"
        private void DlgDrumRollSelector_Load(object? sender, EventArgs e)
        {
            // ロード時にカレントモードの配色を適用する。
            Program.ColorMode.ApplyTheme(this);

            // With no items the selector keeps its own contents, and the initial selection is not
            // applied.
            if (_items != null && _items.Count > 0)
            {
                drumRollSelector1.Items = _items;
                drumRollSelector1.SelectedItem = _selecteditem;
            }

            // 指示文ラベルが無い場合は非表示にする。
            if (Description == string.Empty)
            {
                panelDescription.Visible = false;
            }
        }


        private void DlgDrumRollSelector_FormClosed(object? sender, FormClosedEventArgs e)
        {
        }

        // Windowsの「最大化ボタンクリック」「タイトル部分でダブルクリック」「右クリック」などに
        // よるフォームサイズ変更は [WM_SYSCOMMANE:ScreenSize]メッセージが、最大化ボタンハンドル
        // の無いダイアログでは0xF030を、システムメニューにより最大化した時は0xF130が渡される
        // ので、ここでメッセージを握りつぶす。
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112)
            {
                // WM_SYSCOMMANDメッセージ(0x112)
                if ((m.WParam.ToInt64() & 0xFFF0) == 0xF030)
                {
                    // 最大化を抑制する。
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #endregion


        #region "コイベント"
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK has no DialogResult of its own, so the selection is read here before OK is
            // set, because setting it closes the modal dialog. Cancel returns through the
            // designer's DialogResult.Cancel.
            _value = drumRollSelector1.SelectedItem;
            DialogResult = DialogResult.OK;
            SetProperty("Value", Value);
        }
        #endregion
    }
}

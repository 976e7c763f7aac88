/*
 * Shows a modal numeric keypad dialog that builds a number string in a text box from on-screen
 * buttons, digit keys and typed characters, and returns that string through Result. Every input
 * path ends by editing the text box. Its TextChanged handler then re-decides whether the period
 * button is enabled, and the typed-key filter reads that state. The caller checks DialogResult (OK
 * or Cancel) after the dialog closes and then reads Result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolmeLor
{
  public class FormInputTenkey : CustomForm
  {
    /// <summary>
    /// When false, the period button is hidden, btnPeriod_Click ignores clicks and typed '.' is
    /// rejected, so only whole numbers can be built.
    /// </summary>
    private bool InputDecimal;
    private IContainer components;
    private TextBox textBox1;
    private Button btnBS;
    private Button btnClear;
    internal Button btn5;
    internal Button btn9;
    internal Button btn8;
    internal Button btn6;
    internal Button btn7;
    internal Button btn4;
    internal Button btn3;
    internal Button btn2;
    internal Button btn1;
    internal Button btnPeriod;
    internal Button btn0;
    internal Button btnCancel;
    internal Button btnOK;

    /// <summary>
    /// Raw, unvalidated text: it can be empty or end in a period, such as "12.".
    /// </summary>
    public string Result => this.textBox1.Text;

    /// <summary>
    /// InitializeComponent must run first so the controls exist before the initial text and the
    /// period button state are set.
    /// </summary>
    public FormInputTenkey(string value, bool InputDecimal)
    {
      this.InitializeComponent();
      this.RegisterControlEvents((Control) this);
      this.InputDecimal = InputDecimal;
      this.textBox1.Text = value;
      this.btnPeriod.Visible = InputDecimal;
      this.btnPeriod.Enabled = false;
    }

    private void btnClear_Click(object sender, EventArgs e) => this.textBox1.Text = "";

    /// <summary>
    /// Removes the last character, and empties the box when it holds one character or none. For
    /// example, "12" becomes "1" and then "".
    /// </summary>
    private void btnBS_Click(object sender, EventArgs e)
    {
      int length = this.textBox1.Text.Length;
      if (length <= 1)
      {
        this.textBox1.Text = "";
      }
      else
      {
        string str = this.textBox1.Text.Substring(0, length - 1);
        this.textBox1.Text = str;
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Appends a period only in decimal mode. Whether the button is enabled is decided separately
    /// in textBox1_TextChanged.
    /// </summary>
    private void btnPeriod_Click(object sender, EventArgs e)
    {
      if (!this.InputDecimal)
        return;
      this.textBox1.Text = this.textBox1.Text + ".";
    }

    /// <summary>
    /// Maps top-row and numpad digits to the matching on-screen button and passes it as sender, so
    /// a key press appends that button's Text exactly as a click would.
    /// </summary>
    private void FormInputNo1_KeyDown(object sender, KeyEventArgs e)
    {
      EventArgs e1 = new EventArgs();
      switch (e.KeyCode)
      {
        case Keys.D0:
          this.btnNumber_Click((object) this.btn0, e1);
          break;
        case Keys.D1:
          this.btnNumber_Click((object) this.btn1, e1);
          break;
        case Keys.D2:
          this.btnNumber_Click((object) this.btn2, e1);
          break;
        case Keys.D3:
          this.btnNumber_Click((object) this.btn3, e1);
          break;
        case Keys.D4:
          this.btnNumber_Click((object) this.btn4, e1);
          break;
        case Keys.D5:
          this.btnNumber_Click((object) this.btn5, e1);
          break;
        case Keys.D6:
          this.btnNumber_Click((object) this.btn6, e1);
          break;
        case Keys.D7:
          this.btnNumber_Click((object) this.btn7, e1);
          break;
        case Keys.D8:
          this.btnNumber_Click((object) this.btn8, e1);
          break;
        case Keys.D9:
          this.btnNumber_Click((object) this.btn9, e1);
          break;
        case Keys.NumPad0:
          this.btnNumber_Click((object) this.btn0, e1);
          break;
        case Keys.NumPad1:
          this.btnNumber_Click((object) this.btn1, e1);
          break;
        case Keys.NumPad2:
          this.btnNumber_Click((object) this.btn2, e1);
          break;
        case Keys.NumPad3:
          this.btnNumber_Click((object) this.btn3, e1);
          break;
        case Keys.NumPad4:
          this.btnNumber_Click((object) this.btn4, e1);
          break;
        case Keys.NumPad5:
          this.btnNumber_Click((object) this.btn5, e1);
          break;
        case Keys.NumPad6:
          this.btnNumber_Click((object) this.btn6, e1);
          break;
        case Keys.NumPad7:
          this.btnNumber_Click((object) this.btn7, e1);
          break;
        case Keys.NumPad8:
          this.btnNumber_Click((object) this.btn8, e1);
          break;
        case Keys.NumPad9:
          this.btnNumber_Click((object) this.btn9, e1);
          break;
        case Keys.Decimal:
          this.btnPeriod_Click((object) this.btnPeriod, e1);
          break;
      }
    }

    /// <summary>
    /// The sender must be a Button, because its caption is the digit that gets appended.
    /// </summary>
    private void btnNumber_Click(object sender, EventArgs e) => this.textBox1.Text = this.textBox1.Text + ((Button) sender).Text;

    private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Swallows every character except digits, '.' and backspace.
      if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b')
        e.Handled = true;
      // Typed '.' obeys the same rule as the on-screen key: it is blocked whenever the period
      // button is disabled, and always when the form takes whole numbers only.
      if (this.btnPeriod.Enabled && this.InputDecimal || e.KeyChar != '.')
        return;
      e.Handled = true;
    }

    private void textBox1_TextChanged(object sender, EventArgs e)
    {
      // Enables the period button only when there is at least one character and no period yet. For
      // example, "" gives disabled, "3" gives enabled and "3." gives disabled, so a number never
      // starts with a period and never holds two.
      if (this.textBox1.TextLength > 0 && !this.textBox1.Text.Contains("."))
        this.btnPeriod.Enabled = true;
      else
        this.btnPeriod.Enabled = false;
    }

    /// <summary>
    /// Applies the application-wide colour theme once the form loads.
    /// </summary>
    private void FormInputTenkey_Load(object sender, EventArgs e) => Program.ColorMode.ApplyTheme((Form) this);

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The digit buttons share btnNumber_Click and differ only by Text. Disabling the IME on the
    /// text box keeps composed input out, so characters arrive through KeyPress.
    /// </summary>
    private void InitializeComponent()
    {
      this.textBox1 = new TextBox();
      this.btnBS = new Button();
      this.btnClear = new Button();
      this.btn5 = new Button();
      this.btn9 = new Button();
      this.btn8 = new Button();
      this.btn6 = new Button();
      this.btn7 = new Button();
      this.btn4 = new Button();
      this.btn3 = new Button();
      this.btn2 = new Button();
      this.btn1 = new Button();
      this.btnPeriod = new Button();
      this.btn0 = new Button();
      this.btnCancel = new Button();
      this.btnOK = new Button();
      this.SuspendLayout();
      this.textBox1.BackColor = SystemColors.Window;
      this.textBox1.ImeMode = ImeMode.Disable;
      this.textBox1.Location = new Point(13, 14);
      this.textBox1.Margin = new Padding(4, 5, 4, 5);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new Size(171, 39);
      this.textBox1.TabIndex = 0;
      this.textBox1.TextAlign = HorizontalAlignment.Right;
      this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
      this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
      this.btnBS.Location = new Point(13, 63);
      this.btnBS.Margin = new Padding(4, 5, 4, 5);
      this.btnBS.Name = "btnBS";
      this.btnBS.Size = new Size(71, 47);
      this.btnBS.TabIndex = 1;
      this.btnBS.Text = "BS";
      this.btnBS.UseVisualStyleBackColor = true;
      this.btnBS.Click += new EventHandler(this.btnBS_Click);
      this.btnClear.Location = new Point(92, 63);
      this.btnClear.Margin = new Padding(4, 5, 4, 5);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new Size(81, 47);
      this.btnClear.TabIndex = 2;
      this.btnClear.Text = "Clear";
      this.btnClear.UseVisualStyleBackColor = true;
      this.btnClear.Click += new EventHandler(this.btnClear_Click);
      this.btn5.Location = new Point(69, 178);
      this.btn5.Margin = new Padding(4, 5, 4, 5);
      this.btn5.Name = "btn5";
      this.btn5.Size = new Size(48, 48);
      this.btn5.TabIndex = 9;
      this.btn5.Text = "5";
      this.btn5.UseVisualStyleBackColor = true;
      this.btn5.Click += new EventHandler(this.btnNumber_Click);
      this.btn9.Location = new Point(125, 120);
      this.btn9.Margin = new Padding(4, 5, 4, 5);
      this.btn9.Name = "btn9";
      this.btn9.Size = new Size(48, 48);
      this.btn9.TabIndex = 13;
      this.btn9.Text = "9";
      this.btn9.UseVisualStyleBackColor = true;
      this.btn9.Click += new EventHandler(this.btnNumber_Click);
      this.btn8.Location = new Point(69, 120);
      this.btn8.Margin = new Padding(4, 5, 4, 5);
      this.btn8.Name = "btn8";
      this.btn8.Size = new Size(48, 48);
      this.btn8.TabIndex = 12;
      this.btn8.Text = "8";
      this.btn8.UseVisualStyleBackColor = true;
      this.btn8.Click += new EventHandler(this.btnNumber_Click);
      this.btn6.Location = new Point(125, 178);
      this.btn6.Margin = new Padding(4, 5, 4, 5);
      this.btn6.Name = "btn6";
      this.btn6.Size = new Size(48, 48);
      this.btn6.TabIndex = 10;
      this.btn6.Text = "6";
      this.btn6.UseVisualStyleBackColor = true;
      this.btn6.Click += new EventHandler(this.btnNumber_Click);
      this.btn7.Location = new Point(13, 120);
      this.btn7.Margin = new Padding(4, 5, 4, 5);
      this.btn7.Name = "btn7";
      this.btn7.Size = new Size(48, 48);
      this.btn7.TabIndex = 11;
      this.btn7.Text = "7";
      this.btn7.UseVisualStyleBackColor = true;
      this.btn7.Click += new EventHandler(this.btnNumber_Click);
      this.btn4.Location = new Point(13, 178);
      this.btn4.Margin = new Padding(4, 5, 4, 5);
      this.btn4.Name = "btn4";
      this.btn4.Size = new Size(48, 48);
      this.btn4.TabIndex = 8;
      this.btn4.Text = "4";
      this.btn4.UseVisualStyleBackColor = true;
      this.btn4.Click += new EventHandler(this.btnNumber_Click);
      this.btn3.Location = new Point(125, 236);
      this.btn3.Margin = new Padding(4, 5, 4, 5);
      this.btn3.Name = "btn3";
      this.btn3.Size = new Size(48, 48);
      this.btn3.TabIndex = 7;
      this.btn3.Text = "3";
      this.btn3.UseVisualStyleBackColor = true;
      this.btn3.Click += new EventHandler(this.btnNumber_Click);
      this.btn2.Location = new Point(69, 236);
      this.btn2.Margin = new Padding(4, 5, 4, 5);
      this.btn2.Name = "btn2";
      this.btn2.Size = new Size(48, 48);
      this.btn2.TabIndex = 6;
      this.btn2.Text = "2";
      this.btn2.UseVisualStyleBackColor = true;
      this.btn2.Click += new EventHandler(this.btnNumber_Click);
      this.btn1.Location = new Point(13, 236);
      this.btn1.Margin = new Padding(4, 5, 4, 5);
      this.btn1.Name = "btn1";
      this.btn1.Size = new Size(48, 48);
      this.btn1.TabIndex = 5;
      this.btn1.Text = "1";
      this.btn1.UseVisualStyleBackColor = true;
      this.btn1.Click += new EventHandler(this.btnNumber_Click);
      this.btnPeriod.Location = new Point(125, 294);
      this.btnPeriod.Margin = new Padding(4, 5, 4, 5);
      this.btnPeriod.Name = "btnPeriod";
      this.btnPeriod.Size = new Size(48, 48);
      this.btnPeriod.TabIndex = 4;
      this.btnPeriod.Text = ".";
      this.btnPeriod.UseVisualStyleBackColor = true;
      this.btnPeriod.Click += new EventHandler(this.btnPeriod_Click);
      this.btn0.Location = new Point(13, 294);
      this.btn0.Margin = new Padding(4, 5, 4, 5);
      this.btn0.Name = "btn0";
      this.btn0.Size = new Size(104, 48);
      this.btn0.TabIndex = 3;
      this.btn0.Text = "0";
      this.btn0.UseVisualStyleBackColor = true;
      this.btn0.Click += new EventHandler(this.btnNumber_Click);
      this.btnCancel.Location = new Point(92, 352);
      this.btnCancel.Margin = new Padding(4, 5, 4, 5);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(92, 48);
      this.btnCancel.TabIndex = 15;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnOK.Location = new Point(12, 352);
      this.btnOK.Margin = new Padding(4, 5, 4, 5);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(72, 48);
      this.btnOK.TabIndex = 14;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(194, 408);
      this.ControlBox = false;
      this.Controls.Add((Control) this.btn5);
      this.Controls.Add((Control) this.btn9);
      this.Controls.Add((Control) this.btn8);
      this.Controls.Add((Control) this.btn6);
      this.Controls.Add((Control) this.btn7);
      this.Controls.Add((Control) this.btn4);
      this.Controls.Add((Control) this.btn3);
      this.Controls.Add((Control) this.btn2);
      this.Controls.Add((Control) this.btn1);
      this.Controls.Add((Control) this.btnPeriod);
      this.Controls.Add((Control) this.btn0);
      this.Controls.Add((Control) this.btnCancel);
      this.Controls.Add((Control) this.btnOK);
      this.Controls.Add((Control) this.btnClear);
      this.Controls.Add((Control) this.btnBS);
      this.Controls.Add((Control) this.textBox1);
      this.Font = new Font("Yu Gothic UI", 18f);
      this.Margin = new Padding(6, 8, 6, 8);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (FormInputTenkey);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "No入力";
      this.Load += new EventHandler(this.FormInputTenkey_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

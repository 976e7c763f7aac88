/*
 * Lets an operator load a Shift_JIS CSV file of membership rows into the database, and return to
 * the main menu. On load, the form centres its menu panel. It also disables the import button when
 * the license info's first item is 0 or the login is at Staffs access level. Each row is matched
 * by MemberId against rows already tracked, then against stored rows, and is either added or
 * overwrites every copied field; a single SaveChanges at the end writes the whole file. Both
 * handlers need formBase and return early without it, and the import icon follows the button's
 * Enabled state.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SolmeLor
{
    public class FormImportExport : CustomForm
    {
        private IContainer components;

        private Button buttonImport;

        private Label label1;

        private Button buttonMenu;

        private OpenFileDialog openFileDialog1;

        private SaveFileDialog saveFileDialog1;

        private Label labelCaution;

        private Panel panel1;

        private Panel panelMenu;

        public FormImportExport(FormBase formBase, DbService dbService) : base(formBase, dbService)
        {
            InitializeComponent();
            RegisterControlEvents(this);
        }

        private void FormImportExport_Load(object sender, EventArgs e)
        {
            // Centres the panel in the client area: with the designer sizes 752x563 and 379 high,
            // Left is (752-752)/2 = 0 and Top is (563-379)/2 = 92.
            panelMenu.Left = (base.ClientSize.Width - panelMenu.Width) / 2;
            panelMenu.Top = (base.ClientSize.Height - panelMenu.Height) / 2;
            Program.ColorMode.ApplyTheme(this);
            labelCaution.Text = "インポート処理を選択してください";
            if (this.formBase != null)
            {
                // The two checks are independent, so either one alone leaves import disabled for
                // the life of this form.
                if (this.formBase.GetLicenseInfo().Item1 == 0)
                {
                    this.buttonImport.Enabled = false;
                }
                switch (this.formBase.AccessLevel)
                {
                    case eAccessLevel.Staffs:
                        this.buttonImport.Enabled = false;
                        break;
                }
            }
        }

        private void FormImportExport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Logs the click to the operation history with the login staff's name, then asks formBase
        /// to show the menu form.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (this.formBase == null)
            {
                return;
            }
            OperationRecorder.InsertHistory(this.formBase.LoginStaff.Name, this.Name, "buttonMenu_Click");
            this.formBase.SwitchForm(FormKind.eMENU, new EventArgs());
        }

        /// <summary>
        /// Wired to both DockChanged and SizeChanged in InitializeComponent, and does nothing.
        /// </summary>
        private void FormImportExport_DockChanged(object sender, EventArgs e)
        {
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (this.formBase == null)
            {
                return;
            }
            OperationRecorder.InsertHistory(this.formBase.LoginStaff.Name, this.Name, "buttonImport_Click");
            try
            {
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "csv file (*.csv)|*.csv";
                // Only an OK result starts the import; any other result falls out of the switch
                // with nothing read or saved.
                System.Windows.Forms.DialogResult result = FileDialogKeeper.Instance.ShowDialog<OpenFileDialog>(this, () => openFileDialog1).Item1;
                switch (result)
                {
                    case System.Windows.Forms.DialogResult.OK:
                        {
                            // The file is decoded as Shift_JIS, so a CSV saved in another encoding
                            // yields garbled text in the imported fields.
                            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(openFileDialog1.FileName, System.Text.Encoding.GetEncoding("shift_jis")))
                            {
                                // Parsing uses the current culture, so the delimiter and the date
                                // and number formats follow the machine's regional settings.
                                using (CsvReader csvReader = new CsvHelper.CsvReader(streamReader, System.Globalization.CultureInfo.CurrentCulture))
                                {
                                    // The import runs on the UI thread, so Update forces the
                                    // disabled icon and the status text to repaint before the loop
                                    // blocks the message loop.
                                    this.buttonImport.Enabled = false;
                                    this.buttonImport.Update();
                                    this.labelCaution.Text = "インポート中です";
                                    this.labelCaution.Update();

                                    Membership value = new Membership();
                                    // CsvHelper fills this one instance again for each record,
                                    // which is why a new Membership with copied fields is added
                                    // below instead of the enumerated object itself.
                                    var members = csvReader.EnumerateRecords<Membership>(value);
                                    using (YourDBContext dBContext = new YourDBContext())
                                    {
                                        foreach (Membership membership in members)
                                        {
                                            // A member ID added earlier in the same file is
                                            // found among the tracked rows, so the later row
                                            // updates it instead of adding it a second time.
                                            var member = dBContext.Memberships.Local.FirstOrDefault(x => x.MemberId == membership.MemberId) ?? dBContext.Memberships.FirstOrDefault(x => x.MemberId == membership.MemberId);
                                            if (member == null)
                                            {
                                                // Adding a fresh copy keeps each tracked entity
                                                // separate; adding the reused instance would leave
                                                // every added row pointing at the same object.
                                                dBContext.Memberships.Add(new Membership { MemberId = membership.MemberId, CardId = membership.CardId, NameKanji = membership.NameKanji, NameRubi = membership.NameRubi, PhoneNumber = membership.PhoneNumber, Email = membership.Email, Birthday = membership.Birthday, Joinday = membership.Joinday, PostalCode = membership.PostalCode, Residence = membership.Residence, Gender = membership.Gender, LastDateTime = membership.LastDateTime, NumberOfVisits = membership.NumberOfVisits, Biko = membership.Biko, Rank = membership.Rank, Invalid = membership.Invalid });
                                            }
                                            else
                                            {
                                                member.Rank = membership.Rank;
                                                member.CardId = membership.CardId;
                                                member.NameKanji = membership.NameKanji;
                                                member.NameRubi = membership.NameRubi;
                                                member.PhoneNumber = membership.PhoneNumber;
                                                member.Email = membership.Email;
                                                member.Birthday = membership.Birthday;
                                                member.Joinday = membership.Joinday;
                                                member.PostalCode = membership.PostalCode;
                                                member.Residence = membership.Residence;
                                                member.Gender = membership.Gender;
                                                member.LastDateTime = membership.LastDateTime;
                                                member.NumberOfVisits = membership.NumberOfVisits;
                                                member.Biko = membership.Biko;
                                                member.Rank = membership.Rank;
                                                member.Invalid = membership.Invalid;
                                            }
                                        }
                                        // Changes are saved only once after the whole file, so a
                                        // parse or database error before this point writes none of
                                        // the file's rows.
                                        dBContext.SaveChanges();
                                    }
                                }
                                this.labelCaution.Text = "インポート終了";
                                this.labelCaution.Update();
                                this.buttonImport.Enabled = true;
                                this.buttonImport.Update();
                                break;
                            }
                        }
                }
            }
            catch (CsvHelperException)
            {
                // Raised for malformed CSV content or fields that fail to convert to Membership
                // properties.
                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, delegate
                {
                    return new FormMessageBox("CSVファイルの読込みに失敗しました。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                });
            }
            catch (Exception)
            {
                // Covers everything else, such as a file that cannot be opened or a SaveChanges
                // failure, with the same message.
                DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, delegate
                {
                    return new FormMessageBox("CSVファイルの読込みに失敗しました。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                });
            }
            finally
            {
                // Runs on every path, including cancel and failure, so the button is usable again.
                // The EnabledChanged handler then restores the normal icon.
                this.buttonImport.Enabled = true;
            }
        }

        /// <summary>
        /// Repeats the centring from Load so the panel stays centred whenever the form is resized.
        /// </summary>
        private void FormImportExport_Resize(object sender, EventArgs e)
        {
            panelMenu.Left = (base.ClientSize.Width - panelMenu.Width) / 2;
            panelMenu.Top = (base.ClientSize.Height - panelMenu.Height) / 2;
        }

        /// <summary>
        /// Swaps between the normal and faded icon so the disabled state is visible. This fires on
        /// every Enabled change, including those in Load, the import and finally.
        /// </summary>
        private void buttonImport_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonImport.Enabled)
            {
                buttonImport.BackgroundImage = Properties.Resources.file_import_outline_icon_139599;
            }
            else
            {
                buttonImport.BackgroundImage = Properties.Resources.file_import_outline_icon_139599_faded;
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finalizer, and
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with layout suspended. It places the back button in a top-docked
        /// panel, and puts the import button, its caption and the status label in panelMenu, which
        /// Load and Resize then centre.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonImport = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonMenu = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.labelCaution = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonImport
            // 
            this.buttonImport.BackgroundImage = global::SolmeLor.Properties.Resources.file_import_outline_icon_139599;
            this.buttonImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonImport.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonImport.Location = new System.Drawing.Point(95, 9);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(219, 180);
            this.buttonImport.TabIndex = 0;
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.EnabledChanged += new System.EventHandler(this.buttonImport_EnabledChanged);
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Yu Gothic UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(102, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "会員リスト 書き戻し";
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
            this.openFileDialog1.Title = "インポート元ファイル";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            this.saveFileDialog1.FileName = "saveFileDialog1";
            this.saveFileDialog1.Title = "エクスポート先ファイル";
            // 
            // labelCaution
            // 
            this.labelCaution.Font = new System.Drawing.Font("Yu Gothic UI", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCaution.Location = new System.Drawing.Point(6, 317);
            this.labelCaution.Name = "labelCaution";
            this.labelCaution.Size = new System.Drawing.Size(733, 50);
            this.labelCaution.TabIndex = 2;
            this.labelCaution.Text = "インポート処理を選択してください";
            this.labelCaution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonMenu);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 59);
            this.panel1.TabIndex = 0;
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.buttonImport);
            this.panelMenu.Controls.Add(this.label1);
            this.panelMenu.Controls.Add(this.labelCaution);
            this.panelMenu.Location = new System.Drawing.Point(0, 58);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(752, 379);
            this.panelMenu.TabIndex = 1;
            // 
            // FormImportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(752, 563);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormImportExport";
            this.Text = "データインポート";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormImportExport_FormClosed);
            this.Load += new System.EventHandler(this.FormImportExport_Load);
            this.DockChanged += new System.EventHandler(this.FormImportExport_DockChanged);
            this.SizeChanged += new System.EventHandler(this.FormImportExport_DockChanged);
            this.Resize += new System.EventHandler(this.FormImportExport_Resize);
            this.panel1.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

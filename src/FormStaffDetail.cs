/*
 * Shows one staff record for editing and keeps two copies of it: originalData as loaded, and
 * currentData as changed through the controls. The load handler fills the controls with Loading
 * raised so the change handlers stay quiet. After that, each edit handler updates currentData and
 * tints the control it changed. HasChangedData compares the two copies, and SaveChanges writes
 * currentData to the database, then resets the baseline and the tints. Apply, back and delete
 * return through formBase.SwitchForm to the form and arguments held in detailArgs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolmeLor
{
	public partial class FormStaffDetail : CustomForm
	{
		/// <summary>
		/// Raised during load so the TextChanged and CheckedChanged handlers neither record the
		/// programmatic fills as edits nor tint the controls.
		/// </summary>
		bool Loading;
		/// <summary>
		/// Card number that will be saved; replaced when a card is reassigned. Apply refuses to
		/// save while it is empty.
		/// </summary>
		string CardIdBuffer = "";
		StaffDetailArgs detailArgs = new StaffDetailArgs();
		Staff originalData = new Staff(); // 画面オープン時の読み込んだデータ「なにも変更していない状態」
		Staff currentData = new Staff(); // 現在画面が保持しているメモリ上のデータ

		public FormStaffDetail(FormBase formBase, DbService dbService, StaffDetailArgs args) : base(formBase, dbService)
		{
			InitializeComponent();
			RegisterControlEvents(this);
			// Supplies the card number and name used to find the record, plus the form and
			// arguments to return to.
			detailArgs = args;
		}

		private void FormStaffDetail_Load(object sender, EventArgs e)
		{
			if (formBase == null) return;
			Program.ColorMode.ApplyTheme(this);
			Loading = true;
			using (var context = new YourDBContext())
			{
				// Matches on both card number and name; when nothing matches, the controls keep
				// their designer text and both copies stay as new Staff objects.
				var staffs = context.Staffs.Where(p => (p.CardId == detailArgs.CardId) && (p.Name == detailArgs.Name));
				if (staffs.Any())
				{
					var selectedStaff = staffs.First();
					// Cloned so that edits to currentData never touch the baseline used for change
					// detection.
					originalData = (Staff)selectedStaff.Clone();
					textBoxStaffName.Text = selectedStaff.Name;
					CardIdBuffer = selectedStaff.CardId;
					labelCardIdBuffer.Text = selectedStaff.CardId;
					// Any level other than Owners is shown with the staff button checked.
					if (selectedStaff.AccessLevel == eAccessLevel.Owners)
						radioButtonOwner.Checked = true;
					else
						radioButtonStaff.Checked = true;

					// When this is the logged-in staff member's own record, they cannot delete it,
					// change its access level, reassign its card or rename it.
					if (selectedStaff.CardId == formBase.LoginStaff.CardId)
					{
						buttonDeleteStaff.Visible = false;
						panelAccessLevel.Enabled = false;
						buttonFeliCaRealloc.Enabled = false;
						textBoxStaffName.Enabled = false;
					}
					// Taken after the controls are filled, so both copies start equal and
					// HasChangedData returns false.
					currentData = (Staff)originalData.Clone();
				}
			}
			Loading = false;
		}

		private void buttonBack_Click(object sender, EventArgs e)
		{
			if (formBase == null) return;
			OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonBack_Click");

			// Switches back only when AskToSaveChanges returns true.
			if (AskToSaveChanges("元の画面に戻ります。\n未保存のデータがありますが\n保存しますか？"))
				formBase.SwitchForm(detailArgs.fromForm, detailArgs.fromArgs);
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			if (formBase == null) return;
			OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonApply_Click");

			if (CardIdBuffer.Length == 0)
			{
				DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("スタッフカードの読み取りが必要です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
				return;
			}

			if (textBoxStaffName.Text.Length == 0)
			{
				DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("スタッフ名を入力してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
				return;
			}

			// Writes currentData and shows its own result dialog; the block below then writes the
			// control values to the same row.
			SaveChanges();

			using (var context = new YourDBContext())
			{
				// The row is found by the card number the form was opened with, not by
				// CardIdBuffer, so a reassigned card replaces the stored number on that row.
				var staffs = context.Staffs.Where(p => p.CardId == detailArgs.CardId);
				if (staffs.Any())
				{
					var selectedStaff = staffs.First();
					if (CardIdBuffer.Length > 0)
					{
						selectedStaff.Name = textBoxStaffName.Text;
						selectedStaff.CardId = CardIdBuffer;
						selectedStaff.AccessLevel = radioButtonOwner.Checked ? eAccessLevel.Owners : eAccessLevel.Staffs;
					}
				}
				context.SaveChanges();
			}

			formBase.SwitchForm(detailArgs.fromForm, detailArgs.fromArgs);
		}

		private void buttonDeleteStaff_Click(object sender, EventArgs e)
		{
			if (formBase == null) return;
			OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonDeleteStaff_Click");

			using (var context = new YourDBContext())
			{
				var ownersCount = context.Staffs.Count(p => p.AccessLevel == eAccessLevel.Owners);
				// Example: with one owner in the table, trying to delete that owner shows this
				// error; with two owners, deletion proceeds.
				if (context.Staffs.Where(p => p.CardId == detailArgs.CardId && p.Name == detailArgs.Name && p.AccessLevel == eAccessLevel.Owners).Any() && ownersCount == 1)
				{
					DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("オーナーが1名の場合、これを削除することはできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
					return;
				}

				// Every row with this card number and name is removed together.
				var staffs = context.Staffs.Where(p => p.CardId == detailArgs.CardId && p.Name == detailArgs.Name).ToList();
				if (staffs.Any())
				{
					// Own-record deletion is also blocked here, in addition to the delete button
					// being hidden at load.
					if (staffs.First().CardId == formBase.LoginStaff.CardId)
					{
						DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("スタッフがログイン中の時は、削除できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
						return;
					}

					var r = DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("削除しますか？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning));

					if (r.Item1 == DialogResult.Yes)
					{
						context.Staffs.RemoveRange(staffs);
						context.SaveChanges();
						formBase.SwitchForm(detailArgs.fromForm, detailArgs.fromArgs);
					}
				}
				else
					DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("削除するスタッフが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
			}
		}

		private void buttonFeliCaRealloc_Click(object sender, EventArgs e)
		{
			if (formBase == null) return;
			if (dbService == null) return;
			OperationRecorder.InsertHistory(formBase.LoginStaff.Name, this.Name, "buttonFeliCaRealloc_Click");

			(var r, var res) = DialogKeeper.Instance.ShowDialog<DlgCardWait>(this,
						() => new DlgCardWait(formBase, dbService));

			// r is the dialog result; res supplies the CardId and Text entries read below.
			switch (r)
			{
				case DialogResult.OK:
					// A missing CardId becomes an empty string, which Apply then rejects.
					string CardId = res["CardId"]?.ToString() ?? "";
					CardIdBuffer = CardId;
					labelCardIdBuffer.Text = CardId;

					currentData.CardId = CardId;
					// Reading the original card again clears the tint; any other card tints the
					// label.
					if (CardId != originalData.CardId)
					{
						labelCardIdBuffer.ForeColor = Program.ColorMode.GetEditedColor();
					}
					else
					{
						labelCardIdBuffer.ForeColor = Color.Empty; // デフォルト色(テーマ依存)に戻す
					}

					Program.logger.WriteLog(new($"【Modal Dialog】{res["Text"]} Closed with OK"));
					break;

				case DialogResult.Cancel:
				default:
					Program.logger.WriteLog(new($"【Modal Dialog】{res["Text"]} Cancelled or others"));
					break;

				// C# matches cases exactly, so None still reaches this branch even though it is
				// listed after default.
				case DialogResult.None:
					Program.logger.WriteLog(new($"【Modal Dialog】{res["Text"]} Closed with Timeout"));
					break;
			}
		}

		private void FormStaffDetail_Enter(object sender, EventArgs e)
		{
		}

		private void FormStaffDetail_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		protected override bool HasChangedData()
		{
			// Depends on Staff.Equals to compare the loaded and edited copies.
			return (!originalData.Equals(currentData));
		}

		/// <summary>
		/// Copies the control values into data; any state other than owner checked maps to Staffs.
		/// </summary>
		void GetUIValue(Staff data)
		{
			data.Name = textBoxStaffName.Text;
			data.CardId = CardIdBuffer;
			data.AccessLevel = radioButtonOwner.Checked ? eAccessLevel.Owners : eAccessLevel.Staffs;
		}

		protected override bool SaveChanges()
		{
			try
			{
				using (var context = new YourDBContext())
				{
					var staffs = context.Staffs.Where(p => p.CardId == detailArgs.CardId);
					if (staffs.Any())
					{
						var selectedStaff = staffs.First();
						// With an empty buffer the row is left as is, but the save, baseline reset
						// and success dialog still happen.
						if (CardIdBuffer.Length > 0)
						{
							selectedStaff.Name = currentData.Name;
							selectedStaff.CardId = currentData.CardId;
							selectedStaff.AccessLevel = currentData.AccessLevel;
						}
					}
					context.SaveChanges();
					originalData = (Staff)currentData.Clone();
				}
				// Resetting the baseline makes HasChangedData false until the next edit.
				originalData = (Staff)currentData.Clone();
				ClearChangeIndicators();
				DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("保存に成功しました", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information));
				return true;
			}
			catch
			{
				// Any exception in the lookup or write lands here, leaving the baseline and tints
				// unchanged.
				DialogKeeper.Instance.ShowDialog<FormMessageBox>(this, () => new FormMessageBox("保存に失敗しました", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error));
				return false;
			}
		}

		/// <summary>
		/// Both radio buttons raise CheckedChanged when the selection moves, so this handler alone
		/// records either choice. Others remains only if neither button is checked.
		/// </summary>
		private void radioButtonStaff_CheckedChanged(object sender, EventArgs e)
		{
			if (Loading) return;

			eAccessLevel buffer = eAccessLevel.Others;
			if (radioButtonStaff.Checked) buffer = eAccessLevel.Staffs; // スタッフ
			if (radioButtonOwner.Checked) buffer = eAccessLevel.Owners; // オーナー

			currentData.AccessLevel = buffer;
			if (buffer != originalData.AccessLevel)
			{
				// Both buttons are tinted together because they show a single value.
				radioButtonStaff.ForeColor = Program.ColorMode.GetEditedColor();
				radioButtonOwner.ForeColor = Program.ColorMode.GetEditedColor();
			}
			else
			{
				radioButtonStaff.ForeColor = Color.Empty; // デフォルト色(テーマ依存)に戻す
				radioButtonOwner.ForeColor = Color.Empty; // デフォルト色(テーマ依存)に戻す
			}
		}

		private void radioButtonOwner_CheckedChanged(object sender, EventArgs e)
		{
			if (Loading) return;
		}

		private void textBoxStaffName_TextChanged(object sender, EventArgs e)
		{
			if (Loading) return;

			currentData.Name = textBoxStaffName.Text;
			// Compared against the baseline, so retyping the original name clears the tint.
			if (textBoxStaffName.Text != originalData.Name)
			{
				textBoxStaffName.ForeColor = Program.ColorMode.GetEditedColor();
			}
			else
			{
				textBoxStaffName.ForeColor = Color.Empty; // デフォルト色(テーマ依存)に戻す
			}
		}

		/// <summary>
		/// Restores theme default colours on every tinted control after a successful save.
		/// </summary>
		private void ClearChangeIndicators()
		{
			labelCardIdBuffer.ForeColor = Color.Empty;
			radioButtonStaff.ForeColor = Color.Empty;
			radioButtonOwner.ForeColor = Color.Empty;
			textBoxStaffName.ForeColor = Color.Empty;
		}
	}
}

/*
 * Shows the visit log in a read-only grid and exports its rows to CSV. On load, every Visit row is
 * read newest first and bound through visitBindingSource with change notifications suspended, then
 * the grid is refreshed once. A trial license disables the select and export menu items. Export
 * re-reads the chosen rows, or all rows, from the database in ascending Id order. Scrolling
 * restarts a timer whose tick repaints the visible cells, and every menu or button action records
 * an operation entry before acting.
 */
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using CsvHelper;

namespace SolmeLor;

public partial class FormVisit : CustomForm
{
	/// <summary>
	/// Sort key for SelectVisit; only "CardId", "Biko", "MemberId" and "DateTime" select an
	/// ordering.
	/// </summary>
	private string mOrderColumnName = "";

	public FormVisit(FormBase formBase, DbService dbService)
		: base(formBase, dbService)
	{
		InitializeComponent();
		RegisterControlEvents(this);
	}

	private void FormVisit_Load(object sender, EventArgs e)
	{
		if (formBase == null)
		{
			return;
		}
		Program.ColorMode.ApplyTheme(this);
		if (formBase.GetLicenseInfo().Item1 == MyLicenseStatus.Trial)
		{
			AllSelectToolStripMenuItem.Enabled = false;
			UnselectToolStripMenuItem.Enabled = false;
			ExportToolStripMenuItem.Enabled = false;
		}
		string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
		try
		{
			// With events and binding suspended, swapping DataSource does not refresh the grid;
			// the three calls after the using block re-enable it and refresh once.
			visitBindingSource.RaiseListChangedEvents = false;
			visitBindingSource.SuspendBinding();
			using (YourDBContext yourDBContext = new YourDBContext())
			{
				List<Visit> list = (from m in yourDBContext.Visits
					orderby m.Id descending
					select m).ToList();
				// An empty result still binds a new empty list, so the counter reads "0" instead
				// of keeping the designer placeholder text.
				if (list.Count() > 0)
				{
					visitBindingSource.DataSource = list;
					labelNumberOfRecords.Text = $"{list.Count()}";
				}
				else
				{
					visitBindingSource.DataSource = new List<Visit>();
					labelNumberOfRecords.Text = "0";
				}
			}
			visitBindingSource.RaiseListChangedEvents = true;
			visitBindingSource.ResumeBinding();
			visitBindingSource.ResetBindings(metadataChanged: false);
			// DoubleBuffered is a protected Control property, so it is set through reflection to
			// cut flicker while scrolling; the null check covers the lookup failing.
			PropertyInfo property = typeof(SolmeLor.UI.TouchScrollDataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
			if (property != null)
			{
				property.SetValue(dataGridView2, true, null);
			}
		}
		catch (Exception ex)
		{
			// Returning here also skips the date format set below.
			DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("DBエラー : " + ex.Message, fileNameWithoutExtension + " エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
			return;
		}
		dataGridView2.Columns["dateTimeDataGridViewTextBoxColumn"].DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
	}

	private void FormVisit_FormClosed(object sender, FormClosedEventArgs e)
	{
	}

	private void buttonMenu_Click(object sender, EventArgs e)
	{
		if (formBase != null)
		{
			OperationRecorder.InsertHistory(formBase.LoginStaff.Name, base.Name, "buttonMenu_Click");
			formBase.SwitchForm(FormKind.eHISTORY_MENU, new EventArgs());
		}
	}

	private void dataGridView2_Scroll(object sender, ScrollEventArgs e)
	{
		// Stop then Start restarts the interval, so the tick fires only once scrolling pauses for
		// a full interval.
		timerScroll.Stop();
		timerScroll.Start();
	}

	private void dataGridView2_SelectionChanged(object sender, EventArgs e)
	{
	}

	private void AllSelectToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (formBase != null)
		{
			OperationRecorder.InsertHistory(formBase.LoginStaff.Name, base.Name, "AllSelectToolStripMenuItem_Click");
			dataGridView2.SelectAll();
		}
	}

	private void UnselectToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (formBase != null)
		{
			OperationRecorder.InsertHistory(formBase.LoginStaff.Name, base.Name, "UnselectToolStripMenuItem_Click");
			dataGridView2.ClearSelection();
		}
	}

	private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (formBase == null)
		{
			return;
		}
		OperationRecorder.InsertHistory(formBase.LoginStaff.Name, base.Name, "ExportToolStripMenuItem_Click");
		saveFileDialog1.FileName = "";
		saveFileDialog1.Filter = "csv file (*.csv)|*.csv";
		// Cancelling returns before any file is created.
		if (FileDialogKeeper.Instance.ShowDialog(this, () => saveFileDialog1).Item1 != DialogResult.OK)
		{
			return;
		}
		string fileName = saveFileDialog1.FileName;
		// The stream is opened with append false, so an existing file is overwritten.
		Encoding encoding = Encoding.GetEncoding("shift_jis");
		using StreamWriter textWriter = new StreamWriter(fileName, false, encoding);
		using CsvWriter csvWriter = new CsvWriter(textWriter, CultureInfo.CurrentCulture, leaveOpen: false);
		using YourDBContext yourDBContext = new YourDBContext();
		// Ids come from the hidden Id column, and the query reloads those rows, so the file holds
		// current database values in Id order rather than grid order.
		if (dataGridView2.SelectedRows.Count > 0)
		{
			List<int> IdList = new List<int>();
			foreach (DataGridViewRow item in dataGridView2.SelectedRows)
			{
				IdList.Add(Convert.ToInt32(item.Cells["Id"].Value));
			}
			var records = from m in yourDBContext.Visits
				where IdList.Contains(m.Id)
				orderby m.Id
				select m;
			csvWriter.WriteRecords(records);
			textWriter.Flush();
		}
		else
		{
			var allRecords = from m in yourDBContext.Visits
				orderby m.Id
				select m;
			csvWriter.WriteRecords(allRecords);
			textWriter.Flush();
		}
	}

	private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
	{
		// Having a handler stops the grid's default error dialog; the exception is read and
		// ignored.
		_ = e.Exception;
	}

	/// <summary>
	/// Rebinds the given visits sorted by mOrderColumnName, using the same suspend and reset
	/// sequence as the load handler.
	/// </summary>
	private void SelectVisit(IEnumerable<Visit> visits)
	{
		if (formBase == null)
		{
			return;
		}
		string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
		try
		{
			visitBindingSource.RaiseListChangedEvents = false;
			visitBindingSource.SuspendBinding();
			if (visits.Count() > 0)
			{
				// Any other value, including the initial empty string, matches no case and leaves
				// the previous DataSource bound.
				switch (mOrderColumnName)
				{
				case "CardId":
					visitBindingSource.DataSource = visits.OrderBy((Visit e) => e.CardId).ToList();
					break;
				case "Biko":
					visitBindingSource.DataSource = visits.OrderBy((Visit e) => e.Biko).ToList();
					break;
				case "MemberId":
					visitBindingSource.DataSource = visits.OrderBy((Visit e) => e.MemberId).ToList();
					break;
				case "DateTime":
					visitBindingSource.DataSource = visits.OrderBy((Visit e) => e.DateTime).ToList();
					break;
				}
			}
			else
			{
				visitBindingSource.DataSource = new List<Visit>();
			}
			visitBindingSource.RaiseListChangedEvents = true;
			visitBindingSource.ResumeBinding();
			visitBindingSource.ResetBindings(metadataChanged: false);
		}
		catch (Exception ex)
		{
			DialogKeeper.Instance.ShowDialog(this, () => new FormMessageBox("DBエラー : " + ex.Message, fileNameWithoutExtension + " エラー", MessageBoxButtons.OK, MessageBoxIcon.Error));
			// Unlike the load handler, a failure here shows the message and then ends the
			// application.
			formBase.AppExit();
		}
	}

	private void timerScroll_Tick(object sender, EventArgs e)
	{
		timerScroll.Stop();
		// Cells are walked row by row from the first visible cell; i / ColumnCount is the row
		// offset and i % ColumnCount is the column offset. With 6 columns, RowCount 100, a first
		// cell at row 95 and column 1, i = 7 gives row (95+1)%100 = 96 and column (1+1)%6 = 2. The
		// modulo on RowCount wraps back to row 0 past the end.
		int cellCount = dataGridView2.DisplayedRowCount(includePartialRow: true) * dataGridView2.ColumnCount;
		DataGridViewCell firstDisplayedCell = dataGridView2.FirstDisplayedCell;
		if (firstDisplayedCell == null)
		{
			return;
		}
		for (int i = 0; i < cellCount; i++)
		{
			int rowIndex = (firstDisplayedCell.RowIndex + i / dataGridView2.ColumnCount) % dataGridView2.RowCount;
			int columnIndex = (firstDisplayedCell.ColumnIndex + i % dataGridView2.ColumnCount) % dataGridView2.ColumnCount;
			dataGridView2.UpdateCellValue(columnIndex, rowIndex);
		}
	}

	/// <summary>
	/// components owns the binding source and the scroll timer, so disposing it releases both.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}

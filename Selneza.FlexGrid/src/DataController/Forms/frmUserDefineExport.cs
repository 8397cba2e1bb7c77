/*
 * A dialog where the user picks the export columns and options. The caller calls ShowDialog with a
 * grid and, after OK, reads the choices from the public Frm fields and PrintColumnInfo. The
 * constructor lays out labels and controls in a fixed two-column table; ShowDialog fills the
 * column list and the file name from the grid, runs the modal loop, and copies the control values
 * out only when OK was pressed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Selneza.FlexGrid.DataController.Forms
{
	/// <summary>
	/// 사용자 정의 내보내기: 컬럼, 파일 형식, 변환 방식(1~4), 파일명/경로/구분자/최대 행 수를 고른다.
	/// </summary>
	internal class frmUserDefineExport : Form
	{
		private CheckedListBox _lstColumns = new CheckedListBox();
		private ComboBox _cboFileType = new ComboBox();
		private ComboBox _cboExportType = new ComboBox();
		private TextBox _txtFileName = new TextBox();
		private TextBox _txtFilePath = new TextBox();
		private TextBox _txtSplit = new TextBox();
		private TextBox _txtRowCount = new TextBox();
		private CheckBox _chkPrintSheet = new CheckBox();
		private CheckBox _chkOption = new CheckBox();

		/// <summary>
		/// Items are only ever added, on each OK, and never cleared here.
		/// </summary>
		public List<string> PrintColumnInfo = new List<string>();
		public int FrmExportType;
		public string FrmFileType, FrmFileName, FrmFileSplit, FrmFilePath, FrmRowCount;
		public bool FrmisPrintSheet, FrmIsOptionActivate;

		public frmUserDefineExport()
		{
			this.Text = "사용자 정의 내보내기";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(420, 360);
			TableLayoutPanel tlp = new TableLayoutPanel();
			tlp.Dock = DockStyle.Fill;
			tlp.ColumnCount = 2;
			_lstColumns.CheckOnClick = true;
			_lstColumns.Height = 120;
			_cboFileType.DropDownStyle = _cboExportType.DropDownStyle = ComboBoxStyle.DropDownList;
			_cboFileType.Items.AddRange(new object[] { "Excel", "CSV", "TEXT" });
			// The order matters: FrmExportType is SelectedIndex + 1, so 1 is visible/display, 2
			// visible/real, 3 all/display and 4 all/real.
			_cboExportType.Items.AddRange(new object[] { "보이는 컬럼 / 표시값", "보이는 컬럼 / 실제값", "모든 컬럼 / 표시값", "모든 컬럼 / 실제값" });
			_cboFileType.SelectedIndex = _cboExportType.SelectedIndex = 0;
			// Tab and 65000 are the starting values shown; FrmFileSplit and FrmRowCount are
			// returned as raw text, unparsed.
			_txtSplit.Text = "\t";
			_txtRowCount.Text = "65000";
			_chkPrintSheet.Text = "엑셀 파일 하나로";
			_chkOption.Text = "행 수로 나누어 저장";
			Button ok = new Button(), cancel = new Button();
			ok.Text = "확인";
			cancel.Text = "취소";
			ok.DialogResult = DialogResult.OK;
			cancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			// labels[i] sits beside controls[i], so the two arrays must keep the same length and
			// order; the check boxes carry their own text, which is why their labels are empty.
			string[] labels = { "컬럼", "파일 형식", "변환 방식", "파일명", "경로", "구분자", "최대 행 수", "", "" };
			Control[] controls = { _lstColumns, _cboFileType, _cboExportType, _txtFileName, _txtFilePath, _txtSplit, _txtRowCount, _chkPrintSheet, _chkOption };
			for (int i = 0; i < controls.Length; i++)
			{
				tlp.Controls.Add(new Label { Text = labels[i], AutoSize = true }, 0, i);
				controls[i].Dock = DockStyle.Fill;
				tlp.Controls.Add(controls[i], 1, i);
			}
			// The buttons go in the row after the last control.
			tlp.Controls.Add(ok, 0, controls.Length);
			tlp.Controls.Add(cancel, 1, controls.Length);
			this.Controls.Add(tlp);
		}

		public DialogResult ShowDialog(FlexGrid flex)
		{
			// Lists the grid's non-fixed columns by name, each checked when the column is visible.
			for (int c = flex.Cols.Fixed; c < flex.Cols.Count; c++)
				_lstColumns.Items.Add(flex.Cols[c].Name, flex.Cols[c].Visible);
			// Only the file-name part of the handler's FileName is shown; null becomes an empty
			// name.
			_txtFileName.Text = System.IO.Path.GetFileName(flex.DataControlProcess.FileName ?? "");
			_txtFilePath.Text = flex.DataControlProcess.ExportDir;

			// The AcceptButton and CancelButton settings close the modal loop with OK or Cancel.
			if (base.ShowDialog() == DialogResult.OK)
			{
				foreach (object item in _lstColumns.CheckedItems) PrintColumnInfo.Add(item.ToString());
				FrmExportType = _cboExportType.SelectedIndex + 1;
				FrmFileType = _cboFileType.Text;
				FrmFileName = _txtFileName.Text;
				FrmFilePath = _txtFilePath.Text;
				FrmFileSplit = _txtSplit.Text;
				FrmRowCount = _txtRowCount.Text;
				FrmisPrintSheet = _chkPrintSheet.Checked;
				FrmIsOptionActivate = _chkOption.Checked;
			}
			// DialogResult still holds the closing result, so this returns the same value that
			// base.ShowDialog returned.
			return DialogResult;
		}
	}
}

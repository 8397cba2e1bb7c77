/*
 * Shows a read-only, full-row-select grid bound to the given roles table. After the dialog closes,
 * the properties read columns of the grid's current row as strings.
 */
using System.Data;
using System.Windows.Forms;

namespace Melralia.Browser.Forms
{
	/// <summary>
	/// NEOC3 역할 선택 (UP_NEOC3_ROLE_SELECT 의 행: ROLE_CODE, FYQ_DATE, DEPT_CODE, CORP_CODE)
	/// </summary>
	internal class C3RoleSelectDialog : Form
	{
		private DataGridView _grid = new DataGridView();

		public C3RoleSelectDialog(DataTable roles)
		{
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			_grid.Dock = DockStyle.Fill;
			_grid.ReadOnly = true;
			// With no placeholder new row, the current row is always a bound data row.
			_grid.AllowUserToAddRows = false;
			_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			_grid.DataSource = roles;
			this.Text = "NEOC3";
			this.ClientSize = new System.Drawing.Size(400, 240);
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = ok;
			this.Controls.Add(_grid);
			this.Controls.Add(ok);
		}

		/// <summary>
		/// Returns an empty string when no row is current, when the row is not a DataRowView, or
		/// when the table lacks the column. A DBNull value also becomes an empty string through
		/// ToString.
		/// </summary>
		private string Value(string column)
		{
			DataRowView row = _grid.CurrentRow == null ? null : _grid.CurrentRow.DataBoundItem as DataRowView;
			return row == null || !row.Row.Table.Columns.Contains(column) ? string.Empty : row[column].ToString();
		}

		public string RoleCode { get { return Value("ROLE_CODE"); } }
		public string FyqDate { get { return Value("FYQ_DATE"); } }
		public string DeptCode { get { return Value("DEPT_CODE"); } }
		public string CORPCode { get { return Value("CORP_CODE"); } }
	}
}

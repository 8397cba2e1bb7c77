/*
 * Draws and edits a per-row "check pen" line in a FlexGrid, keeping its colour as "R,G,B" text in
 * the column named by CheckPenInfo. OnOwnerDrawCell reads that text for each data cell and paints
 * the line. SetCheckPen and ReleaseCheckPen write or clear the text, then raise OnCellContent with
 * an Add or Delete command. They go through the bound DataRow, or straight into the grid cell when
 * _isUnbinding is set. The three public methods act only while CheckPenInfo reports the feature
 * enabled and the column present.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Selneza.FlexGrid.Utils;

namespace Selneza.FlexGrid.Options
{
	internal class CheckPenHandler
	{
		#region public functions
		/// <summary>
		/// 체크라인을 그리기 위해 그리드의 해당 Column을 오버라이딩하여 DB에 저장된 색상으로
		/// 선을 그립니다.
		/// </summary>
		public void OnOwnerDrawCell(FlexGrid grid, OwnerDrawCellEventArgs e)
		{
			try
			{
				// Header rows and columns are skipped, so only data cells get the line.
				if (e.Col < grid.Cols.Fixed || e.Row < grid.Rows.Fixed)
					return;
				// Node rows are never painted.
				if (!grid.Rows[e.Row].IsNode && grid.CheckPenInfo.EnabledCheckPen
					&& grid.CheckPenInfo.ExistedCheckPenColumn)
				{
					string strRGB = grid[e.Row, grid.CheckPenInfo.DBColumnNameForCheckPen].ToString();
					// Empty text means the row has no check pen.
					if (strRGB.Equals(""))
						return;
					string[] words = strRGB.Split(',');
					// For example, "255, 0, 0" splits into three trimmed parts, giving red. For a
					// cell 20 pixels high at Y=0, the band starts at 16 and is 4 high. Malformed
					// text throws and ends in the catch.
					Color c = Color.FromArgb(int.Parse(words[0].Trim()), int.Parse(words[1].Trim()), int.Parse(words[2].Trim()));
					// 그림판에서 보이는 선 색상
					using (SolidBrush brush = new SolidBrush(c))
						e.Graphics.FillRectangle(brush,
						 new Rectangle(e.Bounds.X, e.Bounds.Y + e.Bounds.Height / 2 + 6,
							e.Bounds.Width, e.Bounds.Height / 2 - 6));
					// 출력에서 보이는 선 색상
					e.Graphics.FillRectangle(Brushes.Black,
						 new Rectangle(e.Bounds.X, e.Bounds.Bottom - 2, e.Bounds.Width, 2));
				}
			}
			catch (System.Exception ex)
			{
				// Errors are only traced, so one bad value does not stop the grid painting.
				System.Diagnostics.Trace.WriteLine(string.Format("NoteProcess -> OnOwnerDrawCell\n{0}", ex.ToString()));
			}
		}

		/// <summary>
		/// 체크펜 정보를 DB에 저장합니다.
		/// </summary>
		public void SetCheckPen(FlexGrid grid, int row, int col)
		{
			if (grid.CheckPenInfo.EnabledCheckPen && grid.CheckPenInfo.ExistedCheckPenColumn)
			{
				string rgbText = string.Empty;
				FormCheckpenColor frmColor = new FormCheckpenColor();
				// A cancelled dialog leaves rgbText empty, and that empty text is still stored and
				// reported as Add.
				DialogResult result = frmColor.ShowDialog();
				if (result == DialogResult.OK)
				{
					rgbText = frmColor.CheckColor.R + "," + frmColor.CheckColor.G + "," + frmColor.CheckColor.B;
				}
				frmColor.Dispose();
				if (!grid._isUnbinding)
				{
					DataRow dRow = grid.GetDataRow(row);
					DataRowState state = dRow.RowState;
					// Only Modified or Unchanged rows are written; any other state shows a message
					// instead.
					if (state == DataRowState.Modified || state == DataRowState.Unchanged)
					{
						dRow[grid.CheckPenInfo.DBColumnNameForCheckPen] = rgbText;
						// The event carries grid.Row, the current row, not the row argument.
						CellContentEventArgs evt = new CellContentEventArgs(
							ContentType.CheckPen, CommandType.Add, grid.Row, rgbText);
						grid.OnCellContent(evt);
					}
					else
					{
						global::Melralia.Common.Forms.Global.MainFrame.ShowMessage("새로 추가 된 행일 경우 체크라인 정보가 저장되지 않습니다.");
					}
				}
				else
				{
					grid[grid.Row, grid.CheckPenInfo.DBColumnNameForCheckPen] = rgbText;
					CellContentEventArgs evt = new CellContentEventArgs(
						ContentType.CheckPen, CommandType.Add, grid.Row, rgbText);
					grid.OnCellContent(evt);
				}
			}
		}

		/// <summary>
		/// 체크펜 지우기(DB에서 삭제).
		/// </summary>
		public void ReleaseCheckPen(FlexGrid grid, int row, int col)
		{
			if (grid.CheckPenInfo.EnabledCheckPen && grid.CheckPenInfo.ExistedCheckPenColumn)
			{
				if (!grid._isUnbinding)
				{
					DataRow dRow = grid.GetDataRow(row);
					DataRowState state = dRow.RowState;
					// Rows in other states are left as they are, with no message.
					if (state == DataRowState.Modified || state == DataRowState.Unchanged)
					{
						dRow[grid.CheckPenInfo.DBColumnNameForCheckPen] = System.DBNull.Value;
						CellContentEventArgs evt = new CellContentEventArgs(
							ContentType.CheckPen, CommandType.Delete, grid.Row, string.Empty);
						grid.OnCellContent(evt);
					}
				}
				else
				{
					// Unbound mode clears with an empty string, which OnOwnerDrawCell treats as no
					// line.
					grid[grid.Row, grid.CheckPenInfo.DBColumnNameForCheckPen] = string.Empty;
					CellContentEventArgs evt = new CellContentEventArgs(
						ContentType.CheckPen, CommandType.Delete, grid.Row, string.Empty);
					grid.OnCellContent(evt);
				}
			}
		}
		#endregion

		/// <summary>
		/// 체크펜 색상을 선택합니다.
		/// </summary>
		private string OpenColorBox(string colorText)
		{
			// Preselects the dialog colour from "R,G,B" text when given, and returns the chosen
			// colour in the same format, or "" on cancel.
			ColorDialog dlg = new ColorDialog();
			dlg.SolidColorOnly = true;
			dlg.AnyColor = true;
			
			if (!colorText.Equals(""))
			{
				string[] multiColor = colorText.Split(',');
				dlg.Color = Color.FromArgb(int.Parse(multiColor[0]), int.Parse(multiColor[1]), int.Parse(multiColor[2]));
			}
			dlg.AllowFullOpen = true;
			dlg.FullOpen = true;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				return string.Format("{0},{1},{2}", dlg.Color.R, dlg.Color.G, dlg.Color.B);
			}
			return "";
		}
	}
}

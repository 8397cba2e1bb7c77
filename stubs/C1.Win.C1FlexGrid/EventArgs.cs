// Stand-in written for this project for the third-party grid C1FlexGrid, holding only the members the project calls.
// Event arguments and delegates raised by the grid.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);
	public delegate void RowColEventHandler(object sender, RowColEventArgs e);
	public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
	public delegate void SortColEventHandler(object sender, SortColEventArgs e);
	public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);

	public class RangeEventArgs : EventArgs
	{
		public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
		public CellRange OldRange { get; private set; }
		public CellRange NewRange { get; private set; }
	}

	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; private set; }
		public int Col { get; private set; }
		public bool Cancel { get; set; }
	}

	// Raised after the cell background is drawn and before its text, check box and grid lines.
	public class OwnerDrawCellEventArgs : EventArgs
	{
		public OwnerDrawCellEventArgs(Graphics graphics, int row, int col, Rectangle bounds, string text)
		{
			Graphics = graphics; Row = row; Col = col; Bounds = bounds; Text = text;
		}
		public Graphics Graphics { get; private set; }
		public int Row { get; private set; }
		public int Col { get; private set; }
		public Rectangle Bounds { get; private set; }
		public string Text { get; set; }
	}

	public class SortColEventArgs : EventArgs
	{
		public SortColEventArgs(int col, SortFlags order) { Col = col; Order = order; }
		public int Col { get; private set; }
		public SortFlags Order { get; set; }
		public bool Cancel { get; set; }
	}

	public class BeforeMouseDownEventArgs : EventArgs
	{
		public BeforeMouseDownEventArgs(MouseButtons button, int x, int y) { Button = button; X = x; Y = y; }
		public MouseButtons Button { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }
		public bool Cancel { get; set; }
	}
}

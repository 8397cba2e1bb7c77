/*
 * Event data that carries a row, a column and a C1FlexGrid CellRange; Row and Col are fixed at
 * construction, while Range can be replaced later through its public setter.
 */
namespace Selneza.FlexGrid
{
	public class MergedRangeEventArgs : System.EventArgs
	{
		public MergedRangeEventArgs(int row, int col, bool clip, C1.Win.C1FlexGrid.CellRange rg)
		{
			this.Row = row;
			this.Col = col;
			this.clip = clip;
			this.Range = rg;
		}

		private bool clip = false;

		private int _row = 0;
		public int Row
		{
			get { return this._row; }
			private set { this._row = value; }
		}

		private int _col = 0;
		public int Col
		{
			get { return this._col; }
			private set { this._col = value; }
		}

		private C1.Win.C1FlexGrid.CellRange _range;

		public C1.Win.C1FlexGrid.CellRange Range
		{
			get { return _range; }
			set { _range = value; }
		}
	}
}

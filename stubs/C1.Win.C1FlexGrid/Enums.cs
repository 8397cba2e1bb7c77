// Stand-in written for this project for the third-party grid C1FlexGrid, holding only the members the project calls.
// Enumerations of the grid. Flags enums are numeric because the designers OR their values together.
using System;

namespace C1.Win.C1FlexGrid
{
	[Flags] public enum AllowDraggingEnum { None = 0, Columns = 1, Rows = 2, Both = 3 }
	[Flags] public enum AllowFreezingEnum { None = 0, Columns = 1, Rows = 2, Both = 3 }
	[Flags] public enum AllowResizingEnum { None = 0, Columns = 1, Rows = 2, Both = 3 }
	public enum AllowMergingEnum { None, Free, RestrictRows, RestrictCols, RestrictAll }
	public enum AllowSortingEnum { None, SingleColumn, MultiColumn, RowSort }
	public enum AutoSearchEnum { None, FromTop, FromCursor }
	public enum BorderStyleEnum { None, Flat, Double, Raised, Inset }
	public enum CheckEnum { None, Checked, Unchecked }
	[Flags] public enum ClearFlags { Content = 1, Style = 2, UserData = 4, All = 7 }
	public enum DragModeEnum { Manual, Automatic }
	public enum DropModeEnum { None, Manual }
	public enum DrawModeEnum { Normal, OwnerDraw }
	public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader }
	public enum ImageAlignEnum { LeftCenter, CenterCenter, RightCenter, Hide }
	public enum KeyActionEnum { None, MoveDown, MoveAcross }
	public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox }
	public enum ShowButtonsEnum { WhenEditing, Always, Never, Checkbox }
	[Flags] public enum SortFlags { None = 0, Ascending = 1, Descending = 2, IgnoreCase = 4 }
	public enum TextAlignEnum
	{
		LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom,
		RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom
	}
}

/*
 * Settings for one kind of cell note: the column whose value the note shows and the icon's colour.
 * The colour is held as a SolidBrush, which defaults to red.
 */
namespace Selneza.FlexGrid.Note.Base
{
	using SD = System.Drawing;
	using SW = System.Windows;

	public class CellNoteUserItem
	{


		private string _DisplayColumn;
		private SD.SolidBrush _IconBrush = new SD.SolidBrush(SD.Color.Red);

		public CellNoteUserItem(string displayColumn)
		{
			this._DisplayColumn = displayColumn;
		}

		public CellNoteUserItem(string displayColumn, SD.Color color)
		{
			this._DisplayColumn = displayColumn;
			this._IconBrush.Dispose();
			this._IconBrush = new SD.SolidBrush(color);
		}

		/// <summary>
		/// 노트에 표현할 컬럼 명을 지정합니다.
		/// </summary>
		public string DisplayColumn
		{
			get
			{
				return _DisplayColumn;
			}
			set
			{
				_DisplayColumn = value;
			}
		}


		/// <summary>
		/// 노트 표현할 아이콘 색깔 값을 지정합니다.
		/// </summary>
		public SD.Color IconColor
		{
			get
			{
				return _IconBrush.Color;
			}
			set
			{
				// Replaces the brush instead of changing the old one. IconColor is always read
				// back from the current brush.
				_IconBrush.Dispose();
				_IconBrush = new SD.SolidBrush(value);
			}
		}
		/// <summary>
		/// The brush used to paint the note icon. It is the same object that IconColor reads.
		/// </summary>
		internal SD.SolidBrush IconBrush
		{
			get
			{
				return _IconBrush;
			}
		}

	}
}

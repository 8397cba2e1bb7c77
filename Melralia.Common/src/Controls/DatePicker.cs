/*
 * Text box for date entry that adds a CalendarClosed event and settable options for the mask, date
 * range, value, keys, prompt characters and calendar colors. All of these are plain stored
 * properties and add no behavior to TextBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 날짜 입력 상자 (yyyyMMdd 텍스트)
	/// </summary>
	public class DatePicker : TextBox
	{
		/// <summary>
		/// 달력이 닫힐 때
		/// </summary>
		public event EventHandler CalendarClosed;

		/// <summary>
		/// 입력 마스크 ("####/##/##", "####/##", "####")
		/// </summary>
		public string Mask { get; set; }

		public DateTime MaxDate { get; set; }

		public DateTime MinDate { get; set; }

		/// <summary>
		/// Value is stored separately from Text, so setting it does not change the displayed text.
		/// </summary>
		public DateTime Value { get; set; }

		public bool ShowToDay { get; set; }

		public bool ShowTodayCircle { get; set; }

		public bool ShowUpDown { get; set; }

		public bool UseKeyF3 { get; set; }

		/// <summary>
		/// The char options stay '\0' until they are assigned.
		/// </summary>
		public char PaddingCharacter { get; set; }

		public char PassivePromptCharacter { get; set; }

		public char PromptCharacter { get; set; }

		#region 달력 색

		/// <summary>
		/// The calendar colors stay Color.Empty until they are assigned.
		/// </summary>
		public Color CalendarBackColor { get; set; }

		public Color DayColor { get; set; }

		public Color FriDayColor { get; set; }

		public Color MaskBackColor { get; set; }

		public Color SelectedDayColor { get; set; }

		public Color SunDayColor { get; set; }

		public Color TitleBackColor { get; set; }

		public Color TitleForeColor { get; set; }

		public Color ToDayColor { get; set; }

		public Color TrailingForeColor { get; set; }

		#endregion
	}
}

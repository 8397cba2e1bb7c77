using System;
using Melralia.Common.Forms;

namespace Melralia.BravoVex.Erpu.Util
{
	/// <summary>
	/// 숫자/날짜 형식 하나 (통제 환경 MA_CONTROL 의 행)
	/// </summary>
	[Serializable]
	public class FormatItem
	{
		public string Module { get; set; }
		public FormatTpType FormatTp { get; set; }
		public FormatFgType FormatFg { get; set; }
		public FormatFgUpdownType FormatFgUpdown { get; set; }
		public decimal QtSize { get; set; }
		public string DcFormat { get; set; }
	}
}

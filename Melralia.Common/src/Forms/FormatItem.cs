namespace Melralia.Common.Forms
{
	/// <summary>
	/// 모듈별 숫자/날짜 포맷 한 건
	/// </summary>
	public class FormatItem
	{
		public string DcFormat { get; set; }

		public FormatFgType FormatFg { get; set; }

		public FormatFgUpdownType FormatFgUpdown { get; set; }

		public FormatTpType FormatTp { get; set; }

		public string Module { get; set; }

		public decimal QtSize { get; set; }
	}
}

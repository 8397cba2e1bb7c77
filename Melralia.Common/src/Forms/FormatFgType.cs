namespace Melralia.Common.Forms
{
	/// <summary>
	/// 포맷 구분
	/// </summary>
	public enum FormatFgType
	{
		DEFAULT,
		ENGLISH,
		MASK,
		MONTH,
		YEAR_MONTH_DAY,
		YW
	}
}

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 소수 처리 방식
	/// </summary>
	public enum FormatFgUpdownType
	{
		ROUND
	}
}

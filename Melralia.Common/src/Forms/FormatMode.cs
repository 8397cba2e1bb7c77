namespace Melralia.Common.Forms
{
	/// <summary>
	/// 그리드 컬럼의 입력 포맷 방식
	/// </summary>
	public enum FormatMode
	{
	}
}

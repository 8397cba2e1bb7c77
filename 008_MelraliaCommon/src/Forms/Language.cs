namespace Melralia.Common.Forms
{
	/// <summary>
	/// 언어 (사용자 정보 FG_LANG 의 숫자 값). KO/KR/KOR 은 같은 한국어.
	/// </summary>
	public enum Language
	{
		KO = 0,
		ENG = 1,
		JPN = 2,
		CHN = 3,
		KR = KO,
		KOR = KO
	}
}

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 언어 (사용자 정보 FG_LANG 의 숫자 값). 이름(ToString)은 KR, US, JP, CH: 설정 창의 언어 목록과 글꼴 대화상자가
	/// 읽는 이름이다. KO/KOR, ENG, JPN, CHN 은 같은 값의 다른 이름 (이 순서에서 ToString 이 위의 이름을 준다).
	/// </summary>
	public enum Language
	{
		KO = 0,
		KR = 0,
		KOR = 0,
		ENG = 1,
		US = 1,
		JPN = 2,
		JP = 2,
		CH = 3,
		CHN = 3
	}
}

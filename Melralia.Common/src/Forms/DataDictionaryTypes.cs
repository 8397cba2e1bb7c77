namespace Melralia.Common.Forms
{
	/// <summary>
	/// 데이터 사전 모듈 (이름 = 두 글자 모듈 코드, 사전 키의 앞부분)
	/// </summary>
	public enum DataDictionaryTypes
	{
		ADMIN,
		CA,
		CG,
		CZ,
		EI,
		EP,
		ER,
		GA,
		HR,
		MA,
		PR,
		PU,
		QU,
		SA,
		SD,
		SE,
		SU,
		WC,
		WD,
		WH,
		WM,
		WP
	}
}

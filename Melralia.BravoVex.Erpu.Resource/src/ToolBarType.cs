namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 도구 모음 단추. Query/NEW 는 떠 있는 창 도구 모음이 SEARCH/ADD 를 부르는 이름이다.
	/// </summary>
	public enum ToolBarType
	{
		SEARCH,
		ADD,
		DEL,
		SAVE,
		PRINT,
		EXIT,
		HELP,
		Neors,
		MailService,
		Notice,
		Faq,
		Qna,
		Movie,
		Manual,
		Install,
		Edu,
		Query = SEARCH,
		NEW = ADD
	}
}

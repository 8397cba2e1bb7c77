namespace Melralia.Common.Forms
{
	/// <summary>
	/// 데이터 호출 방식 (이름이 ConnectLib 플러그인 파일 이름의 끝)
	/// </summary>
	public enum DatabaseCallType
	{
		DataPort,
		Database,
		Direct,
		ERPU_CONNECT,
		NonTransaction,
		ProcedureByRemoting,
		ProcedureByWebService,
		Remoting,
		WebService
	}
}

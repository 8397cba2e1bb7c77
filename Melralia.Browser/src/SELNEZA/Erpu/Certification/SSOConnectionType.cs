namespace Melralia.SELNEZA.Erpu.Certification
{
	/// <summary>
	/// SSO 사용자의 서버 연결: 웹 서버의 웹 서비스, IFRS 게이트웨이의 웹 서비스
	/// </summary>
	public enum SSOConnectionType
	{
		WebServerWithWS,
		IFRSWithWS
	}
}

namespace Melralia.SELNEZA.Erpu.Certification
{
	/// <summary>
	/// 통합 로그인(SSO) 플러그인 (Melralia.SELNEZA.*_SSO.Certification.dll 이 구현)
	/// </summary>
	public interface ISSOModule
	{
		LoginState Login();
		SSOUserInfo GetSSOUserInfo();
		string FaildMessage { get; }
	}
}

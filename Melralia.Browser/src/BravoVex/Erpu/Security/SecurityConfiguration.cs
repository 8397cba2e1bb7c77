namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 보안 설정: 암호 단방향 암호화(PasswordEncrypter2) 사용, 데이터 암호화 표시. 이 설치는 둘 다 쓰지 않는다.
	/// </summary>
	public static class SecurityConfiguration
	{
		public static bool ApplyPasswordEncrypt { get; set; }

		public static bool ApplyDataEncrypt { get; set; }
	}
}

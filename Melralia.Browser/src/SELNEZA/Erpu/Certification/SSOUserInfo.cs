/*
 * Plain settable properties with no checks for what an SSO login hands over. The database kind and
 * connection route use SSODBType and SSOConnectionType; everything else is text except the
 * PasswordCheck flag.
 */
namespace Melralia.SELNEZA.Erpu.Certification
{
	/// <summary>
	/// SSO 가 넘겨주는 사용자와 서버 정보
	/// </summary>
	public class SSOUserInfo
	{
		public string CompanyID { get; set; }
		public string GroupID { get; set; }
		public string UserID { get; set; }
		public string Password { get; set; }
		public bool PasswordCheck { get; set; }
		public string DBServer { get; set; }
		public string DBPassword { get; set; }
		public SSODBType DBType { get; set; }
		public SSOConnectionType ConeectionType { get; set; }
		public string WebServiceAddress { get; set; }
		public string BusinessServer { get; set; }
		public string ServerKey { get; set; }
		public string WebHostServer { get; set; }
	}
}

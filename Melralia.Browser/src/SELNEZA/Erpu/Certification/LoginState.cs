/*
 * Lists the three login results, with SSO failure kept apart from Failed.
 */
namespace Melralia.SELNEZA.Erpu.Certification
{
	public enum LoginState
	{
		Successful,
		Failed,
		SSOFailed
	}
}

namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 고객사 사용자 검증 (Melralia.CZ.{서버키}*.dll 이 구현)
	/// </summary>
	public interface IUserValidate
	{
		UserValidateErrorType Validate(string company, string group, string user);
	}
}

namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 고객사 사용자 검증 결과
	/// </summary>
	public class UserValidateErrorType
	{
		public bool Success { get; set; }
		public string Message { get; set; }
	}
}

namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 암호화된 개인정보 컬럼의 종류
	/// </summary>
	public enum DataType
	{
		RefSsn,
		AccntNo,
		Email
	}
}

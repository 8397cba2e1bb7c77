namespace Melralia.Common.Forms
{
	/// <summary>
	/// 접속 데이터베이스 종류 (설정의 DBType 숫자 값)
	/// </summary>
	public enum DatabaseType
	{
		MsSql = 0,
		Oracle = 1
	}
}

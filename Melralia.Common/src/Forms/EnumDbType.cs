namespace Melralia.Common.Forms
{
	/// <summary>
	/// 서버 데이터베이스 종류 (SQLSERVER, SqlServer 는 MSSQL 과 같은 값)
	/// </summary>
	public enum EnumDbType
	{
		MSSQL = 0,
		ORACLE = 1,
		SQLSERVER = MSSQL,
		SqlServer = MSSQL
	}
}

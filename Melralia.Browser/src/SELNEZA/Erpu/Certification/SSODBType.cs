/*
 * Lists the two database kinds an SSO server can use: MSSQL and ORACLE.
 */
namespace Melralia.SELNEZA.Erpu.Certification
{
	public enum SSODBType
	{
		MSSQL,
		ORACLE
	}
}

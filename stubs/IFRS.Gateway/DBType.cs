/*
 * Stand-in for the outside IFRS gateway client library, written for this project: the database
 * kinds a direct gateway takes.
 */
namespace IFRS.Types
{
	public enum DBType
	{
		ORACLE,
		MSSQL
	}
}

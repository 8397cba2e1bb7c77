/*
 * Names one DataTable column to decrypt and its personal-data kind, both fixed when the object is
 * constructed.
 */
namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 복호화할 컬럼 (이름, 종류)
	/// </summary>
	public class DataSourceEncryptColumn
	{
		public DataSourceEncryptColumn(string columnName, DataType dataType)
		{
			ColumnName = columnName;
			DataType = dataType;
		}

		public string ColumnName { get; private set; }

		public DataType DataType { get; private set; }
	}
}

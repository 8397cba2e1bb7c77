using System.Collections.Generic;
using System.Data;

namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 복호화 요청 (원본 테이블, 컬럼 목록, 새 테이블로 돌려줄지 여부)
	/// </summary>
	public class DataSourceEncryptParameter
	{
		private List<DataSourceEncryptColumn> _columns = new List<DataSourceEncryptColumn>();

		public DataSourceEncryptParameter(DataTable source)
		{
			Source = source;
		}

		public DataTable Source { get; private set; }

		/// <summary>
		/// true 이면 복사본을, false 이면 원본 테이블을 돌려준다
		/// </summary>
		public bool IsNewSource { get; set; }

		public List<DataSourceEncryptColumn> Columns
		{
			get { return _columns; }
		}
	}
}

/*
 * Result of a save or stored-procedure call: the success flag, the returned data (a DataTable or
 * DataSet) and the output values of the select, insert, update and delete procedures. It crosses
 * remoting inside SelnezaDataObject, which packs the output values with GetDataTable and reads them
 * back with GetOutParameters.
 */
using System;
using System.Data;

namespace Melralia.Common.Util
{
	/// <summary>
	/// 저장/프로시저 실행 결과
	/// </summary>
	[Serializable]
	public class ResultData
	{
		public bool Result { get; set; }

		public object DataValue { get; set; }

		public OutParameters OutParamsSelect { get; set; }
		public OutParameters OutParamsInsert { get; set; }
		public OutParameters OutParamsUpdate { get; set; }
		public OutParameters OutParamsDelete { get; set; }

		public ResultData()
		{
			// 네 개 모두 빈 값으로 만들어 둔다 (위치로 다시 읽히므로)
			OutParamsSelect = new OutParameters();
			OutParamsInsert = new OutParameters();
			OutParamsUpdate = new OutParameters();
			OutParamsDelete = new OutParameters();
		}

		/// <summary>
		/// output 파라미터를 DataTable 로 변환 (이름 없는 테이블)
		/// </summary>
		public DataTable GetDataTable(OutParameters p)
		{
			DataTable dt = new DataTable();
			for (int c = 0; c < p.ColCount; c++)
				dt.Columns.Add(p.GetColumnName(c), typeof(string));
			for (int r = 0; r < p.RowCount; r++)
			{
				DataRow row = dt.NewRow();
				for (int c = 0; c < p.ColCount; c++)
					row[c] = p[r, c] == null ? (object)DBNull.Value : p[r, c].ToString();
				dt.Rows.Add(row);
			}
			return dt;
		}

		/// <summary>
		/// DataTable 을 output 파라미터로 변환
		/// </summary>
		public OutParameters GetOutParameters(DataTable t)
		{
			OutParameters p = new OutParameters();
			for (int r = 0; r < t.Rows.Count; r++)
				for (int c = 0; c < t.Columns.Count; c++)
					p[r, c] = t.Rows[r][c];
			foreach (DataColumn col in t.Columns)
				p.ColumnsAdd(col.ColumnName);
			return p;
		}
	}
}

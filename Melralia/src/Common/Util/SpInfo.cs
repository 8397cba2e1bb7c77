/*
 * Describes one data call: the select or non-query procedure with its parameter values, or a save
 * of the changed rows of DataValue through the insert, update and delete procedures, whose
 * parameters are column names of that table (CD_COMPANY and ID_INSERT/ID_UPDATE come from
 * CompanyID and UserID, a column the table lacks from SpParamsValues).
 */
using System;

namespace Melralia.Common.Util
{
	/// <summary>
	/// 프로시저 호출 정보
	/// </summary>
	[Serializable]
	public class SpInfo
	{
		public string SpNameSelect { get; set; }
		public object SpParamsSelect { get; set; }

		public string SpNameNonQuery { get; set; }
		public object SpParamsNonQuery { get; set; }

		public string SpNameInsert { get; set; }
		public string[] SpParamsInsert { get; set; }
		public string SpNameUpdate { get; set; }
		public string[] SpParamsUpdate { get; set; }
		public string SpNameDelete { get; set; }
		public string[] SpParamsDelete { get; set; }

		public object DataValue { get; set; }
		public DataValueState DataState { get; set; }
		public SingleValueCollection SpParamsValues { get; set; }

		public string CompanyID { get; set; }
		public string UserID { get; set; }
		public string PageID { get; set; }
		public string DetailToday { get; set; }

		public SpInfo()
		{
			SpNameSelect = SpNameNonQuery = SpNameInsert = SpNameUpdate = SpNameDelete = string.Empty;
			SpParamsValues = new SingleValueCollection();
		}
	}
}

using System;

namespace Melralia.BravoVex.Erpu.Util
{
	/// <summary>
	/// 데이터 값 변환 (DBNull/null 은 빈 문자열, 0)
	/// </summary>
	public static class DF
	{
		public static string GetString(object value)
		{
			return value == null || value == DBNull.Value ? string.Empty : value.ToString();
		}

		public static decimal GetDecimal(object value)
		{
			return value == null || value == DBNull.Value || value.ToString().Length == 0 ? 0m : Convert.ToDecimal(value);
		}
	}
}

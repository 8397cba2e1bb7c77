/*
 * Format kinds; their numeric values follow declaration order, starting at 0.
 */
namespace Melralia.Common.Forms
{
	/// <summary>
	/// 포맷 종류
	/// </summary>
	public enum FormatTpType
	{
		ADD_DT,
		AMT,
		DATE,
		DAY,
		MONEY,
		MONTH,
		QTUNIT,
		QUERY,
		SEARCH,
		YEAR,
		YEAR_MONTH,
		YEAR_MONTH_DAY
	}
}

/*
 * Lists the three outcomes a report send can return to callers.
 */
namespace Melralia.SELNEZA.Common.InterFactory.ErrorLookUp
{
	public enum ResultType
	{
		Success,
		Overlap,
		SendError
	}
}

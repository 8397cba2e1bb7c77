/*
 * Holds a report's send outcome, which is read-only after construction.
 */
namespace Melralia.SELNEZA.Common.InterFactory.ErrorLookUp
{
	public class LookUpResult
	{
		public LookUpResult(ResultType resultType)
		{
			ResultType = resultType;
		}

		public ResultType ResultType { get; private set; }
	}
}

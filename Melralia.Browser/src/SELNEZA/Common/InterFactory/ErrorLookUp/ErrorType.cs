/*
 * Declares the single error kind, EXCEPTION, that a report can carry.
 */
namespace Melralia.SELNEZA.Common.InterFactory.ErrorLookUp
{
	public enum ErrorType
	{
		EXCEPTION
	}
}

/*
 * Outcome a work-help plugin returns: a success flag and a message.
 */
namespace Melralia.BravoVex.Erpu.WorkHelp
{
	public class WorkHelpResult
	{
		public bool Success { get; set; }
		public string Message { get; set; }
	}
}

namespace Melralia.BravoVex.Erpu.WorkHelp
{
	/// <summary>
	/// 업무 안내 플러그인 (업무 가이드 단추, OP_EXECUTE 003)
	/// </summary>
	public interface IWorkHelp
	{
		WorkHelpResult Execute(WorkHelpParameter param);
	}
}

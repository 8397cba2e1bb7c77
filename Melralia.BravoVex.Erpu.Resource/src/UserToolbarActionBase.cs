namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 사용자 도구 모음 동작 (ToolbarAction.dll 이 상속)
	/// </summary>
	public abstract class UserToolbarActionBase
	{
		public virtual void OnNoticeButtonClick(ToolbarEventArgs e)
		{
		}

		public virtual void OnOutlookButtonClick(ToolbarEventArgs e)
		{
		}
	}
}

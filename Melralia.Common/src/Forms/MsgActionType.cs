namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메인 화면 상태 메세지 종류
	/// </summary>
	public enum MsgActionType
	{
		MsgRun,
		MsgClear,
		MsgPageCall,
		MsgHelpWndLoad,
		MsgError,
		TabChanged,
		ConnectionStart,
		ConnectionEnd
	}
}

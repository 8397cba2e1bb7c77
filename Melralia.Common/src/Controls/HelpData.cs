using System.ComponentModel;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 도움창 자료
	/// </summary>
	public class HelpData : Component
	{
	}
}

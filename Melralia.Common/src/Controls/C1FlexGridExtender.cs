using System.ComponentModel;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 그리드 확장 구성 요소
	/// </summary>
	public class C1FlexGridExtender : Component
	{
	}
}

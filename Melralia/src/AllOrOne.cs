namespace Melralia
{
	/// <summary>
	/// 하나/전체 선택
	/// </summary>
	public enum AllOrOne
	{
		One,
		All
	}
}

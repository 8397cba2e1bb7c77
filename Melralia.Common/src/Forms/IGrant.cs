namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메뉴 권한 (페이지를 열 때 넘겨진다)
	/// </summary>
	public interface IGrant
	{
	}
}

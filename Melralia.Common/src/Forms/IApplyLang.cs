namespace Melralia.Common.Forms
{
	/// <summary>
	/// 언어를 바꿀 때 글자를 다시 붙이는 화면
	/// </summary>
	public interface IApplyLang
	{
		void ApplyLang();
	}
}

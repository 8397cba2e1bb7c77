namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메인 화면이 페이지와 공통 모듈에 제공하는 기능
	/// </summary>
	public interface IMainFrame
	{
		string GetMessageDictionaryItem(string key);
	}
}

namespace MELRALIA.BIZON.Enterprise.Global.PresentationMapper
{
	/// <summary>
	/// 화면 ID 가운데 Enterprise 화면 모음(Interop.Enterprise.Presentation.*)이 맡는 것
	/// </summary>
	public interface IGlobalMapper
	{
		void Load(string product);
		bool Contains(string pageID);
	}
}

using System.Collections.Generic;

namespace MELRALIA.BIZON.Enterprise.Global.PresentationMapper
{
	/// <summary>
	/// 화면 대응표. 이 설치에는 Enterprise 화면 모음이 없으므로 Load 뒤에도 표는 비어 있다.
	/// </summary>
	public class GlobalMapper : IGlobalMapper
	{
		private readonly HashSet<string> _pages = new HashSet<string>();

		public static IGlobalMapper CreateInstance()
		{
			return new GlobalMapper();
		}

		public void Load(string product)
		{
			_pages.Clear();
		}

		public bool Contains(string pageID)
		{
			return _pages.Contains(pageID);
		}
	}
}

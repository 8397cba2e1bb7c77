namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 사용자가 정한 단추 동작: 실행할 프로그램과 인자 (UserDefine 이 false 면 기본 동작)
	/// </summary>
	public class ToolButtonInfo
	{
		public bool UserDefine { get; set; }
		public string ProcessName { get; set; }
		public string Arguments { get; set; }
	}
}

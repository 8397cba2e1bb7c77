namespace Selneza.FlexGrid.Engine
{
	/// <summary>
	/// 그리드 컨트롤러 (편집기 설정은 DataBindingControllerBackup 과 같다)
	/// </summary>
	internal class DataBindingController : DataBindingControllerBackup
	{
		public DataBindingController(FlexGrid flexGrid)
			: base(flexGrid)
		{
		}
	}
}

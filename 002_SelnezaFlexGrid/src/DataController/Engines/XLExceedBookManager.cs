namespace Selneza.FlexGrid.DataController.Engines
{
	/// <summary>
	/// 255 컬럼 / 65000 행을 넘는 그리드의 엑셀 저장 (텍스트 파일 하나에 모두 쓴다)
	/// </summary>
	internal class XLExceedBookManager : XLBookManager
	{
		internal XLExceedBookManager(FlexGrid flex, bool isRealData, bool onlyVisibleColumn, bool firstLineColumnName, bool onlyCheckedRows, string checkColumnName)
			: base(flex, isRealData, onlyVisibleColumn, firstLineColumnName, onlyCheckedRows, checkColumnName)
		{
		}
	}
}

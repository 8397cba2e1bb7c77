namespace Melralia.Common.Util
{
	/// <summary>
	/// 사용자 정의 도움창으로 바꾼 조회 조건 (IHelpAssistor.ConvertUserHelpParameterInfo 의 결과)
	/// </summary>
	public class UserHelpParameterInfo
	{
	}
}

namespace Melralia.SELNEZA.Common.InterFactory.ErrorLookUp
{
	/// <summary>
	/// 오류 보고 보내기. 이 설치에는 오류 접수 서비스가 없으므로 언제나 SendError.
	/// </summary>
	public class ErrorSender
	{
		public static ErrorSender CreateInstance()
		{
			return new ErrorSender();
		}

		public LookUpResult Send(ErrorLookUp lookUp)
		{
			return new LookUpResult(ResultType.SendError);
		}
	}
}

using System;
using System.Data;

namespace Melralia.Common.Forms.Help.Data
{
	/// <summary>
	/// 도움창 조회 결과를 로컬에 저장할 클래스 (저장하지 않으며 늘 서버에서 다시 조회한다)
	/// </summary>
	internal class HelpStore
	{
		#region -> 저장된 조회 결과 Read(HelpParam param)

		/// <summary>
		/// 저장된 조회 결과
		/// </summary>
		/// <returns>항상 null</returns>
		public DataTable Read(HelpParam param)
		{
			return null;
		}

		#endregion

		#region -> 조회 결과 저장 Save(HelpParam param, DataTable table, string date)

		public void Save(HelpParam param, DataTable table, string date)
		{
		}

		#endregion

		#region -> 저장된 결과의 날짜 GetDate(HelpParam param)

		/// <returns>고정된 표식 문자열</returns>
		public string GetDate(HelpParam param)
		{
			return "^^";
		}

		#endregion

		public void Dispose()
		{
		}
	}
}

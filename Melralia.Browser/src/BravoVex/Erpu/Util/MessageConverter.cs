using Melralia.Common.Forms;

namespace Melralia.BravoVex.Erpu.Util
{
	/// <summary>
	/// 메시지 코드를 메시지 사전의 문장으로 바꾸고 @ 자리를 차례로 값으로 채운다. 코드가 아니면 받은 문장 그대로 쓴다.
	/// </summary>
	public static class MessageConverter
	{
		public static string Replace(string code, object replace)
		{
			return Replace(code, replace == null ? new object[0] : new object[] { replace });
		}

		public static string Replace(string code, object[] replace)
		{
			string text = code;
			if (Global.MainFrame != null && !string.IsNullOrEmpty(code))
			{
				string found = Global.MainFrame.GetMessageDictionaryItem(code);
				if (!string.IsNullOrEmpty(found)) text = found;
			}
			if (replace == null) return text;
			foreach (object value in replace)
			{
				int at = text.IndexOf('@');
				if (at < 0) break;
				text = text.Substring(0, at) + value + text.Substring(at + 1);
			}
			return text;
		}
	}
}

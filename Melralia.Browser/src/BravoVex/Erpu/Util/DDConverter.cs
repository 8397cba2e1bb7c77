namespace Melralia.BravoVex.Erpu.Util
{
	/// <summary>
	/// 데이터 사전 이름에 키의 앞뒤 공백을 그대로 붙인다.
	/// </summary>
	public static class DDConverter
	{
		public static string GapAdd(string key, string value)
		{
			if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value)) return value;
			string trimmed = key.Trim();
			int start = key.IndexOf(trimmed);
			return key.Substring(0, start) + value + key.Substring(start + trimmed.Length);
		}
	}
}

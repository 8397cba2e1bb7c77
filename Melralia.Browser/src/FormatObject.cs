using System;
using System.Collections;
using Melralia.BravoVex.Erpu.Util;
using CF = Melralia.Common.Forms;

namespace Melralia.Browser
{
	/// <summary>
	/// 통제 환경의 형식 (모듈|형식 종류|형식 구분 → FormatItem). UP_BROWSER_MACONTROL_SELECT 의 M 형식 종류, T 모듈,
	/// F 형식 구분 (Melralia.Common.Forms 의 열거 이름), U 형식 문자열, Q 자리 수, D 이름.
	/// </summary>
	[Serializable]
	public class FormatObject
	{
		private Hashtable _Hashtable = new Hashtable();

		public Hashtable Hashtable
		{
			get { return _Hashtable; }
		}

		public void AddFormatItem(string code, string sysID, string ft, string fc, decimal type, string caption)
		{
			FormatItem item = new FormatItem();
			item.Module = sysID;
			item.FormatTp = Parse<CF.FormatTpType>(code);
			item.FormatFg = Parse<CF.FormatFgType>(ft);
			item.QtSize = type;
			item.DcFormat = fc;
			string key = Key(sysID, item.FormatTp, item.FormatFg);
			if (!_Hashtable.ContainsKey(key)) _Hashtable.Add(key, item);
		}

		public bool Contains_FormatItem(string type, CF.FormatTpType tpType, CF.FormatFgType fgType)
		{
			return _Hashtable.ContainsKey(Key(type, tpType, fgType));
		}

		public FormatItem GetFormatItem(string type, CF.FormatTpType tpType, CF.FormatFgType fgType)
		{
			return (FormatItem)_Hashtable[Key(type, tpType, fgType)];
		}

		private static string Key(string type, CF.FormatTpType tpType, CF.FormatFgType fgType)
		{
			return string.Format("{0}|{1}|{2}", type, tpType, fgType);
		}

		private static T Parse<T>(string name) where T : struct
		{
			T value;
			return Enum.TryParse(name, true, out value) ? value : default(T);
		}
	}
}

/*
 * Maps message codes to text, and adding a code that already exists keeps the first text.
 */
using System;
using System.Collections;

namespace Melralia.Browser
{
	/// <summary>
	/// 메시지 사전 (코드 → 문장)
	/// </summary>
	[Serializable]
	public class MessageObject
	{
		private Hashtable _Hashtable = new Hashtable();

		public void AddMessage(string code, string text)
		{
			if (!_Hashtable.ContainsKey(code))
				_Hashtable.Add(code, text);
		}

		public bool ContainsMessage(string code)
		{
			return code != null && _Hashtable.ContainsKey(code);
		}

		public string SystemMessage(string code)
		{
			// Unknown or null codes come back unchanged, so a missing entry shows the code itself.
			return ContainsMessage(code) ? (string)_Hashtable[code] : code;
		}
	}
}

/*
 * Maps module system codes to names. Lookups fall back from the exact code, to the code with its
 * first two characters replaced by "MA", and then to the code without those two characters.
 */
using System;
using System.Collections;

namespace Melralia.Browser
{
	[Serializable]
	public class DDObject
	{
		private Hashtable _Hashtable = new Hashtable();

		/// <summary>
		/// A code already present keeps its first name; later additions for it are ignored.
		/// </summary>
		public void AddDD(string ModuleSystemCode, string NM_KR)
		{
			if (_Hashtable.ContainsKey(ModuleSystemCode))
				return;

			_Hashtable.Add(ModuleSystemCode, NM_KR);
		}

		/// <summary>
		/// Null or empty input gives an empty string. For example, if "XY123" is missing, "MA123"
		/// is tried, and if that is missing too, "123" is returned. A code shorter than two
		/// characters makes `Substring` throw.
		/// </summary>
		public string NM_KR(string ModuleSystemCode)
		{
			if (string.IsNullOrEmpty(ModuleSystemCode))
				return string.Empty;
            else if (_Hashtable.ContainsKey(ModuleSystemCode))
				return (string)_Hashtable[ModuleSystemCode];
			else
			{
				string code = ModuleSystemCode.Substring(2, ModuleSystemCode.Length - 2);
				ModuleSystemCode = string.Format("MA{0}", code);
				if (_Hashtable.ContainsKey(ModuleSystemCode))
					return (string)_Hashtable[ModuleSystemCode];
				else
					return code;
			}
		}
	}
}

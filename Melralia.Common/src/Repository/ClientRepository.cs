/*
 * Keeps client settings as string key/value pairs in a static dictionary, loaded from
 * ClientRepository.ini in the application base folder. Typed properties read through Get, GetInt
 * and GetBool, which fall back to a default for a missing or unparsable value. They write through
 * Set, which changes only memory until Save rewrites the whole file. ReadCollection lives outside
 * the dictionary: Load splits its stored value into a StringCollection, and Save joins it back.
 * Calling Load again drops unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Text;

namespace Melralia.Common.Repository
{
	/// <summary>
	/// 클라이언트 설정 (프로그램 폴더의 ClientRepository.ini, "키=값" 한 줄씩). Save() 로 저장한다.
	/// </summary>
	public static class ClientRepository
	{
		/// <summary>
		/// Keys use the default case-sensitive comparer, so "width" and "Width" are different
		/// settings.
		/// </summary>
		private static readonly Dictionary<string, string> _values = new Dictionary<string, string>();

		public static string FilePath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClientRepository.ini"); }
		}

		static ClientRepository()
		{
			// The static constructor runs before the first member is used, so the file is already
			// read when the first property is read.
			Load();
		}

		public static void Load()
		{
			// Clearing first means a reload with no file leaves every property at its default and
			// ReadCollection null.
			_values.Clear();
			ReadCollection = null;
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
			{
				int i = line.IndexOf('=');
				// A line counts only when '=' comes after its first character and the line does
				// not start with '#'. Only the first '=' splits the line, and key and value are
				// trimmed; for example, "ConString = a=b" stores "a=b". "=x" is skipped, and a
				// later duplicate key overwrites an earlier one.
				if (i > 0 && !line.StartsWith("#")) _values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
			}
			string read;
			// ReadCollection is non-null only when the key exists; an empty value gives an empty
			// collection, and "a|b" gives two items.
			if (_values.TryGetValue("ReadCollection", out read))
			{
				ReadCollection = new StringCollection();
				if (read.Length > 0) ReadCollection.AddRange(read.Split('|'));
			}
		}

		public static void Save()
		{
			// The stored entry is removed first so that a null ReadCollection is not written back
			// with its old value.
			_values.Remove("ReadCollection");
			if (ReadCollection != null)
			{
				string[] items = new string[ReadCollection.Count];
				ReadCollection.CopyTo(items, 0);
				Set("ReadCollection", string.Join("|", items));
			}
			// Only dictionary entries are written, so '#' lines and lines that Load skipped are
			// not written back.
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in _values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(FilePath, lines.ToArray(), Encoding.UTF8);
		}

		private static string Get(string key, string defaultValue)
		{
			string value;
			return _values.TryGetValue(key, out value) ? value : defaultValue;
		}

		private static void Set(string key, object value)
		{
			// Null is stored as an empty string. The invariant culture writes bools as
			// "True"/"False" and floats with '.', which the getters parse back.
			_values[key] = value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		private static int GetInt(string key, int defaultValue)
		{
			int value;
			// A missing key passes null to TryParse, which fails, so the default applies; for
			// example, Width is 1024 when absent or when it holds "abc".
			return int.TryParse(Get(key, null), out value) ? value : defaultValue;
		}

		private static bool GetBool(string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(Get(key, null), out value) ? value : defaultValue;
		}

		#region 서버
		/// <summary>
		/// Every property below uses its own name as its key.
		/// </summary>
		public static string DatabaseCallType { get { return Get("DatabaseCallType", "Remoting"); } set { Set("DatabaseCallType", value); } }
		public static string BusinessServer { get { return Get("BusinessServer", string.Empty); } set { Set("BusinessServer", value); } }
		public static string AssemblyServer { get { return Get("AssemblyServer", string.Empty); } set { Set("AssemblyServer", value); } }
		public static string WebHostServer { get { return Get("WebHostServer", string.Empty); } set { Set("WebHostServer", value); } }
		public static string C3Server { get { return Get("C3Server", string.Empty); } set { Set("C3Server", value); } }
		public static string ServerKey { get { return Get("ServerKey", string.Empty); } set { Set("ServerKey", value); } }
		public static string IFRSWSAddress { get { return Get("IFRSWSAddress", string.Empty); } set { Set("IFRSWSAddress", value); } }
		public static string WSPort { get { return Get("WSPort", string.Empty); } set { Set("WSPort", value); } }
		public static string DBAddress { get { return Get("DBAddress", string.Empty); } set { Set("DBAddress", value); } }
		public static string DBPort { get { return Get("DBPort", string.Empty); } set { Set("DBPort", value); } }
		public static string DBPwd { get { return Get("DBPwd", string.Empty); } set { Set("DBPwd", value); } }
		public static string ConString { get { return Get("ConString", string.Empty); } set { Set("ConString", value); } }
		public static int DBType { get { return GetInt("DBType", 0); } set { Set("DBType", value); } }
		public static bool IsPageRealDown { get { return GetBool("IsPageRealDown", false); } set { Set("IsPageRealDown", value); } }
		public static bool UseLocalRdf { get { return GetBool("UseLocalRdf", false); } set { Set("UseLocalRdf", value); } }
		public static bool IsDirectCall { get { return GetBool("IsDirectCall", false); } set { Set("IsDirectCall", value); } }
		#endregion

		#region 로그인
		public static string Company { get { return Get("Company", string.Empty); } set { Set("Company", value); } }
		public static string Group { get { return Get("Group", string.Empty); } set { Set("Group", value); } }
		public static string User { get { return Get("User", string.Empty); } set { Set("User", value); } }
		public static int CurLanguage { get { return GetInt("CurLanguage", 0); } set { Set("CurLanguage", value); } }
		#endregion

		#region 화면
		public static string HelpTitle { get { return Get("HelpTitle", string.Empty); } set { Set("HelpTitle", value); } }
		public static string StartPage { get { return Get("StartPage", string.Empty); } set { Set("StartPage", value); } }
		public static string StartUrl { get { return Get("StartUrl", string.Empty); } set { Set("StartUrl", value); } }
		public static string LoginImage { get { return Get("LoginImage", string.Empty); } set { Set("LoginImage", value); } }
		public static string TitleImage { get { return Get("TitleImage", string.Empty); } set { Set("TitleImage", value); } }
		public static string WindowState { get { return Get("WindowState", string.Empty); } set { Set("WindowState", value); } }
		public static int X { get { return GetInt("X", 0); } set { Set("X", value); } }
		public static int Y { get { return GetInt("Y", 0); } set { Set("Y", value); } }
		public static int Width { get { return GetInt("Width", 1024); } set { Set("Width", value); } }
		public static int Height { get { return GetInt("Height", 768); } set { Set("Height", value); } }
		public static int SplitterDistance { get { return GetInt("SplitterDistance", 200); } set { Set("SplitterDistance", value); } }
		public static bool Panel1Collapsed { get { return GetBool("Panel1Collapsed", false); } set { Set("Panel1Collapsed", value); } }
		public static bool LocalSetting { get { return GetBool("LocalSetting", false); } set { Set("LocalSetting", value); } }
		public static bool UserSetting { get { return GetBool("UserSetting", false); } set { Set("UserSetting", value); } }
		public static bool UseOnlyWeb { get { return GetBool("UseOnlyWeb", false); } set { Set("UseOnlyWeb", value); } }
		/// <summary>
		/// 즐겨찾기 폴더 (상대 경로는 프로그램 폴더 기준; 설정이 없으면 Windows 의 즐겨찾기 폴더)
		/// </summary>
		public static string FavoritesFolder
		{
			// When the setting is absent, the default is the Windows Favorites path. Path.Combine
			// returns a rooted second argument unchanged, so absolute values pass through and
			// "Fav" becomes BaseDirectory\Fav.
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Get("FavoritesFolder", Environment.GetFolderPath(Environment.SpecialFolder.Favorites))); }
			set { Set("FavoritesFolder", value); }
		}
		public static bool IMEMode { get { return GetBool("IMEMode", false); } set { Set("IMEMode", value); } }
		public static string FontName { get { return Get("FontName", "굴림"); } set { Set("FontName", value); } }
		public static float FontSize
		{
			// This is parsed with the invariant culture to match Set, and it falls back to 9 when
			// the value is missing or bad.
			get { float size; return float.TryParse(Get("FontSize", null), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size) ? size : 9f; }
			set { Set("FontSize", value); }
		}

		public static Font Font
		{
			// Each read builds a new Font from FontName and FontSize.
			get { return new Font(FontName, FontSize); }
		}

		public static Font GetFont(FontFamily family, float size, FontStyle style)
		{
			return new Font(family, size, style);
		}
		#endregion

		#region 공지
		/// <summary>
		/// Notices are shown unless the file stores a value that parses as false.
		/// </summary>
		public static bool ShowNotice { get { return GetBool("ShowNotice", true); } set { Set("ShowNotice", value); } }

		/// <summary>
		/// 읽은 공지 (없으면 null). 같은 개체에 더한 것도 Save() 때 저장된다.
		/// </summary>
		public static StringCollection ReadCollection { get; set; }
		#endregion
	}
}

using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;

namespace Melralia.BravoVex.Erpu.License
{
	/// <summary>
	/// 동시 사용자 수 확인. 사용자가 권한을 가진 모듈(권한 표 MOD_CD) 가운데 사용권이 있는(AddLicenseInfo) 모듈이 이 세션의 것이
	/// 된다. 사용권에 없는 모듈은 주지 않는다. 다른 연결 세션(MODULE_CD, 쉼표로 이은 모듈) 의 수가 이미 수량에 이른 모듈이
	/// 있으면 LicenseManagerCom 의 LICENSE_OUT_OF_RANGE 오류(COMException)로 거부한다 (LicenseAgent.Login 이 받는다).
	/// </summary>
	public class LicenseChecker
	{
		private readonly DataTable _modules;
		private readonly DataTable _usingLic;
		private readonly Dictionary<string, ushort> _licenses = new Dictionary<string, ushort>();

		public LicenseChecker(DataTable modules, DataTable usingLic)
		{
			_modules = modules;
			_usingLic = usingLic;
		}

		public void AddLicenseInfo(string module, ushort qty)
		{
			_licenses[module] = qty;
		}

		/// <summary>
		/// 이 세션이 쓸 모듈 (쉼표로 이은 목록)
		/// </summary>
		public string CheckLicense(string sessionKey, DataTable authority)
		{
			List<string> result = new List<string>();
			if (authority == null) return string.Empty;
			foreach (DataRow row in authority.Rows)
			{
				string module = row["MOD_CD"].ToString();
				ushort qty;
				if (result.Contains(module) || !_licenses.TryGetValue(module, out qty) || !Exists(module)) continue;
				if (qty != ushort.MaxValue && UsingCount(sessionKey, module) >= qty)
					throw new COMException(Melralia.Browser.Resources.StringResource.GetString("접속자 수를 초과하였습니다"), unchecked((int)0x80040014)) { Source = "LicenseManagerCom" };
				result.Add(module);
			}
			return string.Join(",", result.ToArray());
		}

		private bool Exists(string module)
		{
			if (_modules == null) return false;
			foreach (DataRow row in _modules.Rows)
				if (row["MOD_CD"].ToString() == module) return true;
			return false;
		}

		private int UsingCount(string sessionKey, string module)
		{
			int count = 0;
			if (_usingLic == null) return count;
			foreach (DataRow row in _usingLic.Rows)
				if (row["SES_KY"].ToString() != sessionKey && ("," + row["MODULE_CD"] + ",").Contains("," + module + ",")) count++;
			return count;
		}
	}
}

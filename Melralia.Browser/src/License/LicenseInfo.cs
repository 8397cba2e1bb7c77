using System;
using System.Collections.Generic;
using Melralia.Browser.Helpers;
using System.Text.RegularExpressions;


namespace Melralia.Browser.License
{
    /// <summary>
    /// FlexBrowser용 라이센스 정보 객체입니다. Melralia.Common.Forms.ILicenseInfo 인터페이스를 구현합니다.
    /// PRD_CD: 기본값은 0000000000이며 생성자에서 지정할 수 있습니다.
    /// AllModule: 라이센서 계약 모듈을 의미합니다.
    /// </summary>
    public class LicenseInfo : Melralia.Common.Forms.ILicenseInfo
    {
        private List<string> _currentModule;        //현재 사용중인 모듈코드 ex) MA CZ CG ...

        /// <summary>
        /// 라이센스 모듈정보를 가져옵니다. 
        /// </summary>
        public List<Melralia.Common.Forms.LicenseUnit> LicenseList { get; private set; }

        public LicenseInfo()
        {
            LicenseList = new List<Melralia.Common.Forms.LicenseUnit>();
            _currentModule = new List<string>();
            _currentModule.Add("MA");
            _currentModule.Add("CZ");
            _currentModule.Add("CG");
            PRD_CD = "0000000000";
        }

        public LicenseInfo(string prd_cd): this()
        {
            PRD_CD = prd_cd;
        }

        public void AddCurrentModule(string module)
        {
            if(!_currentModule.Contains(module))
                _currentModule.Add(module);
        }

        public string[] GetCurrentUserAuthorityInfo()
        {
            return _currentModule.ToArray();
        }

        public Melralia.Common.Forms.LicenseModule AllModule
        {
            get
            {
                Melralia.Common.Forms.LicenseModule result = 0;
                foreach (Melralia.Common.Forms.LicenseUnit unit in LicenseList)
                {
                    result |= unit.Module;
                }

                return result;
            }
        }

        public string PRD_CD { get; private set; }

        public bool HasAuthorityPage(string pageid)
        {
            string pattern = @"P_(?<MODULE>\w{2})_\w*";
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match m = reg.Match(pageid);

            if (m.Success)
            {
                string modulecode = m.Groups["MODULE"].Value;
                if (_currentModule.Contains(modulecode)) return true;
            }

            return false;
        }

        /// <summary>
        /// ModuleID를 넘겨서 사용자 개수를 가져온다.
        /// </summary>
        /// <param name="moduleID">모듈 개수를 가져오는 함수로 넘어온 Module ID</param>
        /// <returns>LicenseAgent에서 가져온 count, 실패 시 -1</returns>
        public int GetUsingModuleCountByName(string moduleID)
        {
            try
            {
                return BrowserManager.LicenseAgent.GetUsingModuleCountByName(moduleID);
            }
            catch
            {
                return -1;
            }
        }
    }
}

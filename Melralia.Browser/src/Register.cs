using Microsoft.Win32;
using Melralia.Common.Forms;

namespace Melralia.Browser
{
    internal class Register
    {
        /// <summary>
        /// Shell Folders 레지스트리 경로
        /// </summary>
        public const string Registry_CurrentUser_CurrentVersion = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders";
        /// <summary>
        /// CurrentVersion 레지스트리 경로
        /// </summary>
        public const string Registry_LocalMachine_CurrentVersion = "Software\\Microsoft\\Windows\\CurrentVersion";
        /// <summary>
        /// 실행파일이 들어있는 Root 폴더명
        /// </summary>
        public const string Registry_Root = "Software\\MELRALIA SELNEZA\\ERP-U";
        /// <summary>
        /// 실행파일명
        /// </summary>
        public const string Registry_Execute = "Execute";
        /// <summary>
        /// 실행파일경로
        /// </summary>
        public const string Registry_ExecuteDir = "ExecuteDir";
        /// <summary>
        /// 비지니스서버주소
        /// </summary>
        public const string Registry_BusinessHostServer = "BusinessHostServer";
        /// <summary>
        /// 어셈블리서버주소
        /// </summary>
        public const string Registry_AssemblyHostServer = "AssemblyHostServer";
        /// <summary>
        /// ServerKey
        /// </summary>
        public const string Registry_ServerKey = "ServerKey";
        /// <summary>
        /// 통합조회시 로그인정보
        /// </summary>
        public const string Registry_SearchText = "SearchText";
        /// <summary>
        /// 마지막 접속 시간
        /// </summary>
        public const string Registry_LastAccess = "LastAccess";
        /// <summary>
        /// 담당자업무 모듈버전
        /// </summary>
        public const string Registry_FLModule = "FLModule";

        public static object GetRootValue(string key)
        {
            using (RegistryKey rootKey = Registry.CurrentUser.CreateSubKey(Register.Registry_Root))
                return rootKey.GetValue(key);
        }

        public static void SetRootValue(string key, string values)
        {
            using (RegistryKey rootKey = Registry.CurrentUser.CreateSubKey(Register.Registry_Root))
                rootKey.SetValue(key, values);
        }
 
    }
}

using System.IO;
using System.Text;

namespace Melralia.Browser.Updating
{
    /// <summary>
    /// 시작 전 구성 요소 확인. 어셈블리 서버의 AssemblyInfo.txt 를 받아 설치된 것과 비교하고, 받을 것 (AssemblySis.txt 의
    /// 한 줄 "#이름|서버 주소|로컬 경로|시각|크기") 을 받아 둔다. 서버가 설정되지 않았으면 설치된 AssemblyInfo.txt 로 시작한다.
    /// </summary>
    internal class Checker
    {
        public bool CheckComponents(string[] args)
        {
            if (string.IsNullOrEmpty(WServer.AssemblyURL))
                return File.Exists(U.Files.AssemblyInfo);

            UAssemblyChecker checker = new UAssemblyChecker(U.Folders.AppFolder);
            if (checker.AnalysisInformation() <= 0)
                return true;

            foreach (string line in File.ReadAllLines(Path.Combine(U.Folders.AppFolder, "AssemblySis.txt"), Encoding.UTF8))
            {
                string[] item = line.Substring(1).Split('|');
                Melralia.Net.WebDownloader.DownloadFile(item[1], item[2]);
            }
            return true;
        }
    }
}

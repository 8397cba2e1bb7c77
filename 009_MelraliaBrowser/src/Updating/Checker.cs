using System.Diagnostics;
using System.IO;

namespace Melralia.Browser.Updating
{
    /// <summary>
    /// 시작 전 구성 요소 확인. 어셈블리 서버의 AssemblyInfo.txt 를 받아 설치된 것과 비교하고, 받을 것이 있으면
    /// AutoUpgrade.exe 를 실행하고 false (프로그램 종료) 를 돌려준다. 서버가 설정되지 않았으면 설치된 AssemblyInfo.txt 로 시작한다.
    /// </summary>
    internal class Checker
    {
        public bool CheckComponents(string[] args)
        {
            if (string.IsNullOrEmpty(WServer.AssemblyURL))
                return File.Exists(U.Files.AssemblyInfo);

            UAssemblyChecker checker = new UAssemblyChecker(U.Folders.AppFolder);
            if (checker.AnalysisInformation() <= 0 && !checker.IsDownAutoUpgrade)
                return true;

            Process.Start(Path.Combine(U.Folders.AppFolder, "AutoUpgrade.exe"), string.Join(" ", args));
            return false;
        }
    }
}

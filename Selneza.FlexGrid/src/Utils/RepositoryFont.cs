using System.Drawing;

namespace Selneza.FlexGrid.Utils
{
    /// <summary>
    /// 사용자 설정 글꼴 (ClientRepository)
    /// </summary>
    internal static class RepositoryFont
    {
        public static Font Font
        {
            get { return Melralia.Common.Repository.ClientRepository.Font; }
        }
    }
}

using System;

namespace Selneza.FlexGrid.Utils
{
    /// <summary>
    /// 공통 함수
    /// </summary>
    internal static class CommonFnc
    {
        /// <summary>
        /// 현재 시각 (yyyyMMddHHmmss)
        /// </summary>
        public static string CurrentDateTimeTo14()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }
}

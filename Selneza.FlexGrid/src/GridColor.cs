/*
 * Shared static colors that are not readonly, so any assignment changes them for every later
 * reader.
 */
using System.Drawing;

namespace Selneza.FlexGrid
{
    /// <summary>
    /// 그리드 공통 색상
    /// </summary>
    public static class GridColor
    {
        public static Color SumBackColor = Color.FromArgb(255, 246, 210);
        public static Color SumForeColor = Color.Black;
    }
}

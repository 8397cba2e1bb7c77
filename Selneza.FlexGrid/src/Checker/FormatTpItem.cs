/*
 * Pairs a format kind with the format string used for it; both fields are public and can be
 * changed later.
 */
using Melralia.Common.Forms;

namespace Selneza.FlexGrid.Checker
{
    public class FormatTpItem
    {
        public FormatTpType FormatTp;
        public string FormatString;

        public FormatTpItem(FormatTpType formatTp, string formatString)
        {
            this.FormatTp = formatTp;
            this.FormatString = formatString;
        }
    }
}

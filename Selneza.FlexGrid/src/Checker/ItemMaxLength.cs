/*
 * Pairs an integer digit count with a decimal digit count. The one-argument constructor leaves
 * DecimalDigit at its zero default.
 */
using C1.Win.C1FlexGrid;
using Melralia.Common.Forms;

namespace Selneza.FlexGrid.Checker
{
    public class ItemMaxLength
    {
        public int NumberDigit = 0;
        public int DecimalDigit = 0;

        public ItemMaxLength(int numberDigit, int decimalDigit)
        {
            this.NumberDigit = numberDigit;
            this.DecimalDigit = decimalDigit;
        }

        public ItemMaxLength(int numberDigit)
        {
            this.NumberDigit = numberDigit;
        }
    }
}

/*
 * Helpers that turn loosely typed values into numbers, cut or raise decimals to a set number of
 * fractional digits, and lay a digit string into a mask. The C* methods map null or blank text to
 * zero before calling Convert. GetFloorCeilToDecimal works on the decimal's text, split at the '.'
 * and rebuilt. The two Format methods share one mask walk and differ only in what fills a slot
 * after the value runs out.
 */
namespace Selneza.FlexGrid.Utils
{
    using System;

	internal class DataConvertor
	{
        /// <summary>
        /// Selects the mode for GetFloorCeilToDecimal; any other value makes it throw.
        /// </summary>
        public enum Rfg
		{
			rfgRoundOff = 0,
            rfgRoundCut = 1,
            rfgRoundUp = 2
        }


        public static int CInt32(object value)
        {
            // Null or whitespace-only input yields 0; other text that Convert cannot parse still
            // throws.
            if (value == null || value.ToString().Trim() == "")
                return 0;
            else
                return Convert.ToInt32(value);
        }

        public static decimal CDecimal(object value)
        {
            if (value == null || value.ToString().Trim() == "")
                return 0;
            else
                return Convert.ToDecimal(value);
        }

        public static double CDouble(object value)
        {
            if (value == null || value.ToString().Trim() == "")
                return 0;
            else
                return Convert.ToDouble(value);
        }

        public static decimal GetFloorCeilToDecimal(decimal source, uint scale, Rfg rfg)
		{
			decimal returnValue = 0;
			string str = source.ToString();
			// A value whose text has no '.' (e.g. 12) is returned unchanged in every mode.
			if (!str.Contains("."))
				return source;

			int decimalIndex = str.IndexOf('.');
			// The integer part keeps the sign, so truncating the digits moves negatives toward
			// zero too.
			string decimalPosition = str.Substring(0, decimalIndex);
			string decimalPoint = str.Substring(decimalIndex + 1);
			int decimalScale = decimalPoint.Length;

			switch (rfg)
			{
				case Rfg.rfgRoundOff:
					// ROUND_OFF
					returnValue = Math.Round(source, (int)scale, System.MidpointRounding.AwayFromZero);
					break;
				// Drops the extra digits as text: 2.349 at scale 2 gives "2" + "." + "34" = 2.34,
				// and -2.349 gives -2.34.
				case Rfg.rfgRoundCut:
					// ROUND_DOWN
					if (scale >= decimalScale)
						returnValue = decimal.Parse(string.Format("{0}", decimalPosition + "." + decimalPoint));
					else
						returnValue = decimal.Parse(string.Format("{0}", decimalPosition + "." + decimalPoint.Substring(0, (int)scale)));
					break;
				case Rfg.rfgRoundUp:
					// ROUND_UP
					if (scale >= decimalScale)
					{
						returnValue = decimal.Parse(string.Format("{0}", decimalPosition + "." + decimalPoint));
					}
					else
					{
						// If only zeros are dropped (2.3400 at scale 2), the cut value 2.34 is
						// exact. Otherwise a 9 is appended and rounded: 2.341 becomes 2.349, which
						// rounds to 2.35; -2.341 gives -2.35.
						if (decimalPoint.Substring((int)scale).TrimEnd('0').Length == 0)
							returnValue = decimal.Parse(string.Format("{0}", decimalPosition + "." + decimalPoint.Substring(0, (int)scale)));
						else
							returnValue = decimal.Parse(string.Format("{0}",
								Math.Round(decimal.Parse(decimalPosition + "." + decimalPoint.Substring(0, (int)scale) + 9), (int)scale).ToString()));
					}
					break;
				default:
					throw new Exception("Not Supported Parameter!");
			}

			return returnValue;
		}

        #region Format (FirstEmpty, Editor)

        /// <summary>
        /// Format에 사용되는 찾을 문자열이 처음에 나오는 경우를 처리하기 위한
        /// 특별한 Format
        /// </summary>
        internal static string FormatFirstEmpty(string format, string value)
        {
            if (value.Length == 0)
                return "";

            string formatedStr = "";
            int valueIndex = 0;

            // 찾을수 있는 숫자(보여지는 숫자만 센다)
            for (int formatIndex = 0; formatIndex < format.Length; formatIndex++)
            {
                char ch = format[formatIndex];
                // '+' marks a slot past the end of value; a literal '+' in value is treated the
                // same way.
                char valueCh = valueIndex >= value.Length ? '+' : value[valueIndex];

                // 이미 값의 입력된 경우
                if (ch.Equals('#'))
                {
                    // A '0' under '#' is skipped while nothing has been output yet, though it
                    // still uses a value character. For "##-##" and "0123", the result is "1-23".
                    if (valueCh.Equals('0'))
                    {
                        // 이미 출력된 값이 있을 때만 0을 출력함
                        if (formatedStr.Length != 0)
                            formatedStr += valueCh;

                        valueIndex++;
                    }
                    else
                    {
                        if (!valueCh.Equals('+'))
                            formatedStr += valueCh;
                        else
                            formatedStr += " ";
                        valueIndex++;
                    }
                }
                else if (ch.Equals('0'))
                {
                    if (!valueCh.Equals('+'))
                        formatedStr += valueCh;
                    else
                        formatedStr += " ";
                    valueIndex++;
                }
                else
                {
                    // Any other mask character is copied as-is without using a value character.
                    formatedStr += ch;
                }
            }

            return formatedStr;
        }

        /// <summary>
        /// Format에 사용되는 찾을 문자열의 경우를 _로 출력하기 위한 특별한 Format
        /// </summary>
        internal static string FormatEditor(string format, string value)
        {
            // Same walk as FormatFirstEmpty, but a missing digit shows as '_', so "000-0000" with
            // "12" gives "12_-____".
            if (value.Length == 0)
                return "";

            string formatedStr = "";
            int valueIndex = 0;

            // 찾을수 있는 숫자(보여지는 숫자만 센다)
            for (int formatIndex = 0; formatIndex < format.Length; formatIndex++)
            {
                char ch = format[formatIndex];
                char valueCh = valueIndex >= value.Length ? '+' : value[valueIndex];

                // 이미 값의 입력된 경우
                if (ch.Equals('#'))
                {
                    if (valueCh.Equals('0'))
                    {
                        // 이미 출력된 값이 있을 때만 0을 출력함
                        if (formatedStr.Length != 0)
                            formatedStr += valueCh;

                        valueIndex++;
                    }
                    else
                    {
                        if (!valueCh.Equals('+'))
                            formatedStr += valueCh;
                        else
                            formatedStr += "_";
                        valueIndex++;
                    }
                }
                else if (ch.Equals('0'))
                {
                    if (!valueCh.Equals('+'))
                        formatedStr += valueCh;
                    else
                        formatedStr += "_";
                    valueIndex++;
                }
                else
                {
                    formatedStr += ch;
                }
            }

            return formatedStr;
        }
        #endregion
    }
}

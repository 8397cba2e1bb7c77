/*
 * Builds compact digit strings from a DateTime by joining the chosen components, each padded to at
 * least two digits by ConvertTime. GetDateTimeString picks the components from a DateType value:
 * either a single field, or a run from the year downward with no separators.
 */
using System;

namespace Melralia.Common.Util
{
    /// <summary>
    /// Selects which components GetDateTimeString joins. The trailing comments show the digits each
    /// value gives for the same sample instant.
    /// </summary>
    public enum DateType
    {
        LongDateString,  // 년 월 일 시 분 초 format　19880102030405
        ShortDateString, // 년 월 일 format　19880102
        YearMonth,  // 년 월 format　198801
        Year,   // 년/ Format 1988
        Month,  // 월/format 01
        Day,	// 일 format 02
        Hour,   // 시/format 03
        Minute, // 분/format 04
        Second, // 초/format 05
        Millisecond,
        TimeStamp
    }

    /// <summary>
    /// 헬퍼 클래스. C#에서 문자열 만드는 토대.
    /// </summary>
    public sealed class TimeConvertor
    {
        /// <summary>
        /// The class holds no state, and its work is done by the static methods.
        /// </summary>
        public TimeConvertor()
        {
        }

        /// <summary>
        /// 년, 시, 분 등을 리턴 합니다. 단일 포맷만 리턴 합니다.
        /// </summary>
        /// <param name="time"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetDateTimeString(System.DateTime time, DateType type)
        {
            string strDateTime = string.Empty;
            switch (type)
            {
                // Fields are joined largest first with no separators, so 2 January 1988 at
                // 03:04:05 gives 19880102030405, which is fourteen digits for any four-digit year.
                case DateType.LongDateString:
                    strDateTime = ConvertTime(time.Year) + ConvertTime(time.Month) + ConvertTime(time.Day) + ConvertTime(time.Hour)
						+ ConvertTime(time.Minute) + ConvertTime(time.Second);
                    break;
                case DateType.ShortDateString:
                    strDateTime = ConvertTime(time.Year) + ConvertTime(time.Month) + ConvertTime(time.Day);
                    break;
                case DateType.YearMonth:
                    strDateTime = ConvertTime(time.Year) + ConvertTime(time.Month);
                    break;
                case DateType.Year:
                    strDateTime = ConvertTime(time.Year);
                    break;
                case DateType.Month:
                    strDateTime = ConvertTime(time.Month);
                    break;
                case DateType.Day:
                    strDateTime = ConvertTime(time.Day);
                    break;
                case DateType.Hour:
                    strDateTime = ConvertTime(time.Hour);
                    break;
                case DateType.Minute:
                    strDateTime = ConvertTime(time.Minute);
                    break;
                case DateType.Second:
                    strDateTime = ConvertTime(time.Second);
                    break;
                default:
                    strDateTime = time.ToLongTimeString();
                    break;
            }
            return strDateTime;
        }

        /// <summary>
        /// 리턴받은 시, 초 등의 단위를 두 자리로 바꾸어 줍니다.
        /// </summary>
        private static string ConvertTime(int eachTime)
        {
            // Pads only values below ten, so 7 becomes 07 and 45 stays 45, while a year such as
            // 1988 passes through unchanged. DateTime components are never negative.
            if (eachTime < 10)
                return "0" + eachTime.ToString();
            else
                return eachTime.ToString();
        }

        public override string ToString()
        {
            return null;
        }

    }

}

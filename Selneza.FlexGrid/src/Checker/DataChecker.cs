/*
 * Holds per-column input rules for grid cells, keyed by column name: maximum digits, upper-case,
 * English and number-only columns, format modes, columns saved without their mask, decimal-cut
 * lengths, and a format type and format string per column. The Add, Change and Remove methods
 * register rules, the Contains and Get methods let the grid query them, and the Check and
 * GetNumberFormatted methods validate typed dates and reformat typed numbers against what
 * AddFormatDic registered. Clear empties every rule set except FormatDic, which persists.
 * GetFormatMode and GetLastCutCount expect their column to be registered first.
 */
using System;
using System.Collections.Generic;
using Melralia.Common.Forms;
using System.Collections;

namespace Selneza.FlexGrid.Checker
{
    public class DataChecker
    {
        /// <summary>
        /// Column name to ItemMaxLength.
        /// </summary>
        private Hashtable _MaxLength;
        private List<string> _UpperInput;
        private List<string> _EnglishInput;
        private List<string> _NumberInput;
        private Dictionary<string, FormatTpItem> _FormatDic;
        /// <summary>
        /// Column name to a Melralia.Common.Forms.FormatMode value.
        /// </summary>
        private Hashtable _FormatMode;
        private List<string> _NoMaskSaveCol;
        /// <summary>
        /// Column name to the count of decimal digits in its format, stored as an int.
        /// </summary>
        private Hashtable _LastCutCol;

        public DataChecker()
        {
            _MaxLength = new Hashtable();
            _UpperInput = new List<string>();
            _EnglishInput = new List<string>();
            _NumberInput = new List<string>();
            _FormatMode = new Hashtable();
            _NoMaskSaveCol = new List<string>();
            _LastCutCol = new Hashtable();
            this.FormatDic = new Dictionary<string, FormatTpItem>();
        }

        public void Clear()
        {
            _MaxLength.Clear();
            _UpperInput.Clear();
            _EnglishInput.Clear();
            _NumberInput.Clear();
            _FormatMode.Clear();
            _NoMaskSaveCol.Clear();
            _LastCutCol.Clear();
        }

        public void AddFormatDic(string columnName, FormatTpType formatTp, string formatString)
        {
            FormatTpItem item;

            // Keeps one entry per column: a second call for the same column updates its entry
            // rather than adding a key, which Dictionary.Add would reject.
            if (this.FormatDic.ContainsKey(columnName))
            {
                item = this.FormatDic[columnName];
                item.FormatTp = formatTp;
                item.FormatString = formatString;
            }
            else
            {
                item = new FormatTpItem(formatTp, formatString);
                this.FormatDic.Add(columnName, item);
            }
        }

        /// <summary>
        ///  문자열 길이 처리
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="numberDigit">숫자 자리수 (제한 숫자를 초과하는 경우 -1)</param>
        /// <param name="decimalDigit">소수점 자리수</param>
        public void AddMaxLength(string columnName, int numberDigit, int decimalDigit)
        {
            // A later call replaces the earlier limits for the column.
            if (_MaxLength.ContainsKey(columnName))
                _MaxLength[columnName] = new ItemMaxLength(numberDigit, decimalDigit);
            else
                _MaxLength.Add(columnName, new ItemMaxLength(numberDigit, decimalDigit));
        }

        /// <summary>
        /// 영문 대문자 입력
        /// </summary>
        /// <param name="columnNames"></param>
        public void AddUpperInput(string[] columnNames)
        {
            // Each call replaces the whole list instead of adding to it, so only the last array
            // passed counts; null names are skipped.
            _UpperInput = new List<string>();
            foreach (string columnName in columnNames)
            {
                if (columnName == null)
                    continue;

                _UpperInput.Add(columnName);
            }
        }

        /// <summary>
        /// 영문 입력
        /// </summary>
        /// <param name="columnNames"></param>
        public void AddEnglish(string[] columnNames)
        {
            // Replaces the list on every call and skips nulls, as AddUpperInput does.
            _EnglishInput = new List<string>();
            foreach (string columnName in columnNames)
            {
                if (columnName == null)
                    continue;

                _EnglishInput.Add(columnName);
            }
        }

        /// <summary>
        /// 숫자 입력
        /// </summary>
        /// <param name="columnNames"></param>
        public void AddNumberInput(string[] columnNames)
        {
            // Replaces the list on every call and skips nulls, as AddUpperInput does.
            _NumberInput = new List<string>();
            foreach (string columnName in columnNames)
            {
                if (columnName == null)
                    continue;

                _NumberInput.Add(columnName);
            }
        }

        /// <summary>
        /// 포멧방식 등록
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="formatMode"></param>
        public void AddFormatMode(string columnName, Melralia.Common.Forms.FormatMode formatMode)
        {
            // A later call replaces the earlier mode for the column.
            if (_FormatMode.ContainsKey(columnName))
                _FormatMode[columnName] = formatMode;
            else
                _FormatMode.Add(columnName, formatMode);
        }

        /// <summary>
        /// 마스크 제거 저장 등록
        /// </summary>
        /// <param name="columnName"></param>
        public void AddNoMaskSaveCol(string columnName)
        {
            // The list never holds a column twice.
            if (!_NoMaskSaveCol.Contains(columnName))
                _NoMaskSaveCol.Add(columnName);
        }
        public void AddLastCutCol(string columnName, string format)
        {
            // Counts the characters after the last '.' in the format, e.g. "#,##0.000" has length
            // 9 and its dot at index 5, giving 9 - 1 - 5 = 3; a format without a dot gives 0. The
            // count replaces any earlier one for the column.
            if (format.LastIndexOf(".") >= 0)
            {
                int iDigit = format.LastIndexOf(".");

                // 소숫점 마지막 자리수 구함
                if (_LastCutCol.ContainsKey(columnName))
                    _LastCutCol[columnName] = format.Length - 1 - iDigit;
                else
                    _LastCutCol.Add(columnName, format.Length - 1 - iDigit);
            }
            else
            {
                if (_LastCutCol.ContainsKey(columnName))
                    _LastCutCol[columnName] = 0;
                else
                    _LastCutCol.Add(columnName, 0);
            }
        }

        /// <summary>
        /// 마스크 제거 저장 변경
        /// </summary>
        /// <param name="columnName"></param>
        public void ChangeNoMaskSaveCol(string columnName)
        {
            // Removing before adding leaves the column registered exactly once, now at the end of
            // the list.
            RemoveNoMaskSaveCol(columnName);
            AddNoMaskSaveCol(columnName);
        }
        public void ChangeLastCutCol(string columnName, string format)
        {
            if (this._LastCutCol.ContainsKey(columnName))
                this._LastCutCol.Remove(columnName);
            AddLastCutCol(columnName, format);
        }
        /// <summary>
        /// 마스크 제거 저장 제거
        /// </summary>
        /// <param name="columnName"></param>
        public void RemoveNoMaskSaveCol(string columnName)
        {
            if (_NoMaskSaveCol.Contains(columnName))
                _NoMaskSaveCol.Remove(columnName);
        }

        /// <summary>
        /// 날짜 형식여부를 확인
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckDateTime(string columnName, string value)
        {
            // Unregistered columns and empty values pass; only the YEAR_MONTH and YEAR_MONTH_DAY
            // format types are checked, and every other type passes.
            if (this.FormatDic.ContainsKey(columnName) == false)
                return true;
            
            if (value.Equals(""))
                return true;
            
            FormatTpType format = this.FormatDic[columnName].FormatTp;
            string pattern = null;

            switch (format)
            {
                case FormatTpType.YEAR_MONTH:
                    pattern = "####/##";
                    break;
                case FormatTpType.YEAR_MONTH_DAY:
                    pattern = "####/##/##";
                    break;
                default:
                    return true;
            }

            // Separators are stripped and mask placeholders '_' become '0', so "2012/10/__"
            // becomes "20121000", whose day 0 then fails the DateTime check.
            value = value.Replace("-", "").Replace("/", "").Replace(" ", "").Replace(":", "").Replace("_", "0").Replace(",", "").Trim();

            // Day starts at 1 so that a year-month value builds the first day of its month.
            int year = 1, month = 1, day = 1;
            bool checkDate = false;

            switch (pattern)
            {
                case "####/##/##":
                case "####-##-##":
                    // A full date needs exactly 8 digits after stripping, so a partly typed value
                    // fails here.
                    if (value.Length != 8)
                        return false;

                    if (!int.TryParse(value.Substring(0, 4), out year) || !int.TryParse(value.Substring(4, 2), out month) || !int.TryParse(value.Substring(6, 2), out day))
                        return false;
                    checkDate = true;
                    break;
                case "####/##":
                case "####-##":
                    // A year-month value needs exactly 6 digits; only year and month are tested,
                    // with day left at 1.
                    if (value.Length != 6)
                        return false;

                    if (!int.TryParse(value.Substring(0, 4), out year) || !int.TryParse(value.Substring(4, 2), out month))
                        return false;
                    checkDate = true;
                    break;
                default:
                    break;
            } // switch end

            // Constructing a DateTime throws for an impossible date such as 2012/02/30, and that
            // exception is turned into false.
            try
            {
                if (checkDate)
                {
                    DateTime check = new DateTime(year, month, day);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 실제 날짜 형식 유무를 확인
        /// 기존 CheckDateTime 은 포맷이 YYYY/MM 일때, 201210과 201214 는 둘 다 정상이지만 
        /// 이 함수는 두 번째를 에러값으로 인식
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool CheckRealDateTime(string columnName, string value)
        {
            // Unlike CheckDateTime this switches on the registered format string, not the format
            // type, and accepts a value still being typed as long as each digit so far can lead to
            // a valid date; unregistered columns, empty values and unknown formats pass.
            if (this.FormatDic.ContainsKey(columnName) == false)
                return true;

            if (value.Equals(""))
                return true;

            string format = this.FormatDic[columnName].FormatString;

            value = value.Replace("-", "").Replace("/", "").Replace(" ", "").Replace(":", "").Replace("_", "0").Replace(",", "").Trim();

            int year = 1, month = 1, day = 1;
            bool checkDate = false;

            switch (format)
            {
                case "####/##/##":
                case @"####\/##\/##":
                case "####-##-##":
                case @"####\-##\-##":
                    // Digit-by-digit rules: up to 4 digits (the year) always pass, the 5th must be
                    // 0 or 1, 6 digits need a month from 1 to 12, the 7th digit (day tens) may be
                    // at most 2 in February and at most 3 otherwise, and 8 digits go to the full
                    // DateTime check. E.g. "2012021" passes while "2012024" fails.
                    if (value.Length > 8) return false;

                    if (value.Length <= 4) return true;
                    else if (value.Length == 5)
                    {
                        if (value.Substring(4).Equals("0") || value.Substring(4).Equals("1")) return true;
                        else return false;
                    }
                    else if (value.Length == 6)
                    {
                        int parsedMonth;
                        if (int.TryParse(value.Substring(4, 2), out parsedMonth) && parsedMonth <= 12 && parsedMonth >= 1)
                            return true;
                        else
                            return false;
                    }
                    else if (value.Length == 7)
                    {
                        int tempMonth, dayTens;
                        if (!int.TryParse(value.Substring(4, 2), out tempMonth) || !int.TryParse(value.Substring(6, 1), out dayTens))
                            return false;
                        if (tempMonth == 2)
                        {
                            if (dayTens <= 2) return true;
                            else return false;
                        }
                        else
                        {
                            if (dayTens <= 3) return true;
                            else return false;
                        }
                    }

                    if (!int.TryParse(value.Substring(0, 4), out year) || !int.TryParse(value.Substring(4, 2), out month) || !int.TryParse(value.Substring(6, 2), out day))
                        return false;
                    checkDate = true;
                    break;
                case "####/##":
                case @"####\/##":
                case "####-##":
                case @"####\-##":
                    // The same prefix rules for year-month formats; 6 digits build the first day
                    // of that month, so "201213" fails in the DateTime check below.
                    if (value.Length > 6) return false;

                    if (value.Length <= 4) return true;
                    else if (value.Length == 5)
                    {
                        if (value.Substring(4).Equals("0") || value.Substring(4).Equals("1")) return true;
                        else return false;
                    }
                    if (!int.TryParse(value.Substring(0, 4), out year) || !int.TryParse(value.Substring(4, 2), out month))
                        return false;
                    checkDate = true;
                    break;
                default:
                    break;
            } // switch end

            try
            {
                if (checkDate)
                {
                    DateTime check = new DateTime(year, month, day);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 문자열 길이 확인 테이터 포함여부
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool ContainsMaxLength(string columnName)
        {
            // Registration alone decides the answer; the stored limits are not inspected.
            return _MaxLength.ContainsKey(columnName);
        }

        /// <summary>
        /// 영문 대문자 입력 여부
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool ContainsUpperInput(string columnName)
        {
            return _UpperInput.Contains(columnName);
        }

        /// <summary>
        /// 영문 입력 여부
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool ContainsEnglishInput(string columnName)
        {
            return _EnglishInput.Contains(columnName);
        }

        /// <summary>
        /// 숫자 입력 여부
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool ContainsNumberInput(string columnName)
        {
            return _NumberInput.Contains(columnName);
        }
        public bool ContainsFormatMode(string columnName)
        {
            return _FormatMode.ContainsKey(columnName);
        }
        public bool ContainsNoMaskSaveCol(string columnName)
        {
            return _NoMaskSaveCol.Contains(columnName);
        }

        public bool ContainsLastCutCol(string columnName)
        {
            return _LastCutCol.ContainsKey(columnName);
        }
        #region 값 Get

        /// <summary>
        /// 등록된 글자 길이 정보
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public ItemMaxLength GetMaxLength(string columnName)
        {
            // Unregistered columns get -1 for both digit counts instead of null.
            if (_MaxLength.ContainsKey(columnName))
                return (ItemMaxLength)_MaxLength[columnName];
            
            return new ItemMaxLength(-1, -1);
        }

        /// <summary>
        /// 소숫점자리 수 구함
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public int GetLastCutCount(string columnName)
        {
            // The column must be registered: a missing key yields null, which cannot be unboxed to
            // int.
            return (int)_LastCutCol[columnName];
        }

        /// <summary>
        /// 등록된 포멧방식 형식 반환
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public Melralia.Common.Forms.FormatMode GetFormatMode(string columnName)
        {
            // The column must be registered: a missing key yields null, which cannot be unboxed to
            // the enum.
            return (Melralia.Common.Forms.FormatMode)_FormatMode[columnName];
        }

        /// <summary>
        /// 포멧 처리된 문자열 확인
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetNumberFormattedString(string columnName, string value)
        {
            // Formats a typed number with the column's registered format string; columns without
            // an entry come back unchanged.
            if (this.FormatDic.ContainsKey(columnName))
            {
                string format = this.FormatDic[columnName].FormatString;

                if (format == null) return value;

                // Values still being typed and non-numeric formats pass unchanged: a lone "-", an
                // empty value, a trailing "." awaiting decimals, and formats with "-" or "/" after
                // their first character, which are date formats.
                if (format == "") return value;
                else if (value == "-") return value;
                else if (value == "") return value;
                else if (value.EndsWith(".")) return value;
                else if (format.IndexOf("-") >= 1 || format.IndexOf("/") >= 1) return value; // 날짜 형식은 변환 제외
                
                // Thousands separators are removed before parsing; if parsing fails temp stays 0
                // and the value falls into the zero branch below.
                value = value.Replace(",", "");
                decimal temp = 0;
                
                decimal.TryParse(value, out temp);

                // Zero values are returned as typed, so "0.0" keeps its trailing zero, except
                // "00", which collapses to "0".
                if (temp == 0)
                {
                    if (value == "00") return "0";
                    else return value;
                }
                else if (value.StartsWith("-"))
                {
                    // Negative values are formatted with the column's format; an empty result
                    // becomes "-0", a leading "-." gets a 0 inserted, and the minus sign is put
                    // back if the format dropped it.
                    value = string.Format("{0:" + format + "}", temp);
                    
                    if (value == "")
                        return "-0";
                    
                    if (value.StartsWith("-."))
                        value = "-0" + value.Substring(1);
                    
                    return value.StartsWith("-") ? value : "-" + value;
                }
                else
                {
                    // E.g. format "#,##0.00" turns "1234.5" into "1,234.50", and format "#.##"
                    // turns 0.5 into ".5", which becomes "0.5" below; an empty result becomes "0".
                    value = string.Format("{0:" + format + "}", temp);
                    
                    if (value == "")
                        return "0";
                    
                    if (value.StartsWith("."))
                        value = "0" + value;
                    
                    return value;
                }

            }
            return value;
        }

        /// <summary>
        /// 포멧 처리된 문자열 확인
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetNumberFormattedStringForEditor(string columnName, string value)
        {
            // Editor variant of GetNumberFormattedString with the same early returns; it differs
            // only for formats whose decimals are not fixed, where the typed fraction is kept as
            // entered.
            if (this.FormatDic.ContainsKey(columnName))
            {
                string format = this.FormatDic[columnName].FormatString;

                if (format == null) return value;

                if (format == "") return value;
                else if (value == "-") return value;
                else if (value == "") return value;
                else if (value.EndsWith(".")) return value;
                else if (format.IndexOf("-") >= 1 || format.IndexOf("/") >= 1) return value; // 날짜 형식은 변환 제외

                bool fixDecimalCell = false; // 소숫점 뒷자리 개수가 넘어서면, 그 이상 처리 못하는 현상 방지
                int decimalPosition = format.IndexOf(".");
                // Decimals count as fixed when the format has a '.' after its first character
                // followed somewhere by a '0', e.g. "#,##0.00"; such values are formatted whole,
                // exactly as in GetNumberFormattedString.
                if (decimalPosition > 0 && format.IndexOf("0", decimalPosition) > 0)
                    fixDecimalCell = true;

                if (fixDecimalCell)
                {
                    value = value.Replace(",", "");
                    decimal temp = 0;

                    decimal.TryParse(value, out temp);

                    if (temp == 0)
                    {
                        if (value == "00") return "0";
                        else return value;
                    }
                    else if (value.StartsWith("-"))
                    {
                        value = string.Format("{0:" + format + "}", temp);

                        if (value == "")
                            return "-0";

                        if (value.StartsWith("-."))
                            value = "-0" + value.Substring(1);

                        return value.StartsWith("-") ? value : "-" + value;
                    }
                    else
                    {
                        value = string.Format("{0:" + format + "}", temp);

                        if (value == "")
                            return "0";

                        if (value.StartsWith("."))
                            value = "0" + value;

                        return value;
                    }
                }
                else
                {
                    // Otherwise only the integer part goes through the format and the typed
                    // fraction is appended as entered, so the editor does not cut extra decimals.
                    // E.g. with "#,##0.##", "1234.567" splits into "1234" and "567", formats to
                    // "1,234" and returns "1,234.567".
                    value = value.Replace(",", "");
                    string temp = string.Empty;
                    string decimalTemp = string.Empty;

                    int iDecimalPoint = value.IndexOf(".");

                    if (iDecimalPoint == -1)
                    {
                        temp = value;
                    }
                    else
                    {
                        temp = value.Substring(0, iDecimalPoint);
                        decimalTemp = value.Substring(iDecimalPoint + 1);
                    }

                    decimal tempNumber = 0;

                    decimal.TryParse(temp, out tempNumber);

                    // When the integer part is 0 or does not parse, e.g. "0.567" or "-0.5", the
                    // value is returned as typed.
                    if (tempNumber == 0)
                    {
                        if (value == "00") return "0";
                        else return value;
                    }
                    else if (temp.StartsWith("-"))
                    {
                        // E.g. "-1234.5" formats its integer part to "-1,234" and returns
                        // "-1,234.5".
                        temp = string.Format("{0:" + format + "}", tempNumber);
                        if (temp == "")
                            return "-0";

                        if (temp.StartsWith("-."))
                            temp = "-0" + temp.Substring(1);
                        
                        if (!decimalTemp.Equals(string.Empty))
                            temp = string.Format("{0}.{1}", temp, decimalTemp);
                        
                        return temp.StartsWith("-") ? temp : "-" + temp;
                    }
                    else
                    {
                        // An empty formatted integer part becomes "0", and the fraction is then
                        // appended after a '.'.
                        temp = string.Format("{0:" + format + "}", tempNumber);
                        
                        if (temp == "")
                            return "0";
                        
                        if (value.StartsWith("."))
                            temp = "0" + temp;

                        if (!decimalTemp.Equals(string.Empty))
                            temp = string.Format("{0}.{1}", temp, decimalTemp);

                        return temp;
                    }

                }
            }
            return value;
        }
        #endregion
        #region 속상 변수 선언

        /// <summary>
        /// Getters hand out the live collections, so changes made through them change what the
        /// Contains and Get methods report.
        /// </summary>
        public Hashtable MaxLength 
        {
            get { return _MaxLength; }
            private set { _MaxLength = value; }
        }

        public List<string> UpperInput
        {
            get { return _UpperInput; }
            private set { _UpperInput = value; }
        }

        public List<string> EnglishInput
        {
            get { return _EnglishInput; }
            private set { _EnglishInput = value; }
        }

        public List<string> NumberInput
        {
            get { return _NumberInput; }
            private set { _NumberInput = value; }
        }

        public Dictionary<string, FormatTpItem> FormatDic
        {
            get { return this._FormatDic; }
            private set { this._FormatDic = value; }
        }

        public Hashtable FormatMode
        {
            get { return _FormatMode; }
            private set { _FormatMode = value; }
        }

        public List<string> NoMaskSaveCol
        {
            get { return _NoMaskSaveCol; }
            private set { _NoMaskSaveCol = value; }
        }

        public Hashtable LastCutCol
        {
            get { return _LastCutCol; }
            private set { _LastCutCol = value; }
        }
        #endregion
    }
}

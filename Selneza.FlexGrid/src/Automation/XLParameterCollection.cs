/*
 * A list of Excel form-print columns that can say whether a mapping name is required.
 */
using System.Collections.Generic;

namespace Selneza.FlexGrid.Automation
{
    /// <summary>
    /// 엑셀 서식출력에 쓸 컬럼 목록
    /// </summary>
    public class XLParameterCollection : List<XlParameter>
    {
        public bool IsRequired(string mappingName)
        {
            // True only when some entry has exactly this mapping name and IsRequired set; an empty
            // list gives false.
            return Exists(delegate(XlParameter p) { return p.MappingName == mappingName && p.IsRequired; });
        }
    }
}

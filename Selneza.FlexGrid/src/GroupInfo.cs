using System;

namespace Selneza.FlexGrid
{
    /// <summary>
    /// 사용자 소계의 그룹 하나 (컬럼명과 캡션)
    /// </summary>
    [Serializable]
    public class GroupInfo
    {
        public string ColName;
        public string Caption;
    }
}

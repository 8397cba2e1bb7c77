using System;
using System.Collections.Generic;

namespace Selneza.FlexGridLight
{
    /// <summary>
    /// 그리드의 저장된 컬럼 모양 목록
    /// </summary>
    [Serializable]
    public class CacheUnitList<T> : List<T>
    {
    }
}

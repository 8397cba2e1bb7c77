using System;

namespace Selneza.FlexGridLight
{
    /// <summary>
    /// 그리드 컬럼 하나의 저장된 모양 (이름, 너비, 보이기, 위치)
    /// </summary>
    [Serializable]
    public class CacheUnit
    {
        public CacheUnit(string name, int width, bool visible, int index)
        {
            Name = name;
            Width = width;
            Visible = visible;
            Index = index;
        }

        public string Name { get; private set; }

        public int Width { get; private set; }

        public bool Visible { get; private set; }

        public int Index { get; private set; }
    }
}

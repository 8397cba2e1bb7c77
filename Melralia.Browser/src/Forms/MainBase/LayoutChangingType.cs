using Melralia.Common.Controls;

namespace Melralia.Browser.Forms.MainBase
{
    internal enum LayoutChangingType
	{
        None,
        Left,           // 좌측 툴바
        Right,          // 우측 카드
        Top,            // 상단 툴바
        Bottom,         // 하단 ALERT
        RightBottom,    // 우측 하단 PAGE
        Location = 10
    } 
}

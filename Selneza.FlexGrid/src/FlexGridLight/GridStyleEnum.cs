namespace Selneza.FlexGridLight
{
    /// <summary>
    /// 그리드 색 구성
    /// </summary>
    public enum GridStyleEnum
    {
        Green
    }
}

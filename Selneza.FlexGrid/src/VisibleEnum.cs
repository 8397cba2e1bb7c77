namespace Selneza.FlexGrid
{
    /// <summary>
    /// 숨기기/보이기 창에서 visibleFormCols 의 컬럼을 다루는 방법
    /// </summary>
    public enum VisibleEnum
    {
        DoNotCheck,
        Invisible
    }
}

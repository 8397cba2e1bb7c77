namespace Selneza.FlexGrid
{
    /// <summary>
    /// 소계 정의 하나 (그룹 컬럼)
    /// </summary>
    public class SubTotal
    {
        public int GroupCol;
    }
}

namespace Selneza.FlexGrid.Options
{
    public enum CheckPenGrantType
    {
        /// <summary>
        /// 보기
        /// </summary>
        View = 1,

        /// <summary>
        /// 입력
        /// </summary>
        Edit = 2
    }
}

namespace Selneza.FlexGrid
{
    /// <summary>
    /// 코드도움창을 띄우는 방법
    /// </summary>
    public enum ShowHelpEnum
    {
        Always,
        Ifduplicated
    }
}

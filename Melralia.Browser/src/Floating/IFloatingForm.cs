namespace Melralia.Browser.Floating
{
    /// <summary>
    /// 탭에서 떼어 낸 페이지 창
    /// </summary>
    internal interface IFloatingForm
    {
    }
}

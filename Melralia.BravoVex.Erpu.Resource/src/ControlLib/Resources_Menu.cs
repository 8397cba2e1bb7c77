namespace Melralia.BravoVex.Erpu.Resource.ControlLib
{
    /// <summary>
    /// Resources_Menu.resx 를 담은 어셈블리를 가리킨다.
    /// </summary>
    internal class Resources_Menu
    {
    }
}

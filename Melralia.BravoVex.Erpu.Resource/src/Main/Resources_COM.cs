namespace Melralia.BravoVex.Erpu.Resource.Main
{
    /// <summary>
    /// Resources_COM.resx 를 담은 어셈블리를 가리킨다.
    /// </summary>
    internal class Resources_COM
    {
    }
}

namespace Melralia.BravoVex.Erpu.Resource.HelpForm
{
    /// <summary>
    /// Resources_HelpForm.resx 를 담은 어셈블리를 가리킨다.
    /// </summary>
    internal class Resources_HelpForm
    {
    }
}

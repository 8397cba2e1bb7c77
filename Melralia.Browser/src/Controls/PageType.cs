/*
 * Page kind and menu source choices used by browser controls.
 */
namespace Melralia.Browser.Controls
{
    public enum PageTypes
    {
        DefaultPage,
        MainWebPage,
        ERPPage,
        WebPage,
        NEOC3Page
    }

    public enum SourceType
    {
        BasicMenu,
        Mymenu
    }
}

/*
 * Declares a print event delegate taking PrintEventArgs, and a screen print service contract with
 * one parameterless Print method.
 */
using System.Drawing.Printing;
using System.Web;
using System.Windows.Forms;

namespace Melralia.Browser.ScreenPrint
{
    /// <summary>
    /// 이벤트 처리에 사용되는 Delegate입니다.
    /// </summary>
    internal delegate void PrintEventHandler(object sender, PrintEventArgs e);

    public interface IScreenPrintService
    {
        void Print();
    }
}

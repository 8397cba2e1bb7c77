namespace Melralia.Common.BpControls
{
    /// <summary>
    /// - Class : 코드/코드명 도움창 컨트롤 (BpCodeSearchBox)
    /// </summary>
    public class BpCodeSearchBox : BpCodeTextBox
    {
    }
}

namespace Melralia.Common.BpControls
{
    /// <summary>
    /// - Class : 코드/코드명 도움창 컨트롤 (BpCodeNTextBox)
    /// </summary>
    public class BpCodeNTextBox : BpCodeTextBox
    {
    }
}

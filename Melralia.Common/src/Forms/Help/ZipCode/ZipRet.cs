namespace Melralia.Common.Forms.Help.ZipCode
{
    /// 
    /// 우편번호 도움창 결과
    /// 
    public class ZipRet
    {
    }
}

/*
 * Contract pairing a ShowDialog call with a ZipRet() method that returns a ZipRet value.
 */
using System.Windows.Forms;


namespace Melralia.Common.Forms.Help.ZipCode
{
    /// 
    /// 도움창 인터페이스
    /// 
    public interface IZipCode
    {
        /// 
        /// 도움창 호출
        /// 
        DialogResult ShowDialog();

        ZipRet ZipRet();
    }
}

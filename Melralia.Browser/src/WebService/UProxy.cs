namespace Melralia.Browser.WebService
{
    using Melralia.Common.Forms;

    /// <summary>
    /// 브라우저의 프록시를 관리 한다.
    /// </summary>
    public class UProxy
    {
        private static IConnectionProxy _proxy;

        /// <summary>
        /// 현재 브라우저의 프록시
        /// </summary>
        public static IConnectionProxy Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }
    }
}

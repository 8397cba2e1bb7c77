/*
 * Creates the web-service data helper for each DataHelperContext it is given.
 */
using Melralia.Common.Util;

namespace Melralia.BravoVex.Erpu.ConnectLib.WebService
{
    /// <summary>
    /// WebServiceDataHelper 제네레이터
    /// </summary>
    public class WebServiceDataHelperFactory : IDataHelperFactory
    {
        #region IDataHelperFactory 멤버

        /// <summary>
        /// WebServiceDataHelper 인스턴스 생성
        /// </summary>
        public DataHelperBase CreateInstance(DataHelperContext context)
        {
            // A new helper is built on every call, and none is cached or shared.
            return new WebServiceDataHelper(context);
        }

        #endregion
    }
}

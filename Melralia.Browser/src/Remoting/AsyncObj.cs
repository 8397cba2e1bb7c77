using Melralia.Security.WindowsAPI;
using Melralia.ERPU.Work.Work;

namespace Melralia.Browser.Remoting
{
   /// <summary>
   /// 비동기 remote invoke handler
   /// </summary>
    internal delegate object AsyncRemoteInvokeDelegate(string hostUrl, string hostBizLogicDir, string assemblyFile, string classType, string objectUri, string methodName, object[] args);
}

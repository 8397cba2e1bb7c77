/*
 * SOAP client with a single synchronous operation, which sends a user ID and a new password and
 * returns nothing.
 */
namespace NeoWeb.com.zenvevel.exbe01 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// 메일 서비스 (Service.asmx) 의 SOAP 프록시: 암호 바꾸기만
    /// </summary>
    [WebServiceBinding(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol {
        
        [SoapDocumentMethod("http://tempuri.org/SetPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public void SetPassword(string userID, string password) {
            // Invoke sends the arguments in array order, which must match the operation's
            // parameter order.
            this.Invoke("SetPassword", new object[] { userID, password });
        }
    }
}

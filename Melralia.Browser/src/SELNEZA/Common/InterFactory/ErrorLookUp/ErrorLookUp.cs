/*
 * Describes one error report as a set of properties. The private constructor means instances come
 * only from CreateInstance, which fixes the product for the object's lifetime. Every other value,
 * including the proxy, service address, login and menu identifiers, error kind and text, and file
 * details, can be set freely afterwards.
 */
using System.Net;
using Melralia.SELNEZA.Common.InterFactory.Product;

namespace Melralia.SELNEZA.Common.InterFactory.ErrorLookUp
{
	/// <summary>
	/// 오류 보고 한 건
	/// </summary>
	public class ErrorLookUp
	{
		private ErrorLookUp(ProductType product)
		{
			Product = product;
		}

		public static ErrorLookUp CreateInstance(ProductType product)
		{
			return new ErrorLookUp(product);
		}

		public ProductType Product { get; private set; }
		public WebProxy Proxy { get; set; }
		public string WsUrl { get; set; }
		public string KeyLock { get; set; }
		public string LoginCompanyID { get; set; }
		public string LoginGroupID { get; set; }
		public string LoginUserID { get; set; }
		public string ModuleID { get; set; }
		public string MenuID { get; set; }
		public ErrorType ErrorFG { get; set; }
		public string ErrorDoc { get; set; }
		public string LoginServerIP { get; set; }
		public string FileNM { get; set; }
		public string FileDT { get; set; }
		public string CoverFileListDoc { get; set; }
		public string CommonFileListDoc { get; set; }
	}
}

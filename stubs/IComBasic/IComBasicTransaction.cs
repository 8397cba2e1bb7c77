/*
 * Stand-in for the business server's interface assembly (IComBasic.dll), written for this project:
 * the writing object at CC_CM_UseSP_TX.rem (one transaction a call).
 */
using Melralia.Common.Util;

namespace common
{
	public interface IComBasicTransaction
	{
		object ExecSp(string spName, object[] parameters);
		object Save(SpInfo spInfo);
		object Save(SpInfoCollection spInfoCollection);
	}
}

/*
 * Stand-in for the business server's interface assembly (IComBasic.dll), written for this project:
 * the reading object at CC_CM_UseSP_NTX.rem, with the methods the remoting plug-in (005) and the
 * program (009 ComConnector) call by name. Each returns a SelnezaDataObject pack or a plain value.
 */
using Melralia.Common.Util;

namespace common
{
	public interface IComBasicNonTransaction
	{
		object ExecuteDataReader(SpInfo spInfo);
		object ExecuteScalar(string cmdText);
		object ExecuteScalar(SpInfo spInfo);
		object FillDataTable(string cmdText);
		object FillDataTable(SpInfo spInfo);
		object FillDataSet(string cmdText);
		object FillDataSet(string spName, object[] parameters);
		object FillDataSet(SpInfoCollection spInfoCollection);
	}
}

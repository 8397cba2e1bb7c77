/*
 * Data-call contract. Each operation comes in a stored-procedure form that takes an SpInfo, an
 * SpInfoCollection, or a name with parameters. Reads and scalars also have a raw query form that
 * returns plain ADO.NET results.
 */
using System.Data;
using Melralia.Common.Util;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 웹 전용 원격 연결 플러그인 (ERPiURemoteConnect.dll) 의 데이터 호출
	/// </summary>
	public interface IERPiURemotingService
	{
		ResultData FillDataTable(SpInfo spInfo);

		DataTable FillDataTable(string query);

		ResultData FillDataSet(string spName, object[] parameters);

		DataSet FillDataSet(SpInfoCollection spInfos);

		DataSet FillDataSet(string query);

		object ExecuteScalar(SpInfo spInfo);

		object ExecuteScalar(string query);

		ResultData Save(SpInfo spInfo);

		ResultData Save(SpInfoCollection spInfos);

		ResultData ExecSp(string spName, object[] parameters);
	}
}

/*
 * Declares the internal contract for an agent that reaches a backend. The contract covers running
 * stored procedures, commands and saves; creating and dropping either a web or a direct database
 * connection; generic Invoke overloads; and remote file upload, download, listing and management,
 * with progress events for file transfers.
 */
using Melralia.Common.Util;
using System.ComponentModel;

namespace Melralia.BravoVex.Erpu.ConnectLib.WebService
{
	internal interface IWebServiceAgent
	{
		ResultData ExecSp(string spName, object[] parameters);

		object ExecuteScalar(string cmdText);
		object ExecuteScalar(SpInfo spInfo);

		object FillDataTable(string cmdText);
		object FillDataTable(SpInfo spInfo);

		object FillDataSet(string cmdText);
		object FillDataSet(string spName, object[] oParams);
		object FillDataSet(SpInfoCollection spInfoCollection);

		object Save(SpInfo spInfo);
		object[] Save(SpInfoCollection spInfoCollection);

		/// <summary>
		/// An implementation needs one of these two Init methods to run before queries or file
		/// calls can reach the backend. CloseConnectionProxy drops that connection again.
		/// </summary>
		void InitConnectionWebProxy(string ip, string certPath);
		void InitConnectionDBProxy(string dbType, string connectionString);
		void CloseConnectionProxy();

		#region JAVA에서 호출하는 부분

		object Invoke(string sQuery);
		object Invoke(string[] sQuerys);
		object Invoke(string sProcedureName, object[] oParams);
		object Invoke(string[] sProcedureNames, object[] oParams);
		object Invoke(string assemblyName, string classType, string methodName, object[] oParams);

		#endregion

		#region REMOTE FILE 관련
		bool UploadFile(string fulllPathLocalFileName);
		bool UploadFile(string fulllPathLocalFileName, string remoteSaveFileName);
		bool DownloadFile(string sSaveDir, string remoteFileName);
		bool DownloadFile(string sSaveDir, string remoteFileName, string localSaveFileName);

		void RenameFile(string remoteFileName, string renameFileName);
		void DeleteFile(string remoteFileName);
		void CopyFile(string sourceFileName, string destFileName, bool overWrite);
		void StopFile();

		string[] GetFileList(string searchPath);
		long GetFileSize(string fileName);
		bool IsExistFile(string fileName);

		/// <summary>
		/// File transfer progress and completion use the BackgroundWorker event delegate types.
		/// </summary>
		event ProgressChangedEventHandler FileDataProgressChanged;
		event RunWorkerCompletedEventHandler FileDataProgressCompleted;
		#endregion
	}
}

/*
 * Implements the agent contract by forwarding each call to one IFRSGateway held in _gateway. One
 * of two Init methods creates that gateway, either for a web endpoint with a certificate path or
 * directly for an Oracle or SQL Server connection string, and CloseConnectionProxy drops it.
 * Query, save and Invoke methods return null while no gateway exists. File methods and event
 * accessors use the gateway without checking it. Exceptions from the gateway are rethrown to the
 * caller.
 */
using System;
using IFRS.Gateway;
using IFRS.Types;
using Melralia.Common.Util;
using System.ComponentModel;

namespace Melralia.BravoVex.Erpu.ConnectLib.WebService
{
	internal class WebServiceAgentNet : IWebServiceAgent
	{
		/// <summary>
		/// Null until an Init method runs, and null again after CloseConnectionProxy. A later Init
		/// call replaces whatever gateway was stored before.
		/// </summary>
		private IFRSGateway _gateway;

		/// <summary>
		/// Starts without a gateway, so every query method returns null until
		/// InitConnectionWebProxy or InitConnectionDBProxy is called.
		/// </summary>
		internal WebServiceAgentNet()
		{
			_gateway = null;
		}

		/// <summary>
		/// When no gateway exists this returns null instead of calling anything. Gateway exceptions
		/// reach the caller through the catch. The query, save and Invoke methods below all follow
		/// this same pattern.
		/// </summary>
		public ResultData ExecSp(string spName, object[] parameters)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.ExecSp(spName, parameters);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object ExecuteScalar(string cmdText)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.ExecuteScalar(cmdText);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object ExecuteScalar(SpInfo spInfo)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.ExecuteScalar(spInfo);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object FillDataTable(string cmdText)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.FillDataTable(cmdText);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		/// <summary>
		/// This SpInfo overload calls FillResultTable on the gateway, while the string overload
		/// above calls FillDataTable.
		/// </summary>
		public object FillDataTable(SpInfo spInfo)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.FillResultTable(spInfo);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object FillDataSet(string cmdText)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.FillDataSet(cmdText);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		/// <summary>
		/// The procedure-name overload calls FillResultSet, while the other two FillDataSet
		/// overloads call the gateway's FillDataSet.
		/// </summary>
		public object FillDataSet(string spName, object[] oParams)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.FillResultSet(spName, oParams);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object FillDataSet(SpInfoCollection spInfoCollection)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.FillDataSet(spInfoCollection);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object Save(SpInfo spInfo)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.Save(spInfo);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the gateway's array for the whole collection, or null without a gateway.
		/// </summary>
		public object[] Save(SpInfoCollection spInfoCollection)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.Save(spInfoCollection);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		/// <summary>
		/// Passes a null WebProxy to the factory. The new gateway is stored in _gateway before Init
		/// runs, so if Init throws, _gateway still holds the new instance.
		/// </summary>
		public void InitConnectionWebProxy(string ip, string certPath)
		{
			_gateway = IFRSGatewayFactory.CreateInstance(ip, certPath, (System.Net.WebProxy)null);
			_gateway.Init();
		}

		public void InitConnectionDBProxy(string dbType, string connectionString)
		{
			// Only the exact string "0" selects Oracle; any other value, such as "1" or null,
			// selects SQL Server. Unlike the web variant, no Init call follows creation.
			DBType type = ((dbType == "0") ? (DBType.ORACLE) : (DBType.MSSQL));
			_gateway = IFRSGatewayFactory.CreateInstance(type, connectionString);
		}

		/// <summary>
		/// Only clears the reference and calls nothing on the gateway. After this, query calls
		/// return null and file calls fail as before initialization.
		/// </summary>
		public void CloseConnectionProxy()
		{
			_gateway = null;
		}

		#region JAVA에서 호출하는 부분

		/// <summary>
		/// Each Invoke overload passes its arguments unchanged to the gateway Invoke overload with
		/// the same parameter list.
		/// </summary>
		public object Invoke(string sQuery)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.Invoke(sQuery);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object Invoke(string[] sQuerys)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.Invoke(sQuerys);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object Invoke(string sProcedureName, object[] oParams)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.Invoke(sProcedureName, oParams);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object Invoke(string[] sProcedureNames, object[] oParams)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.Invoke(sProcedureNames, oParams);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		public object Invoke(string assemblyName, string classType, string methodName, object[] oParams)
		{
			if (_gateway != null)
			{
				try
				{
					return _gateway.Invoke(assemblyName, classType, methodName, oParams);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return null;
		}

		#endregion

		#region REMOTE FILE 처리

		/// <summary>
		/// Unlike the query methods, the file methods have no null guard. If no Init method has
		/// run, or after CloseConnectionProxy, the _gateway access throws NullReferenceException,
		/// which the catch rethrows.
		/// </summary>
		public bool UploadFile(string fulllPathLocalFileName)
		{
			try
			{
				return _gateway.UploadFile(fulllPathLocalFileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool UploadFile(string fulllPathLocalFileName, string remoteSaveFileName)
		{
			try
			{
				return _gateway.UploadFile(fulllPathLocalFileName, remoteSaveFileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool DownloadFile(string sSaveDir, string remoteFileName)
		{
			try
			{
				return _gateway.DownloadFile(sSaveDir, remoteFileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool DownloadFile(string sSaveDir, string remoteFileName, string localSaveFileName)
		{
			try
			{
				return _gateway.DownloadFile(sSaveDir, remoteFileName, localSaveFileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void RenameFile(string remoteFileName, string renameFileName)
		{
			try
			{
				_gateway.RenameFile(remoteFileName, renameFileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void DeleteFile(string remoteFileName)
		{
			try
			{
				_gateway.DeleteFile(remoteFileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void CopyFile(string sourceFileName, string destFileName, bool overWrite)
		{
			try
			{
				_gateway.CopyFile(sourceFileName, destFileName, overWrite);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Forwards the stop request to the gateway; how it interacts with a transfer in progress
		/// depends on the gateway.
		/// </summary>
		public void StopFile()
		{
			try
			{
				_gateway.StopFile();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns the gateway's list, size or existence result unchanged for the given remote
		/// path.
		/// </summary>
		public string[] GetFileList(string searchPath)
		{
			try
			{
				return _gateway.GetFileList(searchPath);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public long GetFileSize(string fileName)
		{
			try
			{
				return _gateway.GetFileSize(fileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool IsExistFile(string fileName)
		{
			try
			{
				return _gateway.IsExistFile(fileName);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Handlers are attached to the event of the gateway current at that moment, so they must
		/// be added after an Init call. If Init is called again, the handlers stay on the old
		/// gateway and must be added again to the new one.
		/// </summary>
		public event ProgressChangedEventHandler FileDataProgressChanged
		{
			add { _gateway.FileDataProgressChanged += value; }
			remove { _gateway.FileDataProgressChanged -= value; }
		}

		/// <summary>
		/// Completion handlers follow the same rule as progress handlers and are bound to the
		/// current gateway only.
		/// </summary>
		public event RunWorkerCompletedEventHandler FileDataProgressCompleted
		{
			add { _gateway.FileDataProgressCompleted += value; }
			remove { _gateway.FileDataProgressCompleted -= value; }
		}

		#endregion
	}
}

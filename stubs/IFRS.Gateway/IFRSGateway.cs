/*
 * Stand-in for the outside IFRS gateway client library, written for this project: the calls the
 * web-service plug-in (006 WebServiceAgentNet) makes. Each data call is posted to the business
 * server stand-in as a binary-serialized [method, arguments] pair; the answer is the server's
 * result (a SelnezaDataObject pack is unpacked here) or the exception it raised, thrown again.
 * File transfer and free Invoke calls are not part of the stand-in.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using Melralia.Common.Util;

namespace IFRS.Gateway
{
	public class IFRSGateway
	{
		private readonly string _url;
		private readonly WebProxy _proxy;

		public event ProgressChangedEventHandler FileDataProgressChanged;
		public event RunWorkerCompletedEventHandler FileDataProgressCompleted;

		internal IFRSGateway(string url, WebProxy proxy)
		{
			_url = url;
			_proxy = proxy;
		}

		public void Init()
		{
		}

		public ResultData ExecSp(string spName, object[] parameters) { return (ResultData)Call("ExecSp", spName, parameters); }
		public object ExecuteScalar(string cmdText) { return Call("ExecuteScalar", cmdText); }
		public object ExecuteScalar(SpInfo spInfo) { return Call("ExecuteScalar", spInfo); }
		public object FillDataTable(string cmdText) { return Call("FillDataTable", cmdText); }
		public object FillResultTable(SpInfo spInfo) { return Call("FillDataTable", spInfo); }
		public object FillDataSet(string cmdText) { return Call("FillDataSet", cmdText); }
		public object FillResultSet(string spName, object[] parameters) { return Call("FillDataSet", spName, parameters); }
		public object FillDataSet(SpInfoCollection spInfoCollection) { return Call("FillDataSet", spInfoCollection); }
		public object Save(SpInfo spInfo) { return Call("Save", spInfo); }
		public object[] Save(SpInfoCollection spInfoCollection) { return new object[] { Call("Save", spInfoCollection) }; }

		public object Invoke(string sQuery) { throw new NotSupportedException(); }
		public object Invoke(string[] sQuerys) { throw new NotSupportedException(); }
		public object Invoke(string sProcedureName, object[] oParams) { throw new NotSupportedException(); }
		public object Invoke(string[] sProcedureNames, object[] oParams) { throw new NotSupportedException(); }
		public object Invoke(string assemblyName, string classType, string methodName, object[] oParams) { throw new NotSupportedException(); }

		public bool UploadFile(string localFile) { throw new NotSupportedException(); }
		public bool UploadFile(string localFile, string remoteFile) { throw new NotSupportedException(); }
		public bool DownloadFile(string saveDir, string remoteFile) { throw new NotSupportedException(); }
		public bool DownloadFile(string saveDir, string remoteFile, string localFile) { throw new NotSupportedException(); }
		public void RenameFile(string remoteFile, string newName) { throw new NotSupportedException(); }
		public void DeleteFile(string remoteFile) { throw new NotSupportedException(); }
		public void CopyFile(string source, string dest, bool overWrite) { throw new NotSupportedException(); }
		public void StopFile() { throw new NotSupportedException(); }
		public string[] GetFileList(string searchPath) { throw new NotSupportedException(); }
		public long GetFileSize(string fileName) { throw new NotSupportedException(); }
		public bool IsExistFile(string fileName) { throw new NotSupportedException(); }

		private object Call(string method, params object[] args)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
			request.Method = "POST";
			request.ContentType = "application/octet-stream";
			if (_proxy != null) request.Proxy = _proxy;
			using (Stream body = request.GetRequestStream())
				formatter.Serialize(body, new object[] { method, args });

			HttpWebResponse response;
			try
			{
				response = (HttpWebResponse)request.GetResponse();
			}
			catch (WebException ex)
			{
				if (ex.Response == null) throw;
				response = (HttpWebResponse)ex.Response;
			}
			object answer;
			using (response)
			using (Stream stream = response.GetResponseStream())
				answer = formatter.Deserialize(stream);

			if (answer is Exception) throw (Exception)answer;
			return answer is SelnezaDataObject ? ((SelnezaDataObject)answer).GetData() : answer;
		}
	}
}

/*
 * Stand-in for the outside EFIS web-service connection plug-in (Melralia.EFIS.Java.WebService.dll),
 * written for this project. NeoWeb looks for this file beside itself: its name tells the program and
 * the web-service data plug-in (006) that the EFIS SOAP service (Java agent) is installed, and the
 * program loads its IConnectionProxy for the web-service call type. It keeps the service address
 * it is given; the file transfer of the real plug-in is not part of the stand-in.
 */
using System;
using System.ComponentModel;
using Melralia.Common.Forms;

namespace Melralia.EFIS.Java.WebService
{
	public class ConnectionProxy : IConnectionProxy
	{
		private string _url;

		public event ProgressChangedEventHandler FileDataProgressChanged;

		public event RunWorkerCompletedEventHandler FileDataProgressCompleted;

		public void InitConnectionDBProxy(DatabaseType databaseType, string connectionString)
		{
			throw new NotSupportedException("direct database connection is not part of the EFIS stand-in");
		}

		public void InitConnectionWebProxy(string url, string certificatePath)
		{
			_url = string.Format("http://{0}/EFISWS/EfisService", url);
		}

		public void CloseConnectionProxy()
		{
			_url = null;
		}

		public bool DownloadFile(string directory, string remoteFile, string localFile) { throw NoFiles(); }

		public bool DownloadFile(string directory, string remoteFile) { throw NoFiles(); }

		public bool UploadFile(string localFile, string remoteFile) { throw NoFiles(); }

		public bool UploadFile(string localFile) { throw NoFiles(); }

		public void RenameFile(string oldName, string newName) { throw NoFiles(); }

		public void DeleteFile(string remoteFile) { throw NoFiles(); }

		public void CopyFile(string source, string target, bool overwrite) { throw NoFiles(); }

		public string[] GetFileList(string directory) { throw NoFiles(); }

		public long GetFileSize(string remoteFile) { throw NoFiles(); }

		public bool IsExistFile(string remoteFile) { throw NoFiles(); }

		public void StopFile() { throw NoFiles(); }

		private Exception NoFiles()
		{
			return new NotSupportedException("file transfer through " + (_url ?? "the EFIS service") + " is not part of the EFIS stand-in");
		}
	}
}

/*
 * Contract for a connection plugin. InitConnectionDBProxy takes a database type and connection
 * string, InitConnectionWebProxy takes a URL and certificate path, and CloseConnectionProxy ends
 * the connection. The file members list, size, check, copy, rename, delete, upload and download
 * remote files. Transfer progress and completion are reported through the two events, which use
 * the BackgroundWorker handler types.
 */
using System.ComponentModel;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 웹 서비스 연결 플러그인 (Melralia.EFIS.{Net|Java}.WebService.dll): 데이터 연결과 파일 주고받기
	/// </summary>
	public interface IConnectionProxy
	{
		event ProgressChangedEventHandler FileDataProgressChanged;

		event RunWorkerCompletedEventHandler FileDataProgressCompleted;

		void InitConnectionDBProxy(DatabaseType databaseType, string connectionString);

		void InitConnectionWebProxy(string url, string certificatePath);

		void CloseConnectionProxy();

		bool DownloadFile(string directory, string remoteFile, string localFile);

		bool DownloadFile(string directory, string remoteFile);

		bool UploadFile(string localFile, string remoteFile);

		bool UploadFile(string localFile);

		void RenameFile(string oldName, string newName);

		void DeleteFile(string remoteFile);

		void CopyFile(string source, string target, bool overwrite);

		string[] GetFileList(string directory);

		long GetFileSize(string remoteFile);

		bool IsExistFile(string remoteFile);

		void StopFile();
	}
}

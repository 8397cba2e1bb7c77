/*
 * Downloads one file from an http(s) address, or copies it when the address is a local or UNC path.
 */
using System.IO;
using System.Net;

namespace Melralia.Net
{
	public static class WebDownloader
	{
		public static void DownloadFile(string url, string localPath)
		{
			string folder = Path.GetDirectoryName(localPath);
			if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);

			if (url.StartsWith("http://") || url.StartsWith("https://"))
			{
				using (WebClient client = new WebClient())
					client.DownloadFile(url.Replace('\\', '/'), localPath);
			}
			else
				File.Copy(url, localPath, true);
		}
	}
}

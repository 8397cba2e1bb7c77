/*
 * Downloads one file from the assembly server (an http address) to a local path, creating the
 * folder; a failure throws.
 */
using System.IO;
using System.Net;

namespace Melralia.Net
{
	public static class WebDownloader
	{
		public static void DownloadFile(string url, string localPath)
		{
			string dir = Path.GetDirectoryName(localPath.Replace('\\', Path.DirectorySeparatorChar));
			if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			using (WebClient client = new WebClient())
				client.DownloadFile(url, localPath);
		}
	}
}

/*
 * Supplies the client-side interface assembly for a remoted component. GetInterfaceAssembly tries
 * to refresh interfaces\I{name}.dll under the startup path from the assembly server and then loads
 * the local file. A failed download is ignored, so an existing local copy is still used, while a
 * failed load is wrapped with a user message.
 */
using System;
using System.IO;
using System.Reflection;

using Melralia.Common.Repository;
using Melralia.Net;

namespace Melralia.BravoVex.Erpu.ConnectLib.Remoting
{
    internal class TypeLoader
    {
        internal static Assembly GetInterfaceAssembly(string asmName, string startupPath)
        {
            try
            {
                string rootPath = ClientRepository.AssemblyServer;
                // For example, asmName Sales gives {server}/interfaces/ISales.dll and
                // {startup}\interfaces\ISales.dll.
                string serverPath = string.Format("{0}/interfaces/I{1}.dll", rootPath, asmName);
                string localPath = string.Format("{0}\\interfaces\\I{1}.dll", startupPath, asmName);

                try
                {
                    FileDownload(serverPath, localPath);
                }
                catch
                {
                }

                return Assembly.LoadFrom(localPath);
            }
            catch (Exception ex)
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.AppendLine("서버로 부터 원격호출을 위한 인터페이스를 얻지 못하였습니다.");
                builder.Append("같은 현상이 반복될 경우 관리자에게 문의하시기 바랍니다.");

                throw new Exception(builder.ToString(), ex);
            }
        }

        private static void FileDownload(string serverPath, string localPath)
        {
            string localDirectory = Path.GetDirectoryName(localPath);

            if (!Directory.Exists(localDirectory))
                Directory.CreateDirectory(localDirectory);

            AppDomain domain = AppDomain.CurrentDomain;
            Assembly[] asmList = domain.GetAssemblies();

            // If an assembly already loaded in this AppDomain comes from the local path, compared
            // case-insensitively, no download is attempted. A loaded interface file is therefore
            // not replaced while the process runs.
            foreach (Assembly asm in asmList)
            {
                if (asm.Location.ToLower() == localPath.ToLower())
                    return;
            }

            WebDownloader.DownloadFile(serverPath, localPath);
        }
    }
}

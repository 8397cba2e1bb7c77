/*
 * A central table of client-side folder and file paths, all built from the application's startup
 * folder. It also provides helpers that clear a folder's files and that save or load an object
 * graph with BinaryFormatter. The static fields are computed when each nested class is first used.
 * Files builds on Folders, so both share the same base path.
 */
namespace Melralia.Browser
{
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;

    /// <summary>
    /// 클라이언트 폴더와 파일 경로
    /// </summary>
    internal class U
    {
        internal static class Folders
        {
            /// <summary>
            /// Folder paths end in a backslash so file names can be appended directly.
            /// DemoCenterFolder has no trailing backslash, and HostBizLogicFolder is a bare
            /// relative name.
            /// </summary>
            internal static readonly string AppFolder = string.Format("{0}\\", Application.StartupPath);
            internal static readonly string DownloadFolder = string.Format("{0}{1}\\", AppFolder, "download");
            internal static readonly string CacheFolder = string.Format("{0}{1}\\", DownloadFolder, "users");
            internal static readonly string HelpCacheFolder = string.Format("{0}{1}\\", AppFolder, "data");
            internal static readonly string OcxFolder = string.Format("{0}{1}\\", DownloadFolder, "ocx");
            internal static readonly string PageFolder = string.Format("{0}{1}\\", AppFolder, "Pages");
            internal static readonly string UserConfig = string.Format("{0}{1}\\", AppFolder, "UserConfig");
            internal static readonly string RecentMenuFolder = string.Format("{0}{1}\\", UserConfig, "RecentMenu");
            internal static readonly string DemoCenterFolder = string.Format("{0}{1}", AppFolder, "Demo");
            internal static readonly string HostBizLogicFolder = "bin";

            /// <summary>
            /// 폴더 안의 모든 파일을 삭제합니다.
            /// </summary>
            internal static void DeleteFiles(string folder)
            {
                // Only files directly in the folder are removed; subfolders and their contents
                // stay. A missing folder is a no-op, while a file that cannot be deleted throws
                // and stops the loop.
                if (Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        File.Delete(file);
                    }
                }
            }
        }

        internal static class Files
        {
            internal static readonly string AssemblyCur = Path.Combine(Folders.AppFolder, "AssemblyCur.txt");
            internal static readonly string AssemblyInfo = Path.Combine(Folders.AppFolder, "AssemblyInfo.txt");
            internal static readonly string MainArgs = Path.Combine(Folders.AppFolder, "MainArgs.dat");
            internal static readonly string MainHandle = Path.Combine(Folders.AppFolder, "MainHandle.dat");
            internal static readonly string MenuSearch = Path.Combine(Folders.AppFolder, "MenuSearch.dat");
            /// <summary>
            /// Path.Combine accepts the base path with or without a trailing backslash, so each
            /// result has a single separator.
            /// </summary>
            internal static readonly string RecentMenu = Path.Combine(Folders.RecentMenuFolder, "RecentMenu.xml");
            internal static readonly string DemoCenterMenu = Path.Combine(Folders.DemoCenterFolder, "ERPU_DEMO.xml");
            internal static readonly string UserTestMenu = Path.Combine(Folders.AppFolder, "ERPU_MENU.xml");
            internal static readonly string NeoRS = Path.Combine(Folders.AppFolder, "NeoRS.exe");
            internal static readonly string DebugView = Path.Combine(Folders.AppFolder, "Dbgview.exe");

            /// <summary>
            /// 객체를 파일로 저장합니다.
            /// </summary>
            internal static void Serialize(string file, object graph)
            {
                // FileMode.Create replaces any existing file. Every object in the graph must be
                // serializable, or Serialize throws and leaves an empty or partial file behind.
                using (FileStream stream = new FileStream(file, FileMode.Create))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, graph);
                }
            }

            /// <summary>
            /// 파일에서 객체를 읽어옵니다.
            /// </summary>
            internal static object Deserialize(string file)
            {
                // FileMode.Open throws if the file does not exist, and the caller must cast the
                // result back to the type that Serialize wrote.
                using (FileStream stream = new FileStream(file, FileMode.Open))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    return formatter.Deserialize(stream);
                }
            }
        }
    }
}

/*
 * Resolves page types from plug-in assemblies named like P_XX..., copying them from the server
 * assembly URL into local folders before loading them. GetDirectory turns characters 2–3 of the
 * name into a folder name, and GetServerPagePath, GetLocalPagePath and GetFullClassName all build
 * on it, so the server path, local path and namespace line up. GetType first checks the assemblies
 * already loaded, then downloads when CanRealDown allows. It loads a copy from the application
 * folder if one exists, else the page file, and then fetches referenced P_ assemblies through
 * AsmDownloadRefers. Failures are rethrown wrapped in an exception with a fixed localized message.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

using Melralia.Net;
using Melralia.Common.Forms;
using Melralia.Common.Repository;

namespace Melralia.Browser.Reflection
{
	internal class TypeLoader
	{
		/// <summary>
		/// Returns the creation time and then the last-write time of the local page file as
		/// formatted strings, or an empty array when the file is absent, so callers must check
		/// Length before indexing.
		/// </summary>
		internal static string[] GetAssemblyBuildInformation(string asmName)
		{
			string localAsm = GetLocalPagePath(asmName);

			if ( File.Exists(localAsm) )
			{
				DateTime createTime	= File.GetCreationTime(localAsm);
				DateTime updateTime	= File.GetLastWriteTime(localAsm);
				string createFormatTime	= string.Format("{0} {1}", createTime.ToLongDateString(), createTime.ToLongTimeString());
				string updateFormatTime	= string.Format("{0} {1}", updateTime.ToLongDateString(), updateTime.ToLongTimeString());

				return new string [] { createFormatTime, updateFormatTime };
			}
			else
				return new string[0];
		}

		/// <summary>
		/// Maps the local path of each non-System referenced assembly to its last-write time. P_
		/// references are looked up in their page folder, and other references as a .dll directly
		/// under the application folder. References with no file on disk are left out. LoadFrom
		/// loads the inspected assembly into the current domain as a side effect. SortedList.Add
		/// throws if the same path is added twice.
		/// </summary>
		internal static SortedList GetAssemblyDetailFileInformation(string fileName)
		{
			SortedList result	= new SortedList();
			string localAsm		= GetLocalPagePath(fileName);

			try
			{
				if ( File.Exists(localAsm) )
				{
					DateTime updateTime;
					AssemblyName[]	refNames = Assembly.LoadFrom(localAsm).GetReferencedAssemblies();

					for ( int i = 0 ; i < refNames.Length; i++ )
					{
						if ( refNames[i].Name.StartsWith("System.") )
							continue;

						string tmpPath = string.Empty;
						
						// P_ references follow the same folder rule as pages, so their location
						// comes from GetDirectory rather than the application folder.
						if ( refNames[i].Name.StartsWith("P_") )
							tmpPath = GetLocalPagePath(refNames[i].Name);
						else
							tmpPath = string.Format("{0}.dll", Path.Combine(U.Folders.AppFolder, refNames[i].Name));

						if ( File.Exists(tmpPath) )
						{
							updateTime = File.GetLastWriteTime(tmpPath);
							result.Add(tmpPath, string.Format("{0} {1}", updateTime.ToLongDateString(), updateTime.ToLongTimeString()));
						}
					}
				}
				return result;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Loads I&lt;asmName&gt;.dll from the interfaces folder, first refreshing it from the
		/// server when CanRealDown is true. Download errors are swallowed so a copy already on disk
		/// still loads. Only a LoadFrom failure reaches the outer catch and is wrapped.
		/// </summary>
		public static Assembly GetInterfaceAssembly(string asmName)
		{
			try
			{
				string serverInterface  = GetServerInterfacePath(asmName);
				string localInterface	= GetLocalInterfacePath(asmName);

                try
                {
				    if ( CanRealDown )
					    FileDownload(serverInterface, localInterface);
                }
                catch
                { }

				return Assembly.LoadFrom(localInterface);
			}
			catch(Exception ex)
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("서버로 부터 원격호출을 위한 인터페이스를 얻지 못하였습니다.");
				sb.Append("같은 현상이 반복될 경우 관리자에게 문의하시기 바랍니다.");

				throw new Exception(sb.ToString(), ex);
			}
		}

		/// <summary>
		/// Returns the class &lt;folder&gt;.&lt;asmName&gt; from the page assembly. When testmenu
		/// is true the download is skipped but the rest of the flow is unchanged. Names containing
		/// P_PR_CALENDAR bypass all of this and go to GetTypeCalendar.
		/// </summary>
		public static Type GetType(string asmName, bool testmenu)
		{
            if (asmName.Contains("P_PR_CALENDAR"))
                return GetTypeCalendar(asmName);

			try
			{
				string serverPage  = GetServerPagePath(asmName);
				string localPage   = GetLocalPagePath(asmName);
				string fullClassName = GetFullClassName(asmName);

				AppDomain domain			= AppDomain.CurrentDomain;
				Assembly[] assemblies		= domain.GetAssemblies();

                // In demo-center mode the local path points at the demo folder and the
                // loaded-assembly shortcut is not taken. CanRealDown is false in this mode, so
                // nothing is downloaded either.
                if (WServer.UseDemoCenter)
                {
                    localPage = string.Format("{0}.dll", Path.Combine(U.Folders.DemoCenterFolder, asmName));
                }
                else
                {
                    // Matches on the manifest module file name, ignoring case: for example
                    // "P_SA_ORDER" matches a loaded module "p_sa_order.dll", and the type is
                    // returned without touching disk or network.
                    foreach (Assembly asm in assemblies)
                    {
                        if (asm.ManifestModule.Name.ToLower() == asmName.ToLower() + ".dll")
                            return asm.GetType(fullClassName, true);
                    }
                }

				// Set to true only when the download throws. That skips the reference walk below,
				// so after a failed download no dependent P_ assemblies are fetched.
				bool noError = false;
				try
				{
					if ( CanRealDown && !testmenu )
					{
						FileDownload(serverPage, localPage);
						Application.DoEvents();
					}
				}
				catch
				{
					noError = true;
				}

                Assembly asmResult      = null;

                // RCM 버전의 경우 에러가 나더라도 실제 가지고 있는 dll을 로딩해야 한다.
                try
                {
                    // A copy placed directly in the application folder wins over the page-folder
                    // file. If either LoadFrom throws, Assembly.Load by simple name is the last
                    // attempt, and its failure goes to the outer catch.
                    string appDllPath = string.Format("{0}.dll", Path.Combine(U.Folders.AppFolder, asmName));

                    if (File.Exists(appDllPath))
                    {
                        asmResult = Assembly.LoadFrom(appDllPath);
                        Application.DoEvents();
                    }
                    else
                    {
                        asmResult = Assembly.LoadFrom(localPage);
                        Application.DoEvents();
                    }
                }
                catch
                {
                    asmResult = Assembly.Load(asmName);
                }

                // Fetches referenced P_ assemblies that are not yet in the domain. Every error
                // here is ignored so the page type can still be returned.
                if (noError == false)
                    try
                    {
                        if (CanRealDown)
                        {
                            AssemblyName[] anames = asmResult.GetReferencedAssemblies();

                            for (int i = 0; i < anames.Length; i++)
                            {
                                if (anames[i].Name.StartsWith("P_"))
                                {
                                    // Becomes true when the reference is found among the loaded
                                    // assemblies, in which case it is not downloaded.
                                    bool flagIsNotExist = false;

                                    // assemblies is the snapshot taken before this page was
                                    // loaded, so it does not include asmResult or anything loaded
                                    // since.
                                    foreach (Assembly asm in assemblies)
                                    {
                                        if (asm.ManifestModule.Name.ToLower() == anames[i].Name.ToLower() + ".dll")
                                        {
                                            flagIsNotExist = true;
                                            break;
                                        }
                                    }

                                    if (!flagIsNotExist)
                                    {
                                        try
                                        {
                                            AsmDownloadRefers(anames[i].Name);
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }

				// throwOnError is true, so a missing class raises TypeLoadException, which the
				// outer catch wraps.
				return asmResult.GetType(fullClassName, true);
			}
			catch(Exception ex)
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("해당 컴포넌트를 서버로 부터 다운로드 받지 못했습니다.");
				sb.AppendLine("클라이언트의 네트웍이 되지 않거나, 서버가 응답을 하지 않습니다.");
				sb.Append("동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다.");

				throw new Exception(sb.ToString(), ex);
			}
		}

		public static Type GetType(string asmName)
		{
			return GetType(asmName, false);
		}

		/// <summary>
		/// Searches only the assemblies already loaded in the domain for
		/// &lt;folder&gt;.PageFactory. Nothing is downloaded or loaded. It returns null when the
		/// assembly is not loaded, when the class is absent, or when the lookup throws.
		/// </summary>
		internal static Type GetPageFactoryType(string asmName)
		{
            if (asmName.Contains("P_PR_CALENDAR"))
                return GetTypeCalendar(asmName);

			try
			{
				string serverPage				= GetServerPagePath(asmName);
				string localPage				= GetLocalPagePath(asmName);
				string pageFactoryFullClassName = string.Format("{0}.PageFactory", GetDirectory(asmName));

				AppDomain		domain		= AppDomain.CurrentDomain;
				Assembly[]		assemblies	= domain.GetAssemblies();

				foreach( Assembly asm in assemblies )
				{
					if ( asm.ManifestModule.Name.ToLower() == asmName.ToLower() + ".dll")
					{
						try
						{
							Type rt = asm.GetType(pageFactoryFullClassName, false);

							if ( rt != null )
								return rt;
							else
								return null;
						}
						catch
						{
							return null;
						}
					}
				}
				return null;
			}
			catch(Exception ex)
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("해당 컴포넌트를 서버로 부터 다운로드 받지 못했습니다.");
				sb.AppendLine("클라이언트의 네트웍이 되지 않거나, 서버가 응답을 하지 않습니다.");
				sb.Append("동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다.");

				throw new Exception(sb.ToString(), ex);
			}
		}

		/// <summary>
		/// Follows the same flow as GetType, but for assemblies in the integrate folder, and always
		/// returns the fixed InteropPageBase type. The assembly itself is never downloaded here;
		/// only its P_ references are fetched, when CanRealDown is true.
		/// </summary>
		public static Type SemuGetType(string asmName)
		{
			try
			{
				string serverPage  = string.Format("{0}/integrate/{1}.dll", WServer.AssemblyURL,  asmName);
				string localPage   = string.Format("{0}integrate\\{1}.dll", U.Folders.AppFolder, asmName);
				string pageBaseFullClassName = "Interop.Enterprise.Presentation.Erpu.InteropPageBase";

				AppDomain		domain		= AppDomain.CurrentDomain;
				Assembly[]		assemblies	= domain.GetAssemblies();

				foreach( Assembly asm in assemblies )
				{
					if ( asm.ManifestModule.Name.ToLower() == string.Format("{0}.dll", asmName.ToLower()))
						return asm.GetType(pageBaseFullClassName, true);
				}

				bool noError = false;

                Assembly asmResult      = null;

                // RCM 버전의 경우 에러가 나더라도 실제 가지고 있는 dll을 로딩해야 한다.
                try
                {
                    // As in GetType, a file under the application folder's integrate subfolder is
                    // preferred, and Assembly.Load by simple name is the fallback when loading
                    // throws.
                    string appDllPath = string.Format("{0}integrate\\{1}.dll", U.Folders.AppFolder, asmName);

                    if (File.Exists(appDllPath))
                    {
                        asmResult = Assembly.LoadFrom(appDllPath);
                        Application.DoEvents();
                    }
                    else
                    {
                        asmResult = Assembly.LoadFrom(localPage);
                        Application.DoEvents();
                    }
                }
                catch
                {
                    asmResult = Assembly.Load(asmName);
                }

                if (noError == false)
                    try
                    {
                        if (CanRealDown)
                        {
                            AssemblyName[] anames = asmResult.GetReferencedAssemblies();

                            for (int i = 0; i < anames.Length; i++)
                            {
                                if (anames[i].Name.StartsWith("P_"))
                                {
                                    bool flagIsNotExist = false;

                                    foreach (Assembly asm in assemblies)
                                    {
                                        if (asm.ManifestModule.Name.ToLower() == anames[i].Name.ToLower() + ".dll")
                                        {
                                            flagIsNotExist = true;
                                            break;
                                        }
                                    }

                                    if (!flagIsNotExist)
                                    {
                                        try
                                        {
                                            AsmDownloadRefers(anames[i].Name);
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }

				return asmResult.GetType(pageBaseFullClassName, true);
			}
			catch(Exception ex)
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("해당 컴포넌트를 서버로 부터 다운로드 받지 못했습니다.");
				sb.AppendLine("클라이언트의 네트웍이 되지 않거나, 서버가 응답을 하지 않습니다.");
				sb.Append("동일한 현상이 계속될 경우 관리자에게 문의하시기 바랍니다.");

				throw new Exception(sb.ToString(), ex);
			}
		}

		/// <summary>
		/// Maps characters 2–3 of the name to a folder name, which is also used as the namespace.
		/// For example "P_PR_CALENDAR" gives "PR", which maps to "prd". Names shorter than four
		/// characters make Substring throw ArgumentOutOfRangeException. An unmapped code yields the
		/// first eight characters of a new GUID, so each call returns a different value.
		/// </summary>
		private static string GetDirectory(string asmName)
		{
            string directory = null;


            switch (asmName.Substring(2, 2).ToUpper())
            {
                case "FI": directory = "account"; break;
                case "HR": directory = "human"; break;
                case "MA": directory = "master"; break;
                case "OU": directory = "out"; break;
                case "PE": directory = "pe"; break;
                case "PR": directory = "prd"; break;
                case "PU": directory = "pur"; break;
                case "QU": directory = "qua"; break;
                case "SA": directory = "sale"; break;
                case "SU": directory = "sct"; break;
                case "TR": directory = "trade"; break;
                case "WF": directory = "wf"; break;
                case "WH": directory = "house"; break;
                case "WC": directory = "cnst"; break;
                case "WM": directory = "material"; break;
                case "WS": directory = "csale"; break;
                case "AS": directory = "AS"; break;
                case "EC": directory = "EC"; break;
                case "CM": directory = "common"; break;
                case "CO": directory = "cost"; break;
                case "EI": directory = "eis"; break;
                case "CG": directory = "CityGas"; break;
                case "CA": directory = "ca"; break;
                case "BL": directory = "Billing"; break;
                case "WP": directory = "pmis"; break;
                case "WD": directory = "proj"; break;
                case "GA": directory = "ga"; break;
                case "EP": directory = "ep"; break;
                case "SD": directory = "sd"; break;
                case "SE": directory = "sem"; break;
                case "CZ": directory = "cz"; break;
                case "PM": directory = "pm"; break;
            }
            
            if (directory == null) directory = Guid.NewGuid().ToString().Substring(0,8);

            return directory;
		}

		private static string GetServerPagePath(string asmName)
		{
			// For example "P_SA_ORDER" becomes <AssemblyURL>/sale/P_SA_ORDER.dll, with forward
			// slashes for the web path.
			return string.Format("{0}/{1}/{2}.dll", WServer.AssemblyURL, GetDirectory(asmName), asmName);
		}

		private static string GetLocalPagePath(string asmName)
		{
			// The folder is appended directly after AppFolder with no separator added, for example
			// <AppFolder>sale\P_SA_ORDER.dll.
			return string.Format("{0}{1}\\{2}.dll", U.Folders.AppFolder, GetDirectory(asmName), asmName);
		}

		public static string GetFullClassName(string asmName)
		{
			// For example "P_SA_ORDER" becomes sale.P_SA_ORDER, so the page class must sit in the
			// namespace that matches its folder.
			return string.Format("{0}.{1}", GetDirectory(asmName), asmName);
		}

		private static string GetServerInterfacePath(string asmName)
		{
			return string.Format("{0}/interfaces/I{1}.dll", WServer.AssemblyURL, asmName);
		}

		private static string GetLocalInterfacePath(string asmName)
		{
			return string.Format("{0}interfaces\\I{1}.dll", U.Folders.AppFolder, asmName);
		}

		/// <summary>
		/// Creates the target folder if it is missing. It skips the download when an assembly with
		/// the same file name is already loaded, comparing lower-cased names. Otherwise it
		/// overwrites the local file through WebDownloader.
		/// </summary>
		private static void FileDownload(string serverPath, string localPath)
		{
			string dirPath = Path.GetDirectoryName(localPath);

			if ( ! Directory.Exists(dirPath) )
				Directory.CreateDirectory(dirPath);

			AppDomain domain			= AppDomain.CurrentDomain;
			Assembly[] loadedAssemblies	= domain.GetAssemblies();
			string storefileName		= Path.GetFileName(localPath).ToLower();

			foreach ( Assembly asm in loadedAssemblies )
			{
				// IIS를 가상디렉토리로 사용하지 않을 경우 Exception이 발생한어서
				// Manifest가 아닌 Module Name으로 반환된 이름을 가져온다.
				System.Diagnostics.Debug.WriteLine(">>>>>>>>>>> asm = " + asm.ManifestModule.Name.ToLower() + "\nstorefileName = " + storefileName);
				if ( asm.ManifestModule.Name.ToLower() == storefileName )
					return;
			}

            // Download errors propagate from here. Each caller in this class wraps the call in its
            // own try.
            WebDownloader.DownloadFile(serverPath, localPath);
			Application.DoEvents();
		}

		/// <summary>
		/// Downloads and loads one P_ assembly, then recurses into each of its P_ references.
		/// Download failures are ignored, but a LoadFrom failure propagates to the caller. An
		/// application-folder copy is preferred, as in GetType.
		/// </summary>
		private static void AsmDownloadRefers(string asmName)
		{
			string serverPage  = GetServerPagePath(asmName);
			string localPage   = GetLocalPagePath(asmName);

			try
			{
				FileDownload(serverPage, localPage);
				Application.DoEvents();
			}
			catch
			{
			}

            Assembly asmResult = null;
            string appDllPath = string.Format("{0}.dll", Path.Combine(U.Folders.AppFolder, asmName));

            if (File.Exists(appDllPath))
                asmResult = Assembly.LoadFrom(appDllPath);
            else
                asmResult = Assembly.LoadFrom(localPage);

			AssemblyName[] anames = asmResult.GetReferencedAssemblies();

			for( int i = 0 ; i < anames.Length; i++ ) 
			{
				if ( anames[i].Name.StartsWith("P_") ) 
					AsmDownloadRefers(anames[i].Name);
			}
		}

        /// <summary>
        /// Calendar assemblies are loaded but never downloaded. They come from the application
        /// folder when present; otherwise the user is shown a message and Assembly.Load by simple
        /// name is tried. A failed Load here propagates to the caller unwrapped.
        /// </summary>
        private static Type GetTypeCalendar(string asmName)
        {
            Assembly asm = null;

            try
            {
                string appDllPath = string.Format("{0}.dll", Path.Combine(U.Folders.AppFolder, asmName));

                if (File.Exists(appDllPath))
                {
                    asm = Assembly.LoadFrom(appDllPath);
                    Application.DoEvents();
                }
                else
                {
                    Global.MainFrame.ShowMessage(string.Format("{0} 파일이 브라우저 폴더에 있어야 합니다.", asmName));
                    asm = Assembly.Load(asmName);
                }

            }
            catch
            {
                asm = Assembly.Load(asmName);
            }

            return asm.GetType(GetFullClassName(asmName), true);
        }

        /// <summary>
        /// Downloads are allowed only outside demo-center mode. Within that, they are allowed when
        /// the database call type is anything other than NonTransaction, or when
        /// ClientRepository.IsPageRealDown is set.
        /// </summary>
        private static bool CanRealDown
        {
            get
            {
                if (WServer.UseDemoCenter)
                    return false;

                if (Melralia.Common.Forms.App.DatabaseCallType != DatabaseCallType.NonTransaction)
                    return true;

                if (ClientRepository.IsPageRealDown)
                    return true;

                return false;
            }
        }
	}
}

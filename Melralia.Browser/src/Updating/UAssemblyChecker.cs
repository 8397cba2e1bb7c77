/*
 * Decides which program files must be downloaded for an update. AnalysisInformation fetches the
 * server's AssemblyInfo.txt into the local directory. CreateDownList compares its entries with the
 * local AssemblyCur.txt or, when that file is absent, with the write times of the local files.
 * CreateFile then writes the entries that differ to AssemblySis.txt. An AutoUpgrade.exe entry is
 * kept out of that list and reported through IsDownAutoUpgrade and AutoUpgradeAssembly instead.
 * FileRestore copies AssemblyInfo2.txt and AssemblyCur2.txt over the two lists when they exist.
 */
using System;
using System.Collections;
using System.Xml.XPath;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;

using Melralia.Net;

namespace Melralia.Browser.Updating
{
    public class UAssemblyChecker
    {
        // 업데이트 시 기준이 되는 정보를 가진 파일
        private string _AssemblyInfoFile = "AssemblyInfo.txt";
        // 기존에 있던 파일들 정보가 들어 있는 파일
        private string _AssemblyCurFile = "AssemblyCur.txt";
        // 내려받아야 하는 파일들 정보가 들어 있는 파일
        private string _AssemblySisFile = "AssemblySis.txt";
        

        /// <summary>
        /// Path under WServer.AssemblyURL from which AssemblyInfo.txt is downloaded.
        /// </summary>
        private string _ComponentDir = "shared\\componentinfo\\";

		/// <summary>
		/// Used both through Path.Combine and by plain concatenation with file names, so the two
		/// kinds of path agree only when this ends with a backslash.
		/// </summary>
		private string _LocalExeDir;

		/// <summary>
		/// Set by AddDownList and never cleared here, so it stays true on later calls to the same
		/// instance.
		/// </summary>
		public bool		 IsDownAutoUpgrade = false;
		public UAssembly AutoUpgradeAssembly;

		public UAssemblyChecker(string local)
		{
			_LocalExeDir = local;
		}

		public void SetDir(string local)
		{
			_LocalExeDir = local;
		}


		public void FileBackUp()
		{
		}

		public void FileRestore()
		{
			if (File.Exists(Path.Combine(_LocalExeDir, "AssemblyInfo2.txt")))
				File.Copy(Path.Combine(_LocalExeDir, "AssemblyInfo2.txt"), Path.Combine(_LocalExeDir, _AssemblyInfoFile), true);

			if (File.Exists(Path.Combine(_LocalExeDir, "AssemblyCur2.txt")))
				File.Copy(Path.Combine(_LocalExeDir, "AssemblyCur2.txt"), Path.Combine(_LocalExeDir, _AssemblyCurFile), true);
		}

		/// <summary>
		/// Returns the number of entries written to AssemblySis.txt, or -1 when nothing needs
		/// downloading. It also returns -1 when only AutoUpgrade.exe differs, with
		/// IsDownAutoUpgrade set. Download and read failures propagate to the caller.
		/// </summary>
		public int AnalysisInformation()
		{
			try
			{
				string xmlFile = string.Format("{0}\\{1}{2}", WServer.AssemblyURL, _ComponentDir, _AssemblyInfoFile);

				Melralia.Net.WebDownloader.DownloadFile(xmlFile, Path.Combine(_LocalExeDir, _AssemblyInfoFile));

				IList<UAssembly> assemblyList = CreateDownList();
				if (assemblyList == null)
					return -1;

				if (assemblyList.Count > 0)
				{
					CreateFile(assemblyList);
					return assemblyList.Count;
				}

				return -1;
			}
			catch (Exception ex)
			{
				// 서버에서 파일을 받아오는 과정에서 예외가 발생하면 throw 
				throw ex;
			}
		}

		/// <summary>
		/// Builds a dictionary from lines of the form #name|serverDir|x|lastWriteTime, with an
		/// optional fifth length field. Lines not starting with # are skipped, and a line with
		/// fewer than four fields throws.
		/// </summary>
		private IDictionary<string, UAssembly> ReadAssemblyFile(string filepath)
		{
			string str = null;
			Dictionary<string, UAssembly> list = new Dictionary<string, UAssembly>();

			try
			{
				using (StreamReader sr = new StreamReader(filepath, System.Text.Encoding.UTF8))
				{
					while (sr.Peek() > -1)
					{
						str = sr.ReadLine();

						if (str.StartsWith("#"))
						{
							str = str.Substring(str.IndexOf("#") + 1);
							string[] tmp = str.Split(System.Convert.ToChar("|"));
							
							UAssembly asm = new UAssembly();
							asm.Name = tmp[0];
							asm.ServerDir = tmp[1];
							// For example, a server directory of shared/browser/bin/ gives a
							// client directory of bin\.
							asm.ClientDir = tmp[1].Replace("shared/browser/", "").Replace("/", "\\");
							asm.LastWriteTime = tmp[3];

							if (tmp.Length == 5)
							    asm.Length = System.Convert.ToInt32(tmp[4]);
							
							// A second entry with the same name is stored under name_dup; any
							// further duplicates overwrite that name_dup slot.
							if(list.ContainsKey(asm.Name))
							    list[String.Format("{0}_dup", asm.Name)] = asm;
							else
							    list[asm.Name] = asm;
							
						}
					}
				}

				return list;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				throw ex;
			}
		}

		private IList<UAssembly> CreateDownList()
		{
			string filepath = _LocalExeDir + _AssemblyInfoFile;
			IDictionary<string, UAssembly> infoFile = ReadAssemblyFile(filepath);
			IList<UAssembly> downList = new List<UAssembly>();

			if (File.Exists(Path.Combine(_LocalExeDir, _AssemblyCurFile)))
			{
				filepath = Path.Combine(_LocalExeDir, _AssemblyCurFile);
				IDictionary<string, UAssembly> curFile = ReadAssemblyFile(filepath);

				foreach (KeyValuePair<string, UAssembly> item in infoFile)
				{
					var infoItem = item;
					string key = string.Empty;
					// Strips the _dup suffix to get the real file name, so a.dll_dup is checked as
					// a.dll.
					if (infoItem.Key.LastIndexOf("_dup") < 0) key = infoItem.Key;
					else key = infoItem.Key.Substring(0, infoItem.Key.LastIndexOf("_dup"));

					if (key == "ClientConfig.dzw")
					{
						continue;
					}

					// 로컬에 파일이 비존재
					if (!ExistFile(string.Format("{0}{1}{2}", _LocalExeDir, infoItem.Value.ClientDir, key)))
					{
						this.AddDownList(downList, infoItem.Value);
					}
					// 로컬에 파일이 존재
					else
					{
						// 버전 정보가 다른 경우 파일 지정
						if (curFile.ContainsKey(infoItem.Key))
						{
							// Looks up the full key, including any _dup suffix, so each duplicate
							// is compared with the matching slot read from AssemblyCur.txt.
							if (curFile[infoItem.Key].LastWriteTime != infoItem.Value.LastWriteTime)
								this.AddDownList(downList, infoItem.Value);
						}
						else
							this.AddDownList(downList, infoItem.Value);
					}
				}
			}
			// 최초 설치 시
			else
			{
				foreach (KeyValuePair<string, UAssembly> item in infoFile)
				{
					var infoItem = item;

					if (infoItem.Key == "ClientConfig.dzw")
					{
						continue;
					}

					// 로컬에 파일이 비존재
					if (!ExistFile(string.Format("{0}{1}", _LocalExeDir, infoItem.Key)))
					{
						this.AddDownList(downList, infoItem.Value);
					}
					// 로컬에 파일이 존재
					else
					{
						FileInfo fileInfo = new FileInfo(string.Format("{0}{1}", _LocalExeDir, infoItem.Key));
						string lwtime = this.GetDateString(fileInfo.LastWriteTime);

						// GetDateString produces the same 14-digit yyyyMMddHHmmss form that the
						// list stores.
						if (infoItem.Value.LastWriteTime != lwtime)
							this.AddDownList(downList, infoItem.Value);
					}
				}
			}

			return downList;
		}

		private bool ExistFile(string filepath)
		{
			// A path ending in config1 is checked as config, for example app.config1 as
			// app.config. Replace changes every occurrence of config1 in the path.
			if (filepath.EndsWith("config1"))
				filepath = filepath.Replace("config1", "config");
			
			if( File.Exists(filepath) ) return true;
			else return false;
		}

		private void AddDownList(IList<UAssembly> list, UAssembly asm)
		{
			if (asm.Name == "AutoUpgrade.exe")
			{
				IsDownAutoUpgrade = true;
				AutoUpgradeAssembly = asm;
			}
			else
			{
				if (!list.Contains(asm))
					list.Add(asm);
			}
		}

		/// <summary>
		/// Zero-pads each component to two digits, so month 3, day 5, hour 7 gives 03, 05, 07. The
		/// hour uses the 24-hour clock.
		/// </summary>
		private string GetDateString(DateTime ps_DateTime)
		{
			string month = ps_DateTime.Month.ToString();
			if (month.Length < 2)
				month = "0" + month;

			string day = ps_DateTime.Day.ToString();
			if (day.Length < 2)
				day = "0" + day;

			string hour = ps_DateTime.Hour.ToString();
			if (hour.Length < 2)
				hour = "0" + hour;

			string minute = ps_DateTime.Minute.ToString();
			if (minute.Length < 2)
				minute = "0" + minute;

			string second = ps_DateTime.Second.ToString();
			if (second.Length < 2)
				second = "0" + second;

			string dateTime = ps_DateTime.Year.ToString() + month + day + hour + minute + second;
			return dateTime;
		}

		private void CreateFile(IList<UAssembly> list)
		{
			try
			{
				if (list.Count == 0) return;

				using (StreamWriter sw = new StreamWriter(Path.Combine(_LocalExeDir, _AssemblySisFile), false, System.Text.Encoding.UTF8))
				{
					for (int i = 0; i < list.Count; ++i)
					{
						UAssembly asm = list[i] as UAssembly;

						// Writes
						// #name|URL\serverDir+name|localDir+clientDir+name|lastWriteTime|length.
						// This gives the full server source and the full local target for each
						// file.
						string line = string.Format("#{0}|{1}\\{2}{3}|{4}{5}{6}|{7}|{8}", asm.Name,
						                            WServer.AssemblyURL, asm.ServerDir, asm.Name, _LocalExeDir, asm.ClientDir, asm.Name, asm.LastWriteTime, asm.Length);

						sw.WriteLine(line);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				throw ex;
			}
		}
    }
}

/*
 * Supplies user reference data: control settings per company, plus dictionary and message codes
 * per language, with help settings and menus always fetched from the server. Each cache file holds
 * a Hashtable with the update time under LASTTIME and the payload under USERDATA. A cached payload
 * is used only when its stored time string equals the caller's updatetime. Otherwise the data is
 * fetched through BrowserDataHelper, converted, written back to the cache and returned. Server
 * failures raise a message and are rethrown, conversion failures are traced and give null, and a
 * failed cache write still returns the converted data.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Diagnostics;

using Melralia.Common.Forms;
using Melralia.Browser.Connect;
using Melralia.Browser.Resources;
using Melralia.Common.XpressManager;

namespace Melralia.Browser
{
	/// <summary>
	/// 로컬에서 DataSource를 생성하는 클래스
	/// </summary>
	/// <remarks>
	/// 로컬에서 처리하여야 할 데이터를 파일로 저장 하거나 파일로 부터 데이터를 가져오는 기능을 제공
	/// </remarks>
	class DataGenerator
	{
		#region Event : 메세지 이벤트
		/// <summary>
		/// Raised with the message text as the sender and null event arguments, so subscribers read
		/// the text from the sender.
		/// </summary>
		public event EventHandler SendMessage;
		#endregion

		#region Public Methods
		/// <summary>
		/// 사용자 메뉴 정보를 생성하여 준다.
		/// </summary>
		/// <param name="company">회사코드</param>
		/// <param name="group">사용자 그룹</param>
		/// <param name="user">사용자</param>
		/// <returns>사용자 메뉴 정보</returns>
		public DataTable GetMenu(string company, string group, string user)
		{
			// There is no cache here: every call goes to the server.
			DataTable table = BrowserDataHelper.UserMenu(company, group, user);
			return table;
		}

		/// <summary>
		/// Uses the same two-key layout as the other caches; write errors are only traced.
		/// </summary>
		private void SaveData(string filePath, string updatetime, DataTable table)
		{
			try
			{
				Hashtable hash = new Hashtable();
				hash.Add("LASTTIME", updatetime);
				hash.Add("USERDATA", table);
				FileManager.Write(hash, filePath);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		private DataTable ReadMenu(string filePath, string updatetime)
		{
			try
			{
				Hashtable hash = (Hashtable)FileManager.Read(filePath);
				// A missing LASTTIME key makes ToString throw. That exception is caught, so the
				// method returns null.
				if (hash["LASTTIME"].ToString().Equals(updatetime)) return (DataTable)hash["USERDATA"];
				else return null;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}

		/// <summary>
		/// 통제환경 정보
		/// </summary>
		public FormatObject GetMaControl(string company, string updatetime)
		{
			FormatObject formatObject = null;
			// The folder and file name are concatenated directly. For example, company C1 gives
			// the cache folder followed by Format_C1.dzv, so the folder path needs a trailing
			// separator.
			string filePath = string.Format("{0}Format_{1}.dzv", U.Folders.CacheFolder, company);
			Debug.WriteLine(string.Format("User Ma Control : {0}", filePath));
			if (File.Exists(filePath))
			{
				formatObject = (FormatObject)this.FileRead(filePath, updatetime);
				// A cached object with a null Hashtable is treated as unusable and triggers a
				// fetch.
				if (formatObject != null && formatObject.Hashtable != null)
					return formatObject;
			}

			this.OnSendMessage(StringResource.GetString("통제환경 정보를 업데이트 중입니다."));
			DataTable table = null;
			try
			{
				table = BrowserDataHelper.UserMaControl(company);
			}
			catch (Exception ex)
			{
				this.OnSendMessage(StringResource.GetString("서버로 부터 통제환경 정보를 가져오지 못하였습니다."));
				// Callers receive the server exception only after the failure message has been
				// raised.
				throw ex;
			}
			return SaveFormat(filePath, updatetime, table);
		}

		private FormatObject SaveFormat(string filePath, string updatetime, DataTable table)
		{
			try
			{
				string code, sysID, ft, fc;
				decimal type;
				string caption;
				FormatObject formatObject = new FormatObject();
				// Each row becomes one format item. A null table throws here, and the outer catch
				// turns that into a null result.
				foreach (DataRow row in table.Rows)
				{
					code = Melralia.BravoVex.Erpu.Util.DF.GetString(row["M"]);
					sysID = Melralia.BravoVex.Erpu.Util.DF.GetString(row["T"]);
					ft = Melralia.BravoVex.Erpu.Util.DF.GetString(row["F"]);
					fc = Melralia.BravoVex.Erpu.Util.DF.GetString(row["U"]);
					type = Melralia.BravoVex.Erpu.Util.DF.GetDecimal(row["Q"]);
					caption = Melralia.BravoVex.Erpu.Util.DF.GetString(row["D"]);
					formatObject.AddFormatItem(code, sysID, ft, fc, type, caption);
				}
				// 캐쉬 파일을 쓰지 못해도 서버에서 받은 데이터는 돌려준다.
				try
				{
					Hashtable hash = new Hashtable();
					hash.Add("LASTTIME", updatetime);
					hash.Add("USERDATA", formatObject);
					FileManager.Write(hash, filePath);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.ToString());
				}
				return formatObject;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}

		/// <summary>
		/// 사전 정보
		/// </summary>
		/// <returns>사전 데이터 테이블</returns>
		public DDObject GetDiction(string updatetime)
		{
			DDObject diction = null;
			// A separate file is kept for each current language, so switching language fetches its
			// own copy.
			string filePath = string.Format("{0}Diction_{1}.dzv", U.Folders.CacheFolder, Melralia.Common.Forms.Global.CurLanguage.ToString());
			if (File.Exists(filePath))
			{
				diction = (DDObject)this.FileRead(filePath, updatetime);
				if (diction != null)
					return diction;
			}

			this.OnSendMessage(StringResource.GetString("시스템 코드 업데이트 중입니다."));
			DataTable table = null;
			try
			{
				table = BrowserDataHelper.UserDiction();
			}
			catch (Exception ex)
			{
				this.OnSendMessage(StringResource.GetString("서버로 부터 시스템 코드를 가져오지 못하였습니다."));
				throw ex;
			}
			return SaveDiction(filePath, updatetime, table);
		}

		private DDObject SaveDiction(string filePath, string updatetime, DataTable table)
		{
			try
			{
				DDObject dic = new DDObject();
				// A DBNull value in C fails the string cast and makes the whole result null. A
				// DBNull value in N becomes an empty string through ToString.
				foreach (DataRow row in table.Rows)
					dic.AddDD((string)row["C"], row["N"].ToString());
				// 캐쉬 파일을 쓰지 못해도 서버에서 받은 데이터는 돌려준다.
				try
				{
					Hashtable hash = new Hashtable();
					hash.Add("LASTTIME", updatetime);
					hash.Add("USERDATA", dic);
					FileManager.Write(hash, filePath);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.ToString());
				}
				return dic;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}

		/// <summary>
		/// 메세지 정보
		/// </summary>
		public MessageObject GetMessage(string updatetime)
		{
			MessageObject message = null;
			string filePath = string.Format("{0}Message_{1}.dzv", U.Folders.CacheFolder, Melralia.Common.Forms.Global.CurLanguage.ToString());
			if (File.Exists(filePath))
			{
				message = (MessageObject)this.FileRead(filePath, updatetime);
				if (message != null)
					return message;
			}

			this.OnSendMessage(StringResource.GetString("메세지 코드 업데이트 중입니다."));
			DataTable table = null;
			try
			{
				table = BrowserDataHelper.UserMessage();
			}
			catch (Exception ex)
			{
				this.OnSendMessage(StringResource.GetString("서버로 부터 메세지 코드를 가져오지 못하였습니다."));
				throw ex;
			}
			return SaveMessage(filePath, updatetime, table);
		}

		private MessageObject SaveMessage(string filePath, string updatetime, DataTable table)
		{
			try
			{
				MessageObject messageObject = new MessageObject();
				// The same per-row rule applies as for the dictionary: C must be a string, while N
				// goes through ToString.
				foreach (DataRow row in table.Rows)
					messageObject.AddMessage((string)row["C"], row["N"].ToString());
				// 캐쉬 파일을 쓰지 못해도 서버에서 받은 데이터는 돌려준다.
				try
				{
					Hashtable hash = new Hashtable();
					hash.Add("LASTTIME", updatetime);
					hash.Add("USERDATA", messageObject);
					FileManager.Write(hash, filePath);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.ToString());
				}
				return messageObject;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}

		public Hashtable GetHelpInfo(string updatetime)
		{
			// The cache is never read here. Every call fetches from the server and overwrites
			// HelpInfo.dzv.
			string filePath = System.IO.Path.Combine(U.Folders.CacheFolder, "HelpInfo.dzv");

			this.OnSendMessage(StringResource.GetString("도움창 환경 설정을 업데이트 중입니다."));
			DataTable table = null;
			try
			{
				table = BrowserDataHelper.UserHelpInfo();
			}
			catch (Exception ex)
			{
				this.OnSendMessage(StringResource.GetString("서버로 부터 도움창 환경 정보를 가져오지 못하였습니다."));
				throw ex;
			}
			return SaveHelpInfo(filePath, updatetime, table);
		}

		private Hashtable SaveHelpInfo(string filePath, string updatetime, DataTable table)
		{
			try
			{
				Hashtable items = new Hashtable();
				foreach (DataRow row in table.Rows)
				{
					// The column check gives the same answer for every row. Without both Y and I,
					// each entry is a three-string array; with both, it is a five-string array. A
					// duplicate C value makes Add throw, and the whole result becomes null.
					if (!table.Columns.Contains("Y") || !table.Columns.Contains("I"))
						items.Add(row["C"].ToString(), new string[] { row["H"].ToString(), row["E"].ToString(), row["R"].ToString() });
					else
						items.Add(row["C"].ToString(), new string[] { row["H"].ToString(), row["E"].ToString(), row["R"].ToString(), row["Y"].ToString(), row["I"].ToString() });
				}
				// 캐쉬 파일을 쓰지 못해도 서버에서 받은 데이터는 돌려준다.
				try
				{
					Hashtable hash = new Hashtable();
					hash.Add("LASTTIME", updatetime);
					hash.Add("USERDATA", items);
					FileManager.Write(hash, filePath);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.ToString());
				}
				return items;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}

		private Hashtable ReadHelpInfo(string filePath, string updatetime)
		{
			try
			{
				Hashtable items = (Hashtable)FileManager.Read(filePath);
				if (items["LASTTIME"].ToString() == updatetime)
					return (Hashtable)items["USERDATA"];
				else
					return null;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// There is no inner try around the write here, so a failed cache write also returns null.
		/// </summary>
		private Hashtable SaveUIAssemblyInfo(string filepath, string updatetime, DataTable table)
		{
			try
			{
				Hashtable htHelpInfo = new Hashtable();
				foreach (DataRow row in table.Rows)
					htHelpInfo.Add(row["A"].ToString(), new string[] { row["T"].ToString(), row["O"].ToString() });

				Hashtable hash = new Hashtable();
				hash.Add("LASTTIME", updatetime);
				hash.Add("USERDATA", htHelpInfo);
				FileManager.Write(hash, filepath);
				return htHelpInfo;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}

		private Hashtable ReadUIAssemblyInfo(string filepath, string updatetime)
		{
			try
			{
				Hashtable htHelpInfo = (Hashtable)FileManager.Read(filepath);
				// The == operator on strings compares values, so only an exact time match returns
				// the payload.
				if (htHelpInfo["LASTTIME"].ToString() == updatetime)
					return (Hashtable)htHelpInfo["USERDATA"];
				else
					return null;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}

		private void OnSendMessage(string msg)
		{
			// When nothing is subscribed, the message is dropped.
			if (this.SendMessage != null)
				this.SendMessage(msg, null);
		}

		/// <summary>
		/// Shared by the Get methods. It returns the payload untyped for the caller to cast, or
		/// null when the file is stale or unreadable, which makes the caller fetch again.
		/// </summary>
		private object FileRead(string filePath, string updateTime)
		{
			try
			{
				Hashtable hash = (Hashtable)FileManager.Read(filePath);
				if (hash["LASTTIME"].ToString() == updateTime)
					return hash["USERDATA"];
				return null;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return null;
			}
		}
		#endregion
	}
}

/*
 * Keeps each company's and user's list of recently opened menus in a shared static list, newest
 * first, and mirrors it to an XML file. SetFilePath must run first: it clears the list, builds the
 * file path from the login info and loads saved entries through LoadXml. Read and Contains use the
 * same list. Add moves or inserts an item at the front, caps the list at 20 and rewrites the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Melralia.Browser;
using Melralia.Common.BpControls;

namespace Melralia.Browser.Controls.RecentMenu
{
	internal class RecentMenuManager
	{
		static string FilePath = string.Empty;
		static List<RecentMenuItem> Instance;


		#region public --> static internal SetFilePath()
		static internal void SetFilePath()
		{
			if (Instance != null) Instance.Clear();
			
            // With company code A1 and user u7 the name becomes A1_u7_RecentMenu.xml, so each
            // login keeps its own file.
            string filename = String.Format("{0}_{1}_{2}", Common.Forms.Global.MainFrame.LoginInfo.CompanyCode,
                                             Common.Forms.Global.MainFrame.LoginInfo.UserID, "RecentMenu.xml");
			
            FilePath = Path.Combine(U.Folders.RecentMenuFolder, filename);

			string dir = Path.GetDirectoryName(FilePath);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

			// LoadXml appends to the list instead of replacing it, so the Clear above keeps a
			// previous login's entries out.
			LoadXml();
		}

		static List<RecentMenuItem> LoadXml()
		{
			if (Instance == null) Instance = new List<RecentMenuItem>();
			// A missing file yields an empty list, not an error.
			if (!File.Exists(FilePath)) return Instance;

			// 파일에서 리스트 읽기
			#region 파일에서 리스트 읽기
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(FilePath);

			XmlNodeList nodes = doc.GetElementsByTagName("RecentMenu");
			
			string menuId, menuName, date;
			XmlNode node;

			foreach(XmlNode n in nodes)
			{
				menuId = string.Empty;
				menuName = string.Empty;
				date = string.Empty;

				node = n.SelectSingleNode("PageID");
				// A RecentMenu element that lacks PageID, PageName or LastDate is skipped
				// entirely.
				if (node == null) continue;
				menuId = node.InnerText;

				node = n.SelectSingleNode("PageName");
				if (node == null) continue;
				menuName = node.InnerText;

				node = n.SelectSingleNode("LastDate");
				if (node == null) continue;
				date = node.InnerText;
				
				Instance.Add(new RecentMenuItem(menuId, menuName, date));
			}
			#endregion
			
			return Instance;
		}
		#endregion

		#region public --> static internal List<RecentMenuItem> Read()
		static internal List<RecentMenuItem> Read()
		{
			if (Instance == null) Instance = new List<RecentMenuItem>();

			return Instance;
		}
		#endregion

		#region public --> static bool Contains(string id) 최근메뉴 리스트에 있는지 확인

		static internal bool Contains(string id)
		{
			foreach (RecentMenuItem item in Instance)
			{
				// Matching is exact, case-sensitive string equality on MenuID.
				if (item.MenuID.Equals(id))
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region public --> static internal void Add(RecentMenuItem item) 최근메뉴 리스트에 메뉴 추가 
		static internal void Add(RecentMenuItem item)
		{
			try
			{
				
				if (Instance == null) Instance = new List<RecentMenuItem>();
				
				bool isExist = false;

				foreach (RecentMenuItem oItem in Instance)
				{
					if (oItem.MenuID.Equals(item.MenuID))
					{
						// The loop breaks right after changing the list, so the enumerator never
						// moves on over the modified list; the new item takes index 0.
						Instance.Remove(oItem);
						Instance.Insert(0, item);
						isExist = true;
						break;
					}
				}

				if (!isExist)
				{
					// At 20 items the last, oldest entry is dropped before inserting, so the count
					// goes 20 to 19 to 20.
					if (Instance.Count >= 20)
						Instance.RemoveAt(Instance.Count - 1);
					
					Instance.Insert(0, item);

				}
				
				#region 리스트 파일에 쓰기
				// The whole file is rebuilt from the list on every Add, so the saved order follows
				// the in-memory order.
				XmlDocument doc = new XmlDocument();

				//xml파일에 쓰기
				doc.AppendChild(doc.CreateXmlDeclaration("1.0", "", "yes"));
				XmlNode root = doc.CreateElement("", "DocumentElement", "");

				foreach (RecentMenuItem oItem in Instance)
				{
					XmlElement elem = doc.CreateElement("RecentMenu");

					XmlNode node;
					node = doc.CreateNode(XmlNodeType.Element, "PageID", "");
					node.InnerText = oItem.MenuID;
					elem.AppendChild(node);
					node = doc.CreateNode(XmlNodeType.Element, "PageName", "");
					node.InnerText = oItem.MenuName;
					elem.AppendChild(node);
					node = doc.CreateNode(XmlNodeType.Element, "LastDate", "");
					node.InnerText = oItem.LastDate;
					elem.AppendChild(node);

					root.AppendChild(elem);
					doc.AppendChild(root);
				}
				doc.Save(FilePath);
				#endregion
			}
			catch(Exception ex)
			{
				// A failure while writing is only traced, and the in-memory change stays in place
				// but unsaved.
				Trace.WriteLine(ex.ToString());
			}
		}
		#endregion
	}
}

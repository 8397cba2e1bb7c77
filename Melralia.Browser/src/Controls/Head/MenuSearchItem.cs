/*
 * Holds a page's code, display name and optional chain of ancestor menu names, and builds the
 * joined path text each time FullPageName is read rather than storing it.
 */
namespace Melralia.Browser.Controls.Head {
	internal class MenuSearchItem {
		private string pageCode;
		private string pageName;
		/// <summary>
		/// Left null by the two-argument constructor; FullPageName treats null like an empty chain.
		/// </summary>
		private string[] history;

		/// <summary>
		/// 페이지의 코드를 가져오거나 설정합니다.
		/// </summary>
		public string PageCode {
			get { return this.pageCode; }
			set { this.pageCode = value; }
		}

		/// <summary>
		/// 페이지의 이름을 가져오거나 설정합니다.
		/// </summary>
		public string PageName {
			get { return this.pageName; }
			set { this.pageName = value; }
		}

		/// <summary>
		/// 해당 페이지까지의 계층 구조를 가져오거나 설정합니다.
		/// </summary>
		public string[] History {
			get { return this.history; }
			set { this.history = value; }
		}

		/// <summary>
		/// MenuSearchItem 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="pageCode">페이지 코드</param>
		/// <param name="pageName">페이지 명</param>
		public MenuSearchItem(string pageCode, string pageName) {
			this.PageCode = pageCode;
			this.PageName = pageName;
		}
		/// <summary>
		/// MenuSearchItem 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="pageCode">페이지 코드</param>
		/// <param name="pageName">페이지 명</param>
		/// <param name="history">페이지까지의 계층</param>
		public MenuSearchItem(string pageCode, string pageName, string[] history) {
			this.PageCode = pageCode;
			this.PageName = pageName;
			this.History = history;
		}

		/// <summary>
		/// 해당 페이지의 계층 구조부터 시작해 자신을 포함하려
		/// 그 이름을 "&gt;"로 연결한 문자열을 가져옵니다.
		/// </summary>
		public string FullPageName {
			get {
				string rtnPageName = string.Empty;

				// A null or empty History yields just PageName.
				if (this.History != null) {
					for (int i = 0; i < this.History.Length; i++) {
						// Names are added in array order, each followed by " > ", so History
						// {"A","B"} with PageName "C" gives "A > B > C".
						rtnPageName += string.Format("{0} > ", this.History[i]);
					}
				}

				// A null PageName appends nothing, so a null name with no History returns an empty
				// string.
				rtnPageName += this.PageName;

				return rtnPageName;
			}
		}
	}
}

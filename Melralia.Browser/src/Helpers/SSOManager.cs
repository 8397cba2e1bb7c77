/*
 * Holds single sign-on values and a start page, and opens that page in the main window. PageCall
 * navigates the side bar to the stored page. When parameters exist and the page code starts with
 * "P_", it also hands the page and parameters to the caller's delegate. PageCallAdd does the same
 * for a later request string, after first replacing the stored page and parameters from it and
 * checking that any embedded company and user match the current login. The credential fields are
 * only stored and exposed through properties.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using Melralia.Browser.Controls;
using Melralia.BravoVex.Erpu.Security;

namespace Melralia.Browser.Helpers
{
	class SSOManager
	{
		private string _sso_companyCode;
		private string _sso_userID;
		private string _sso_groupID;
		private string _sso_password;
		private string _sso_page;
		private string[] _sso_parameters;

		private bool _useSSO;

		public SSOManager(string companyCode, string groupID, string userID, string password, string page, string parameters, bool useSSO)
		{
			this._sso_companyCode = companyCode;
			this._sso_groupID = groupID;
			this._sso_userID = userID;
			this._sso_password = password;
			this._sso_page = page;

			// A comma list becomes the parameter array, so "a,b" gives {"a","b"}; null or empty
			// leaves the array null, which makes PageCall skip the delegate.
			if (parameters != null && parameters != string.Empty)
			{
				this._sso_parameters = parameters.Split(new char[] { ',' });
			}

			this._useSSO = useSSO;
		}

		public void PageCall(UMain uMain, BoolDelegate dele)
		{
			if (_sso_page != null && _sso_page != "")
			{
				// The side bar may not exist yet; navigation is then skipped, but the delegate can
				// still run.
				if (uMain.SideBar != null)
					uMain.SideBar.PageDirectGo(_sso_page);

				if (_sso_parameters != null && _sso_parameters.Length > 0)
				{
					if (_sso_page.StartsWith("P_"))
					{
						dele(_sso_page, _sso_parameters);
					}
				}
			}
		}

		/// <summary>
		/// The request format is page~!tail, where a page of "NO" clears the stored page. The tail
		/// can carry a [COM:...ID:...] user tag, a [P:...] parameter tag or plain comma-separated
		/// parameters.
		/// </summary>
		public void PageCallAdd(UMain uMain, string page, BoolDelegate dele)
		{
			if (!string.IsNullOrEmpty(page))
			{
				string[] pages = page.Split(new string[] { "~!" }, StringSplitOptions.RemoveEmptyEntries);
				if (pages[0] == "NO")
					_sso_page = string.Empty;
				else
					_sso_page = pages[0];

				if (pages.Length > 1)
				{
					// The lazy groups stop at the first "ID:" and the first "]", so
					// "[COM:01ID:u1]" yields company "01" and id "u1".
					Match m = Regex.Match(pages[1], "\\[COM:(?<COMPANY>.*?)ID:(?<ID>.*?)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
					// 사용자 태그([COM:..ID:..])는 파라미터가 아니다. 나머지(예: 그룹키)만 파라미터로 쓴다.
					string paramText = m.Success ? pages[1].Remove(m.Index, m.Length) : pages[1];

					if (m.Success)
					{
						string company = m.Groups["COMPANY"].Value;
						string id = m.Groups["ID"].Value;

						// If the company or user differs, the user is asked whether to exit.
						// Either answer returns without navigating, with the stored page already
						// replaced.
						if (company != Common.Forms.Global.MainFrame.LoginInfo.CompanyCode
							|| id != Common.Forms.Global.MainFrame.LoginInfo.UserID)
						{
							if (DevExpress.XtraEditors.XtraMessageBox.Show("다른사용자가 로그인중입니다. 프로그램을 종료 하시겠습니까?", ":: ERP i U ::"
								, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
								== System.Windows.Forms.DialogResult.Yes)
							{
								System.Windows.Forms.Application.Exit();
							}

							return;
						}
					}

					// An explicit [P:...] tag, searched for in the whole tail, takes precedence
					// over the leftover text; "[P:x,y]" gives {"x","y"}.
					m = Regex.Match(pages[1], "\\[P:(?<PARAMS>.*?)\\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

					if (m.Success)
					{
						string paramStr = m.Groups["PARAMS"].Value;
						if (paramStr.IndexOf(',') == -1)
						{
							_sso_parameters = new string[1];
							_sso_parameters[0] = paramStr;
						}
						else
						{
							string[] parammeter = paramStr.Split(',');
							_sso_parameters = new string[parammeter.Length];
							for (int i = 0; i < parammeter.Length; i++)
							{
								_sso_parameters[i] = parammeter[i];
							}
						}
					}
					else if (paramText.Length == 0)
					{
						// With no tag and nothing left after the user tag is removed, the
						// parameters are cleared, so the delegate is not called.
						_sso_parameters = null;
					}
					else if (paramText.IndexOf(',') == -1)
					{
						_sso_parameters = new string[1];
						_sso_parameters[0] = paramText;
					}
					else
					{
						// Leftover text is split on commas as it stands:
						// "P_ABC~![COM:01ID:u1]G1,G2" ends with parameters {"G1","G2"}.
						string[] parammeter = paramText.Split(',');
						_sso_parameters = new string[parammeter.Length];
						for (int i = 0; i < parammeter.Length; i++)
						{
							_sso_parameters[i] = parammeter[i];
						}
					}
				}

				if (uMain.SideBar != null)
					uMain.SideBar.PageDirectGo(_sso_page);

				// Pending UI messages are pumped so the side bar navigation can proceed. The UI
				// thread then waits one second before the delegate runs and one more second after
				// it.
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(1000);

				if (_sso_parameters != null && _sso_parameters.Length > 0)
				{
					if (_sso_page.StartsWith("P_"))
					{
						dele(_sso_page, _sso_parameters);
						Thread.Sleep(1000);
					}
				}
			}
		}

		public string CompanyCode
		{
			get { return _sso_companyCode; }
		}

		public string GroupID
		{
			get { return _sso_groupID; }
			set { _sso_groupID = value; }
		}

		public string UserID
		{
			get { return _sso_userID; }
		}

		public string Password
		{
			get { return _sso_password; }
			set { _sso_password = value; }
		}

		public bool UseSSO
		{
			get { return _useSSO; }
		}
	}
}

using System;
using System.Windows.Forms;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메인 화면의 탭에 열리는 ERP 페이지의 바탕. 내용은 mDataArea 에 둔다. 처음 보일 때 InitLoad, InitPaint 를 부른다.
	/// 도구 모음 단추는 ToolBar*ButtonEnabled 와 권한(IGrant 가 주는 조회/추가/저장/삭제/인쇄)이 모두 허락할 때 켜진다.
	/// </summary>
	public class PageBase : UserControl, IClient, IToolBarEventHandler, IApplyLang
	{
		protected Panel mDataArea;
		private IMainFrame _mainFrame;
		private IGrant _grant;
		private bool _loaded;

		public PageBase()
		{
			mDataArea = new Panel();
			mDataArea.Name = "mDataArea";
			mDataArea.Dock = DockStyle.Fill;
			this.Controls.Add(mDataArea);

			ToolBarSearchButtonEnabled = true;
			ToolBarAddButtonEnabled = true;
			ToolBarSaveButtonEnabled = true;
			ToolBarDeleteButtonEnabled = true;
			ToolBarPrintButtonEnabled = true;
			VisibleCaption = true;
		}

		#region 페이지 정보
		public string PageID { get; private set; }
		public string PageName { get; private set; }
		public string CurrentGrantMenu { get; set; }
		public string Menu_LevelString { get; set; }
		public string Menu_GroupObject { get; set; }
		public string Menu_HelpMenu { get; set; }
		public string Object_LevelString { get; set; }
		public string Object_Module { get; set; }
		public bool VisibleCaption { get; set; }

		protected IMainFrame MainFrame
		{
			get { return _mainFrame ?? Global.MainFrame; }
		}

		protected IGrant Grant
		{
			get { return _grant; }
		}
		#endregion

		#region 도구 모음
		// 페이지가 켠 단추라도 권한이 허락해야 켜진다 (탭의 도구 모음도, 떠 있는 창의 도구 모음도 이 값을 읽는다)
		private bool _search, _add, _save, _delete, _print;
		public bool ToolBarSearchButtonEnabled { get { return _search && Allowed("CanSearch"); } set { _search = value; } }
		public bool ToolBarAddButtonEnabled { get { return _add && Allowed("CanAdd"); } set { _add = value; } }
		public bool ToolBarSaveButtonEnabled { get { return _save && Allowed("CanSave"); } set { _save = value; } }
		public bool ToolBarDeleteButtonEnabled { get { return _delete && Allowed("CanDelete"); } set { _delete = value; } }
		public bool ToolBarPrintButtonEnabled { get { return _print && Allowed("CanPrint"); } set { _print = value; } }

		public virtual void OnToolBarSearchButtonClicked(object sender, EventArgs e) { }
		public virtual void OnToolBarAddButtonClicked(object sender, EventArgs e) { }
		public virtual void OnToolBarDeleteButtonClicked(object sender, EventArgs e) { }
		public virtual void OnToolBarSaveButtonClicked(object sender, EventArgs e) { }
		public virtual void OnToolBarPrintButtonClicked(object sender, EventArgs e) { }

		public virtual bool OnToolBarExitButtonClicked(object sender, EventArgs e)
		{
			return true;
		}

		public void SetToolBarButtonState()
		{
			if (MainFrame == null) return;
			MainFrame.SetToolBarButtonState("SEARCH", ToolBarSearchButtonEnabled && Allowed("CanSearch"));
			MainFrame.SetToolBarButtonState("ADD", ToolBarAddButtonEnabled && Allowed("CanAdd"));
			MainFrame.SetToolBarButtonState("SAVE", ToolBarSaveButtonEnabled && Allowed("CanSave"));
			MainFrame.SetToolBarButtonState("DEL", ToolBarDeleteButtonEnabled && Allowed("CanDelete"));
			MainFrame.SetToolBarButtonState("PRINT", ToolBarPrintButtonEnabled && Allowed("CanPrint"));
		}

		/// <summary>
		/// 권한 개체에 그 이름의 bool 속성이 있으면 그 값, 없으면 허락
		/// </summary>
		private bool Allowed(string name)
		{
			System.Reflection.PropertyInfo property = _grant == null ? null : _grant.GetType().GetProperty(name, typeof(bool));
			return property == null || (bool)property.GetValue(_grant, null);
		}
		#endregion

		#region IClient
		public void SetArgs(string pageID)
		{
			PageID = pageID;
		}

		public void SetGrant(IGrant grant)
		{
			_grant = grant;
		}

		public void SetMainFrameInterface(IMainFrame mainFrame, string pageID, string pageName)
		{
			_mainFrame = mainFrame;
			PageID = pageID;
			PageName = pageName;
		}

		public PageEventHandler GetPageEventHandler()
		{
			return new PageEventHandler(OnPageEvent);
		}

		/// <summary>
		/// 다른 페이지가 이 페이지를 불렀을 때 (PageEventArgs.Args 는 넘긴 값)
		/// </summary>
		protected virtual void OnPageEvent(object sender, PageEventArgs e) { }
		#endregion

		#region 다른 페이지에서 부를 때
		/// <summary>
		/// 다른 페이지가 이 페이지를 새로 열었을 때
		/// </summary>
		public virtual void CallOtherOpen() { }

		/// <summary>
		/// 이미 열린 이 페이지를 다른 페이지가 불렀을 때
		/// </summary>
		public virtual void OnCallExistingPageMethod(PageCallArgs args) { }

		/// <summary>
		/// 닫기 전에 그리드 배치를 저장한다.
		/// </summary>
		public virtual void SaveGridState() { }
		#endregion

		#region 시작
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (_loaded || DesignMode) return;
			_loaded = true;
			try
			{
				InitLoad();
				InitPaint();
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		protected virtual void InitLoad() { }

		protected virtual void InitPaint() { }

		protected virtual void OnApplyLang() { }

		void IApplyLang.ApplyLang()
		{
			OnApplyLang();
		}

		protected void MsgEnd(Exception ex)
		{
			if (MainFrame != null) MainFrame.MsgEnd(ex);
			else MessageBox.Show(ex.ToString());
		}
		#endregion
	}
}

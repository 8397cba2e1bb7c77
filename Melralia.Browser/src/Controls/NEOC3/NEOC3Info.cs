/*
 * Describes one NEOC3 menu entry (id, name, URL, access group, screen type and its own child
 * entries), and keeps a static registry of entries keyed by menu id that is shared by every
 * instance. SelectRoleC3 reads the user's roles from the database and shows a dialog. It then
 * writes the chosen role, date, department and corporation into the shared Global.C3Info map, and
 * reports whether the role actually changed. GetC3Menu finds the tab that is already open for
 * NEOC3 in the main browser's tab control.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Common.Forms;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Browser.Forms;
using Melralia.Browser.Resources;

namespace Melralia.Browser.Controls.NEOC3
{
    /// <summary>
    /// NeoC3 2단계 메뉴 정보 모음
    /// </summary>
    class NEOC3Info
    {
        private string _menuId;
        private string _menuName;
        private string _url;
        private string _acs_rgt_grp;
        private MenuTypes _menuType;
        /// <summary>
        /// Child entries. The list is created once in the parameterless constructor and only
        /// exposed through a getter, so callers add to it in place.
        /// </summary>
        private List<NEOC3Info> _menus;
        /// <summary>
        /// Registry shared by all instances. It is created in the static constructor before any use
        /// and is filled through AddMenuList.
        /// </summary>
        private static Dictionary<string, NEOC3Info> _menuList;

        /// <summary>
        /// NEOC3Info 클래스 생성자
        /// </summary>
        public NEOC3Info()
        {
            this._menuId = string.Empty;
            this._menuName = string.Empty;
            this._url = string.Empty;
            this._acs_rgt_grp = string.Empty;
            // New entries default to the Web screen type until MenuType is set.
            this._menuType = MenuTypes.Web;
            this._menus = new List<NEOC3Info>();
        }
        /// <summary>
        /// NEOC3Info 정적 생성자
        /// </summary>
        static NEOC3Info()
        {
            _menuList = new Dictionary<string, NEOC3Info>();
        }

        /// <summary>
        /// NEOC3Info 클래스 생성자
        /// </summary>
        /// <param name="menuId">메뉴 아이디</param>
        /// <param name="menuName">메뉴명</param>
        /// <param name="url">URL</param>
        /// <param name="acs_rgt_grp">Access Group</param>
        public NEOC3Info(string menuId, string menuName, string url, string acs_rgt_grp)
            :this()
        {
            // The chained call to this() has already run, so the child list exists before these
            // fields are assigned.
            _menuId = menuId;
            _menuName = menuName;
            _url = url;
            _acs_rgt_grp = acs_rgt_grp;
        }

        /// <summary>
        /// 메뉴아이디
        /// </summary>
        public string MenuID
        {
            get { return this._menuId; }
            set { this._menuId = value; }
        }

        /// <summary>
        /// 메뉴명
        /// </summary>
        public string MenuName
        {
            get { return this._menuName; }
            set { this._menuName = value; }
        }

        /// <summary>
        /// URL
        /// </summary>
        public string URL
        {
            get { return this._url; }
            set { this._url = value; }
        }

        /// <summary>
        /// Access Group
        /// </summary>
        public string ACS_RGT_GRP
        {
            get { return this._acs_rgt_grp; }
            set { this._acs_rgt_grp = value; }
        }

        /// <summary>
        /// 화면의 종류
        /// </summary>
        public MenuTypes MenuType
        {
            get { return this._menuType; }
            set { this._menuType = value; }
        }

        /// <summary>
        /// 2단계 메뉴 리스트
        /// </summary>
        public List<NEOC3Info> MenuItems
        {
            get { return this._menus; }
        }

        public static void AddMenuList(string menuId, NEOC3Info info)
        {
            if (_menuList == null) _menuList = new Dictionary<string, NEOC3Info>();

            // Indexer assignment replaces an entry that has the same id instead of throwing, so
            // the last registration for an id wins.
            _menuList[menuId] = info;
        }

        /// <summary>
        /// 2단계 메뉴 리스트
        /// </summary>
        public static Dictionary<string, NEOC3Info> PageList
        {
            // Returns the live dictionary, so changes made by callers alter the registry itself.
            get { return _menuList; }
        }

        /// <summary>
        /// NEOC3 2단계 역할 선택 다이얼롱 표시
        /// </summary>
        /// <param name="font">사용할 폰트</param>
        /// <returns>성공여부</returns>
        public bool SelectRoleC3(Font font)
        {
            try
            {
                // The SYSTEM account, in any letter case, skips the database query and the dialog
                // and always counts as a successful selection.
                if (Global.MainFrame.LoginInfo.UserID.ToUpper() == "SYSTEM")
                {
                    Global.C3Info["C3ROLE"] = "SYSTEM";
                    return true;
                }

                DataTable table = DataHelperManager.GetDataTable("UP_NEOC3_ROLE_SELECT", new object[] { Global.MainFrame.LoginInfo.CompanyCode,
                                                                Global.MainFrame.LoginInfo.EmployeeNo });

                C3RoleSelectDialog dataf = new C3RoleSelectDialog(table);
                if (dataf.ShowDialog(Global.MainFrame as IWin32Window) == DialogResult.OK)
                {
                    // The previous role is read before it is overwritten, because the return value
                    // compares the old and new roles.
                    string control_role = Global.C3Info.ContainsKey("C3ROLE") ? Global.C3Info["C3ROLE"] : string.Empty;
                    string new_role = dataf.RoleCode;

                    // These four values are stored whenever the dialog returns OK, even when the
                    // method then returns false.
                    Global.C3Info["C3ROLE"] = new_role;
                    Global.C3Info["FYQ_DATE"] = dataf.FyqDate;
                    Global.C3Info["DEPTCODE"] = dataf.DeptCode;
                    Global.C3Info["CORP_CODE"] = dataf.CORPCode;
                    // The method succeeds only for a non-empty role that differs from the old one.
                    // For example, old "A" and new "A" give false, while old "A" and new "B" give
                    // true.
                    if (new_role == string.Empty) return false;
                    else if (control_role == new_role) return false;
                    return true;
                }
                // On cancel, Global.C3Info is left untouched.
                return false;
            }
            catch (Exception ex)
            {
                // Database errors point the user to access rights, and any other error points to
                // the NEOC3 installation. In both cases the selection fails.
                if(ex is DbException)
                    MsgHandler.ShowMessage(StringResource.GetString("NEOC3 데이타터베이스에 접근할 수 있는 권한이 있는지 확인하세요."), font);
                else
                    MsgHandler.ShowMessage(StringResource.GetString("NEOC3가 설치되어 있는지 확인하세요"), font);
                
                Debug.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// NEOC3 단계 메뉴 반환
        /// </summary>
        public UTabPage GetC3Menu()
        {
            // Returns the first tab whose PageType is NEOC3Page, or null if none is open. The cast
            // throws if a tab is not a UTabPage.
            int cnt = Helpers.MainBrowser.Manager.UMain.TabControl.TabPages.Count;
            for (int i = 0; i < cnt; i++)
            {
                UTabPage page = (UTabPage)(Helpers.MainBrowser.Manager.UMain.TabControl.TabPages[i]);
                if (page.PageType == PageTypes.NEOC3Page) return page;
            }
            return null;
        }
    }
}

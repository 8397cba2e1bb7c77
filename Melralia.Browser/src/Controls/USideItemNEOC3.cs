/*
 * Builds a navigation tree inside a padded panel from the menu rows returned by the
 * UP_NEOC3_MENU_SELECT data call, and raises MenuDoubleClick when a leaf item is double-clicked.
 * CreateNEOC3Menu, or ChangeNEOC3Menu which clears the tree first, picks the path: the SYSTEM
 * login goes to CreateNEOC3AdminMenu, and other users get up to three groups selected by
 * MENU_DSP_LOC_CODE. In each group the depth-1 rows hang under a made-up group node, and
 * CreateChildMenu recurses over rows whose PRT_MENU_CODE names the current item. Every item is
 * also registered as a NEOC3Info under its menu code, and child infos are attached to their
 * parent's MenuItems.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.BpControls;
using Melralia.Common.Util;
using System.Xml.XPath;
using System.Xml.Schema;
using Melralia.Browser.Controls.NEOC3;
using IO = System.IO;
using Melralia.Windows.Print;

namespace Melralia.Browser.Controls
{
    /// <summary>
    /// Panel that hosts a single tree; the tree's contents come only from the menu-building methods
    /// below, never from the constructor.
    /// </summary>
    internal class USideItemNEOC3 : Panel
    {
        /// <summary>
        /// Raised with the selected UTreeNode as sender, and only for nodes marked MenuTypes.NEOC3,
        /// so subscribers can read the node's menu code from it.
        /// </summary>
        public event EventHandler MenuDoubleClick;
        UTreeView _tree = new UTreeView();

        /// <summary>
        /// The tree is added to the panel before the double-click handler is wired, so the handler
        /// exists from the first user interaction.
        /// </summary>
        public USideItemNEOC3()
        {
            InitializeControl();
            _tree.DoubleClick += new EventHandler(OnTreeDoubleClick);
        }

        /// <summary>
        /// Double-clicks on group or folder nodes (MenuTypes.Menu) and clicks with no selection
        /// fall through without raising anything.
        /// </summary>
        private void OnTreeDoubleClick(object sender, EventArgs e)
        {
            UTreeView utree = sender as UTreeView;
            if (utree == null)
                return;
            UTreeNode unode = utree.SelectedNode as UTreeNode;
            
            if (unode != null && unode.MenuType == MenuTypes.NEOC3)
            {
                System.IO.StreamReader sr = null;

                string query = null;

                try
                {
                    // Exceptions thrown by subscribers are caught here and shown through
                    // MsgHandler.ShowError, so a failing handler does not escape the tree's event.
                    if (MenuDoubleClick != null)
                        MenuDoubleClick(unode, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    MsgHandler.ShowError(ex);
                }
                finally
                {
                    if (sr != null)
                        sr.Close();
                }
            }
        }

        /// <summary>
        /// Layout is suspended while styling and adding the tree so the panel lays out once; the
        /// 5-pixel padding leaves a band of the panel's back color around the filled tree.
        /// </summary>
        private void InitializeControl()
        {
            this.SuspendLayout();           
            this.BackColor = Color.FromArgb(240, 243, 246);
            this.Margin = new Padding(0);
            this.Padding = new Padding(5);

            _tree.Dock = DockStyle.Fill;

            this.Controls.Add(_tree);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Appends nodes to the existing tree, so a second call without clearing duplicates every
        /// group; ChangeNEOC3Menu is the path that clears first.
        /// </summary>
        public void CreateNEOC3Menu()
        {
            // ToUpper makes the check case-insensitive, so "system" and "System" also take the
            // admin path and skip the per-user lookup entirely.
            if (Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID.ToUpper() == "SYSTEM")
            {
                CreateNEOC3AdminMenu();
                return;
            }

            // The corporate code, role, date and department are read from Global.C3Info and passed
            // to the data call together with the employee number of the logged-in user.
            string CORP_CODE = Melralia.Common.Forms.Global.C3Info["CORP_CODE"];
            string ROLE_TYPE = Melralia.Common.Forms.Global.C3Info["C3ROLE"];
            string FYQ_DATE = Melralia.Common.Forms.Global.C3Info["FYQ_DATE"];
            string DEPT_CODE = Melralia.Common.Forms.Global.C3Info["DEPTCODE"];


            string UserCode = Melralia.Common.Forms.Global.MainFrame.LoginInfo.EmployeeNo;

            // The whole menu arrives as one flat table; the hierarchy is rebuilt below purely by
            // filtering it on MENU_DSP_LOC_CODE, MENU_DPTH and PRT_MENU_CODE.
            DataTable dt = DataHelperManager.GetDataTable("UP_NEOC3_MENU_SELECT", new object[] { CORP_CODE, FYQ_DATE, DEPT_CODE, ROLE_TYPE, UserCode });

            // A null table leaves the tree as it was, with no message to the user.
            if (dt == null)
                return;

            ///////////////////////////////////////////////////////////////////
            // 수행업무.
            ///////////////////////////////////////////////////////////////////
            DataRow[] rows = dt.Select("MENU_DSP_LOC_CODE = 'CD9999' AND MENU_DPTH='1'", "MENU_CODE ASC");
            // The group node is created only when the location code has at least one depth-1 row,
            // so an empty group never appears.
            if (rows.Length > 0)
            {
                // The group node has no NEOC3Info and is not registered, so it exists only in the
                // tree and is never raised by a double-click.
                UTreeNode root = new UTreeNode("수행업무리스트", "temp", "수행업무리스트");
                root.ImageIndex = 0;
                root.SelectedImageIndex = 1;
                root.MenuType = MenuTypes.Menu;
                this._tree.Nodes.Add(root);

                foreach (DataRow row in rows)
                {
                    string menuCode = GetRowData(row["MENU_CODE"]);
                    string menuName = GetRowData(row["MENU_NM"]);
                    string url = GetRowData(row["URL1"]);
                    string authority = GetRowData(row["ACS_RGT_GRP"]);

                    NEOC3Info info = new NEOC3Info(menuCode, menuName, url, authority);
                    UTreeNode node = new UTreeNode(menuName, menuCode, menuName);


                    root.Nodes.Add(node);
                    // Top-level items are registered but, having no parent info, are not added to
                    // any MenuItems list.
                    NEOC3Info.AddMenuList(menuCode, info);


                    // Children are matched on both the same location code and the parent's code.
                    // For example, if two CD9999 rows have PRT_MENU_CODE 'A100', item A100 becomes
                    // a folder and those two rows are passed on as its children.
                    DataRow[] childRows = dt.Select("MENU_DSP_LOC_CODE = 'CD9999' And PRT_MENU_CODE = '" + menuCode + "'", "MENU_CODE ASC");
                    // No child rows means a runnable leaf: images 2/3 and MenuTypes.NEOC3 on both
                    // the node and its info; otherwise a folder with images 0/1.
                    if (childRows.Length == 0)
                    {
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 3;
                        node.MenuType = MenuTypes.NEOC3;
                        info.MenuType = MenuTypes.NEOC3;
                    }
                    else
                    {
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 1;
                        node.MenuType = MenuTypes.Menu;
                        info.MenuType = MenuTypes.Menu;
                    }
                    // The location code is passed down so every deeper level is filtered to the
                    // same group.
                    CreateChildMenu(dt, menuCode, node, info, childRows, "CD9999");
                }
            }

            ///////////////////////////////////////////////////////////////////
            // 관리자.
            ///////////////////////////////////////////////////////////////////
            rows = dt.Select("MENU_DSP_LOC_CODE = 'CD3104' AND MENU_DPTH='1'", "MENU_CODE ASC");
            // Same construction as the CD9999 group, repeated for rows at location CD3104.
            if (rows.Length > 0)
            {
                UTreeNode root = new UTreeNode("관리자메뉴", "temp", "관리자메뉴");
                root.ImageIndex = 0;
                root.SelectedImageIndex = 1;
                root.MenuType = MenuTypes.Menu;
                this._tree.Nodes.Add(root);

                foreach (DataRow row in rows)
                {
                    string menuCode = GetRowData(row["MENU_CODE"]);
                    string menuName = GetRowData(row["MENU_NM"]);
                    string url = GetRowData(row["URL1"]);
                    string authority = GetRowData(row["ACS_RGT_GRP"]);

                    NEOC3Info info = new NEOC3Info(menuCode, menuName, url, authority);
                    UTreeNode node = new UTreeNode(menuName, menuCode, menuName);


                    root.Nodes.Add(node);
                    NEOC3Info.AddMenuList(menuCode, info);


                    DataRow[] childRows = dt.Select("MENU_DSP_LOC_CODE = 'CD3104' And PRT_MENU_CODE = '" + menuCode + "'", "MENU_CODE ASC");
                    if (childRows.Length == 0)
                    {
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 3;
                        node.MenuType = MenuTypes.NEOC3;
                        info.MenuType = MenuTypes.NEOC3;
                    }
                    else
                    {
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 1;
                        node.MenuType = MenuTypes.Menu;
                        info.MenuType = MenuTypes.Menu;
                    }
                    CreateChildMenu(dt, menuCode, node, info, childRows, "CD3104");
                }
            }

            ///////////////////////////////////////////////////////////////////
            // 사용자.
            ///////////////////////////////////////////////////////////////////
            rows = dt.Select("MENU_DSP_LOC_CODE = 'CD3102' AND MENU_DPTH='1'");
            // No sort order is given here, so this group's top-level items keep the table's row
            // order, unlike the other two groups, which sort by MENU_CODE.
            if (rows.Length > 0)
            {
                UTreeNode root = new UTreeNode("사용자메뉴", "temp", "사용자메뉴");
                root.ImageIndex = 0;
                root.SelectedImageIndex = 1;
                root.MenuType = MenuTypes.Menu;
                this._tree.Nodes.Add(root);

                foreach (DataRow row in rows)
                {
                    string menuCode = GetRowData(row["MENU_CODE"]);
                    string menuName = GetRowData(row["MENU_NM"]);
                    string url = GetRowData(row["URL1"]);
                    string authority = GetRowData(row["ACS_RGT_GRP"]);

                    NEOC3Info info = new NEOC3Info(menuCode, menuName, url, authority);
                    UTreeNode node = new UTreeNode(menuName, menuCode, menuName);


                    root.Nodes.Add(node);
                    NEOC3Info.AddMenuList(menuCode, info);

                    DataRow[] childRows = dt.Select("MENU_DSP_LOC_CODE = 'CD3102' And PRT_MENU_CODE = '" + menuCode + "'", "MENU_CODE ASC");
                    if (childRows.Length == 0)
                    {
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 3;
                        node.MenuType = MenuTypes.NEOC3;
                        info.MenuType = MenuTypes.NEOC3;
                    }
                    else
                    {
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 1;
                        node.MenuType = MenuTypes.Menu;
                        info.MenuType = MenuTypes.Menu;
                    }
                    CreateChildMenu(dt, menuCode, node, info, childRows, "CD3102");
                }
            }
        }

        /// <summary>
        /// Builds a single group from location CD3106 for the SYSTEM login.
        /// </summary>
        private void CreateNEOC3AdminMenu()
        {
            string CORP_CODE = "SYSADMIN";
            string FYQ_DATE = "SYSADMIN";
            string DEPT_CODE = "SYSADMIN";
            string C3ROLE = "SYSADMIN";


            // Every argument after the login's company code is the literal SYSADMIN, because all
            // four local variables hold that same value.
            DataTable dt = DataHelperManager.GetDataTable("UP_NEOC3_MENU_SELECT", new object[] { Melralia.Common.Forms.Global.MainFrame.LoginInfo.CompanyCode, FYQ_DATE, DEPT_CODE, CORP_CODE, C3ROLE });

            if (dt == null)
            {
                System.Diagnostics.Debug.WriteLine("UP_NEOC3_MENU_SELECT 호출후 Null");
                return;
            }

            ///////////////////////////////////////////////////////////////////
            // 관리자.
            ///////////////////////////////////////////////////////////////////
            DataRow[] rows = dt.Select("MENU_DSP_LOC_CODE = 'CD3106' AND MENU_DPTH='1'", "MENU_CODE ASC");
            // As in the per-user groups, the group node is added only when depth-1 rows exist.
            if (rows.Length > 0)
            {
                UTreeNode root = new UTreeNode("관리자메뉴", "temp", "관리자메뉴");
                root.ImageIndex = 0;
                root.SelectedImageIndex = 1;
                root.MenuType = MenuTypes.Menu;
                this._tree.Nodes.Add(root);

                foreach (DataRow row in rows)
                {
                    string menuCode = GetRowData(row["MENU_CODE"]);
                    string menuName = GetRowData(row["MENU_NM"]);
                    string url = GetRowData(row["URL1"]);
                    string authority = GetRowData(row["ACS_RGT_GRP"]);

                    NEOC3Info info = new NEOC3Info(menuCode, menuName, url, authority);
                    UTreeNode node = new UTreeNode(menuName, menuCode, menuName);


                    root.Nodes.Add(node);
                    NEOC3Info.AddMenuList(menuCode, info);


                    // Child lookup here filters on PRT_MENU_CODE alone, so children are taken from
                    // any display location, not only CD3106.
                    DataRow[] childRows = dt.Select("PRT_MENU_CODE = '" + menuCode + "'", "MENU_CODE ASC");
                    if (childRows.Length == 0)
                    {
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 3;
                        node.MenuType = MenuTypes.NEOC3;
                        info.MenuType = MenuTypes.NEOC3;
                    }
                    else
                    {
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 1;
                        node.MenuType = MenuTypes.Menu;
                        info.MenuType = MenuTypes.Menu;
                    }
                    // Uses the overload without a location code, which keeps the unfiltered parent
                    // matching at every depth.
                    CreateChildMenu(dt, menuCode, node, info, childRows);
                }
            }
        }

        /// <summary>
        /// Adds every given row directly under parentNode as a leaf, with no child lookup, so no
        /// folders are created from these rows.
        /// </summary>
        private void CreateNEOC3RootMenu(DataRow[] rows, UTreeNode parentNode)
        {
            foreach (DataRow row in rows)
            {
                string menuCode = GetRowData(row["MENU_CODE"]);
                string menuName = GetRowData(row["MENU_NM"]);
                string url = GetRowData(row["URL1"]);
                string authority = GetRowData(row["ACS_RGT_GRP"]);

                NEOC3Info info = new NEOC3Info(menuCode, menuName, url, authority);
                UTreeNode node = new UTreeNode(menuName, menuCode, menuName);
                
                
                parentNode.Nodes.Add(node);
                NEOC3Info.AddMenuList(menuCode, info);

                node.ImageIndex = 2;
                node.SelectedImageIndex = 3;
                node.MenuType = MenuTypes.NEOC3;
                info.MenuType = MenuTypes.NEOC3;
            }
        }

        /// <summary>
        /// Clears only the tree nodes before rebuilding; entries already registered through
        /// NEOC3Info.AddMenuList are not touched by this method.
        /// </summary>
        public void ChangeNEOC3Menu()
        {
            //멤버변수 초기화
            this._tree.Nodes.Clear();
            this.CreateNEOC3Menu();
        }

        /// <summary>
        /// Recursion ends when a level's filter returns no rows; each call adds the rows as nodes
        /// under parentNode and as infos under parentInfo.MenuItems.
        /// </summary>
        private void CreateChildMenu(DataTable dt, string parentID, UTreeNode parentNode, NEOC3Info parentInfo, DataRow[] childRows, string modeName)
        {
            foreach (DataRow row in childRows)
            {
                string menuCode = GetRowData(row["MENU_CODE"]);
                string menuName = GetRowData(row["MENU_NM"]);
                string url = GetRowData(row["URL1"]);
                string authority = GetRowData(row["ACS_RGT_GRP"]);

                NEOC3Info info = new NEOC3Info(menuCode, menuName, url, authority);
                UTreeNode node = new UTreeNode(menuName, menuCode, menuName);

                NEOC3Info.AddMenuList(menuCode, info);

                parentNode.Nodes.Add(node);
                // Attaching the child info to the parent info keeps the info hierarchy in step
                // with the tree nodes.
                parentInfo.MenuItems.Add(info);

                // The next level is selected with the same location code the caller passed, so
                // children from another group are not pulled in.
                DataRow[] leafRows = dt.Select("MENU_DSP_LOC_CODE = '" + modeName + "' And PRT_MENU_CODE = '" + menuCode + "'", "MENU_CODE ASC");

                if (leafRows.Length == 0)
                {
                    node.ImageIndex = 2;
                    node.SelectedImageIndex = 3;
                    node.MenuType = MenuTypes.NEOC3;
                    info.MenuType = MenuTypes.NEOC3;
                }
                else
                {
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 1;
                    node.MenuType = MenuTypes.Menu;
                    info.MenuType = MenuTypes.Menu;
                }
                // The recursive call receives the rows just found; for a leaf they are empty, so
                // the call returns at once.
                CreateChildMenu(dt, menuCode, node, info, leafRows, modeName);
            }
        }

        /// <summary>
        /// Same recursion as the overload above, except that each level matches children on
        /// PRT_MENU_CODE alone, across all display locations.
        /// </summary>
        private void CreateChildMenu(DataTable dt, string parentID, UTreeNode parentNode, NEOC3Info parentInfo, DataRow[] childRows)
        {
            foreach (DataRow row in childRows)
            {
                string menuCode = GetRowData(row["MENU_CODE"]);
                string menuName = GetRowData(row["MENU_NM"]);
                string url = GetRowData(row["URL1"]);
                string authority = GetRowData(row["ACS_RGT_GRP"]);

                NEOC3Info info = new NEOC3Info(menuCode, menuName, url, authority);
                UTreeNode node = new UTreeNode(menuName, menuCode, menuName);
                NEOC3Info.AddMenuList(menuCode, info);
                 parentNode.Nodes.Add(node);
                parentInfo.MenuItems.Add(info);

                // An unfiltered parent match: any row in the table naming this menu code as its
                // parent becomes a child.
                DataRow[] leafRows = dt.Select("PRT_MENU_CODE = '" + menuCode + "'", "MENU_CODE ASC");

                if (leafRows.Length == 0)
                {
                    node.ImageIndex = 2;
                    node.SelectedImageIndex = 3;
                    node.MenuType = MenuTypes.NEOC3;
                    info.MenuType = MenuTypes.NEOC3;
                }
                else
                {
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 1;
                    node.MenuType = MenuTypes.Menu;
                    info.MenuType = MenuTypes.Menu;
                }
                CreateChildMenu(dt, menuCode, node, info, leafRows);
            }
        }

        /// <summary>
        /// Turns a cell value into text so that missing values never reach the NEOC3Info or
        /// UTreeNode constructors as null.
        /// </summary>
        private string GetRowData(object obj)
        {
            // DBNull and null both become an empty string.
            if (obj == DBNull.Value || obj == null)
                return string.Empty;
            // Surrounding spaces are trimmed, so a padded "  A100 " becomes "A100" and still
            // matches the PRT_MENU_CODE filters built from it.
            return obj.ToString().Trim();
        }
    }
}

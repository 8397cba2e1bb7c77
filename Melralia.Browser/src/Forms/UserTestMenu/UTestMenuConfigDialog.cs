/*
 * Lets the user build a test menu tree. The list on the left shows the available pages, and the
 * user drags them into menu folders in the tree on the right. Folders can be added, renamed,
 * deleted and reordered, and the result is saved as XML. When the dialog is shown, the stored XML
 * is loaded into the typed DataSet, pages missing from the side bar's menu list are appended, and
 * then the list and the tree are built. List items already placed in the tree are painted orange
 * and cannot be dragged again. Both kinds of drag carry a TestMenuDragData wrapper, and OK
 * rebuilds the TREEMENU and MENU tables from the tree before writing the file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ConstantLibrary;
using System.Collections.Generic;

using Melralia.BravoVex.Erpu.Forms;
using Melralia.Browser.Resources;
using Melralia.Browser.Controls;
using Melralia.BravoVex.Controls;
using System.ComponentModel;

namespace Melralia.Browser.Forms.UserTestMenu {
    class UTestMenuConfigDialog : FormBase {

        /// <summary>
        /// NONE marks only the fixed root node, MENU a folder that can hold folders and pages, and
        /// PAGE a leaf that refers to a page ID.
        /// </summary>
        enum  TestMenuType{
            NONE,
            MENU,
            PAGE
        }

        /// <summary>
        /// Tree node that remembers its kind; MenuID stays null except for page nodes.
        /// </summary>
        class MenuTreeNode : TreeNode {

            TestMenuType _menuType;
            string _menuId;
            public MenuTreeNode(string text, TestMenuType menuType) : base(text) {
                _menuType = menuType;
                _menuId = null;
            }

            /// <summary>
            /// Chains to the first constructor with PAGE, so every node built with a page ID is a
            /// page leaf.
            /// </summary>
            public MenuTreeNode(string text, string menuId) : this(text, TestMenuType.PAGE) {
                _menuId = menuId;
            }

            #region public properties
            public TestMenuType MenuType {
                get { return _menuType; }
            }

            public string MenuID {
                get { return _menuId; }
            }
            #endregion

        }

        /// <summary>
        /// Wraps either a ListViewItem or a MenuTreeNode so that both drag sources share one data
        /// format, which DragOver and DragDrop look up by this type.
        /// </summary>
        class TestMenuDragData {

            object _item; //TreeNode,ListViewItem

            public TestMenuDragData(object item) {
                _item = item;
            }

            public object Item {
                get { return _item; }
            }


        }
        #region 필드
        private ListView listView;

        private ColumnHeader colName;

        private ColumnHeader colID;

        private TreeView treeView;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Typed DataSet holding MENULIST (available pages), TREEMENU (folders with ID, PARENTID
        /// and NAME) and MENU (pages placed under folders).
        /// </summary>
        private UserTestMenuSchema _userTestMenu;

        private ContextMenuStrip contextMenuStrip;

        private ToolStripMenuItem _cmsInsert;

        private ToolStripMenuItem _cmsModify;

        private ToolStripMenuItem _cmsDelete;

        private ImageList imageList;

        private UImageButton btnCancel;

        private UImageButton btnOK;

        private UImageButton btnUp;

        private UImageButton btnDown;
        #endregion



        /// <summary>
        /// Set on every mouse-up in the tree and used by the context menu actions, which clear it
        /// afterwards.
        /// </summary>
        private MenuTreeNode _selectNode;

        /// <summary>
        /// Fixed NONE-type root created in BuildTreeView; top-level folders hang directly under it
        /// and it is never removed.
        /// </summary>
        private MenuTreeNode _root;

        /// <summary>
        /// MENULISTRow의 리스트뷰아이템의 해시
        /// key : 페이지ID, value : ListViewItem
        /// </summary>
        private Dictionary<string, ListViewItem> _listViewItemhash; 

        /// <summary>
        /// 사용하는 리소스를 모두 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 컨트롤 초기화
        ///// <summary>
        ///// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        ///// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UTestMenuConfigDialog));
            this.listView = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.treeView = new System.Windows.Forms.TreeView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._cmsInsert = new System.Windows.Forms.ToolStripMenuItem();
            this._cmsModify = new System.Windows.Forms.ToolStripMenuItem();
            this._cmsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this._userTestMenu = new UserTestMenuSchema();
            this.btnCancel = new Melralia.Browser.Controls.UImageButton();
            this.btnOK = new Melralia.Browser.Controls.UImageButton();
            this.btnUp = new Melralia.Browser.Controls.UImageButton();
            this.btnDown = new Melralia.Browser.Controls.UImageButton();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._userTestMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colID});
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(12, 12);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(318, 336);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "페이지명";
            this.colName.Width = 50;
            // 
            // colID
            // 
            this.colID.Text = "페이지ID";
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.ContextMenuStrip = this.contextMenuStrip;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList;
            this.treeView.LabelEdit = true;
            this.treeView.Location = new System.Drawing.Point(336, 12);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(325, 336);
            this.treeView.TabIndex = 1;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._cmsInsert,
            this._cmsModify,
            this._cmsDelete});
            this.contextMenuStrip.Name = "_contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(99, 70);
            // 
            // _cmsInsert
            // 
            this._cmsInsert.Name = "_cmsInsert";
            this._cmsInsert.Size = new System.Drawing.Size(152, 22);
            this._cmsInsert.Text = "추가";
            // 
            // _cmsModify
            // 
            this._cmsModify.Name = "_cmsModify";
            this._cmsModify.Size = new System.Drawing.Size(152, 22);
            this._cmsModify.Text = "수정";
            // 
            // _cmsDelete
            // 
            this._cmsDelete.Name = "_cmsDelete";
            this._cmsDelete.Size = new System.Drawing.Size(152, 22);
            this._cmsDelete.Text = "삭제";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "MENU.bmp");
            this.imageList.Images.SetKeyName(1, "Page.bmp");
            // 
            // _userTestMenu
            // 
            this._userTestMenu.DataSetName = "UserTestMenu";
            this._userTestMenu.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(360, 361);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "취소";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(283, 361);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUp.Location = new System.Drawing.Point(664, 150);
            this.btnUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(40, 23);
            this.btnUp.TabIndex = 2;
            this.btnUp.Text = "▲";
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDown.Location = new System.Drawing.Point(664, 185);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(40, 23);
            this.btnDown.TabIndex = 3;
            this.btnDown.Text = "▼";
            // 
            // UTestMenuConfigDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(712, 396);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.listView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UTestMenuConfigDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "테스트메뉴 구성";
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._userTestMenu)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        internal UTestMenuConfigDialog() {
            InitializeComponent();
            InitEvent();
            _selectNode = null;
            // The lookup starts empty; BuildListview fills it in OnShown, before anything reads
            // it.
            _listViewItemhash = new Dictionary<string, ListViewItem>();
        }

        #region 이벤트 핸들러 등록
        private void InitEvent() {
            btnUp.Click += new EventHandler(OnUpClick);
            btnDown.Click += new EventHandler(OnDownClick);
            btnOK.Click += new EventHandler(OnOKClick);
            btnCancel.Click += new EventHandler(OnCancelClick);

            listView.ItemDrag += new ItemDragEventHandler(OnListViewItemDrag);

            treeView.BeforeLabelEdit += new NodeLabelEditEventHandler(OnBeforeLabelEdit);
            treeView.ItemDrag += new ItemDragEventHandler(OnTreeViewItemDrag);
            treeView.DragDrop += new DragEventHandler(OnTreeViewDragDrop);
            treeView.DragOver += new DragEventHandler(OnTreeViewDragOver);
            treeView.MouseUp += new MouseEventHandler(OnTreeviewMouseUp);
            _cmsInsert.Click += new EventHandler(OnContextMenuClick);
            _cmsModify.Click += new EventHandler(OnContextMenuClick);
            _cmsDelete.Click += new EventHandler(OnContextMenuClick);
        }
        #endregion

        #region OnShown 폼 다이얼로그 로딩
        protected override void OnShown(System.EventArgs e) {
            base.OnShown(e);
            // The order matters: the data is loaded and extended first, BuildListview then fills
            // _listViewItemhash, and BuildTreeView comes last because AddChildPage indexes that
            // lookup to colour placed items.
            ReadXml();
            AddMenuList();
            BuildListview();
            BuildTreeView();
            treeView.ExpandAll();
        }
        #endregion
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Escape closes the dialog but is still passed on to the base handling.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }
        void OnContextMenuClick(object sender, EventArgs e) {
            // Each action works on _selectNode, the node under the mouse at the last mouse-up,
            // which is null when empty space was clicked.
            if(sender == _cmsInsert) {
                NodeNameDialog dlg = new NodeNameDialog();
                if(dlg.ShowDialog() == DialogResult.OK) {
                    MenuTreeNode newMenu = new MenuTreeNode(dlg.NodeName,TestMenuType.MENU);
                    newMenu.ImageIndex = 0;
                    newMenu.SelectedImageIndex = 0;
                    newMenu.StateImageIndex = 0;
                    if(_selectNode == null)
                        _root.Nodes.Add(newMenu);
                    else {
                        // Finds the position of the first page child, so a new folder goes after
                        // the existing folders but before any pages; for children [M1, P1, P2] the
                        // index is 1.
                        int index = 0;
                        foreach(MenuTreeNode n in _selectNode.Nodes) {
                            if(n.MenuType == TestMenuType.PAGE ) {
                                break;
                            }
                            ++index;
                        }
                        _selectNode.Nodes.Insert(index,newMenu);
                        _selectNode.Expand();
                    }
                    
                }
            } else if(sender == _cmsModify) {
                if(_selectNode == null)
                    return;
                _selectNode.BeginEdit();
            } else if(sender == _cmsDelete) {
                if(_selectNode == null)
                    return;
                MenuTreeNode node = _selectNode;
                // Deleting restores the list colour of every page being removed, so those pages
                // can be dragged in again; for a folder this is done recursively over its whole
                // subtree.
                if(node.MenuType == TestMenuType.PAGE)
                {
                    ListViewItem item = _listViewItemhash[node.MenuID];
                    item.BackColor = SystemColors.Window;
                }
                else
                {
                    TraverseChildTreeNode(node);
                }
                // The root sits at level 0 and is never removed; this return also skips clearing
                // _selectNode.
                if(node.Level == 0)
                    return;
                node.Parent.Nodes.Remove(node);
            }
            // Clearing the selection forces a fresh mouse-up before the next context menu action.
            _selectNode = null;
        }

        /// <summary>
        /// 트리뷰 우클릭 선택된노드 hilight, 컨텍스트메뉴 on/off 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTreeviewMouseUp(object sender, MouseEventArgs e) {
            MenuTreeNode node = treeView.GetNodeAt(e.X, e.Y) as MenuTreeNode;
 
            _selectNode = node;

            // The root or empty space offers only Insert, a folder offers all three actions, and a
            // page offers only Delete, since page names cannot be edited.
            if (node == null || node.MenuType == TestMenuType.NONE ) {
                _cmsDelete.Visible = false;
                _cmsModify.Visible = false;
                _cmsInsert.Visible = true;
            }
            else if (node.MenuType == TestMenuType.MENU) {
                _cmsDelete.Visible = true;
                _cmsModify.Visible = true;
                _cmsInsert.Visible = true;
            }
            else if (node.MenuType == TestMenuType.PAGE) {
                _cmsDelete.Visible = true;
                _cmsModify.Visible = false;
                _cmsInsert.Visible = false;
            }

            // Selection and menu visibility are updated for either button, but the menu only opens
            // on a right click.
            if (e.Button == MouseButtons.Right) {
                contextMenuStrip.Show(treeView, new System.Drawing.Point(e.X, e.Y));
            }

        }
        //라벨편집전 메뉴가 아니면 label편집 안되게
        void OnBeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
            MenuTreeNode node = e.Node as MenuTreeNode;
            // Only folder labels may be edited; edits on the root and on pages are cancelled.
            if (node.MenuType != TestMenuType.MENU)
                e.CancelEdit = true;
        }

        /// <summary>
        /// 리스트뷰 아이템 드래그
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnListViewItemDrag(object sender, ItemDragEventArgs e) {
            if (e.Item is ListViewItem) {
                ListViewItem targetItem = e.Item as ListViewItem;

                // Orange marks a page already placed in the tree, so it cannot be dragged a second
                // time.
                if (targetItem.BackColor == Color.FromArgb(255,102,0))
                    return;

                TestMenuDragData dragData = new TestMenuDragData( (ListViewItem)targetItem);

                // DoDragDrop blocks until the drop ends and returns the last effect the tree set.
                // That effect is Move from DragOver unless DragDrop reset it to None on refusal.
                DragDropEffects dde = listView.DoDragDrop(dragData, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
                // Only an accepted drop paints the item orange; AddChildPage applies the same
                // colour when the tree is loaded.
                if ( dde == DragDropEffects.Move)
                    targetItem.BackColor = Color.FromArgb(255,102,0);
            }
        }

        /// <summary>
        /// 트리뷰 노드로 드래그 이벤트중
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTreeViewDragOver(object sender, System.Windows.Forms.DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(TestMenuDragData))) {
                TestMenuDragData testData;
                // Drag event coordinates are in screen space, so they are converted before the
                // node under the cursor is looked up.
                Point clientPoint = treeView.PointToClient( new Point(e.X, e.Y) );
                MenuTreeNode node = treeView.GetNodeAt(clientPoint) as MenuTreeNode;

                // Only folder nodes accept drops; the root and pages refuse.
                if (node == null || node.MenuType != TestMenuType.MENU) {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                testData = e.Data.GetData(typeof(TestMenuDragData)) as TestMenuDragData;
                
                if (testData.Item is ListViewItem) //ListViewItem이면 허락
                    e.Effect = DragDropEffects.Move;
                else if (testData.Item is MenuTreeNode) {//메뉴면 중복 드래그 검사
                    // Only dropping a node onto itself is refused here; dropping onto one of its
                    // own descendants is caught later in DragDrop.
                    if (testData.Item == node)//자기 자신 검사
                        e.Effect = DragDropEffects.None;
                    else
                        e.Effect = DragDropEffects.Move;
                }
                else
                    e.Effect = DragDropEffects.None;
                    
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// 트리뷰 노드로 드래그 이벤트 완료
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTreeViewDragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            // Tree-node drops move an existing subtree, while list-item drops create a new page
            // node.
            TestMenuDragData testData = e.Data.GetData(typeof(TestMenuDragData)) as TestMenuDragData;
            if (testData.Item is MenuTreeNode ) {
                Point clientPoint = treeView.PointToClient(new Point(e.X, e.Y));
                MenuTreeNode node = treeView.GetNodeAt(clientPoint) as MenuTreeNode;
                MenuTreeNode targetNode = testData.Item as MenuTreeNode;
                // TreaverseTreeNode returns false when the drop target lies inside the dragged
                // node's subtree, which would make the node its own ancestor.
                if (!TreaverseTreeNode(targetNode, node)) {
                    MessageBox.Show(StringResource.GetString("자식 노드에는 부모가 들어갈 수 없습니다."));
                    e.Effect = DragDropEffects.None;

                }
                else {
                    // The root is never dragged because OnTreeViewItemDrag ignores NONE nodes, so
                    // moved nodes normally take the else branch.
                    if (targetNode.Level == 0)
                        _root.Nodes.Remove(targetNode);
                    else {
                        // Depth limit: a node dropped under a target at level 4 would sit at level
                        // 5. For example, root(0) > A(1) > B(2) > C(3) > D(4) refuses drops on D.
                        if (node.Level+1 == 5) {
                            Melralia.Common.Forms.Global.MainFrame.ShowMessage(StringResource.GetString("하위 6 레벨 이하의 메뉴는 등록할 수 없습니다."));
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                        // The node is detached from its old parent before it is added to the new
                        // one.
                        targetNode.Parent.Nodes.Remove(targetNode);
                    }
                    node.Nodes.Add(targetNode);
                    node.Expand();
                }

            }
            else if(testData.Item is ListViewItem){
                ListViewItem targetItem = testData.Item as ListViewItem;
                // The list item's Tag holds its MENULIST row, set in BuildListview, and that row
                // supplies the name and ID of the new page node.
                UserTestMenuSchema.MENULISTRow row =  targetItem.Tag as UserTestMenuSchema.MENULISTRow;

                MenuTreeNode targetNode = new MenuTreeNode(row.PAGENAME, row.PAGEID);

                Point clientPoint = treeView.PointToClient( new Point(e.X, e.Y));
                MenuTreeNode node = treeView.GetNodeAt(clientPoint) as MenuTreeNode;
                // Setting None here also keeps OnListViewItemDrag from painting the item orange.
                if (node == null || node.MenuType == TestMenuType.PAGE)
                    e.Effect = DragDropEffects.None;
                else {
                    if (node.Level+1 == 5) {
                        Melralia.Common.Forms.Global.MainFrame.ShowMessage(StringResource.GetString("하위 6 레벨 이하의 메뉴는 등록할 수 없습니다."));
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    node.Nodes.Add(targetNode);
                    // Image index 1 is the page image and index 0 the folder image, following the
                    // key names set in InitializeComponent.
                    targetNode.ImageIndex = 1;
                    targetNode.SelectedImageIndex = 1;
                    targetNode.StateImageIndex = 1;
                    node.Expand();
                }
            }
        }
        /// <summary>
        /// 트리뷰 노드 드래그
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTreeViewItemDrag(object sender, ItemDragEventArgs e) {
            if (e.Item is MenuTreeNode) {
                MenuTreeNode targetNode = e.Item as MenuTreeNode;
                // The root cannot be dragged.
                if (targetNode.MenuType == TestMenuType.NONE)
                    return;

                TestMenuDragData dragData = new TestMenuDragData( (MenuTreeNode)targetNode);

                // The returned effect is ignored; the move itself is carried out in
                // OnTreeViewDragDrop.
                listView.DoDragDrop(dragData, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
            }
        }

        #region 리스트뷰 트리뷰 관련 이벤트 핸들러
        /// <summary>
        /// 노드를 위로 올라간다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpClick(object sender, EventArgs e) {
            // Moves the selected node up among its siblings, but only past a sibling of the same
            // kind. This keeps folders before pages: in [M1, M2, P1], P1 cannot move above M2.
            MenuTreeNode node = treeView.SelectedNode as MenuTreeNode;
            if (node == null)
                return;
            MenuTreeNode prev = node.PrevNode as MenuTreeNode;
            if (prev == null)
                return;
            if (node.MenuType == TestMenuType.MENU) {
                if (prev.MenuType != TestMenuType.MENU)
                    return;
            }
            else if (node.MenuType == TestMenuType.PAGE) {
                if (prev.MenuType != TestMenuType.PAGE)
                    return;
            }
            else
                return;

                // The node is removed and reinserted one place earlier; it is then reselected and
                // the tree refocused so repeated clicks keep working.
                int index = node.Index;
                TreeNode parent = node.Parent;
                parent.Nodes.Remove(node);
                parent.Nodes.Insert(index - 1, node);
                treeView.SelectedNode = node;
                treeView.Focus();
        }

        /// <summary>
        /// 노드를 아래로 내린다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDownClick(object sender, EventArgs e) {
           
            // This mirrors OnUpClick: a node moves down only past a sibling of the same kind, so
            // in [M1, P1] M1 stays in place.
            MenuTreeNode node = treeView.SelectedNode as MenuTreeNode;
            if (node == null)
                return;
            MenuTreeNode next = node.NextNode as MenuTreeNode;
            if (next == null)
                return;
            if (node.MenuType == TestMenuType.MENU) {
                if (next.MenuType != TestMenuType.MENU)
                    return;
            }
            else if (node.MenuType == TestMenuType.PAGE) {
                if (next.MenuType != TestMenuType.PAGE)
                    return;
            }
            else
                return;

            // Reinserting at index + 1 after removal puts the node just after its former next
            // sibling.
            int index = node.Index;
            TreeNode parent = node.Parent;
            parent.Nodes.Remove(node);
            parent.Nodes.Insert(index + 1, node);
            treeView.SelectedNode = node;
            treeView.Focus();
        }
        #endregion

        #region 확인, 취소 버튼 이벤트 핸들러
        /// <summary>
        /// 확인 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOKClick(object sender, EventArgs e) {
            // MENULIST is kept, including any pages appended by AddMenuList, while both placement
            // tables are rebuilt from scratch.
            _userTestMenu.TREEMENU.Clear();
            _userTestMenu.MENU.Clear();
            // Starting from the root with a null parent row gives top-level folders a null
            // PARENTID, which is what BuildTreeView selects on.
            SaveNode(_root, null);
            _userTestMenu.AcceptChanges();
            // The rows are accepted before writing so that the file contains only current rows and
            // no change state.
            _userTestMenu.WriteXml(U.Files.UserTestMenu);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 취소 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancelClick(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        private void ReadXml() {
            // With no saved file the DataSet stays empty and the tree shows only the root.
            if(!System.IO.File.Exists(U.Files.UserTestMenu))
                return;
            _userTestMenu.ReadXml(U.Files.UserTestMenu);
            _userTestMenu.AcceptChanges();
        }

        /// <summary>
        /// 화면 목록에 메뉴 트리의 화면 중 목록에 없는 것을 더한다.
        /// </summary>
        private void AddMenuList() {
            // Adds each side-bar page whose ID is not already in MENULIST, so pages from older
            // saves keep their rows and new pages get added. Values are passed as (ID, name), in
            // the table's column order.
            foreach (UTreeNode page in Helpers.MainBrowser.Manager.UMain.SideBar.OutlookBar.MenuList.Values) {
                if (page.MenuType == MenuTypes.Page && _userTestMenu.MENULIST.FindByPAGEID(page.PageID) == null)
                    _userTestMenu.MENULIST.Rows.Add(page.PageID, page.PageName);
            }
        }

        private void BuildTreeView() {
            // The root is created even when no folders are stored, so Insert always has a parent
            // to use.
            _root = new MenuTreeNode("테스트메뉴", TestMenuType.NONE);
            treeView.Nodes.Add(_root);

            if (_userTestMenu.TREEMENU.Rows.Count == 0)
                return;

            // Top-level folders are the TREEMENU rows with no parent.
            foreach (UserTestMenuSchema.TREEMENURow row in _userTestMenu.TREEMENU.Select("PARENTID IS NULL")) {
                MenuTreeNode node = new MenuTreeNode(row.NAME, TestMenuType.MENU);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.StateImageIndex = 0;
                _root.Nodes.Add(node);

                // Sub-folders are added before pages, matching the rule that folders precede pages
                // among siblings.
                AddChildMenu(row.ID, node); //하위 메뉴 추가
                AddChildPage(row.ID, node); //하위 페이지 추가
            }
        }



        private void AddChildMenu(int parentid, MenuTreeNode parentNode) {
            // Recurses depth-first through the TREEMENU rows whose PARENTID equals the given ID,
            // adding each folder's sub-folders before its pages.
            foreach (UserTestMenuSchema.TREEMENURow row in  _userTestMenu.TREEMENU.Select("PARENTID = " + parentid)) {
                MenuTreeNode node = new MenuTreeNode(row.NAME, TestMenuType.MENU);
                parentNode.Nodes.Add(node);
                AddChildMenu(row.ID, node);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.StateImageIndex = 0;
                AddChildPage(row.ID,node);
            }
        }

        private void AddChildPage(int parentid, MenuTreeNode parentNode) {
            foreach (UserTestMenuSchema.MENURow row in  _userTestMenu.MENU.Select("PARENTID = " + parentid)) {
                UserTestMenuSchema.MENULISTRow listRow = _userTestMenu.MENULIST.FindByPAGEID(row.PAGEID);
                // A placement whose page ID has no MENULIST row is skipped and never shown.
                if (listRow == null)
                    continue;

                MenuTreeNode node = new MenuTreeNode(listRow.PAGENAME, listRow.PAGEID);
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
                node.StateImageIndex = 1;
                // Marks the placed page's list item orange, so it cannot be dragged in again; this
                // relies on BuildListview having already run.
                _listViewItemhash[listRow.PAGEID].BackColor = Color.FromArgb(255,102,0);
                parentNode.Nodes.Add(node);
            }
            
        }


        #region 리스트뷰 생성 함수
        private void BuildListview() {
            // Integer division splits the width; for a 318-pixel list, the name column gets
            // 318/2-10 = 149 and the ID column 318-149-10 = 159.
            colName.Width = listView.Width / 2 - 10;
            colID.Width = listView.Width - colName.Width - 10;

            // 리스트뷰 아이템 생성.
            foreach (UserTestMenuSchema.MENULISTRow row in  _userTestMenu.MENULIST.Rows) {
                ListViewItem item = new ListViewItem(row.PAGENAME);
                item.SubItems.Add(row.PAGEID);
                listView.Items.Add(item);
                item.Tag = row;
                // Maps each page ID to its item so tree operations can find and recolour it; a
                // repeated ID would keep only the last item.
                _listViewItemhash[row.PAGEID] = item;
            }
        }

        #endregion

        /// <summary>
        /// Restores the normal background of every list item whose page lies anywhere under the
        /// given node.
        /// </summary>
        private void TraverseChildTreeNode(MenuTreeNode parent) {
            foreach (MenuTreeNode node in parent.Nodes) {
                if ( node.MenuType == TestMenuType.PAGE ) {
                    ListViewItem item = _listViewItemhash[node.MenuID];
                    item.BackColor = SystemColors.Window;
                }
                TraverseChildTreeNode(node);
            }
        }

        /// <summary>
        /// Depth-first search that returns false as soon as compare is found among parent's
        /// descendants; parent itself is not compared.
        /// </summary>
        private bool TreaverseTreeNode(System.Windows.Forms.TreeNode parent, System.Windows.Forms.TreeNode compare) {
            foreach (System.Windows.Forms.TreeNode node in parent.Nodes) {
                if (node == compare)
                    return false;

                if (!TreaverseTreeNode(node, compare))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Writes the tree in pre-order. Each folder's ID is the row count before it is added, so
        /// root &gt; [A &gt; [B], C] yields A=0, B=1 with parent 0, and C=2.
        /// </summary>
        private void SaveNode(MenuTreeNode parent, UserTestMenuSchema.TREEMENURow parentRow) {

            foreach (MenuTreeNode node in parent.Nodes) {
                if (node.MenuType == TestMenuType.MENU) {
                    UserTestMenuSchema.TREEMENURow row = _userTestMenu.TREEMENU.NewTREEMENURow();
                    row.ID = _userTestMenu.TREEMENU.Count;
                    if (parentRow != null)
                        row.PARENTID = parentRow.ID;

                    row.NAME = node.Text;
                    _userTestMenu.TREEMENU.AddTREEMENURow(row);

                    if (node.Nodes.Count > 0)
                        SaveNode(node, row);
                }
                else {
                    // Any non-folder child here is a page, since the NONE root is never a child.
                    // Each page's MENU row links its MENULIST row, found through the lookup, to
                    // the enclosing folder's row.
                    UserTestMenuSchema.MENURow row = _userTestMenu.MENU.NewMENURow();
                    ListViewItem item = _listViewItemhash[node.MenuID];
                    UserTestMenuSchema.MENULISTRow listRow = item.Tag as UserTestMenuSchema.MENULISTRow;
                    _userTestMenu.MENU.AddMENURow(listRow, parentRow);
                }
            }
        }

    }
}

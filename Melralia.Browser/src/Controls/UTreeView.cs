namespace Melralia.Browser.Controls
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using Melralia.Common.Repository;

    using Resource = Melralia.BravoVex.Erpu.Resource;

    /// <summary>
    /// Summary description for UTreeView.
    /// </summary>
    [Serializable]
    class UTreeView : TreeView
    {
        #region private   ... 
		private System.ComponentModel.IContainer components;
        private ImageList imageList;
        #endregion
        
        #region Property ...
        
        /// <summary>
        /// Set by both selection and right-click, so it can point at a right-clicked node that is
        /// not SelectedNode.
        /// </summary>
        private UTreeNode _currentNode = null;
        
        #endregion

        public UTreeView()
        {
            InitializeControl();
            ShowNodeToolTips = true;

            this.KeyDown += new KeyEventHandler(UTreeView_KeyDown);
        }

        #region componentModel

        private void InitializeControl()
		{            
            components = new System.ComponentModel.Container();
            imageList = new System.Windows.Forms.ImageList(components);

			this.SuspendLayout();
            
            this.Cursor = Cursors.Hand;
			this.TabStop = false;
            
            HotTracking = true;
            this.Margin = new Padding(0);
			this.BackColor = Resource.MainResource.MenuTreeBackColor;
            // Takes the font family from ClientRepository but keeps the control's default size and
            // style.
            this.Font = ClientRepository.GetFont(ClientRepository.Font.FontFamily, base.Font.Size, base.Font.Style);
            
			// Icons get indices 0 to 6 in the order they are added. If one fails to load, the
			// remaining adds are skipped and the error is ignored, leaving only the icons added
			// before it.
			try
			{
                imageList.Images.Add(Resource.MainResource.ICO_FOLDER);
                imageList.Images.Add(Resource.MainResource.ICO_DOM);
                imageList.Images.Add(Resource.MainResource.ICO_PROCESSFOLDER);
                imageList.Images.Add(Resource.MainResource.ICO_PROCESSDOM);
                imageList.Images.Add(Resource.MainResource.ICO_DASHFOLDER);
                imageList.Images.Add(Resource.MainResource.ICO_DASHDOM);
                imageList.Images.Add(Resource.MainResource.ICO_PROCESS);
            }
            catch { }

            ImageList = imageList;
            // Every icon in the list is shown at 18×18.
            ImageList.ImageSize = new Size(18, 18);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Disposing the container also disposes the image list, which was created inside it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        #region override ... 

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            try
            {
                // Only Ctrl+click is handled here; a plain click is already handled by the base
                // call above.
                bool isCtrl = ((ModifierKeys & System.Windows.Forms.Keys.Control) != 0);
                if (isCtrl)
                {
                    // Clicking empty space yields null here; the resulting exception is caught
                    // below and written to trace.
                    UTreeNode node = (UTreeNode)GetNodeAt(e.X, e.Y);

                    switch (node.MenuType)
                    {
                        case MenuTypes.Menu:
                        case MenuTypes.PROCESS:     //메뉴에 해당하는 화면정보는 가져올 수 없다.
                            return;
                    }

                    // Nodes drawn in the gray (125,125,125) are skipped just like menu and process
                    // nodes.
                    if (node.ForeColor == Color.FromArgb(125, 125, 125)) return;

                    // The dialog is modal and is disposed when it closes.
                    using (Melralia.Browser.UserControls.MenuInformation dlg = new Melralia.Browser.UserControls.MenuInformation(node.PageID)) //메뉴 화면정보를 보여준다.    
                    {
                        dlg.ShowDialog();
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            _currentNode = (UTreeNode)e.Node;
            base.OnAfterSelect(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A right-click changes CurrentNode without changing SelectedNode. A right-click on
            // empty space leaves CurrentNode as it was.
            if (e.Button == MouseButtons.Right)
            {
                UTreeNode node = (UTreeNode)GetNodeAt(e.X, e.Y);
                if (node != null)
                    _currentNode = node;
            }
            base.OnMouseUp(e);
        }

        #endregion
        #region private ... 

        #region UTreeView_KeyDown ( TSB에서 Copy함 )
        private void UTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            UTreeNode node = this.SelectedNode as UTreeNode;
            // KeyData must match exactly, so Ctrl+Shift+C and similar combinations are ignored.
            // Only Page nodes are copied; for example, Ctrl+C on a page with ID P01 and name
            // Orders puts P01, a tab, then Orders on the clipboard.
            switch (e.KeyData)
            {
                case Keys.Control | Keys.C:
                    if (node != null && node.MenuType == MenuTypes.Page)
                        System.Windows.Forms.Clipboard.SetText(node.PageID + "\t" + node.PageName);
                    break;
                case Keys.Control | Keys.I:
                    if (node != null && node.MenuType == MenuTypes.Page)
                        System.Windows.Forms.Clipboard.SetText(node.PageID);
                    break;
                case Keys.Control | Keys.N:
                    if (node != null && node.MenuType == MenuTypes.Page)
                        System.Windows.Forms.Clipboard.SetText(node.PageName);
                    break;
            }
        } 
        #endregion

        #endregion
        #region Public

        /// <summary>
        /// 현재 선택된 Node
        /// </summary>
        public UTreeNode CurrentNode
        {
            get { return _currentNode; }
        }

        /// <summary>
        /// 하나의 Page 가 존재하는지
        /// </summary>
        /// <returns></returns>
        public bool HasOnePageNode()
        {
            // True for a single root that is either not a Menu, or a Menu with exactly one child;
            // the child's own type and children are not checked. For example, one Menu root with
            // two children gives false.
            if (this.Nodes.Count == 1)
            {
                if (((UTreeNode)this.Nodes[0]).MenuType == MenuTypes.Menu )
                {
                    if (this.Nodes[0].Nodes.Count == 1)
                        return true;
                }
                else
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 하나의 Page 가 존재하는 Node 를 찾아 줍니다.. 
        /// </summary>
        /// <returns></returns>
        public UTreeNode GetOnePageNode()
        {
            if (HasOnePageNode())
            {
                // Follows the HasOnePageNode cases: a Menu root yields its only child, any other
                // root yields itself, and anything else yields null.
                if (((UTreeNode)this.Nodes[0]).MenuType == MenuTypes.Menu )
                    return (UTreeNode)this.Nodes[0].Nodes[0];
                else
                    return (UTreeNode)this.Nodes[0];
            }

            return null;
        }

        #region SelectedNewNode  : 다른 Platform이랑 다르게 nodeSelect를 다른 곳에서 쓰는 경우가 존재한다.
        /// <summary>
        /// Refresh시킬 Node를 TreeView에서 찾아 Select시킴
        /// </summary>
        public void SelectedNewNode(UTreeNode node)
        {
            UTreeNode newNode = null;

            // Depth-first walk over every root. A PageID match that is a Page is taken and not
            // descended into; every other node is searched recursively. Later matches overwrite
            // earlier ones, so with duplicate IDs the last Page in traversal order is selected.
            foreach (UTreeNode childNode in Nodes)
            {
                if (childNode.PageID == node.PageID)
                {
                    if (childNode.MenuType == MenuTypes.Page)
                        newNode = childNode;
                    else
                        SelectedNewNode(ref newNode, node, childNode);
                }
                else
                    SelectedNewNode(ref newNode, node, childNode);
            }

            // If no page is found, the current selection stays unchanged.
            if (newNode != null)
            {
                this.SelectedNode = newNode;
            }
        }

        /// <summary>
        /// Applies the same rule as the public overload to one subtree. newNode is passed by ref so
        /// the outer loop sees a match found deep in the tree.
        /// </summary>
        private void SelectedNewNode(ref UTreeNode newNode, UTreeNode node, UTreeNode parent)
        {
            foreach (UTreeNode childNode in parent.Nodes)
            {
                if (childNode.PageID == node.PageID)
                {
                    if (childNode.MenuType == MenuTypes.Page)
                        newNode = childNode;
                    else
                        SelectedNewNode(ref newNode, node, childNode);
                }
                else
                    SelectedNewNode(ref newNode, node, childNode);
            }
        }        
#endregion

        #region CreateTreeNode
        /// <summary>
        /// TreeView 하위에 있는 노드들 중 search문자가 있는 Node들만 복사한 Node반환
        /// </summary>
        /// <param name="search">검색하고자 하는 Node Text</param>
        /// <returns>검색된 Node만 가지고 있는 Node</returns>
        public UTreeNode CreateTreeNode(string search)
        {
            UTreeNode resultNode = null;

            foreach (UTreeNode node in this.Nodes)
            {
                // A node matches when search is a case-sensitive, culture-sensitive substring of
                // its Text or equals its PageID exactly. An empty search matches every Text, so
                // all Page nodes are copied.
                if (node.Text.IndexOf(search) > -1 || node.PageID == search)
                    AddNode(ref resultNode, node);

                // Children are searched whether or not this node matched. A matching menu
                // therefore contributes only the pages beneath it that match on their own, not all
                // of its pages.
                FindNode(ref resultNode, node, search);
            }

            return resultNode;
        }

        /// <summary>
        /// TreeView 하위에 있는 노드들 중 search문자가 있는 Node들만 복사한 Node반환
        /// </summary>
        /// <param name="search">검색하고자 하는 Node Text</param>
        private void FindNode(ref UTreeNode root, UTreeNode parent, string search)
        {
            foreach (UTreeNode child in parent.Nodes)
            {
                if (child.Text.IndexOf(search) > -1 || child.PageID == search)
                    AddNode(ref root, child);

                FindNode(ref root, child, search);
            }
        }

        /// <summary>
        /// Page 형식의 Node만 반환
        /// </summary>
        /// <param name="root">Page이 아닌 형식은 들어오지 않는 Tree</param>
        /// <param name="child">Tree에 추가할 Node</param>
        private void AddNode(ref UTreeNode root, UTreeNode child)
        {
            // Non-Page matches are dropped. The result is flat: each copied Page sits directly
            // under one Menu root named TEMP, created on the first hit, so a search with no page
            // hits returns null. For example, searching Order over Sales > Sales Order and Stock >
            // Order Check yields TEMP with two children.
            if (child.MenuType == MenuTypes.Page)
            {
                if (root == null)
                {
                    root = new UTreeNode("TEMP", "", "");  //code, name, text
                    root.MenuType = MenuTypes.Menu;
                }

                // TempNode에 Clone Node 추가
                root.Nodes.Add(child.Copy());
            }
        }
        #endregion

        #endregion
    }


}

/*
 * Builds a tree from the user's Favorites folder (ClientRepository.FavoritesFolder). Each subfolder becomes a menu node, recursively,
 * and each .url file becomes a web node; at every level, folders come before files.
 * Double-clicking a web node reads its .url file for the first line starting with URL= and raises
 * WebNodeDoubleClick with the text after that prefix. The constructor only sets up the panel;
 * CreateTreeNode must be called to fill the tree.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Browser.Controls
{
    internal class USideItemFavor : Panel
    {
        public event EventHandler WebNodeDoubleClick;

        private UTreeView _tree = new UTreeView();

        public USideItemFavor()
            : base()
        {
            InitializeControl();
            _tree.DoubleClick += new EventHandler(_tree_DoubleClick);
        } 

        private void InitializeControl()
        {
            this.SuspendLayout();
            this.BackColor = Color.FromArgb(240, 243, 246);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Windows.Forms.Padding(5);

			_tree.Dock = DockStyle.Fill;
			Controls.Add(_tree);
            this.ResumeLayout(false);
        }

        public void CreateTreeNode()
        {
            // Nodes are added without clearing the tree first, so each call appends another full
            // copy. Exceptions from Directory calls reach the caller.
            string path = Melralia.Common.Repository.ClientRepository.FavoritesFolder;

            string[] dirs = System.IO.Directory.GetDirectories(path);
            for (int index = 0; index < dirs.Length; index++)
                _tree.Nodes.Add(MakeFavoriteDirNode(dirs[index]));
            MakeFavoriteUrlNode(_tree.Nodes, path);
        }

		/// <summary>
		/// Recurses depth-first: child folders are added first, then this folder's .url files.
		/// </summary>
		private TreeNode MakeFavoriteDirNode(string dir)
		{

			TreeNode node = CreateFavoriteDirNode(dir);

			string[] dirs = Directory.GetDirectories(dir);

			for (int index = 0; index < dirs.Length; index++)
				node.Nodes.Add(MakeFavoriteDirNode(dirs[index]));

			MakeFavoriteUrlNode(node.Nodes, dir);

			return node;
		}

		private UTreeNode CreateFavoriteDirNode(string dir)
		{
			DirectoryInfo dirInfo = new DirectoryInfo(dir);

			// Folder nodes use image 0 and web nodes use image 1, which lets the tree show them
			// with different icons.
			return new UTreeNode(dirInfo.Name, dir, dirInfo.Name)
			{
				MenuType = MenuTypes.Menu,
				ImageIndex = 0
			};
		}

		private void MakeFavoriteUrlNode(TreeNodeCollection nodes, string dir)
		{
			string[] files = Directory.GetFiles(dir);
			FileInfo fileInfo = null;

			UTreeNode node = null;

			for (int index = 0; index < files.Length; index++)
			{
				fileInfo = new FileInfo(files[index]);
				// The extension test is ordinal and ignores case, so a name
				// ending in ".URL" is included as well.
				if (fileInfo.Name.EndsWith(".url", StringComparison.OrdinalIgnoreCase))
				{

					// The caption drops the 4-character extension, so "News.url" shows as "News".
					// The double-click handler later opens node.PageID as this file's path.
					node = new UTreeNode(fileInfo.Name.Remove(fileInfo.Name.Length - 4, 4), fileInfo.FullName, fileInfo.FullName);
					node.MenuType = MenuTypes.Web;
					node.ImageIndex = 1;
					node.SelectedImageIndex = 1;
					
					nodes.Add(node);
				}
			}
		}

        private void _tree_DoubleClick(object sender, EventArgs e)
        {
            UTreeView tree = sender as UTreeView;

            if (tree == null)
                return;

            UTreeNode node = tree.SelectedNode as UTreeNode;
            if (node == null)
                return;

            if (node.MenuType == MenuTypes.Web)
            {
                StreamReader readStream  = null ;
                string readLine = null;
                try
                {
                    readStream = new StreamReader( node.PageID );
                    
                    // Peek returns -1 at end of file, so the loop ends quietly if no line starts
                    // with URL=.
                    while (readStream.Peek() > -1)
                    {
                        readLine = readStream.ReadLine();
                        if(readLine.StartsWith("URL=", StringComparison.OrdinalIgnoreCase) )
                        {
                            if (WebNodeDoubleClick != null)
                                this.WebNodeDoubleClick(readLine.Substring(4), null);

                            break;
                        }
                        
                    }
                       
                }
                catch (Exception ex)
                {
                    // Any error while reading is shown through MsgHandler.ShowError instead of
                    // propagating. The finally block closes the reader in either case.
                    MsgHandler.ShowError(ex);
                }
                finally
                {
                    if (readStream != null)
                       readStream.Close();
                }
            }
        }
    }
}

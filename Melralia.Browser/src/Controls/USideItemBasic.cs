/*
 * Panel with a light background that hosts one UOutlookBar filling its area below a top gap, and
 * passes menu data on to that bar.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// SideItem의 OutlookBar기본 컨트롤
	/// </summary>
	internal class USideItemBasic : Panel
	{ 
		private UOutlookBar _outlookBar = new UOutlookBar();
		
		public USideItemBasic() 
		{
			this.InitializeControl();
		}

		/// <summary>
		/// 컨트롤 초기화
		/// </summary>
		private void InitializeControl()
		{
			// Layout is suspended while the child is placed and added; ResumeLayout(false) resumes
			// without forcing an immediate layout pass.
			this.SuspendLayout();
			this.BackColor = Color.FromArgb(240, 243, 246);
			this.Margin = new Padding(0);
			this.Padding = new Padding(Melralia.BravoVex.Erpu.Resource.MainResource.USideItemBasicPadding);
            // The padding value is added to the top and taken off the height, so the bar's bottom
            // edge meets the bottom of DisplayRectangle.
            _outlookBar.Location = new Point(this.DisplayRectangle.Left, this.DisplayRectangle.Top + Melralia.BravoVex.Erpu.Resource.MainResource.USideItemBasicPadding);
            _outlookBar.Size = new Size(this.DisplayRectangle.Width, this.DisplayRectangle.Height - Melralia.BravoVex.Erpu.Resource.MainResource.USideItemBasicPadding);
			// Anchoring all four sides keeps these offsets when the panel is resized.
			_outlookBar.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.Controls.Add(_outlookBar);
			this.ResumeLayout(false);					
		}

		/// <summary>
		/// datatable을 이용하여 tree node를 만든다.
		/// </summary>
		/// <param name="menuTable"></param>
		public void CreateTreeNode(System.Data.DataTable menuTable)
		{
			_outlookBar.SetMenu(menuTable);
			// After the menu is loaded, the first entry is selected.
			_outlookBar.SelectedIndex = 0;
		}

		public void CreateTreeNode(System.Data.DataTable menuTable, System.Data.DataSet contentsMenu)
		{
			_outlookBar.SetMenu(menuTable, contentsMenu);
			_outlookBar.SelectedIndex = 0;
		}

		/// <summary>
		/// OutlookBar
		/// </summary>
		public UOutlookBar OutlookBar
		{
			get { return _outlookBar; }
		}
	}
}

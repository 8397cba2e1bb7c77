/*
 * A top-docked label naming the visible side-bar body by its enum name. Setting SelectedBody
 * stores the value and re-captions, while calling ChangeCaption alone changes only the text and
 * leaves SelectedBody as it was.
 */
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// 사이드 바 머리글: 보이는 메뉴의 이름
	/// </summary>
	internal class USideBarHeader : Label
	{
		private BodyType _selectedBody;

		public USideBarHeader()
		{
			this.Dock = DockStyle.Top;
			this.Height = 24;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		}

		public BodyType SelectedBody
		{
			get { return _selectedBody; }
			set { _selectedBody = value; ChangeCaption(value); }
		}

		public void ChangeCaption(BodyType body)
		{
			this.Text = body.ToString();
		}
	}
}

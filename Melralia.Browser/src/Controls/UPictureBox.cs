/*
 * A picture box that works as a drag handle for resizing the form that contains it. The form is
 * found once the control is created. Pressing the mouse button starts a drag and releasing it ends
 * the drag. While a drag is active, each mouse move resizes or moves the form according to
 * Direction. Right and bottom sizes come from the handle's own Left or Top plus the pointer offset
 * inside it, so the handle's place in its parent sets the result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
	/// <summary>
	/// 창을 변경할수 있도록 도와주는 이미지를 가진 버튼.
	/// </summary>
	internal class UPictureBox : PictureBox
	{
		/// <summary>
		/// Found in OnCreateControl; mouse moves use it, so it must be set before any drag.
		/// </summary>
		Form form;
		/// <summary>
		/// True only between mouse down and mouse up; mouse moves have no effect otherwise.
		/// </summary>
		bool _isMoving = false;

		/// <summary>
		/// With None, a drag changes nothing.
		/// </summary>
		DirectionType directionType = DirectionType.None;

		public enum DirectionType
		{
			None,
			BottomHorizontal,
			LeftVertial,
			RightVertial,
			LeftBottom,
			RightBottom
		}

		public UPictureBox()
		{
			InitializeControl();
		}

		/// <summary>
		/// 기본 마진 오버라이드
		/// </summary>
		protected override System.Windows.Forms.Padding DefaultMargin
		{
			get
			{
				// A zero margin lets the handle sit flush against its neighbours.
				return new Padding(0);
			}
		}

		#region Initialize

		private void InitializeControl()
		{
			this.SuspendLayout();
			// AutoSize makes the control take the size of its image.
			this.SizeMode = PictureBoxSizeMode.AutoSize;
			this.ResumeLayout(false);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// This is done at creation rather than in the constructor, because the control has no
			// parent yet while it is being constructed.
			this.form = this.FindForm();
		}
		#endregion

		#region Override Methods
		/// <summary>
		/// 버튼에 마우스 클릭시 창 크기 변경을 시작한다.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this._isMoving = true;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			this._isMoving = false;
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (this._isMoving)
			{
				Point pt = Point.Empty;
				int nSize = 0;
				switch(this.directionType)
				{
					case DirectionType.LeftVertial:
						{
							// The pointer position is converted to screen coordinates. The form
							// moves its left edge to the pointer and shrinks by the same amount.
							// For example, with Left 100, Width 500 and pointer X 120, nSize is
							// 20, Left becomes 120 and Width becomes 480, so the right edge stays
							// at 600.
							pt = this.PointToScreen(e.Location);
							nSize = pt.X - form.Left;
							form.Left = pt.X;
							form.Width = form.Width - nSize;
						}
						break;
					case DirectionType.RightVertial:
						{
							// Left plus e.X is the pointer's X in the parent's coordinates. For
							// example, with Left 490 and e.X 5, Width becomes 495.
							form.Width = (this.Left + e.X);
						}
						break;
					case DirectionType.BottomHorizontal:
						{
							// Top plus e.Y is the pointer's Y in the parent's coordinates, used as
							// the new height.
							form.Height = (this.Top + e.Y);
						}
						break;
					case DirectionType.LeftBottom:
						{
							// This does the same left-edge shift as LeftVertial, except that the
							// offset is measured from the parent's Left. The height is then set as
							// in BottomHorizontal.
							pt = this.PointToScreen(e.Location);
							nSize = pt.X - this.Parent.Left;
							form.Left = pt.X;
							form.Width = form.Width - nSize;
							form.Height = (this.Top + e.Y);
						}
						break;
					case DirectionType.RightBottom:
						{
							// Both dimensions are set in one Size assignment.
							Size size = new Size(this.Left + e.X, this.Top + e.Y);
							form.Size = size;
						}
						break;
				}
			}
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// 해당방향을 가져오거나 설정한다.
		/// </summary>
		public DirectionType Direction
		{
			get
			{
				return directionType;
			}
			set
			{
				directionType = value;

				// A resize cursor is chosen to match the edge being dragged. None leaves the
				// cursor unchanged.
				if (value == DirectionType.BottomHorizontal)
				{
					this.Cursor = Cursors.SizeNS;
				}
				else if (value == DirectionType.LeftVertial || value == DirectionType.RightVertial)
				{
					this.Cursor = Cursors.SizeWE;
				}
				else if (value == DirectionType.LeftBottom)
				{
					this.Cursor = Cursors.SizeNESW;
				}				
				else if (value == DirectionType.RightBottom)
				{
					this.Cursor = Cursors.SizeNWSE;
				}
			}
		}
		#endregion
	}
}

/*
 * Provides a borderless popup that lists menu search results and opens the page the user picks.
 * MenuSearchPopup hosts a ListBoxMenuSearch that fills its padded client area. The caller fills
 * the list through SetMenuItems and sets SearchText before the form loads, because OnLoad copies
 * the text into the list box once and sizes the form from the item count. The list box paints each
 * MenuSearchItem as its History trail followed by its PageName, with the first match of the search
 * text in bold. Double-click or Enter sends the selected item's PageCode to the side bar's page
 * search, and Escape or loss of activation closes the popup.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Melralia.Browser.Controls.Head;

namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// List box that draws each MenuSearchItem itself as a breadcrumb line; SearchText decides
    /// which part of the page name is drawn bold.
    /// </summary>
    class ListBoxMenuSearch : ListBoxBase
    {
        public ListBoxMenuSearch()
        {
            // Painting everything in WM_PAINT into an off-screen buffer keeps rows from flickering
            // when they are redrawn on selection changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Only forwards to the base class; this type holds no disposable fields of its own.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Four brushes are created for every row painted and are released in the finally block
            // whether drawing succeeds or throws.
            Brush selectedBrush = new SolidBrush(Color.White);
            Brush unselectedBrush = new SolidBrush(Color.FromArgb(239, 239, 239));
            SolidBrush forematBrush = new SolidBrush(Color.Black);
            SolidBrush lightFormatBrush = new SolidBrush(Color.FromArgb(175, 175, 175));
            try
            {
                // Index -1 can arrive when there is nothing to draw; such calls paint nothing and
                // skip the base call. Selected rows get the light grey (239,239,239) fill and all
                // other rows get white.
                if (this.Items.Count > 0 && e.Index > -1)
                {
                    // Draw Back 
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        e.Graphics.FillRectangle(unselectedBrush, e.Bounds);
                    else
                        e.Graphics.FillRectangle(selectedBrush, e.Bounds);

                    // An item that is not a MenuSearchItem leaves the row with only its
                    // background.
                    MenuSearchItem item = this.Items[e.Index] as MenuSearchItem;
                    if (item == null) return;

                    // 위치조정
                    float startPos = 3;

                    // History
                    for (int i = 0; item.History != null && i < item.History.Length; i++)
                    {
                        // The first history entry is drawn black and later ones grey, and every
                        // entry is followed by a grey ">" and a fixed 10-pixel gap. History
                        // {"A","B"} with PageName "Orders" therefore draws as A > B > Orders, with
                        // x moving past each measured string.
                        if (i == 0)
                        {
                            // The y offset roughly centres the text in the row: with ItemHeight 20
                            // and a 9-point font it is (20 - 9) / 2 - 1.5 = 4 pixels below the row
                            // top.
                            e.Graphics.DrawString(item.History[i], e.Font, forematBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f ));
                            startPos += e.Graphics.MeasureString(item.History[i], e.Font).Width;

                            e.Graphics.DrawString(">", e.Font, lightFormatBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f ));
                            startPos += 10;

                        }
                        else
                        {
                            e.Graphics.DrawString(item.History[i], e.Font, lightFormatBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f));
                            startPos += e.Graphics.MeasureString(item.History[i], e.Font).Width;

                            e.Graphics.DrawString(">", e.Font, lightFormatBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f) );
                            startPos += 10;

                        }
                    }

                    // FindString BOOLD 처리
                    int searchIndex = item.PageName.IndexOf(this.SearchText);

                    // IndexOf is culture-sensitive and case-sensitive and finds only the first
                    // occurrence, so SearchText must be non-null here. An empty SearchText matches
                    // at 0, which puts the whole name in the trailing regular part.
                    if( searchIndex == -1)
                        e.Graphics.DrawString(item.PageName, e.Font, forematBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f));
                    else
                    {
                        // PageName "Sales Order" with SearchText "Order" gives index 6, s1 "Sales
                        // ", bold "Order" and an empty s2.
                        string s1 = item.PageName.Substring(0, searchIndex);
                        string s2 = item.PageName.Substring( searchIndex + this.SearchText.Length);
                        // A bold font of the same family and size, disposed as soon as the row is
                        // drawn.
                        Font boldFont = new Font(e.Font.FontFamily, e.Font.Size, FontStyle.Bold);

                        // 첫번째
                        e.Graphics.DrawString( s1, e.Font, forematBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f) );
                        startPos += e.Graphics.MeasureString(s1, e.Font).Width;
                        
                        // 굵은 글씨 ,
                        e.Graphics.DrawString(this.SearchText, boldFont, forematBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f) );
                        // Moving x by the bold text's own measured width keeps the trailing part
                        // from overlapping the wider bold glyphs.
                        startPos += e.Graphics.MeasureString(this.SearchText, boldFont).Width;

                        // 세번째
                        e.Graphics.DrawString( s2, e.Font, forematBrush, startPos, e.Bounds.Y + ( (ItemHeight - e.Font.Size) / 2 - 1.5f) );
                        boldFont.Dispose();
                    }

                    // End Work
                    selectedBrush.Dispose();
                    unselectedBrush.Dispose();
                    forematBrush.Dispose();
                    lightFormatBrush.Dispose();

                    // The focus rectangle goes over the text, and the base call then raises
                    // DrawItem for any other subscribers.
                    e.DrawFocusRectangle();
                    CheckBoxRenderer.RenderMatchingApplicationState = true;

                    base.OnDrawItem(e);
                }
            }
            catch(Exception ex)
            {
                // A drawing exception is shown to the user in a message box instead of leaving the
                // paint call.
                MessageBox.Show(ex.ToString()); 
            }
            finally
            {
                selectedBrush.Dispose();
                unselectedBrush.Dispose();
                forematBrush.Dispose();
                lightFormatBrush.Dispose();
            }
        }

        /// <summary>
        /// Text drawn bold in each row; MenuSearchPopup.OnLoad sets it from the form's own
        /// SearchText.
        /// </summary>
        public string SearchText { get; set; }
    }

    /// <summary>
    /// Event data that pairs a callback with a search string; both fields are fixed at
    /// construction.
    /// </summary>
    public class SearchEventArgs : EventArgs
    {
        public readonly Action Action;
        public readonly string SearchMenuWeb;

        public SearchEventArgs(Action action, string search)
        {
            Action = action;
            SearchMenuWeb = search;
        }
    }

	/// <summary>
	/// Borderless popup form showing a ListBoxMenuSearch, clipped to a rounded rectangle with a
	/// grey outline.
	/// </summary>
	internal class MenuSearchPopup : System.Windows.Forms.Form
	{
		/// <summary>
		/// Full-size rounded path used as the window Region; it is rebuilt on every resize.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath _LayoutPath = null;
        /// <summary>
        /// The same shape one pixel smaller, stroked as the border in OnPaint.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _BorderPath = null;
        private ListBoxMenuSearch _ListBox;
        private string _search;

        /// <summary>
        /// Held here until OnLoad passes it to the list box, so changes made after loading do not
        /// reach the rows.
        /// </summary>
        public string SearchText {
            get { return _search; }
            set { _search = value; }
        }

        /// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		#region Constructor

		public MenuSearchPopup()
		{
			//
			// 필수적인 생성자 호출입니다.
			//
			InitializeComponent();
            // The font comes from the client settings repository rather than the designer default.
            this.Font = Common.Repository.ClientRepository.Font;
            // Double-click and Enter both go through OpenMenu, so they open the same selected
            // item.
            _ListBox.DoubleClick += new EventHandler(ListBox_DoubleClick);
            _ListBox.KeyDown += new KeyEventHandler(ListBox_KeyDown);
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            // The border is painted only after OnResize has built its path.
            if (_BorderPath != null)
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                using (Pen pen = new Pen(Color.FromArgb(183, 179, 179)))
                {
                    pen.Width = 2;
                    e.Graphics.DrawPath(pen, _BorderPath);
                }
            }

            base.OnPaint(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the popup, but the key is still passed on to the base handler.
			if (keyData == Keys.Escape) 
			{
                this.Close();
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

        /// <summary>
        /// Closing on deactivation makes the popup dismiss itself as soon as another window becomes
        /// active.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            
            this.Close();
        }

		/// <summary>
		/// 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The paths are GDI+ objects owned by this form, so they are released whether or not
			// disposing is true.
			if(_LayoutPath != null)
			{
				_LayoutPath.Dispose();
                _LayoutPath = null;
			}

            if (_BorderPath != null)
            {
                _BorderPath.Dispose();
                _BorderPath = null;
            }

			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

        protected override void OnLoad(EventArgs e)
        {
            // Copied only once, here, so SearchText and SetMenuItems must both be set before the
            // form is first shown.
            _ListBox.SearchText = this.SearchText;

            if (_ListBox.Items.Count > 0)
            {
                // The height fits at most 20 rows plus 4 pixels and never goes below 300. Five
                // items give 20 * 5 + 4 = 104, which is raised to 300; thirty items give 20 * 20 +
                // 4 = 404.
                int min = _ListBox.Items.Count;
                if(min > 20)
                    min = 20;

                int nHeight = (_ListBox.ItemHeight * min) + 4;
                this.Height = (nHeight < 300) ? 300 : nHeight ;
                // The first row is preselected so that Enter works at once; with no items the
                // designer height stays and nothing is selected.
                _ListBox.SelectedIndex = 0;
            }
            
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // The base call comes first, so Width and Height already hold the new size.
            base.OnResize(e);

            if( _LayoutPath != null)
            {
                _LayoutPath.Dispose();
                _LayoutPath = null;
            }

            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

            // The Region clips the window to the rounded shape with corners of radius 10.
            _LayoutPath = GetRoundRectanglePath(rect, 10);
            this.Region = new Region(_LayoutPath);

            // The border rectangle ends at Width-1 and Height-1, the last pixels inside the form,
            // so its right and bottom edges land on visible pixels.
            rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (_BorderPath != null)
                _BorderPath.Dispose();
            _BorderPath = GetRoundRectanglePath(rect, 10);
        }

        private void ListBox_DoubleClick(object sender, EventArgs e)
        {
            this.OpenMenu();
        }

        private void ListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Return )
                this.OpenMenu();
        }

        /// <summary>
        /// Builds a closed outline that starts at the bottom-right corner and runs clockwise on
        /// screen: bottom edge, bottom-left arc, left edge, top-left arc, top edge, top-right arc,
        /// right edge. Each corner arc sits in a square whose side is 2 * round.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundRectanglePath(Rectangle rect, int roundDepth)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // A zero or negative width or height returns an empty path.
            if (rect.Width <= 0 || rect.Height <= 0) return path;

            if (roundDepth > 0)
            {
                int ix = rect.X;
                int iy = rect.Y;
                int w = rect.Width;
                int h = rect.Height;
                int wx = rect.Right;
                int hy = rect.Bottom;
                int round = roundDepth;
                // The radius is capped at a quarter of the shorter side: for a 474 x 30 rectangle
                // with depth 10, the check 40 > 30 holds and the radius becomes 30 / 4 = 7.
                if (h > w)
                {
                    if (round * 4 > w)
                        round = w / 4;
                }
                else
                {
                    if (round * 4 > h)
                        round = h / 4;
                }

                int round2 = round * 2;
                Rectangle r1 = new Rectangle(ix, iy, round2, round2);
                Rectangle r2 = new Rectangle(wx - round2, iy, round2, round2);
                Rectangle r3 = new Rectangle(ix, hy - round2, round2, round2);
                Rectangle r4 = new Rectangle(wx - round2, hy - round2, round2, round2);
                path.AddArc(r4, -2, 90);
                path.AddLine(new Point(wx - round, hy), new Point(ix + round, hy));
                path.AddArc(r3, 90, 90);
                path.AddLine(new Point(ix, hy - round), new Point(ix, iy + round));
                path.AddArc(r1, 180, 90);
                path.AddLine(new Point(ix + round, iy), new Point(wx - round, iy));
                path.AddArc(r2, 270, 90);
                path.AddLine(new Point(wx, iy + round), new Point(wx, hy - round));
            }
            else
            {
                // A depth of zero or less gives a plain rectangle.
                path.AddRectangle(rect);
            }

            return path;
        }

        private void OpenMenu()
        {
            // Nothing happens when no row is selected or when the selected row is not a
            // MenuSearchItem.
            if (this._ListBox.SelectedIndex > -1)
            {
                MenuSearchItem item = this._ListBox.Items[this._ListBox.SelectedIndex] as MenuSearchItem;
                if (item == null) return;

                // The item's page code is passed to the side bar's page search.
                Helpers.MainBrowser.Manager.UMain.SideBar.OutlookBar.PageSearch(item.PageCode);
            }
        }
     
        /// <summary>
        /// Replaces the list contents in the given order. Call this before the form loads so that
        /// OnLoad can size the popup and select the first row.
        /// </summary>
        public void SetMenuItems(List<MenuSearchItem> items)
        {
            this._ListBox.Items.Clear();
            foreach (MenuSearchItem c in items)
            {
                this._ListBox.Items.Add(c);
            }
        }

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this._ListBox = new Melralia.Browser.Controls.Head.ListBoxMenuSearch();
            this.SuspendLayout();
            // 
            // _ListBox
            // 
            this._ListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ListBox.FormattingEnabled = true;
            this._ListBox.ItemHeight = 20;
            this._ListBox.Location = new System.Drawing.Point(8, 8);
            this._ListBox.Name = "_ListBox";
            this._ListBox.Size = new System.Drawing.Size(458, 356);
            this._ListBox.TabIndex = 0;
            // 
            // MenuSearchPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(474, 372);
            this.Controls.Add(this._ListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuSearchPopup";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MenuFindForm";
            this.ResumeLayout(false);

		}
		#endregion

	}
}

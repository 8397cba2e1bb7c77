/*
 * Lays out one printed page of a grid printout. The caller sets PrintPageInfo and the page number,
 * asks GetDrawRectangle for the area left for the grid, and calls DrawLayout on each page.
 * DrawLayout adds dashed guide boxes only in preview, then draws the centred double-underlined
 * title and the page number. Both methods read the same PrintPageInformation, so the header space
 * kept for the grid follows the same title font that is drawn.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Melralia.Browser.ScreenPrint
{
	/// <summary>
	/// 그리드 프린트를 처리하기 위한 레이아웃 정보를 그린다.
	/// </summary>
	internal class PrintDocumentDesignLayout
	{
		#region Private Member(Draw Information)
		private Pen _BorderPen;
		private Pen _MarginPen;
		private Pen _PrintableLayoutPen;
		private SolidBrush _TitleBrush;
		private Pen _TitleLinePen;
		private SolidBrush _DefaultBrush;
		#endregion
		
		#region Private Member(PrintInfo)
		/// <summary>
		/// Must be set through PrintPageInfo before any measuring or drawing call, since every
		/// method reads it without a null check.
		/// </summary>
		private PrintPageInformation _PrintPageInfo	= null;
		/// <summary>
		/// Printed as-is by DrawTail, so the caller updates it before each page.
		/// </summary>
		private int _CurrnetPageNo							= 0;
		#endregion

		public PrintDocumentDesignLayout()
		{
			_BorderPen = new Pen(Color.Blue);
			_MarginPen = new Pen(Color.Gray);
			_MarginPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			_PrintableLayoutPen = new Pen(Color.Blue);
			_PrintableLayoutPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			_TitleBrush = new SolidBrush(Color.Black);
			_TitleLinePen = new Pen(Color.Black);
			_DefaultBrush = new SolidBrush(Color.Black);
		}

		/// <summary>
		/// Set The PrintPageInfo
		/// </summary>
		public PrintPageInformation PrintPageInfo
		{
			set
			{
				_PrintPageInfo = value;
			}
		}

		/// <summary>
		/// Set The Current Page No
		/// </summary>
		public int CurrentPageNo
		{
			set
			{
				_CurrnetPageNo = value;
			}
		}

		/// <summary>
		/// Get The GridFlex DrawRectangle
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public Rectangle GetDrawRectangle(PrintPageEventArgs e)
		{
			// Measures one sample character instead of the title, so the reserved height depends
			// only on the title font and not on the title text.
			SizeF sizeTitle = e.Graphics.MeasureString("김", _PrintPageInfo.FontTitle);

			int nHeaderHeight = _PrintPageInfo.MarginTitleTop + (int)sizeTitle.Height + 15;

			int nLeft = e.MarginBounds.X + 5;
			int nTop = e.MarginBounds.Y + nHeaderHeight;
			int nWidth = e.MarginBounds.Width - 10;
			// Example: MarginBounds (100,100,650,900), MarginTitleTop 10 and a 20-high font give a
			// 45-high header and a grid area of (105,145,640,832). The 23 units kept below it hold
			// the page number that DrawTail puts 18 units above the bottom margin.
			int nHeight = e.MarginBounds.Height - (nHeaderHeight + 23);

			return new Rectangle(nLeft, nTop, nWidth, nHeight);
		}

		/// <summary>
		/// Call Draw Layout
		/// </summary>
		/// <param name="e"></param>
		/// <param name="printAction"></param>
		public void DrawLayout(PrintPageEventArgs e, PrintAction printAction)
		{
			// Guide boxes appear only in preview, so the printer never receives them. The title
			// and page number are drawn in both cases.
			if (printAction == System.Drawing.Printing.PrintAction.PrintToPreview)
			{
				DrawPrintableLayout(e);
				DrawMargin(e);
			}

			DrawHeader(e);
			DrawBody(e);
			DrawTail(e);
		}

		/// <summary>
		/// Margin 그리기.
		/// </summary>
		private void DrawMargin(PrintPageEventArgs e)
		{
			if (!_PrintPageInfo.ShowGuideLine)
				return;

			e.Graphics.DrawRectangle( _MarginPen, e.MarginBounds );
		}

		/// <summary>
		/// PrintableLayout 그리기
		/// </summary>
		private void DrawPrintableLayout(PrintPageEventArgs e)
		{
			if (!_PrintPageInfo.ShowGuideLine)
				return;

			RectangleF layoutRectangle;

			if ( e.PageSettings.Landscape )
			{
				layoutRectangle = e.PageSettings.PrintableArea;
				// PrintableArea keeps its portrait orientation on landscape pages, so width and
				// height are swapped to match the rotated page.
				layoutRectangle = new RectangleF(layoutRectangle.X, layoutRectangle.Y, layoutRectangle.Height, layoutRectangle.Width);
				e.Graphics.DrawRectangle(_PrintableLayoutPen, layoutRectangle.X, layoutRectangle.Y, layoutRectangle.Width, layoutRectangle.Height);
			}
			else
			{
				layoutRectangle = e.PageSettings.PrintableArea;
				e.Graphics.DrawRectangle(_PrintableLayoutPen, layoutRectangle.X, layoutRectangle.Y, layoutRectangle.Width, layoutRectangle.Height);
			}
		}

		/// <summary>
		/// Header Draw(Title)
		/// </summary>
		private void DrawHeader(PrintPageEventArgs e)
		{
			SizeF sizeTitle = e.Graphics.MeasureString(_PrintPageInfo.Title, _PrintPageInfo.FontTitle);
			// Centres the title inside the margins. With MarginBounds X 100 and width 650, a
			// 250-wide title starts at 100 + (650 - 250) / 2 = 300.
			PointF startTitle = new PointF(e.MarginBounds.X + (e.MarginBounds.Width - (int)sizeTitle.Width) / 2, e.MarginBounds.Top + _PrintPageInfo.MarginTitleTop);

			// Draw HeaderString
			e.Graphics.DrawString(_PrintPageInfo.Title, _PrintPageInfo.FontTitle, _TitleBrush, startTitle);

			// Draw Line
			e.Graphics.DrawLine(_TitleLinePen, startTitle.X, startTitle.Y + sizeTitle.Height + 1, startTitle.X + sizeTitle.Width, startTitle.Y + sizeTitle.Height + 1);
			// A second line two units below the first makes the double underline, and both lines
			// span exactly the measured title width.
			e.Graphics.DrawLine(_TitleLinePen, startTitle.X, startTitle.Y + sizeTitle.Height + 3, startTitle.X + sizeTitle.Width, startTitle.Y + sizeTitle.Height + 3);
		}

		/// <summary>
		/// PrintBody
		/// </summary>
		/// <param name="e"></param>
		private void DrawBody(PrintPageEventArgs e)
		{
		}

		/// <summary>
		/// Tail Draw(PageNo...)
		/// </summary>
		private void DrawTail(PrintPageEventArgs e)
		{
			if (_PrintPageInfo.ShowPageNo)
			{
				// Placed at a fixed offset from the bottom-right margin corner, whatever the width
				// of the number.
				PointF pointPageNo = new PointF(e.MarginBounds.Right - 50, e.MarginBounds.Bottom - 18);
				e.Graphics.DrawString(_CurrnetPageNo.ToString(), _PrintPageInfo.FontDefault, _DefaultBrush, pointPageNo);
			}
		}
	}
}

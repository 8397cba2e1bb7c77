/*
 * Prints a FlexGrid's visible rows and columns through a Windows Forms print preview. A static
 * DoPrint builds an A4 PrintDocument, stores a new printer in a static field and shows the
 * preview. Each PrintPage event then calls DrawDataGridView, which measures the grid once, draws
 * the page number, title and column captions, and fills rows until the page is full. When the
 * visible columns are wider than the printable width, they are cut into bands, and all rows are
 * printed for one band before the next band starts on a new page. The current row, page number and
 * printer are static, so every instance shares them and only one print job runs at a time.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selneza.FlexGrid;
using Selneza.FlexGrid.Handler;
using Melralia.Windows.Print;

namespace Selneza.FlexGrid.Print {
    /// <summary>
    /// Prints a DataGridView control.
    /// </summary>
    internal class FlexGridPrinter
    {
        #region Variables
        //The flex to be printed.
        private FlexGrid flex;
        //The PrintDocument object that is used to print.
        private PrintDocument ThePrintDocument;
        //Should the print be centered on the page.
        private bool IsCenterOnPage;
        //Should the print include a title.
        private bool IsWithTitle;
        //The print title text.
        private string TheTitleText;
        //The print title font.
        private Font TheTitleFont;
        //The print title color.
        private Color TheTitleColor;
        //Should the print include paging.
        private bool IsWithPaging;
        //Specifies the row to print.
        private static int CurrentRow;
        //Specifies the page number.
        private static int PageNumber;
        //The width of the page without the margins.
        private int PageWidth;
        //The height of the page without the margins.
        private int PageHeight;
        //The left margin of the page.
        private int LeftMargin;
        //The top margin of the page.
        private int TopMargin;
        //The right margin of the page.
        private int RightMargin;
        //The bottom margin of the page.
        private int BottomMargin;
        //Specifies the y point of the next print object.
        private float CurrentY;
        //The row header height - calculated once in the first print session.
        private float RowHeaderHeight;
        //The rows height - calculated once in the first print session.
        private List<float> RowsHeight;
        //The columns width - calculated once in the first print session.
        private List<float> ColumnsWidth;
        //The width of the flex view - calculated once in the first print session.
        private float TheDataGridViewWidth;
        /// <summary>
        /// Column bands are stored as {first column, end column} pairs with an exclusive end. Each
        /// band's visible width sits at the same index in mColumnPointsWidth, and mColumnPoint is
        /// the band being printed.
        /// </summary>
        private List<int[]> mColumnPoints;
        private List<float> mColumnPointsWidth;
        private int mColumnPoint;
        /// <summary>
        /// The first Calculate call sets this flag, so measuring and band splitting run only once
        /// per printer, even though Calculate is called for every page.
        /// </summary>
        private bool _pageSet;
        /// <summary>
        /// The instance that the static PrintPage handler draws with; each DoPrint call replaces
        /// it.
        /// </summary>
        private static FlexGridPrinter printer;
        #endregion

        /// <summary>
        /// Initializes an instance.
        /// </summary>
        /// <param name="aDataGridView">The flex to print.</param>
        /// <param name="aPrintDocument">The PrintDocument object that is used to print.</param>
        /// <param name="CenterOnPage">Should the print be centered on the page.</param>
        /// <param name="WithTitle">Should the print include a title.</param>
        /// <param name="aTitleText">The print title text.</param>
        /// <param name="aTitleFont">The print title font.</param>
        /// <param name="aTitleColor">The print title color.</param>
        /// <param name="WithPaging">Should the print include paging.</param>
        public FlexGridPrinter(FlexGrid aDataGridView, PrintDocument aPrintDocument,
            bool CenterOnPage, bool WithTitle, string aTitleText, Font aTitleFont,
            Color aTitleColor, bool WithPaging)
        {
            flex = aDataGridView;
            ThePrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;
            IsWithTitle = WithTitle;
            TheTitleText = aTitleText;
            TheTitleFont = aTitleFont;
            TheTitleColor = aTitleColor;
            IsWithPaging = WithPaging;

            PageNumber = 0;

            //first time this function is called, height is calculated and saved in ArrayList object.
            //the ArrayList object cleared after each report generated.
            RowsHeight = new List<float>();
            //first time this function is called, width is calculated and saved in ArrayList object.
            //the ArrayList object cleared after each report generated.
            ColumnsWidth = new List<float>();
            mColumnPoints = new List<int[]>();
            mColumnPointsWidth = new List<float>();
            // Sum of the visible columns' display widths, compared below with the printable width
            // to choose the orientation.
            int th = 0;
            for (int k = 0; k < flex.Cols.Count; k++) {
                if (flex.Cols[k].Visible) th += flex.Cols[k].WidthDisplay;
            }

            //Set the left margin of the print
            LeftMargin = ThePrintDocument.DefaultPageSettings.Margins.Left;
            //Set the top margin of the print
            TopMargin = ThePrintDocument.DefaultPageSettings.Margins.Top;
            //Set the right margin of the print
            RightMargin = ThePrintDocument.DefaultPageSettings.Margins.Right;
            //Set the bottom margin of the print
            BottomMargin = ThePrintDocument.DefaultPageSettings.Margins.Bottom;

            // The landscape paths read PaperSize.Width as the page height and PaperSize.Height as
            // the page width.
            if (!ThePrintDocument.DefaultPageSettings.Landscape) {
                //Set the page width by the page settings of the PrintDocument object
                PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                //Set the page height by the page settings of the PrintDocument object
                PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Height;

                //auto landscale
                float pageWidth = PageWidth - (float)LeftMargin - (float)RightMargin;
                // Worked example with DoPrint's A4 paper of 827 by 1169 and left and right margins
                // of 10: the printable width is 807, so a grid whose visible columns add up to 900
                // switches to landscape with PageWidth 1169 and PageHeight 827.
                if (th > pageWidth) {
                    ThePrintDocument.DefaultPageSettings.Landscape = true;
                    //Set the page height by the page settings of the PrintDocument object
                    PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                    //Set the page width by the page settings of the PrintDocument object
                    PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Height;
                }
            }
            else {
                //Set the page width by the page settings of the PrintDocument object
                PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                //Set the page height by the page settings of the PrintDocument object
                PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Height;
            }

            // Both values are reset because CurrentRow is static and may still hold the position
            // of an earlier job.
            _pageSet = false;
            //Specifies the row to print.
            CurrentRow = 0;
        }

        /// <summary>
        /// Variant used by DoPrint with an orientation flag. Page width and height are taken from
        /// the paper size as given, with no automatic landscape switch and no swap, so a landscape
        /// page is expressed by a paper size whose width exceeds its height.
        /// </summary>
        public FlexGridPrinter(FlexGrid aDataGridView, PrintDocument aPrintDocument,
            bool CenterOnPage, bool WithTitle, string aTitleText, Font aTitleFont,
            Color aTitleColor, bool WithPaging, bool direct) {
            flex = aDataGridView;
            ThePrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;
            IsWithTitle = WithTitle;
            TheTitleText = aTitleText;
            TheTitleFont = aTitleFont;
            TheTitleColor = aTitleColor;
            IsWithPaging = WithPaging;

            PageNumber = 0;

            RowsHeight = new List<float>();
            ColumnsWidth = new List<float>();
            mColumnPoints = new List<int[]>();
            mColumnPointsWidth = new List<float>();
            int th = 0;
            for (int k = 0; k < flex.Cols.Count; k++) {
                if (flex.Cols[k].Visible) th += flex.Cols[k].WidthDisplay;
            }

            LeftMargin = ThePrintDocument.DefaultPageSettings.Margins.Left;
            TopMargin = ThePrintDocument.DefaultPageSettings.Margins.Top;
            RightMargin = ThePrintDocument.DefaultPageSettings.Margins.Right;
            BottomMargin = ThePrintDocument.DefaultPageSettings.Margins.Bottom;
            PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
            PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Height;

            _pageSet = false;
            CurrentRow = 0;
        }

        /// <summary>
        /// Does the actual printing to the graphic object.
        /// </summary>
        /// <param name="g">Graphic to use to print</param>
        public bool DrawDataGridView(Graphics g)
        {
            // Draws one page and returns whether another page follows. The order matters because
            // DrawHeader and DrawRows use the bands and sizes that Calculate fills in. Any
            // exception is shown as a message through the main frame and ends the job by returning
            // false.
            try {
                //calculate the size of each row and col as it will be in the print out paper and
                //calculate the whole view width.
                Calculate(g);
                //draw the print header
                DrawHeader(g);
                //draw rows until the bottom of the page
                bool ret = DrawRows(g);
                return ret;
            }
            catch (Exception ex) {
                Melralia.Common.Forms.Global.MainFrame.ShowMessage(ex.Message);
                return false;
            }
        }
        #region Private Methods

        /// <summary>
        /// The method goes over each row and col in the view and calculates the width of each
        /// col and height of each row and the whole width of the view.
        /// Calculated values are saved in the global variables: ColumnsWidth, RowsHeight, TheDataGridViewWidth.
        /// </summary>
        /// <param name="g">Graphic to use to draw with</param>
        private void Calculate(Graphics g)
        {
            // Measuring runs only on the first page; later pages reuse the stored widths, heights
            // and bands.
            if (!_pageSet) {
                _pageSet = true;

                // Cell text and captions print in the repository font's family at 8 points, not in
                // the grid's own fonts.
                Font fnt = new Font(Utils.RepositoryFont.Font.Name, 8, FontStyle.Regular);//font used to print text
                RowHeaderHeight = fnt.GetHeight(g);
                TheDataGridViewWidth = 0;//width of the view.
                float width, height;//size of the current inspected col and row

                //check each col
                for (int c = 0; c < flex.Cols.Count; c++) {
                    width = flex.Cols[c].WidthDisplay;//width of the current col

                    //check the height of each row
                    for (int r = 0; r < flex.Rows.Count; r++) {
                        // Fixed rows keep their on-screen height, and every other row prints at a
                        // fixed height of 25.
                        if (flex.Rows.Fixed > r)
                            height = flex.Rows[r].HeightDisplay;//height of the current row
                        else height = 25;

                        //if this is the first time to calculate the width add the new height to the list
                        RowsHeight.Add(height);
                    }

                    //add the current width to the total view's width
                    if (flex.Cols[c].Visible)
                        TheDataGridViewWidth += width;
                    //if this is the first time to calculate the width add the new width to the list
                    ColumnsWidth.Add(width);
                }//check each col and row

                // Finds the first visible column and one past the last visible column; these bound
                // the single band used when the grid fits on the page.
                int dy;
                int stCol = 0;
                for (dy = 0; dy < flex.Cols.Count; dy++)
                    if (flex.Cols[dy].Visible) {
                        stCol = dy;
                        break;
                    }
                int endCol = flex.Cols.Count;
                for (dy = flex.Cols.Count - 1; dy >= 0; dy--)
                    if (flex.Cols[dy].Visible) {
                        endCol = dy + 1;
                        break;
                    }
                float totalWidth = TheDataGridViewWidth;
                float pageWidth = PageWidth - (float)LeftMargin - (float)RightMargin;
                //if print flex exceed pagewidth, split it
                if (TheDataGridViewWidth > pageWidth) {
                    // Split case: columns are added to the running width until one overflows. The
                    // band closed at that point ends just before the overflowing column, which
                    // then starts the next band. For example, with a printable width of 807 and
                    // visible widths of 300, 300 and 300, the bands are {0, 2} with width 600 and
                    // {2, 3} with width 300.
                    totalWidth = 0;
                    for (dy = 0; dy < flex.Cols.Count; dy++) {
                        if (flex.Cols[dy].Visible) {
                            totalWidth += ColumnsWidth[dy];
                            if (totalWidth > pageWidth) {
                                totalWidth -= ColumnsWidth[dy];
                                mColumnPoints.Add(new int[] { stCol, endCol });
                                mColumnPointsWidth.Add(totalWidth);
                                stCol = dy;
                                totalWidth = ColumnsWidth[dy];
                            }
                        }

                        // Hidden columns also move endCol, so a band may include hidden columns,
                        // which the drawing loops skip.
                        endCol = dy + 1;
                    }
                }
                // The last band, or the only one when the grid fits, is added after the loop; its
                // width is what remains in totalWidth.
                mColumnPoints.Add(new int[] { stCol, endCol });
                mColumnPointsWidth.Add(totalWidth);
                // Printing always starts with the first band.
                mColumnPoint = 0;
            }
        }

        /// <summary>
        /// Draw the small header that contains paging , title and header columns
        /// </summary>
        /// <param name="g">The PrintDocument object that is used to draw</param>
        private void DrawHeader(Graphics g)
        {
            //start the y position of the document
            CurrentY = TopMargin;
            //draw the paging text
            if (IsWithPaging) {
                // PageNumber is static. Besides the constructors, only the PrintPage handler
                // resets it, when the job finishes, so pages are numbered straight through all
                // bands.
                PageNumber++;
                string PageNumberText = "Page " + PageNumber.ToString();
                StringFormat PageStringformat = new StringFormat();
                PageStringformat.Trimming = StringTrimming.Word;
                PageStringformat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit |
                                              StringFormatFlags.NoClip;
                // The page number is right-aligned within a rectangle that ends four right margins
                // before the page edge.
                PageStringformat.Alignment = StringAlignment.Far;
                //font to use to print the page number
                Font TextFont = flex.Styles.Normal.Font;
                //client rectangle needed to print the text
                RectangleF ClientRectangle = new RectangleF(LeftMargin, CurrentY,
                    PageWidth - RightMargin * 4 - LeftMargin, g.MeasureString(PageNumberText, TextFont).Height);
                //draw the page number
                g.DrawString(PageNumberText, TextFont, Brushes.Black,
                    ClientRectangle, PageStringformat);
                PageStringformat.Dispose();
                //update the y position
                CurrentY = CurrentY + g.MeasureString(PageNumberText, TextFont).Height;
            }

            //draw the print title
            if (IsWithTitle) {
                //formatting the title text
                StringFormat TitleStringformat = new StringFormat();
                TitleStringformat.Trimming = StringTrimming.Word;
                TitleStringformat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit |
                                              StringFormatFlags.NoClip;

                // With centring on, the title is centred across the width between the margins;
                // otherwise it starts at the left margin.
                if (IsCenterOnPage) TitleStringformat.Alignment = StringAlignment.Center;
                else TitleStringformat.Alignment = StringAlignment.Near;

                //rectangle around the text
                RectangleF ClientRectangle = new RectangleF(LeftMargin, CurrentY,
                    PageWidth - RightMargin - LeftMargin, g.MeasureString(TheTitleText, TheTitleFont).Height);
                //draw the title
                using (SolidBrush TitleBrush = new SolidBrush(TheTitleColor))
                    g.DrawString(TheTitleText, TheTitleFont, TitleBrush,
                        ClientRectangle, TitleStringformat);
                TitleStringformat.Dispose();
                //update the y position
                CurrentY = CurrentY + g.MeasureString(TheTitleText, TheTitleFont).Height;
            }

            //draw the header columns:

            //calculate the start x position
            float startPoint = LeftMargin;
            //if it should draw in the center calculate the start point by it
            if (IsCenterOnPage)
                startPoint += (PageWidth - (float)RightMargin - (float)LeftMargin -
                    mColumnPointsWidth[mColumnPoint]) / 2;

            // The header falls back to the Normal style's colours when the Fixed style leaves a
            // colour empty.
            Color foreColor = flex.Styles.Fixed.ForeColor;
            if (foreColor.IsEmpty) foreColor = flex.Styles.Normal.ForeColor;

            SolidBrush ForeBrush = new SolidBrush(foreColor);

            Color backColor = flex.Styles.Fixed.BackColor;
            if (backColor.IsEmpty) backColor = flex.Styles.Normal.BackColor;

            SolidBrush BackBrush =new SolidBrush(backColor);
            Pen BlackPen = new Pen(Color.Black, 1);
            //Font to print the header's columns
            Font fnt = new Font(Utils.RepositoryFont.Font.Name, 8, FontStyle.Regular);
            if (fnt == null) fnt = flex.Styles.Normal.Font;
            //client rectangle for the string
            RectangleF HeaderRec = new RectangleF(startPoint, CurrentY,
                mColumnPointsWidth[mColumnPoint], RowHeaderHeight);
            // The whole band width is filled once behind the captions, starting at the centred x.
            // With PageWidth 1169, margins of 10 and 10 and a band of 600, the start is 10 + (1149
            // - 600) / 2 = 284.5.
            g.FillRectangle(BackBrush, HeaderRec);

            //string format for the current header text
            StringFormat Stringformat = new StringFormat();
            Stringformat.Trimming = StringTrimming.Word;
            Stringformat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            RectangleF Rec;
            float width;
            // Only columns in the current band are drawn, and hidden ones are skipped. Each
            // caption advances x by the stored column width, so the header lines up with the row
            // cells that DrawRows draws with the same widths and start point.
            for (int i = (int)mColumnPoints[mColumnPoint].GetValue(0);
                i < (int)mColumnPoints[mColumnPoint].GetValue(1); i++) {
                if (!flex.Cols[i].Visible)
                    continue;

                width = ColumnsWidth[i];
                // Fixed columns take their alignment from the Fixed style and the rest from the
                // column. Only RightCenter and CenterCenter are mapped; every other TextAlign
                // value prints left-aligned.
                if (i < flex.Cols.Fixed) {
                    if (flex.Styles.Fixed.TextAlign == TextAlignEnum.RightCenter) {
                        Stringformat.Alignment = StringAlignment.Far;
                    }
                    else if (flex.Styles.Fixed.TextAlign == TextAlignEnum.CenterCenter) {
                        Stringformat.Alignment = StringAlignment.Center;
                    }
                    else {
                        Stringformat.Alignment = StringAlignment.Near;
                    }
                }
                else {
                    if (flex.Cols[i].TextAlign == TextAlignEnum.RightCenter) {
                        Stringformat.Alignment = StringAlignment.Far;
                    }
                    else if (flex.Cols[i].TextAlign == TextAlignEnum.CenterCenter) {
                        Stringformat.Alignment = StringAlignment.Center;
                    }
                    else {
                        Stringformat.Alignment = StringAlignment.Near;
                    }
                }

                Rec = new RectangleF(startPoint, CurrentY, width, RowHeaderHeight);
                g.DrawString(flex.Cols[i].Caption, fnt, ForeBrush, Rec, Stringformat);
                // Borders are drawn in black whatever the grid's border colour, whenever the Fixed
                // style has any border style.
                if (flex.Styles.Fixed.Border.Style != BorderStyleEnum.None)
                    g.DrawRectangle(BlackPen, startPoint, CurrentY, width, RowHeaderHeight);
                //update the x position
                startPoint = startPoint + width;
            }//for i

            ForeBrush.Dispose();
            BackBrush.Dispose();
            BlackPen.Dispose();
            fnt.Dispose();
            Stringformat.Dispose();
            //update the y position
            CurrentY = CurrentY + RowHeaderHeight;
        }

        /// <summary>
        /// Print the rows in one page and check if the end of the page was reached.
        /// </summary>
        /// <param name="g">The PrintDocument object that is used to draw</param>
        private bool DrawRows(Graphics g)
        {
            //默认先画出单行框
            Pen mPen = new Pen(Color.Black, 1);

            //check each row
            while (CurrentRow < flex.Rows.Count) {
                // Rows are printed from the static CurrentRow, so each call continues where the
                // previous page stopped. Hidden rows are skipped without taking space.
                if (flex.Rows[CurrentRow].Visible) {
                    //para Font to print the row's cells
                    Font fnt = new Font(Utils.RepositoryFont.Font.Name, 8, FontStyle.Regular);
                    Color colorFore = flex.Styles.Normal.ForeColor;//color of the cell font
                    SolidBrush ForeBrush = new SolidBrush(colorFore);
                    Color temp = flex.Styles.Normal.BackColor;
                    SolidBrush EvenBackBrush;
                    SolidBrush OddBackBrush;

                    // Alternating shading is used only when the Normal style has no back colour:
                    // even rows then get the Normal colour and odd rows the Alternate colour.
                    // Otherwise every row gets the Normal colour. Even and odd refer to the grid
                    // row index, hidden rows included.
                    if (temp.IsEmpty) {
                        EvenBackBrush = new SolidBrush(flex.Styles.Normal.BackColor);
                        OddBackBrush = new SolidBrush(flex.Styles.Alternate.BackColor);
                    } else {
                        EvenBackBrush = new SolidBrush(temp);
                        OddBackBrush = new SolidBrush(temp);

                    }

                    //calculate the start x position
                    float startPoint = LeftMargin;
                    //if it should draw in the center calculate the start point by it
                    if (IsCenterOnPage)
                        startPoint += (PageWidth - (float)RightMargin - (float)LeftMargin -
                            mColumnPointsWidth[mColumnPoint]) / 2;
                    //client rectangle of the row
                    RectangleF ClientRectangle = new RectangleF(startPoint, CurrentY,
                        mColumnPointsWidth[mColumnPoint], RowsHeight[CurrentRow]);

                    //fill the client rectangle with background color.
                    if (CurrentRow % 2 == 0)
                        g.FillRectangle(EvenBackBrush, ClientRectangle);
                    else
                        g.FillRectangle(OddBackBrush, ClientRectangle);

                    //String Format for the cell alignment
                    StringFormat Stringformat = new StringFormat();
                    Stringformat.Trimming = StringTrimming.Word;
                    Stringformat.FormatFlags =StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
                    //check each col and print them one after the other
                    float width;
                    for (int Current_col = (int)mColumnPoints[mColumnPoint].GetValue(0);
                        Current_col < (int)mColumnPoints[mColumnPoint].GetValue(1); Current_col++) {
                        if (!flex.Cols[Current_col].Visible)
                            continue;
                        // Cells in fixed rows are always centred; other rows follow the column's
                        // TextAlign, mapped the same way as in the header.
                        if (CurrentRow < flex.Rows.Fixed) {
                            Stringformat.Alignment = StringAlignment.Center;
                        }
                        else {
                            if (flex.Cols[Current_col].TextAlign == TextAlignEnum.RightCenter) {
                                Stringformat.Alignment = StringAlignment.Far;
                            }
                            else if (flex.Cols[Current_col].TextAlign == TextAlignEnum.CenterCenter) {
                                Stringformat.Alignment = StringAlignment.Center;
                            }
                            else {
                                Stringformat.Alignment = StringAlignment.Near;
                            }
                        }

                        width = ColumnsWidth[Current_col];

                        // Text is placed 6 units below the row's top, while the border below is
                        // drawn at the row's own rectangle.
                        RectangleF CellRectangle = new RectangleF(startPoint, CurrentY+6,
                            width, RowsHeight[CurrentRow]+6);
                        // GetDataDisplay supplies the cell text as formatted for display in the
                        // grid.
                        g.DrawString(flex.GetDataDisplay(CurrentRow, Current_col), fnt, ForeBrush, CellRectangle, Stringformat);

                        // The Normal style's border setting decides borders for all rows, fixed
                        // ones included.
                        if (flex.Styles.Normal.Border.Style != BorderStyleEnum.None)
                            g.DrawRectangle(mPen, startPoint, CurrentY, width, RowsHeight[CurrentRow]);

                        startPoint = startPoint + width;
                    }//for cols

                    fnt.Dispose();
                    ForeBrush.Dispose();
                    EvenBackBrush.Dispose();
                    OddBackBrush.Dispose();
                    Stringformat.Dispose();

                    //update the y point of the bottom of the current row
                    CurrentY = CurrentY + RowsHeight[CurrentRow];

                    //if the current y point is at the end of the page stop printing
                    if ((int)CurrentY > PageHeight - TopMargin - BottomMargin && CurrentRow + 1 < flex.Rows.Count) {
                        // The page break is checked after a row is drawn, so the row that crosses
                        // the limit PageHeight - TopMargin - BottomMargin still prints on this
                        // page. For example, with PageHeight 827 and margins of 20 and 20 the
                        // limit is 787, so a row ending at 790 is the last one here. CurrentRow is
                        // advanced before returning, so the next page does not repeat it.
                        CurrentRow++;
                        mPen.Dispose();
                        return true;
                    }
                }
                CurrentRow++;
            }//for rows
            mPen.Dispose();

            // All rows are done for this band, so the next page starts the next band from row 0,
            // and fixed rows print again with it.
            CurrentRow = 0;
            mColumnPoint++;
            // After the last band, both counters are back at their start values, so a later pass
            // over the same document, such as printing from the preview, starts again from the
            // first band.
            if (mColumnPoint == mColumnPoints.Count) {
                mColumnPoint = 0;
                return false;
            }
            else return true;
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Print the cells from the given flex with the default print properties.
        /// </summary>
        /// <param name="flex">The flex to print.</param>
        public static void DoPrint(FlexGrid flex) {
            //create a new PrintDocument object
            PrintDocument pd = new PrintDocument();
            // Uses the portrait A4 size set below; the constructor may still switch the document
            // to landscape when the grid is too wide.
            pd.DocumentName = "레포트";
            // A4 사이즈 레포트
            pd.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            // Margins are left 10, right 10, top 20 and bottom 20, in hundredths of an inch like
            // the paper size.
            pd.DefaultPageSettings.Margins = new Margins(10, 10, 20, 20);
            //add the event that occurs when printing is needed 
            pd.PrintPage += new PrintPageEventHandler(document_PrintPage);

            // The new printer replaces the static instance that document_PrintPage draws with. The
            // title is the main frame's current page name in a 12-point bold font, centred, with
            // page numbers on.
            printer = new FlexGridPrinter(
                flex,
                pd,
                true,
                true,
                Melralia.Common.Forms.Global.MainFrame.CurrentPageName,
                new Font(Utils.RepositoryFont.Font.Name, 12, FontStyle.Bold, GraphicsUnit.Point),
                Color.Black,
                true);

            //create a print preview dialog and allow the user to change it's size

            PrintPreviewDialog pdialog = new PrintPreviewDialog();
            pdialog.Document = pd;
            pdialog.WindowState = FormWindowState.Maximized;
            // Zoom 1 shows the preview at 100%.
            pdialog.PrintPreviewControl.Zoom = 1;

            //show the print preview
            pdialog.ShowDialog();
            pdialog.Dispose();
            pd.Dispose();
        }

        /// <summary>
        /// Print the flex view
        /// </summary>
        private static void document_PrintPage(object sender, PrintPageEventArgs e) {
            //print the flex view to the print canvas
            bool HasMorePages = printer.DrawDataGridView(e.Graphics);

            //if there is more lines print 
            if (HasMorePages)
                e.HasMorePages = true;
            else
                PageNumber = 0;
        }


        /// <summary>
        /// Print the flex view cell.
        /// </summary>
        /// <param name="flex">The flex view to print.</param>
        /// <param name="vertical">false: 가로, true: 세로</param>
        public static void DoPrint(FlexGrid flex, bool vertical) {
            //create a new PrintDocument object
            PrintDocument pd = new PrintDocument();
            // Same flow as the other overload, but the orientation comes from the flag, and the
            // direct constructor keeps it without measuring the grid.
            pd.DocumentName = "레포트";

            // true gives 827 wide by 1169 high, and false swaps them to 1169 by 827. Landscape
            // stays unset; the swapped paper size alone makes the page wide.
            Size pageSize;
            pageSize = vertical ? new Size(827, 1169) // 세로 
                                : new Size(1169, 827);// 가로 
            pd.DefaultPageSettings.PaperSize = new PaperSize("A4", pageSize.Width, pageSize.Height);

            pd.DefaultPageSettings.Margins = new Margins(10, 10, 20, 20);
            //add the event that occurs when printing is needed 
            pd.PrintPage += new PrintPageEventHandler(document_PrintPage);

            // The last argument selects the constructor that uses the paper size's width and
            // height unchanged.
            printer = new FlexGridPrinter(
                flex,
                pd,
                true,
                true,
                Melralia.Common.Forms.Global.MainFrame.CurrentPageName,
                new Font(Utils.RepositoryFont.Font.Name, 12, FontStyle.Bold, GraphicsUnit.Point),
                Color.Black,
                true, true);

            //create a print preview dialog and allow the user to change it's size

            PrintPreviewDialog pdialog = new PrintPreviewDialog();
            pdialog.Document = pd;
            pdialog.WindowState = FormWindowState.Maximized;
            pdialog.PrintPreviewControl.Zoom = 1;

            //show the print preview
            pdialog.ShowDialog();
            pdialog.Dispose();
            pd.Dispose();
        }


        #endregion

    }


}

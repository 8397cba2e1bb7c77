/*
 * Paints each list row itself: selected rows get a light green fill, other rows alternate between
 * white for even indexes and a pale yellow for odd ones. The row text comes from the DataRowView's
 * DisplayMember column when the rows are bound data rows, and otherwise from the item's ToString.
 * Double buffering is turned on to reduce flicker while rows redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Melralia.Browser.Controls.Head
{
    class ListBoxUrl : ListBoxBase, IDisposable
    {
        public ListBoxUrl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any exception during drawing is caught and shown in a message box instead of escaping
        /// the paint call.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                using (Brush WhiteBrush = new SolidBrush(Color.White))
                using (Brush bluebrush = new SolidBrush(Color.FromArgb(254, 255, 235)))
                using (Brush bluebrush2 = new SolidBrush(Color.FromArgb(227, 255, 221)))
                using (SolidBrush solidBrushBlack = new SolidBrush(Color.Black))
                {

                // Nothing is drawn for an empty list or an index of -1. Text goes at x = 3 and y =
                // Bounds.Y + (ItemHeight - font size) / 2 - 1.5; ItemHeight 20 and size 9 give
                // Bounds.Y + 4.
                if (this.Items.Count > 0 && e.Index > -1)
                {
                    string item = null;
                    // With any other DataSource type, item stays null for items that are not
                    // DataRowView.
                    if (this.DataSource != null)
                    {
                        if (this.Items[e.Index] is DataRowView)
                        {
                            DataRow row = ((DataRowView)this.Items[e.Index]).Row;
                            // 데이타 소스가 DataTable일 경우 
                            item = row[this.DisplayMember].ToString();
                        }
                        else if (this.DataSource is List<string>)  // 문자배열 datasource일 경우
                        {
                            item = this.Items[e.Index].ToString();
                        }
                    }
                    else
                    {
                        item = this.Items[e.Index].ToString();
                    }

                    // BackColor  
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        e.Graphics.FillRectangle(bluebrush2, e.Bounds);
                    }
                    else
                    {
                        // Index parity sets the fill: rows 0, 2 and 4 are white and rows 1, 3 and
                        // 5 pale yellow.
                        if (e.Index % 2 == 0)
                            e.Graphics.FillRectangle(WhiteBrush, e.Bounds);
                        else
                            e.Graphics.FillRectangle(bluebrush, e.Bounds);
                    }


                    // Draw Item
                    e.Graphics.DrawString(item, e.Font, solidBrushBlack, 3, (e.Bounds.Y + (base.ItemHeight - e.Font.Size) / 2) - 1.5f);
                    WhiteBrush.Dispose();
                    bluebrush.Dispose();
                    bluebrush2.Dispose();
                    solidBrushBlack.Dispose();

                    e.DrawFocusRectangle();
                    CheckBoxRenderer.RenderMatchingApplicationState = true;
                    // Raising the base event after the custom drawing lets DrawItem subscribers
                    // paint on top of the row.
                    base.OnDrawItem(e);
                }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}

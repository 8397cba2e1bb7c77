/*
 * List box whose rows are string arrays; the second element is drawn as text over a background
 * chosen by state. A selected row is grey, other rows alternate white and pale yellow by index
 * parity, and drawing errors appear in a message box instead of propagating.
 */
namespace Melralia.Browser.Controls.Head
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    using Melralia.Common.Util;
    /// <summary>
    /// ListBoxCondition에 대한 요약 설명입니다.
    /// </summary>
    internal class ListBoxCondition : ListBoxBase
    {
        /// <summary>
        /// ListBoxCondition에 대한 summary입니다.
        /// </summary>
        public ListBoxCondition()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.Cursor = Cursors.Hand;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
			Brush br1 = new SolidBrush(Color.White);
			Brush br1_1 = new SolidBrush(Color.FromArgb(254, 255, 235));
			Brush br2 = new SolidBrush(Color.FromArgb(239, 239, 239));
			SolidBrush br3 = new SolidBrush(Color.Black);
			try {

				// Skips the call with Index -1 made for an empty list. An item that is not a
				// string array draws nothing, and an array with fewer than two elements throws and
				// ends in the message box.
				if (this.Items.Count > 0 && e.Index > -1) {
					string[] transInfo = this.Items[e.Index] as string[];
					if(transInfo == null) return;
					string strValue = transInfo[1];

					if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
						e.Graphics.FillRectangle(br2, e.Bounds);
					else {
						// Even indexes get white and odd indexes the pale yellow, so rows 0, 2, 4
						// share one colour and 1, 3, 5 the other.
						if(e.Index % 2 == 0)
							e.Graphics.FillRectangle(br1, e.Bounds);
						else
							e.Graphics.FillRectangle(br1_1, e.Bounds);
					}
                    // Text starts 3 pixels from the left and is roughly centred from ItemHeight:
                    // with the 20-pixel height and a font size of 9, the offset is (20 - 9) / 2 -
                    // 1.5 = 4 pixels below the row top.
                    e.Graphics.DrawString(strValue, e.Font, br3, 3, e.Bounds.Y + ((this.ItemHeight - e.Font.Size) / 2 - 1.5f));

					br1.Dispose();
					br1_1.Dispose();
					br2.Dispose();
					br3.Dispose();
                    e.DrawFocusRectangle();

                    CheckBoxRenderer.RenderMatchingApplicationState = true;
					base.OnDrawItem(e);
				}
			} catch (Exception ex) {
                MessageBox.Show(ex.ToString());
			} finally {
				br1.Dispose();
				br1_1.Dispose();
				br2.Dispose();
				br3.Dispose();
			}
        }
    }
}

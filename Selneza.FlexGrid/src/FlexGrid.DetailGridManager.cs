/*
 * Runs one operation over every detail FlexGrid in an array: filtering empty rows, checking
 * whether any grid has Redraw off, clearing bound DataTables and resetting each current row.
 */
using System;
using C1.Win.C1FlexGrid;

namespace Selneza.FlexGrid
{
    class DetailGridManager
    {
        /// <summary>
        /// Set through DetailGrids before use; only DetailEmptyRowFilter checks for null, and the
        /// other members enumerate the array directly.
        /// </summary>
        FlexGrid[] _detailGrids = null;
        public FlexGrid[] DetailGrids
        {
            get { return _detailGrids; }
            set { _detailGrids = value; }
        }

        public void DetailEmptyRowFilter()
        {
            if (_detailGrids == null) throw new Exception("_detailGrids 값이 null 입니다.");
            foreach (FlexGrid detailGrid in _detailGrids)
                detailGrid.EmptyRowFilter();
        }

        public bool IsDetailRedrawing
        {
            get
            {
                // Returns true as soon as one grid has Redraw set to false; an empty array yields
                // false.
                foreach (FlexGrid detailGrid in _detailGrids)
                    if (detailGrid.Redraw==false) return true;
                return false;
            }
        }

        public void AllTableClear()
        {
            foreach (FlexGrid detailGrid in _detailGrids)
            {
                if (detailGrid.DataTable != null)
                {
                    detailGrid.DataTable.Rows.Clear();
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        public void SetValidRow()
        {
            foreach (FlexGrid detailGrid in _detailGrids)
            {
                detailGrid.Row = -1;
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}

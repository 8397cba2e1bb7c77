/*
 * Two-level store of UserSubTotal objects, keyed first by grid name and then by style name. A
 * default style name is used when Add is called without one.
 */
using System;
using System.Collections.Generic;

namespace Selneza.FlexGrid
{
	[Serializable]
	public class UserSubTotalCollection
    {
        Dictionary<string, Dictionary<string, UserSubTotal>> dict = new Dictionary<string, Dictionary<string, UserSubTotal>>();

        string defaultStyleName = "기본설정";

        public UserSubTotalCollection()
        {
        }

        /// <summary>
        /// Counts grids, not subtotals, so two styles stored under one grid count as 1.
        /// </summary>
        public int Count
        {
            get
            {
                return dict.Count;
            }
        }

        public string DefaulStyleName
        {
            get
            {
                return this.defaultStyleName;
            }
            set
            {
                this.defaultStyleName = value;
            }
        }


        public void Add(string gridName, UserSubTotal total)
        {
            this.Add(gridName, this.defaultStyleName, total);
        }

        public void Add(string gridName, string styleName, UserSubTotal total)
        {
            Dictionary<string, UserSubTotal> c = null;
            if (dict.ContainsKey(gridName))
                c = dict[gridName];

            // A new grid gets its own inner dictionary. For an existing grid the indexer replaces
            // any subtotal already stored under that style name instead of throwing.
            if (c == null)
            {
                c = new Dictionary<string, UserSubTotal>();
                c.Add(styleName, total);
                dict.Add(gridName, c);
            }
            else
            {
                c[styleName] = total;
            }

        }

        public UserSubTotal GetSubTotal(string gridName, string styleName)
        {
            // Both lookups use the indexer, so an unknown grid or style throws
            // KeyNotFoundException rather than returning null.
            Dictionary<string, UserSubTotal> c = dict[gridName];
            return c[styleName];
        }
    }
}

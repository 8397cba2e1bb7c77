/*
 * Holds subtotal settings: an ordered list of group definitions, the strings in TotalOn, a row
 * offset, a grand-total switch and three captions. It only stores these values, performs no
 * totalling itself, and is serializable so they persist together.
 */
namespace Selneza.FlexGrid
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Util;
    using Melralia.Common.Controls;
    using NeoFlexGridLib = Melralia.Common.Controls.C1FlexGridExtender;

    using Melralia.ERPU;
    using Melralia.ERPU.StdBase;
    using Melralia.Common.Util;
    using Melralia.Common.Forms;
    using Melralia.Common.Forms.Help;
    using Melralia.Windows.Print;

    [Serializable]
    public class UserSubTotal
    {
        /// <summary>
        /// Created here so Count, AddGroup and Groups never meet null; insertion order is kept.
        /// </summary>
        private List<GroupInfo> groups = new List<GroupInfo>();
        /// <summary>
        /// Null until set; the array is neither checked nor copied.
        /// </summary>
        private string[] totalOn = null;
        private int startRowOffset = 0;
        private bool enableGrandToal = false;
        private string defaultSubTotalCaption = "소계";
        private string defaultAccTotalCaption = "누계";
        private string defaultGrandTotalCaption = "총계";

        public string[] TotalOn { get { return totalOn; } set { totalOn = value; } }
        public int StartRowOffset { get { return startRowOffset; } set { startRowOffset = value; } }
        public bool EnableGrandToal { get { return enableGrandToal; } set { enableGrandToal = value; } }
        public string DefaultSubTotalCaption { get { return defaultSubTotalCaption; } set { defaultSubTotalCaption = value; } }
        public string DefaultAccTotalCaption { get { return defaultAccTotalCaption; } set { defaultAccTotalCaption = value; } }
        public string DefaultGrandTotalCaption { get { return defaultGrandTotalCaption; } set { defaultGrandTotalCaption = value; } }

        public void AddGroup(GroupInfo item)
        {
            // Duplicates and null are accepted, so one group can appear twice.
            groups.Add(item);
        }

        public int Count
        {
            get { return groups.Count; }
        }

        public bool Remove(GroupInfo item)
        {
            // Removes only the first match under GroupInfo's equality, and returns false when none
            // is found.
            return groups.Remove(item);
        }

        public List<GroupInfo> Groups
        {
            // Returns the live list, not a copy, so edits through it change Count.
            get { return groups; }
        }
    }
}

/*
 * Event data pairing a name with the UOutlookRebar it concerns; both are set once at construction.
 */
using System;

namespace Melralia.Browser.Controls
{
    internal class OutlookEventArgs : EventArgs
    {
        public string Name { get; private set; }
        public UOutlookRebar Rebar { get; private set; }

        public OutlookEventArgs(string name, UOutlookRebar rebar)
        {
            this.Name = name;
            this.Rebar = rebar;
        }
    }
}

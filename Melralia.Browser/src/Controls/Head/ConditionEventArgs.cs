/*
 * Event data that carries nothing beyond EventArgs.
 */
using System;

namespace Melralia.Browser.Controls.Head
{
    public class ConditionEventArgs : EventArgs
    {
    }
}

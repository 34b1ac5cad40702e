/*
 * Event data carrying one integer, Args, for a selection event.
 */
using System;
namespace Model.EventArguments
{
    public class SControllerSelectedEventArgs : EventArgs
    {
        public int Args { get; set; }
    }
}

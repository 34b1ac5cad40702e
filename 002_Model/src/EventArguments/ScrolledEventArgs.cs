/*
 * Event data for a scroll: a float position and whether it moved up.
 */
using System;
namespace Model.EventArguments
{
	public class ScrolledEventArgs : EventArgs
	{
        public float Pos { get; set; }
        public bool ScrolledUp { get; set; }
    }
}

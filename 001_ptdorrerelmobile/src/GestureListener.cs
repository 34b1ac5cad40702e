using System;
using Android.Views;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Reports single taps. It consumes nothing else, so the pager under it still swipes.
	/// </summary>
	public class GestureListener : GestureDetector.SimpleOnGestureListener
	{
		public event EventHandler OnSingleTapUpHandler;

		public override bool OnSingleTapUp(MotionEvent e)
		{
			if (OnSingleTapUpHandler != null)
				OnSingleTapUpHandler(this, EventArgs.Empty);
			return false;
		}
	}
}

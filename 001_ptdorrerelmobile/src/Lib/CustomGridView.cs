using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Lib
{
	/// <summary>
	/// Grid that raises DrawableStatePressed when a press on an item begins (a touch down, not a
	/// scroll).
	/// </summary>
	public class CustomGridView : GridView, View.IOnTouchListener
	{
		public event EventHandler DrawableStatePressed;

		private View.IOnTouchListener touchListener;

		public CustomGridView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			base.SetOnTouchListener(this);
		}

		public new void SetOnTouchListener(View.IOnTouchListener listener)
		{
			touchListener = listener;
		}

		public bool OnTouch(View v, MotionEvent e)
		{
			if (e.Action == MotionEventActions.Down && DrawableStatePressed != null)
				DrawableStatePressed(this, EventArgs.Empty);
			return touchListener != null && touchListener.OnTouch(v, e);
		}
	}
}

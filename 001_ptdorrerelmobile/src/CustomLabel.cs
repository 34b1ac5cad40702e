using Android.Content;
using Android.Util;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Text label in the app's font.
	/// </summary>
	public class CustomLabel : TextView
	{
		public CustomLabel(Context context) : base(context)
		{
		}

		public CustomLabel(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}

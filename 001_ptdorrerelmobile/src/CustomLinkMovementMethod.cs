using System.Linq;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// A tap on a link whose address is the given anchor (e.g. "#recPass") raises Click instead of
	/// opening the link; other links open as usual.
	/// </summary>
	public class CustomLinkMovementMethod : LinkMovementMethod
	{
		public delegate void ClickHandler(object sender);

		public event ClickHandler Click;

		private string anchor;

		public CustomLinkMovementMethod(string anchor)
		{
			this.anchor = anchor;
		}

		public override bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent e)
		{
			if (e.Action == MotionEventActions.Up && buffer != null)
			{
				var links = buffer.GetSpans(0, buffer.ToString().Length, typeof(URLSpan)).Cast<URLSpan>();
				if (links.Any(link => link.URL == anchor))
				{
					if (Click != null)
						Click(widget);
					return true;
				}
			}
			return base.OnTouchEvent(widget, buffer, e);
		}
	}
}

using Android.Content;
using Android.Util;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Tab host that ignores tab changes until the app allows them, so adding the first tab does
	/// not start its activity before the home tab is chosen.
	/// </summary>
	public class CustomTabHost : TabHost
	{
		public static bool canChangeCurrentTab;

		public CustomTabHost(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public override int CurrentTab
		{
			get { return base.CurrentTab; }
			set
			{
				if (canChangeCurrentTab)
					base.CurrentTab = value;
			}
		}
	}
}

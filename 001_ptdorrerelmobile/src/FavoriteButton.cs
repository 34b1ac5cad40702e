using Android.Content;
using Android.Util;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Favourite toggle; its selected state is the favourite state. CanAnimate tells whether a
	/// change of state is shown with the "favourited" effect.
	/// </summary>
	public class FavoriteButton : ImageButton
	{
		public FavoriteButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			CanAnimate = true;
		}

		public bool CanAnimate { get; set; }
	}
}

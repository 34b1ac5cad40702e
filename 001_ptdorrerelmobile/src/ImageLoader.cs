using Android.Content;
using Android.OS;
using Android.Widget;
using Squareup.Picasso;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Loads a picture into an image view in the background; the view shows it once it arrives
	/// (posted through the handler's thread). The caller has set the placeholder already.
	/// </summary>
	public class ImageLoader
	{
		private Context context;
		private Handler handler;

		public ImageLoader(Context context, Handler handler)
		{
			this.context = context;
			this.handler = handler;
		}

		/// <summary>
		/// targetWidthPx -1 keeps the picture's own width; otherwise it is scaled to that width.
		/// </summary>
		public void ShowFoto(ImageView target, string url, int targetWidthPx)
		{
			if (string.IsNullOrEmpty(url))
				return;
			if (targetWidthPx > 0)
				target.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(targetWidthPx, Android.Views.ViewGroup.LayoutParams.WrapContent);
			handler.Post(() => Picasso.With(context).Load(url).Into(target));
		}
	}
}

using Android.Content;
using Android.Views.Animations;

namespace Android.Support.Lib
{
	/// <summary>
	/// Press effect on a product cell: it tilts about the touch's horizontal offset (pivotX) in a
	/// cell of width x height, or back to rest when reverse.
	/// </summary>
	public class ListAnimation : Animation
	{
		public ListAnimation(Context context, bool reverse, float pivotX, int width, int height)
		{
			Reverse = reverse;
			PivotX = pivotX;
			Width = width;
			Height = height;
		}

		public bool Reverse { get; private set; }
		public float PivotX { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }
	}
}

using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// The pages of the adapter of an IconPagerAdapter, one icon each.
	/// </summary>
	public interface IconPagerAdapter
	{
		int getIconResId(int index);

		int getCount();
	}

	/// <summary>
	/// A row of icons, one per page of the attached pager, with the current page's icon selected.
	/// </summary>
	public class IconPageIndicator : LinearLayout
	{
		private ViewPager viewPager;

		public IconPageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void setViewPager(ViewPager view)
		{
			viewPager = view;
			viewPager.PageSelected += (sender, e) => SelectIcon(e.Position);
			NotifyDataSetChanged();
		}

		public void NotifyDataSetChanged()
		{
			RemoveAllViews();
			var adapter = (IconPagerAdapter)viewPager.Adapter;
			for (int i = 0; i < adapter.getCount(); i++)
			{
				ImageView icon = new ImageView(Context);
				icon.SetImageResource(adapter.getIconResId(i));
				AddView(icon);
			}
			SelectIcon(viewPager.CurrentItem);
		}

		private void SelectIcon(int position)
		{
			for (int i = 0; i < ChildCount; i++)
				GetChildAt(i).Selected = i == position;
		}
	}
}

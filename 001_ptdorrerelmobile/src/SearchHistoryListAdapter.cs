/*
 * Shows past search strings as plain text rows. Each row is a new CustomLabel built in code, with
 * its sizes given in dp. GetItem returns the string itself.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Text;

namespace pt.dorrerel.mobile
{
	public class SearchHistoryListAdapter : BaseAdapter
	{
		private Context mContext;
		private List<string> mChildren;

		public SearchHistoryListAdapter(Context context, List<string> children)
		{
			this.mContext = context;
			this.mChildren = children;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return mChildren[position];
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			// Every call builds a new label and ignores convertView.
			CustomLabel textView = new CustomLabel(mContext);
			textView.Gravity = GravityFlags.CenterVertical;
			textView.SetTextSize(Android.Util.ComplexUnitType.Dip, 18);
			// The 60 dp minimum height and 15 dp left padding are rounded to pixels; at density 2
			// they are 120 and 30.
			textView.SetMinHeight((int)(mContext.Resources.DisplayMetrics.Density * 60 + 0.5f));
			textView.SetPadding((int)(mContext.Resources.DisplayMetrics.Density * 15 + 0.5f), 0, 0, 0);

			textView.Text = mChildren[position];
			return textView;
		}

		public override int Count
		{
			get
			{
				return mChildren.Count;
			}
		}
	}
}

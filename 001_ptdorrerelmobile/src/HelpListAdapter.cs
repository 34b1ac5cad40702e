/*
 * Shows help entries as rows of icon, title and description, all chosen from each Info's id. Ids 1
 * to 8 pick fixed drawables. Titles and descriptions come from the HelpTitles and HelpForms string
 * arrays at index id - 1.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Model;

namespace pt.dorrerel.mobile
{
	public class HelpListAdapter : BaseAdapter
	{
		private Context context;

		public HelpListAdapter(Context context, List<Info> children)
		{
			this.context = context;
			this.children = children;
		}

		public List<Info> children
		{
			get;
			private set;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return new Holder<Info>(children[position]);
		}

		public override long GetItemId(int position)
		{
            // The row id is the Info id converted to int.
            return Convert.ToInt32(children[position].id);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			Info info = children[position];

			if (convertView == null)
			{
				convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutHelp, null);
			}

			// Ids outside 1 to 8 leave this at 0, so the switch sets no drawable for them.
			int iconId = 0;
			switch (children[position].id)
			{
			case 1:
				iconId = Resource.Drawable.home_icon_discover;
				break;
			case 2:
				iconId = Resource.Drawable.home_icon_logout;
				break;
			case 3:
				iconId = Resource.Drawable.home_icon_locate;
				break;
			case 4:
				iconId = Resource.Drawable.home_icon_basket;
				break;
			case 5:
				iconId = Resource.Drawable.home_icon_search;
				break;
			case 6:
				iconId = Resource.Drawable.home_icon_scan;
				break;
			case 7:
				iconId = Resource.Drawable.home_icon_cart;
				break;
			case 8:
				iconId = Resource.Drawable.home_icon_dorrerel;
				break;
			}

			ImageView img = convertView.FindViewById<ImageView>(Resource.Id.ImgHelpIcon);
			img.SetImageResource(iconId);

			TextView textView = convertView.FindViewById<TextView>(Resource.Id.LblTitle);
			// The arrays start at 0 while ids start at 1, so id 3 reads element 2 of each array;
			// ids must stay within both arrays' lengths.
			textView.Text = context.Resources.GetStringArray(Resource.Array.HelpTitles)[info.id - 1];

			TextView descriptionView = convertView.FindViewById<TextView>(Resource.Id.Txt);
			descriptionView.Text = context.Resources.GetStringArray(Resource.Array.HelpForms)[info.id - 1];

			return convertView;
		}

		public override int Count
		{
			get
			{
				return children.Count;
			}
		}
	}
}

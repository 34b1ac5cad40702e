/*
 * Shows stores as recycled rows holding the store name and, in the label with id LblDistance, the
 * region of the store's location.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Logic.DataLoaders;
using Model;

using Android.Text;

namespace pt.dorrerel.mobile
{
	public class ShopListAdapter : BaseAdapter
	{
		private Context context;
		private List<Store> items;

		public ShopListAdapter(Context context, List<Store> shops)
		{
			this.context = context;
			this.items = shops;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			if (convertView == null)
			{
				convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutShop, null);
			}

			TextView distanceTextView = convertView.FindViewById<TextView>(Resource.Id.LblDistance);
			// The distance label shows the location's region text, not a computed distance.
			distanceTextView.Text = items[position].Location.Region;

			TextView nameTextView = convertView.FindViewById<TextView>(Resource.Id.LblTitle);
            nameTextView.Text = items[position].Name;

			return convertView;
		}

		public override int Count
		{
			get
			{
				return items.Count;
			}
		}
	}
}

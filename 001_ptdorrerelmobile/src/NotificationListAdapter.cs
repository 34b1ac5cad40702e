/*
 * Shows user campaign notifications as rows of title and text, inflating a new row on every call.
 * The host sets Children, and the adapter never reports itself empty.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Logic.DataLoaders;
using Model;

namespace pt.dorrerel.mobile
{
	public class NotificationListAdapter : BaseAdapter
	{
		private Context context;

		public NotificationListAdapter(Context context)
		{
			this.context = context;
			Children = new List<UserCampaign>();
		}

		public List<UserCampaign> Children
		{
			get;
			set;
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
			// convertView is ignored, so every call builds a new row.
			View v = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutNotications, null);

			TextView textView = v.FindViewById<TextView>(Resource.Id.LblNotificationTitle);
			textView.Text = Children[position].Title;

			TextView descripTextView = v.FindViewById<TextView>(Resource.Id.LblDescrip);
			descripTextView.Text = Children[position].Text;

			return v;
		}

		/// <summary>
		/// Always false, so the list's empty view never replaces the rows, even with no entries.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				return false;
			}
		}

		public override int Count
		{
			get
			{
				return Children.Count;
			}
		}
	}
}

/*
 * Lists categories, each with a checkbox, for choosing which ones raise notifications. Ids in the
 * initial selectedCategories list move into the ListView's checked state the first time their row
 * is drawn. After that, the ListView alone decides each checkbox. Every call inflates a new row
 * tagged with its position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Logic.DataLoaders;
using Model;
using Logic;

namespace pt.dorrerel.mobile
{
	public class NotificationCategoriesListAdapter : BaseAdapter
	{
		private Context context;

		/// <summary>
		/// Consumed as rows are drawn: each id found is removed once its row is marked checked, and
		/// the list the caller passed in changes too.
		/// </summary>
		private List<int> selectedCategories;

		public NotificationCategoriesListAdapter(Context context, List<Category> children, List<int> selectedCategories)
		{
			this.context = context;
			this.Children = children;
			this.selectedCategories = selectedCategories;
		}

		public List<Category> Children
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
			return Children[position].id;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
            RelativeLayout v = (RelativeLayout)LayoutInflater.From(context).Inflate(Resource.Layout.LayoutCategoryNotification, null);
			v.Tag = position;
			// 60 dp rounded to pixels; at density 1.5 this is (int)(90.5) = 90.
			v.SetMinimumHeight((int)(60 * context.Resources.DisplayMetrics.Density + 0.5f));

			ImageView IconImageView = v.FindViewById<ImageView>(Resource.Id.ImgIcon);
			IconImageView.SetBackgroundResource(Util.IconByCategory(Children[position].id));

			TextView textView = v.FindViewById<TextView>(Resource.Id.LblTitle);
			textView.Text = Children[position].name;

			CheckBox _checkBoxCheck = v.FindViewById<CheckBox>(Resource.Id.checkBoxNotificationEnabled);

            // Removing the id makes the preselection happen once, so a later uncheck is not undone
            // when the row is redrawn.
            if (selectedCategories != null && selectedCategories.Contains(Children[position].id))
			{
				selectedCategories.Remove(Children[position].id);
				((ListView)parent).SetItemChecked(position, true);
				_checkBoxCheck.Checked = true;
			}
			else
			{
				// Otherwise the checkbox mirrors the ListView's checked state for this position.
				_checkBoxCheck.Checked = ((ListView)parent).IsItemChecked(position);
			}

			return v;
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

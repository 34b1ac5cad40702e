/*
 * Shows categories from a list the caller supplies, recycling row views. Top-level lists, marked
 * by categoryParent 0, also get an icon that Util.IconByCategory picks from the category id.
 * GetItem hands out the Category wrapped in a Holder.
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
	public class CategoryListAdapter : BaseAdapter
	{
		/// <summary>
		/// Public and read directly by Count and GetView, so after replacing it the list must be
		/// told through NotifyDataSetChanged.
		/// </summary>
		public List<Category> children;

		private Context context;
		private int categoryParent;

		public CategoryListAdapter(Context context, List<Category> children, int categoryParent)
		{
			this.context = context;
			this.children = children;
			this.categoryParent = categoryParent;
		}
			
		public override Java.Lang.Object GetItem(int position)
		{
			return new Holder<Category>(children[position]);
		}

		public override long GetItemId(int position)
		{
			return children[position].id;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			if (convertView == null)
			{
				convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutCategories, null);
			}

			// categoryParent is fixed per adapter, so either every row sets its icon or none
			// touches the layout's image.
			if (categoryParent == 0)
			{
				ImageView img = convertView.FindViewById<ImageView>(Resource.Id.ImgImage);
				img.SetImageResource(Util.IconByCategory(children[position].id));
			}
			TextView textView = convertView.FindViewById<TextView>(Resource.Id.LblTitle);
            // FromHtml decodes markup and entities in the name, and ToString keeps only the plain
            // text.
            textView.Text = Html.FromHtml(children[position].name).ToString();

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

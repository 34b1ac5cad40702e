/*
 * Feeds a ViewPager with one ImageView per image URL, created when the pager asks for a page and
 * removed when it drops one. The ImageView itself serves as the page key, which IsViewFromObject
 * checks by identity. The icon interface gets the same drawable for every index.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Logic.DataLoaders;
using Model;
using Android.OS;
using Logic;
using Squareup.Picasso;

namespace pt.dorrerel.mobile
{
	public class ImagePageAdapter : PagerAdapter, IconPagerAdapter
	{
		private Context context;
        private Handler handler = new Handler();
		private string[] images;

		public ImagePageAdapter(Context context, string[] images)
		{
			this.context = context;
			this.images = images;
		}

		public override Java.Lang.Object InstantiateItem(View container, int position)
		{
			ImageView img = new ImageView(context);

            ImageLoader loader = new ImageLoader(context, handler);
            // Every instantiation builds a new view and loader, and nothing is reused between
            // pages.
            loader.ShowFoto(img, images[position], -1);

            ((ViewPager)container).AddView(img);

			// Returning the view makes it the key object that the pager hands back to DestroyItem
			// and IsViewFromObject.
			return img;
		}

		public override void DestroyItem(View container, int position, Java.Lang.Object @object)
		{
			((ViewPager)container).RemoveView((View)@object);
		}

		public override bool IsViewFromObject(View view, Java.Lang.Object @object)
		{
			return view == (View)@object;
		}

		public override int Count
		{
			get
			{
				return images.Length;
			}
		}

		#region IconPagerAdapter implementation

		/// <summary>
		/// Every page index gets the same drawable.
		/// </summary>
		public int getIconResId(int index)
		{
			return Resource.Drawable.png_transparency;
		}

		#endregion

		/// <summary>
		/// Returns the same value as Count, for callers that use the getCount name.
		/// </summary>
		public int getCount()
		{
			return images.Length;
		}
	}
}

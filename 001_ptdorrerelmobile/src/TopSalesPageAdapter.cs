/*
 * A PagerAdapter that builds one page per category from a layout, holding the category's title and
 * a ListView backed by BestsellersAdapter. Each page's list clicks are passed on through the one
 * ItemClick event, with the list's own arguments, whose Id comes from GetItemId and so is the
 * product's id. Pages are added to the pager in InstantiateItem and removed in DestroyItem, and
 * the page view itself is the key object the pager gets back.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Model;
using Squareup.Picasso;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// One page per category of best sellers: the category's name over the list of its products.
	/// A tap on a product is reported with the product's id as the item id.
	/// </summary>
	public class TopSalesPageAdapter : PagerAdapter
	{
		private Context context;
		private List<Category> categories;

		public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

		public TopSalesPageAdapter(Context context, List<Category> categories)
		{
			this.context = context;
			// Null categories give a pager with no pages.
			this.categories = categories ?? new List<Category>();
		}

		public override int Count
		{
			get { return categories.Count; }
		}

		public override Java.Lang.Object InstantiateItem(View container, int position)
		{
			View page = LayoutInflater.From(context).Inflate(Resource.Layout.TopSalesPage, null);
			// The name is HTML-decoded, so "&amp;" shows as "&".
			page.FindViewById<TextView>(Resource.Id.TopSales_Title).Text = System.Net.WebUtility.HtmlDecode(categories[position].name);
			ListView list = page.FindViewById<ListView>(Resource.Id.TopSales_List);
			// A category with null bestsellers gets an empty list.
			list.Adapter = new BestsellersAdapter(context, categories[position].bestsellers ?? new List<Product>());
			// A handler is attached each time a page is built; it re-raises the click with this
			// adapter as the sender.
			list.ItemClick += (sender, e) =>
			{
				if (ItemClick != null)
					ItemClick(this, e);
			};
			((ViewPager)container).AddView(page);
			// The returned view is the key that IsViewFromObject matches and DestroyItem removes.
			return page;
		}

		public override void DestroyItem(View container, int position, Java.Lang.Object @object)
		{
			((ViewPager)container).RemoveView((View)@object);
		}

		public override bool IsViewFromObject(View view, Java.Lang.Object @object)
		{
			// The page view is its own key, so this is a reference comparison.
			return view == (View)@object;
		}

		private class BestsellersAdapter : BaseAdapter
		{
			private Context context;
			private List<Product> products;

			public BestsellersAdapter(Context context, List<Product> products)
			{
				this.context = context;
				this.products = products;
			}

			public override int Count
			{
				get { return products.Count; }
			}

			public override Java.Lang.Object GetItem(int position)
			{
				// The product is wrapped in Holder so it can pass as a Java object.
				return new Holder<Product>(products[position]);
			}

			public override long GetItemId(int position)
			{
				// The product id is text turned into a number, so "12345" gives 12345; text that
				// is not a number makes Convert.ToInt64 throw a FormatException.
				return Convert.ToInt64(products[position].Id);
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				Product product = products[position];
				// A new row is inflated on every call; the given convertView is not reused.
				convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutProductsSearch, null);
				convertView.FindViewById<TextView>(Resource.Id.LblTitle).Text = product.Title;
				convertView.FindViewById<TextView>(Resource.Id.LblActPrice).Text = product.HasPrice ? product.ProductPrice.Price.ToCurrency() : string.Empty;
				convertView.FindViewById<TextView>(Resource.Id.LblOgPrice).Text = product.HasPrice && product.ProductPrice.HasDiscount ? product.ProductPrice.OldPrice.ToCurrency() : string.Empty;
				float rating;
				convertView.FindViewById<RatingBar>(Resource.Id.LblRating).Rating =
					float.TryParse(product.UserReviewAverage, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out rating) ? rating : 0;
				ImageView image = convertView.FindViewById<ImageView>(Resource.Id.ImgImage);
				// The picture loads only when the product has media; the generic placeholder shows
				// until it arrives.
				if (product.Medias != null && product.Medias.Count > 0)
					Picasso.With(context).Load(product.Medias[0].Url).Placeholder(Resource.Drawable.GenericProductImage).Into(image);
				return convertView;
			}
		}
	}
}

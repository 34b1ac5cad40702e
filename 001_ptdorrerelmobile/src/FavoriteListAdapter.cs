/*
 * Feeds a ListView from a list of Favorite entries and picks one of two cell layouts for each row
 * from the entry's Type. Products get a title, price, an optional struck-through old price, an
 * image loaded by Picasso and a rating. Every other type gets a title-only cell. Callers replace
 * Children and then notify the adapter.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Model;
using Squareup.Picasso;
using System.Collections.Generic;
using System.Globalization;

namespace pt.dorrerel.mobile
{
	internal class FavoriteListAdapter : BaseAdapter
	{
		private Context context;

		private const int PRODUCT_VIEW_TYPE = 0;
		private const int CATEGORY_VIEW_TYPE = 1;

		public List<Favorite> Children { get; set; }

		public FavoriteListAdapter(Context context) : base()
		{
			this.context = context;
			this.Children = new List<Favorite>();
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// BaseAdapter must return a Java object, so the managed Favorite is wrapped in a
			// Holder.
			return new Holder<Favorite>(this.Children[position]);
		}

		public override long GetItemId(int position)
		{
			// The position doubles as the id, so ids follow the row order and change when Children
			// changes.
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var favorite = this.Children[position];
			var type = this.GetItemViewType(position);

			switch (type)
			{
				case PRODUCT_VIEW_TYPE:
					{
						// A new cell is inflated on every call, and the recycled convertView that
						// was passed in is replaced.
						convertView = LayoutInflater.From(this.context).Inflate(Resource.Layout.CellFavorite, null);

						var title = convertView.FindViewById<TextView>(Resource.Id.text1);
						title.Text = favorite.Title;

						var price = convertView.FindViewById<TextView>(Resource.Id.text_price);
						price.Gravity = GravityFlags.Center;
						price.Text = favorite.Price + " €";

						var oldPrice = convertView.FindViewById<TextView>(Resource.Id.text_old_price);
						// Hidden first so the old price shows only when it is set and not zero;
						// Invisible still keeps its space in the layout.
						oldPrice.Visibility = ViewStates.Invisible;
						if (!favorite.OldPrice.IsNullOrEmptyOrZero())
						{
							oldPrice.Visibility = ViewStates.Visible;
							oldPrice.PaintFlags = oldPrice.PaintFlags | PaintFlags.StrikeThruText;
							oldPrice.Text = favorite.OldPrice + " €";
						}
						

						var picture = convertView.FindViewById<ImageView>(Resource.Id.pic);
						Picasso.With(this.context)
							.Load(favorite.ImageUrl)
							.Placeholder(Resource.Drawable.no_image_90x90)
							.Into(picture);

						var rating = convertView.FindViewById<RatingBar>(Resource.Id.ratingbar);
						if (favorite.UserReviewAverage != null)
						{
							// Parsed with the invariant culture so that "4.5" reads as 4.5 even on
							// a device whose locale uses a decimal comma.
							rating.Rating = float.Parse(favorite.UserReviewAverage, CultureInfo.InvariantCulture);
						}
						break;
					}
				case CATEGORY_VIEW_TYPE:
					{
						convertView = LayoutInflater.From(this.context).Inflate(Resource.Layout.CellFavoriteCategories, null);

						var p_title = convertView.FindViewById<TextView>(Resource.Id.text1);
						p_title.Text = favorite.Title;
						break;
					}
				default: break;
			}

			return convertView;
		}

		/// <summary>
		/// Any Type other than Product maps to the category layout.
		/// </summary>
		public override int GetItemViewType(int position)
		{
			var favorite = this.Children[position];
			if(favorite.Type == FavoriteType.Product)
			{
				return PRODUCT_VIEW_TYPE;
			}

			return CATEGORY_VIEW_TYPE;
		}

		public override int Count
		{
			get { return this.Children.Count; }
		}
	}
}

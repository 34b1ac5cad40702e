/*
 * Shows a category's products page by page, loading 15 at a time on background threads and
 * appending them to Children on the handler's thread. The constructor starts the first load when
 * categoryId is not negative. GetView starts the next load when a row among the last five is drawn
 * and no load is running. skip, isLoading and hasMoreProducts coordinate these loads, and isEmpty
 * marks a category whose first page came back empty. ShowType picks one of three row layouts, and
 * the MainActivity loader indicator is stopped when a load ends.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Logic.DataLoaders;
using Model;
using Model.LogicResponses;
using System.Globalization;
using Android.OS;
using Squareup.Picasso;
using System.Threading;
using System.Threading.Tasks;

namespace pt.dorrerel.mobile
{
	public class ProductListAdapter : BaseAdapter
	{
		/// <summary>
		/// Page size; a page shorter than this ends paging.
		/// </summary>
		const int take = 15;

        /// <summary>
        /// Handler() binds to the thread that creates the adapter, and loaded data is posted back
        /// through it.
        /// </summary>
        public Handler handler = new Handler();

		private EventHandler dataLoaded;
		private int showType;
		private Context context;
		private ProductsDataLoader productsData;
		private int categoryId;
		/// <summary>
		/// Offset of the next page to request, advanced before each request goes out.
		/// </summary>
		private int skip;
		private bool hasMoreProducts = true;
		private bool isLoading;
        private bool isEmpty;

		public ProductListAdapter(Context context, int categoryId)
		{
            this.context = context;
            this.categoryId = categoryId;
			Children = new List<Product>();
            productsData = new ProductsDataLoader();

            // A negative categoryId starts no load, and Children then stays empty unless the
            // caller sets it.
            if (categoryId > -1)
            {
                var cancelSource = new CancellationTokenSource();
                // Cancelling the loader cancels the token of this first load only.
                MainActivity.loader.Start(() => cancelSource.Cancel(), string.Empty);
                new Thread(() => LoadMoreProducts(cancelSource.Token)).Start();
            }
		}

		public event EventHandler DataLoaded
		{
			add { dataLoaded += value; }
			remove { dataLoaded -= value; }
		}

		public int ShowType
		{
			get { return showType; }
			set { showType = value; }
		}

		public List<Product> Children
		{
			get;
			set;
		}

        private async void LoadMoreProducts(CancellationToken token = default(CancellationToken))
        {
            // The page is reserved before awaiting: the first call requests items 0 to 14 and
            // moves skip to 15, so a second call asks for 15 to 29.
            int skip = this.skip;
            this.skip += take;
            
            this.isLoading = true;
            
            // An async void method has no task for a caller to observe, so a cancelled request is
            // caught below instead of escaping.
            try
            {
                WebserviceResponse<ProductResponse> response = await productsData.LoadProductsByCategory(this.categoryId, skip, take, token);
                if (response.Success)
                {
                    HandleLoadedProductList(response.Data);
                }
                else
                {
                    // A failed or cancelled page is asked for again when the user next reaches the
                    // last rows.
                    this.skip = skip;
                    this.isLoading = false;
                    MainActivity.loader.Stop();
                }
            }
            catch (TaskCanceledException)
            {
            }
        }

        private void HandleLoadedProductList(ProductResponse response)
        {
            this.isLoading = false;
            // A page without a product list is an empty page.
            response.products = response.products ?? new List<Product>();

            // With 12 products the category is exhausted; exactly 15 keeps paging on, and a
            // following empty page then ends it.
            if (response.products != null && response.products.Count < take)
            {
                this.hasMoreProducts = false;
            }

            // Only an empty first result marks the list empty; an empty later page falls through
            // and appends nothing.
            if (response.products.Count == 0 && Children.Count == 0)
            {
                handler.Post(
                    () =>
                    {
                        this.isEmpty = true;
                        NotifyDataSetChanged();
                        MainActivity.loader.Stop();
                    });

                return;
            }

            handler.Post(() =>
                {
                    // Subscribers are told before the rows change.
                    if (this.dataLoaded != null)
                    {
                        this.dataLoaded(this, EventArgs.Empty);
                    }
                    // Children changes only inside this posted action, on the handler's thread,
                    // never on the worker thread.
                    this.NotifyDataSetInvalidated();
                    this.Children.AddRange(response.products);
                    this.NotifyDataSetChanged();
                    MainActivity.loader.Stop();
                });
        }

		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		}

		public override long GetItemId(int position)
		{
			return Convert.ToInt32(Children[position].Id);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
            Product product = Children[position];

			if (convertView == null)
			{
				// Recycled views come back only for the same view type, which is showType, so an
				// existing convertView already has the current layout.
				switch (ShowType)
				{
				case 0:
					convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutProductsSearch, null);
                    convertView.SetMinimumHeight((int)(85 * context.Resources.DisplayMetrics.Density + 0.5f));
					break;
				case 1:
					convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutProductsZoom, null);
					break;
				case 2:
					convertView = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutProductsGrid, null);
					// Grid cells are half the parent's height, so an 800 px grid gives 400 px
					// cells; existing layout params are kept when present.
					var layoutParams = new AbsListView.LayoutParams(convertView.LayoutParameters as ViewGroup.LayoutParams ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, parent.Height / 2));
					layoutParams.Height = parent.Height / 2;
					convertView.LayoutParameters = layoutParams;
					break;
				}
			}

			ImageView imgImage = convertView.FindViewById<ImageView>(Resource.Id.ImgImage);
			// Reset first so a recycled row never shows the previous product's picture while the
			// new one loads, nor when the previous one's request ends later.
			Picasso.With(context).CancelRequest(imgImage);
			imgImage.SetImageResource(Resource.Drawable.GenericProductImage);
            Media productZoomImage;
            if (product.Medias != null)
            {
                // The first media whose Id is "Zoom", compared without regard to case, supplies
                // the picture; without one, the placeholder stays.
                productZoomImage = product.Medias.Find((med) => med.Id.Equals("Zoom", StringComparison.InvariantCultureIgnoreCase));

                if (productZoomImage != null && !String.IsNullOrWhiteSpace(productZoomImage.Url))
                {
                    Picasso.With(context)
                           .Load(productZoomImage.Url)
                           .Placeholder(Resource.Drawable.GenericProductImage)
                           .Error(Resource.Drawable.GenericProductImage)
                           .Into(imgImage);
                }
            }

			TextView lblTitle = convertView.FindViewById<TextView>(Resource.Id.LblTitle);
			lblTitle.Text = product.Title;

			TextView actPrice = convertView.FindViewById<TextView>(Resource.Id.LblActPrice);
			TextView ogPrice = convertView.FindViewById<TextView>(Resource.Id.LblOgPrice);

            if (product.HasPrice)
            {
                actPrice.Gravity = GravityFlags.Center;
                actPrice.Text = product.ProductPrice.Price.ToCurrency();
                // The old price shows only when it exceeds the current one, such as 8 now against
                // 10 before.
                ogPrice.Visibility = (product.ProductPrice.Price >= product.ProductPrice.OldPrice) ? ViewStates.Invisible : ViewStates.Visible;
                ogPrice.PaintFlags |= PaintFlags.StrikeThruText;
                ogPrice.Text = product.ProductPrice.OldPrice.ToCurrency();
            }
            else
            {
                actPrice.Text = String.Empty;
                ogPrice.Text = String.Empty;
            }
			
			RatingBar rat = convertView.FindViewById<RatingBar>(Resource.Id.LblRating);
			// Invariant culture reads "4.5" the same way whatever the device locale.
			rat.Rating = float.Parse(product.UserReviewAverage, CultureInfo.InvariantCulture);

			// With 15 rows loaded, drawing any row from 10 to 14 asks for the next page.
			if ((position >= Count - 5) && !isLoading && hasMoreProducts)
			{
                // Set here, before the thread starts, so the rows drawn meanwhile start no second
                // load.
                isLoading = true;
                // This load gets the default token, so the loader indicator cannot cancel it.
                new Thread(() => LoadMoreProducts()).Start();
			}

			return convertView;
		}

		public override int GetItemViewType(int position)
		{
			// All rows share one type at a time, so changing ShowType changes the type for every
			// position.
			return showType;
		}

		public override int ViewTypeCount
		{
			// Matches the three layouts in GetView, and GetItemViewType must return a value below
			// this count.
			get { return 3; }
		}

        public override bool IsEmpty
        {
            get
            {
                return isEmpty;
            }
        }

		public override int Count
		{
			get
			{
				// The null guard keeps Count at 0 if a caller sets Children to null.
				return Children != null ? Children.Count : 0;
			}
		}
	}
}

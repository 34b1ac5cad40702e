/*
 * Loads one product through ProductsDataLoader by the id in the arguments and fills the screen
 * from it, or shows an error text when the id is "0", the call fails or no product comes back. The
 * loaded product is kept in a field, and every button handler returns at once while it is still
 * null. The factsheet and reviews buttons open further screens on the back stack, and the
 * favourite button toggles the product in FavoriteData. Add to basket records the product in
 * MyApp.basketProducts, loads the shop's basket page in the hidden browser, and on that page's
 * Loaded event reads the basket and updates the basket button.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;
using Logic.DataLoaders;
using Model;
using Model.LogicResponses;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// The product screen: title, pictures, price and old price, availability, rating and
	/// description, its specifications and reviews, its favourite toggle, and the add to basket
	/// (in the shop's basket, through the hidden browser, and in MyApp.basketProducts). Opened with
	/// the product's id and title; the id "0" means the product could not be found.
	/// </summary>
	public class FragmentProduct : BaseFragment
	{
		public const string PRODUCT_ID_KEY = "product_id";
		public const string PRODUCT_TITLE_KEY = "product_title";

		private Product product;

		/// <summary>
		/// The title passed here is empty; OnCreate sets it from the arguments.
		/// </summary>
		public FragmentProduct() : base(string.Empty, true, true)
		{
		}

		protected override string ViewControllerName
		{
			get { return "Detalhe de Produto"; }
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// The title from the arguments shows while the product loads; ShowProduct replaces it
			// with the loaded title through SetTitle.
			this.title = Arguments.GetString(PRODUCT_TITLE_KEY);

			ITracker myTracker = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-00000000-0");
			myTracker.TrackView(ViewControllerName);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.fragment_product, null);
			view.FindViewById<Button>(Resource.Id.btn_factsheet).Click += btnFactsheet_Click;
			view.FindViewById<Button>(Resource.Id.btn_reviews).Click += btnReviews_Click;
			view.FindViewById<FavoriteButton>(Resource.Id.btnFavorite).Click += btnFavorite_Click;
			view.FindViewById<Button>(Resource.Id.btnAddToBasket).Click += btnAddToBasket_Click;
			return view;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			// LoadData runs only once the view exists, because ShowError and ShowProduct write
			// into View.
			LoadData();
		}

		private async void LoadData()
		{
			string productId = Arguments.GetString(PRODUCT_ID_KEY);
			// The id "0" means the product could not be found, so the error shows without a
			// request and without the loader.
			if (productId == "0")
			{
				ShowError();
				return;
			}

			// The loader stays up during the request and is stopped in the UI callback, on success
			// and on failure alike.
			MainActivity.loader.Start(string.Empty);
			WebserviceResponse<ProductResponse> response = await new ProductsDataLoader().LoadProductDetail(productId);
			Activity.RunOnUiThread(() =>
			{
				MainActivity.loader.Stop();
				// View is null when the user left during the request; the loader is stopped before
				// this check so it does not stay on screen.
				if (View == null)
					return;
				// Only the first product of the response is shown.
				if (response.Success && response.Data.products != null && response.Data.products.Count > 0)
					ShowProduct(response.Data.products[0]);
				else
					ShowError();
			});
		}

		private void ShowError()
		{
			View.FindViewById(Resource.Id.product_content).Visibility = ViewStates.Gone;
			TextView error = View.FindViewById<TextView>(Resource.Id.product_error_text);
			error.Text = Resources.GetString(Resource.String.product_error);
			error.Visibility = ViewStates.Visible;
		}

		private void ShowProduct(Product loaded)
		{
			product = loaded;
			SetTitle(product.Title);

			View.FindViewById<TextView>(Resource.Id.product_title).Text = product.Title;
			View.FindViewById<TextView>(Resource.Id.product_subtitle).Text = product.SubTitle;

			// Null Medias counts as no pictures, and empty or repeated addresses are dropped, so
			// ["a", "", "a", "b"] gives two pages. IconPageIndicator casts the pager's adapter to
			// IconPagerAdapter, so ImagePageAdapter has to implement it.
			string[] images = (product.Medias ?? new List<Media>()).Select(m => m.Url).Where(url => !string.IsNullOrEmpty(url)).Distinct().ToArray();
			ViewPager pager = View.FindViewById<ViewPager>(Resource.Id.product_images);
			pager.Adapter = new ImagePageAdapter(Activity, images);
			View.FindViewById<IconPageIndicator>(Resource.Id.product_images_indicator).setViewPager(pager);

			TextView price = View.FindViewById<TextView>(Resource.Id.product_price);
			TextView oldPrice = View.FindViewById<TextView>(Resource.Id.product_old_price);
			// Without a price both labels are blank, and the old price shows only when there is a
			// discount.
			price.Text = product.HasPrice ? product.ProductPrice.Price.ToCurrency() : string.Empty;
			oldPrice.Text = product.HasPrice && product.ProductPrice.HasDiscount ? product.ProductPrice.OldPrice.ToCurrency() : string.Empty;
			// The strike-through is applied even when the old price is blank; empty text shows
			// nothing either way.
			oldPrice.PaintFlags |= Android.Graphics.PaintFlags.StrikeThruText;

			// An unavailable product shows fixed text instead of ProductPrice.Availability.
			View.FindViewById<TextView>(Resource.Id.product_availability).Text = product.IsAvailable ? product.ProductPrice.Availability : "Indisponível";

			float rating;
			// The average is parsed with the invariant culture, so "4.5" gives 4.5; null or
			// unparseable text gives 0 stars.
			View.FindViewById<RatingBar>(Resource.Id.product_rating).Rating =
				float.TryParse(product.UserReviewAverage, NumberStyles.Float, CultureInfo.InvariantCulture, out rating) ? rating : 0;

			View.FindViewById<TextView>(Resource.Id.product_description).Text = product.LongDescription;

			FavoriteButton favorite = View.FindViewById<FavoriteButton>(Resource.Id.btnFavorite);
			// Animation is off while the stored state is restored, so opening the screen does not
			// play the favourited effect; it is turned back on for the user's own taps.
			favorite.CanAnimate = false;
			favorite.Selected = FavoriteData.SharedInstance.Contains(product.Id, FavoriteType.Product);
			favorite.CanAnimate = true;

			View.FindViewById(Resource.Id.product_content).Visibility = ViewStates.Visible;
		}

		private void Open(BaseFragment next)
		{
			// The next screen replaces this one in the same container (Id) and goes on the back
			// stack, so Back returns to the product.
			Activity.SupportFragmentManager.BeginTransaction()
				.AddToBackStack(null)
				.Replace(Id, next)
				.Commit();
		}

		private void btnFactsheet_Click(object sender, EventArgs e)
		{
			if (product == null)
				return;
			// The specification groups are flattened into one list, and groups with null
			// Properties are skipped; with no ItemProperties or groups the factsheet gets an empty
			// list.
			var specs = product.ItemProperties == null || product.ItemProperties.ItemCaracteristics == null
				? new List<Properties>()
				: product.ItemProperties.ItemCaracteristics.Where(group => group.Properties != null).SelectMany(group => group.Properties).ToList();
			Open(new FragmentFactsheet(specs));
		}

		private void btnReviews_Click(object sender, EventArgs e)
		{
			if (product == null)
				return;
			Open(new FragmentReview(product.InternalReviews ?? new List<InternalReviews>()));
		}

		private void btnFavorite_Click(object sender, EventArgs e)
		{
			if (product == null)
				return;
			// The toggle follows what FavoriteData holds, not the button's state. A new favourite
			// stores a snapshot of the product, with prices in two decimals and a decimal comma,
			// so 12.5 becomes "12,50".
			bool isFavorite = FavoriteData.SharedInstance.Contains(product.Id, FavoriteType.Product);
			if (isFavorite)
			{
				FavoriteData.SharedInstance.TryRemove(product.Id, FavoriteType.Product);
			}
			else
			{
				FavoriteData.SharedInstance[product.Id, FavoriteType.Product] = new Favorite
				{
					ID = product.Id,
					Type = FavoriteType.Product,
					EAN = product.EAN,
					Title = product.Title,
					SubTitle = product.SubTitle,
					ImageUrl = product.Medias != null && product.Medias.Count > 0 ? product.Medias[0].Url : null,
					Price = product.HasPrice ? product.ProductPrice.Price.ToString("N2", CultureInfo.GetCultureInfo("pt-PT")) : string.Empty,
					OldPrice = product.HasPrice && product.ProductPrice.HasDiscount ? product.ProductPrice.OldPrice.ToString("N2", CultureInfo.GetCultureInfo("pt-PT")) : string.Empty,
					UserReviewAverage = product.UserReviewAverage
				};
			}
			((ImageButton)sender).Selected = !isFavorite;
		}

		private void btnAddToBasket_Click(object sender, EventArgs e)
		{
			// Nothing happens before the product has loaded or when it is unavailable.
			if (product == null || !product.IsAvailable)
				return;
			MainActivity.loader.Start(string.Empty);
			// An id already in the basket keeps its existing object, and with it its
			// QuantityToBuy; only new ids are added.
			if (!MyApp.basketProducts.ContainsKey(product.Id))
				MyApp.basketProducts[product.Id] = product;
			// The handler is subscribed before LoadUrl so the basket page's finish cannot be
			// missed; the handler removes itself when it runs.
			MyApp.webViewClient.Loaded += AddToBasket_Loaded;
			MyApp.browser.LoadUrl("https://secure.shop.example/OrderPipe/genstep.aspx?step=DisplayBasket&pipe=default&add=" + product.Id);
		}

		/// <summary>
		/// The shop's basket page after the add: its lines become the app's basket, and the basket
		/// button shows the new count.
		/// </summary>
		private void AddToBasket_Loaded(object sender, EventArgs e)
		{
			// Removing the handler first makes it one-shot, so later page loads by other screens
			// do not run it again.
			MyApp.webViewClient.Loaded -= AddToBasket_Loaded;
			// The shop's basket page is the first checkout step, so the step is reset to Step1.
			MyApp.BasketStep = Model.ShoppingBasket.BasketSteps.Step1;
			// SelectDataFromPage reads the page into MyApp; its continuation moves back to the UI
			// thread before it touches views.
			Util.SelectDataFromPage().ContinueWith(task => Activity.RunOnUiThread(() =>
			{
				MainActivity.loader.Stop();
				if (View == null)
					return;
				// The count is the sum of quantities plus one per promo line: quantities 1 and 2
				// with one promo give 4. A count of 0 leaves the button unselected and blank.
				int count = MyApp.basketProducts.Values.Sum(p => p.QuantityToBuy) + MyApp.basketPromo.Count;
				Button basket = View.FindViewById<Button>(Resource.Id.btnBasket);
				basket.Selected = count > 0;
				basket.Text = count > 0 ? count.ToString() : string.Empty;
				Util.CreateToast(Activity, "Adicionado ao cesto", ToastLength.Short).Show();
			}));
		}

		public override void OnDestroyView()
		{
			// These mirror the subscriptions made in OnCreateView.
			View.FindViewById<Button>(Resource.Id.btnAddToBasket).Click -= btnAddToBasket_Click;
			View.FindViewById<Button>(Resource.Id.btn_factsheet).Click -= btnFactsheet_Click;
			View.FindViewById<Button>(Resource.Id.btn_reviews).Click -= btnReviews_Click;
			View.FindViewById<FavoriteButton>(Resource.Id.btnFavorite).Click -= btnFavorite_Click;
			base.OnDestroyView();
		}
	}
}

/*
 * Shows one level of a category tree and, on the root page (category id 0), a second tab of saved
 * favorites. OnCreate reads the id and title from Arguments, OnCreateView wires the lists and
 * buttons, OnViewCreated starts LoadData, and OnDestroyView unhooks the same handlers. LoadData
 * fills whichever list the selected tab shows: categories come from CategoriesDataLoader,
 * favorites from FavoriteData. The selected tab is written to Arguments in OnStop and read back in
 * OnCreateView, so a recreated view opens on the same tab. Tapping a category pushes either
 * another FragmentCategory or a FragmentProducts onto the back stack.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;

using Com.Google.Analytics.Tracking.Android;

using Utilities;

using Model;
using Model.LogicResponses;

using Logic.Business;
using Logic.DataLoaders;

namespace pt.dorrerel.mobile
{
	public class FragmentCategory : BaseFragment
	{
		/// <summary>
		/// Argument keys a caller fills before showing this fragment; Item_Click uses both for
		/// child categories.
		/// </summary>
		public const string CATEGORY_ID_KEY = "category_id";
		public const string CATEGORY_TITLE_KEY = "category_title";
		/// <summary>
		/// Key under which selectedButton is kept in Arguments between OnStop and the next
		/// OnCreateView.
		/// </summary>
		const string SELECTED_BUTTON_KEY = "selected_button";
		/// <summary>
		/// Id 0 marks the root page: only then are the tab buttons wired, and the add-to-favorites
		/// button is hidden.
		/// </summary>
		const int DEFAULT_CATEGORY_ID = 0;

		// Data
		private CategoriesDataLoader categoryData;
		private int categoryId;
		/// <summary>
		/// Holds the view Id of btnCategories or btnFavorites; set only on the root page, otherwise
		/// it stays 0.
		/// </summary>
		private int selectedButton;

		// Display
		private FavoriteListAdapter favoriteAdapter;

		// Buttons
		ImageButton btnCategories;
		ImageButton btnFavorites;
	
		public FragmentCategory() : base(string.Empty, true, true)
		{

		}
		
		protected override string ViewControllerName {
			get {
				return "Catálogo";
			}
		}
		
		public override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// Bundle.GetInt gives 0 for a missing key, so a fragment shown without an id behaves
			// as the root page.
			this.categoryId = this.Arguments.GetInt (CATEGORY_ID_KEY);
			// Falls back to empty; btnFavorite_Click stores this title with the favorite.
			this.title = this.Arguments.GetString(FragmentCategory.CATEGORY_TITLE_KEY) ?? (string.Empty);
			this.categoryData = new CategoriesDataLoader();
		}

		public override void OnPause ()
		{
			// Runs before base.OnPause so the list view is still reachable when its first visible
			// row is recorded.
			this.Arguments.PutInt ("position", View.FindViewById<ListView> (Resource.Id.category_listview).FirstVisiblePosition);

			base.OnPause ();
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			View root = inflater.Inflate (Resource.Layout.fragment_catalogue, null);

			if (this.categoryId == FragmentCategory.DEFAULT_CATEGORY_ID) {
				this.btnCategories = root.FindViewById<ImageButton>(Resource.Id.buttonCategories);
				this.btnCategories.Click += this.btnCategories_Click;
				this.btnFavorites = root.FindViewById<ImageButton>(Resource.Id.buttonFavorites);
				this.btnFavorites.Click += this.btnFavorites_Click;

				// initialize to the right button
				this.selectedButton = this.Arguments.GetInt (SELECTED_BUTTON_KEY, this.btnCategories.Id);
				if (this.selectedButton == this.btnCategories.Id) {
					this.btnCategories.Selected = true;
				}

				if (this.selectedButton == this.btnFavorites.Id) {
					this.btnFavorites.Selected = true;
					ViewFlipper viewFlipper = root.FindViewById<ViewFlipper> (Resource.Id.viewFlipper);
					// ShowNext moves the flipper off the categories list; btnCategories_Click
					// undoes it with ShowPrevious.
					viewFlipper.ShowNext ();
				}

				RelativeLayout favoritesAndCategoriesButtons = root.FindViewById<RelativeLayout> (Resource.Id.RelativeLayout1);
				favoritesAndCategoriesButtons.Visibility = ViewStates.Visible;
			}

			ListView dataList = root.FindViewById<ListView>(Resource.Id.category_listview);
			dataList.ItemClick += this.Item_Click;

			this.favoriteAdapter = new FavoriteListAdapter (this.Activity);
			ListView favoriteList = root.FindViewById<ListView> (Resource.Id.favorite_listview);
			favoriteList.ItemClick += this.FavoriteItem_Click;
			favoriteList.Adapter = this.favoriteAdapter;

			FavoriteButton favoriteButton = root.FindViewById<FavoriteButton> (Resource.Id.btnFavoriteCategoryProduct);
			favoriteButton.Click += this.btnFavorite_Click;
			if (this.categoryId == FragmentCategory.DEFAULT_CATEGORY_ID) {
				favoriteButton.Visibility = ViewStates.Gone;
			}

			favoriteButton.CanAnimate = false;
			// Uses the same string id and FavoriteType.Category key that btnFavorite_Click adds
			// and removes. CanAnimate is off around this line so the initial state is set without
			// animation.
			favoriteButton.Selected = FavoriteData.SharedInstance.Contains (this.categoryId.ToString (), FavoriteType.Category);
			favoriteButton.CanAnimate = true;

			return root;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			
			// Runs once the view exists, because LoadData reads the buttons and fills the list
			// views.
			this.LoadData ();
		}
		
		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			// The tab buttons are only looked up on the root page, so only there are they
			// unhooked.
			if (this.categoryId == FragmentCategory.DEFAULT_CATEGORY_ID) {
				this.btnCategories.Click -= this.btnCategories_Click;
				this.btnCategories = null;
				this.btnFavorites.Click -= this.btnFavorites_Click;
				this.btnFavorites = null;
			}

			this.favoriteAdapter = null;

			var dataList = this.View.FindViewById<ListView>(Resource.Id.category_listview);
			dataList.ItemClick -= this.Item_Click;

			var favoritesList = this.View.FindViewById<ListView> (Resource.Id.favorite_listview);
			favoritesList.ItemClick -= this.FavoriteItem_Click;

			ImageButton favoriteButton = View.FindViewById<ImageButton> (Resource.Id.btnFavoriteCategoryProduct);
			favoriteButton.Click -= this.btnFavorite_Click;
		}

		public override void OnStop ()
		{
			base.OnStop ();

			// Arguments stays with the fragment instance across view destruction, so coming back
			// from the back stack restores this tab.
			this.Arguments.PutInt (FragmentCategory.SELECTED_BUTTON_KEY, this.selectedButton);
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
			this.categoryData = null;
		}
		
		async void LoadData ()
		{
			// btnCategories is only assigned on the root page. The || means it is only read when
			// categoryId is 0.
			if (this.categoryId != FragmentCategory.DEFAULT_CATEGORY_ID || this.selectedButton == this.btnCategories.Id) {

			ITracker tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(this.Activity).GetTracker("UA-00000000-0");
			
			tracker.TrackView(this.ViewControllerName + ": Categorias");

			var cancellationToken = new CancellationTokenSource ();
			// Started before the await; stopped either by HandleLoadedCategoryList on the UI
			// thread or by the else branch below.
			MainActivity.loader.Start(string.Empty);
			try {
				var reply = await this.categoryData.LoadCategoryList (this.categoryId, cancellationToken.Token);
				// On failure, or once the view is gone, the loader started above is only stopped,
				// and the list keeps its previous adapter.
				if (reply.Success && this.View != null)
					this.HandleLoadedCategoryList(reply.Data);
				else
					MainActivity.loader.Stop ();
			} catch (TimeoutException e) {
				// could not load categories, but this isnt a critical
			} catch (Exception ex) {
				// could not load categories, but this isnt a critical
			}
			}

			// The favorite list is part of the "base" categories page
			if (this.categoryId == FragmentCategory.DEFAULT_CATEGORY_ID && this.selectedButton == this.btnFavorites.Id) {
				ITracker trackFavorites = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(this.Activity).GetTracker("UA-00000000-0");
				trackFavorites.TrackView(this.ViewControllerName + ": Favoritos");

				MainActivity.loader.Start(string.Empty);
				// Favorites are read synchronously from FavoriteData, so the loader is started and
				// then stopped inside the posted UI action.
				this.HandleLoadedFavoritesList(FavoriteData.SharedInstance.GetAll());
			}
		}

		private void HandleLoadedCategoryList(CategoryResponse result)
		{
			var dataList = this.View.FindViewById<ListView>(Resource.Id.category_listview);
			this.Activity.RunOnUiThread(() => {
				// A new adapter replaces the old one on each load, built with this page's
				// categoryId.
				dataList.Adapter = new CategoryListAdapter(this.Activity, result.categories, this.categoryId);
				MainActivity.loader.Stop ();
			});
		}

		private void HandleLoadedFavoritesList(List<Favorite> favorites)
		{
			this.Activity.RunOnUiThread (() => {
				// The adapter is invalidated before its Children are swapped, then told the data
				// changed, so the list redraws from the new list.
				this.favoriteAdapter.NotifyDataSetInvalidated();
				this.favoriteAdapter.Children = favorites;
				this.favoriteAdapter.NotifyDataSetChanged();
				MainActivity.loader.Stop ();
			});
		}

		private void Item_Click(object sender, AdapterView.ItemClickEventArgs e)
		{
			// Rows from the category adapter are Holder<Category> wrappers, so the cast unwraps
			// the Category.
			Category clickedCategory = ((Holder<Category>)e.Parent.GetItemAtPosition(e.Position)).Value;

			// Analytics
			Utilities.FeedFeeder.SetFeedActionV2(
				this.Activity, 
				FeedActionEnum.SAW_CATEGORY, 
				new FeedActionEventArgs {
					CategoryId = clickedCategory.id.ToString (), 
					CategoryName = clickedCategory.name, 
					CategoryIsLeaf = clickedCategory.leaf,
					ViewName = ViewControllerName				
				}
			);
			
			Android.Support.V4.App.FragmentTransaction transaction = this.Activity.SupportFragmentManager.BeginTransaction ();
			transaction.SetCustomAnimations (
				Resource.Animation.slide_in_from_right,
				Resource.Animation.slide_out_to_left,
				Resource.Animation.slide_in_from_left,
				Resource.Animation.slide_out_to_right
			);
			// Back then returns here, playing the last two animations (slide in from left, slide
			// out to right) as the pop animations.
			transaction.AddToBackStack (null);
			
			//adcionar novo fragment parameterizado
			Bundle argument = new Bundle ();
			// A non-leaf opens another FragmentCategory whose id is e.Id, the row id the adapter
			// reports; a leaf opens FragmentProducts with the same id and name.
			if (!clickedCategory.leaf) {
				FragmentCategory newFragment = new FragmentCategory ();
				argument.PutInt (FragmentCategory.CATEGORY_ID_KEY, (int)e.Id);
				argument.PutString (FragmentCategory.CATEGORY_TITLE_KEY, clickedCategory.name);
				
				newFragment.Arguments = argument;
				transaction.Replace (Resource.Id.main_content, newFragment);
				
			} else {
				FragmentProducts newFragment = new FragmentProducts (
				);
				argument.PutInt ("products_id", (int)e.Id);
				argument.PutString ("products_title", clickedCategory.name);
				
				newFragment.Arguments = argument;
				transaction.Replace (Resource.Id.main_content, newFragment);
			}

			// CommitAllowingStateLoss lets the transaction run even after the activity saved its
			// state, at the cost of losing it if that state is restored.
			transaction.CommitAllowingStateLoss ();
		}

		private void FavoriteItem_Click(object sender, AdapterView.ItemClickEventArgs e)
		{
			Favorite clickedFavorite = ((Holder<Favorite>)e.Parent.GetItemAtPosition(e.Position)).Value;
			
			// Products navigate by ProductId; category favorites navigate by Id, with IsLeaf true
			// only for LeafCategory.
			if (clickedFavorite.Type == FavoriteType.Product) {
				((BaseFragmentActivity)this.Activity).ShowData(
					new NavigationArgs {
						ProductId = clickedFavorite.ID,
						Title = clickedFavorite.Title
					}
				);
			} else {
				((BaseFragmentActivity)this.Activity).ShowData(
					new NavigationArgs {
						Id = clickedFavorite.ID,
						IsLeaf = (clickedFavorite.Type == FavoriteType.LeafCategory),
						Title = clickedFavorite.Title
					}
				);
			}
		}

		// CHANGE LIST BUTTONS
		void btnFavorites_Click(object sender, EventArgs e)
		{
			// Tapping the already selected tab does nothing, so the flipper is not moved twice and
			// nothing reloads.
			if (this.btnFavorites.Selected) {
				return;
			}

			this.selectedButton = this.btnFavorites.Id;
			this.btnCategories.Selected = false;
			this.btnFavorites.Selected = true;
			ViewFlipper viewFlipper = View.FindViewById<ViewFlipper>(Resource.Id.viewFlipper);
			viewFlipper.ShowNext();

			// With selectedButton now the favorites Id, LoadData skips the category fetch and
			// fills the favorites list.
			this.LoadData();
		}
		void btnCategories_Click(object sender, EventArgs e)
		{
			if (this.btnCategories.Selected) {
				return;
			}

			this.selectedButton = this.btnCategories.Id;
			this.btnCategories.Selected = true;
			this.btnFavorites.Selected = false;
			ViewFlipper viewFlipper = View.FindViewById<ViewFlipper>(Resource.Id.viewFlipper);
			viewFlipper.ShowPrevious();

			// LoadData now refetches the categories for this page.
			this.LoadData();
		}

		// ADD TO FAVORITES BUTTON IN BASE PAGE
		private void btnFavorite_Click(object sender, EventArgs e)
		{
			string id = this.categoryId.ToString ();
			// Toggles: an existing favorite is removed, otherwise one is stored under this id.
			bool isFavorite = FavoriteData.SharedInstance.Contains (id, FavoriteType.Category);
			if (isFavorite) {
				FavoriteData.SharedInstance.TryRemove (id, FavoriteType.Category);
			} else {
				FavoriteData.SharedInstance[id, FavoriteType.Category] = new Favorite {
							ID = this.categoryId.ToString(),
							Title = this.title,
							Type = FavoriteType.Category
						};
			}

			ImageButton button = (ImageButton)sender;
			// Shows the new state: a category that was a favorite is now shown unselected.
			button.Selected = !isFavorite;
		}
	}
}

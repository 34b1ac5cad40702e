/*
 * Runs a home screen with three tabs: offers, best sellers and a live feed. Each tab is selected
 * by an image button and shown as a child of a ViewFlipper. The selected button's resource ID is
 * kept in selectedButton, saved to Arguments in OnStop, and read back in OnCreateView, so a
 * rebuilt view reopens the same tab. LoadData runs first on a new thread from OnViewCreated and
 * again from each tab click. It branches on which button is Selected and loads highlights into a
 * list, loads best sellers into a pager, or builds a feed adapter that polls for new items between
 * OnResume and OnPause. Item taps go to BaseFragmentActivity.ShowData or replace the content with
 * FragmentProduct. OnActivityResult and LoginWithFacebook store an optional social login in the
 * "user-shared-prefs" preferences.
 */
using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Xamarin.Auth;
using Com.Google.Analytics.Tracking.Android;

using Android.Support.V4.App;
using Android.Support.V4.View;

using Model;
using Model.LogicResponses;
using Newtonsoft.Json.Linq;
using Logic.DataLoaders;
using Android.Graphics;

namespace pt.dorrerel.mobile
{
	public class FragmentHome : BaseFragment
	{
		/// <summary>
		/// Request code that OnActivityResult matches before it reads the social-question answer.
		/// </summary>
		const int SOCIAL_QUESTION_ACTIVITY_RESULT = 100;

		/// <summary>
		/// Arguments key that holds the selected tab button's resource ID.
		/// </summary>
		const string SELECTED_BUTTON_KEY = "selected_button";

		HomeHighlightsDataLoader homeHighlightsData = new HomeHighlightsDataLoader();
		CategoriesDataLoader categoriesData;
		HighlightsAdapter highlightsAdapter;

		ImageButton btnSelection;
		/// <summary>
		/// Holds a view resource ID, not an index, so it can be passed straight to FindViewById.
		/// </summary>
		int selectedButton;
		ViewFlipper flipper;
		HomeFeedListAdapter feedAdapter;
		OAuth2Authenticator auth;
		/// <summary>
		/// Set from the access_token property when a login completes.
		/// </summary>
		private string userToken = string.Empty;

		/// <summary>
		/// Keys in "user-shared-prefs". A stored Facebook ID of "0" marks that the user declined
		/// social login.
		/// </summary>
		public const string USER_SOCIAL_PREF = "user-social";
		public const string USER_FB_ID_PREF = "facebook-id";
		public const string USER_FB_NAME_PREF = "facebook-name";

		public FragmentHome() : base (string.Empty, true, true)
		{
			categoriesData = new CategoriesDataLoader ();
		}

		protected override string ViewControllerName {
			get { return "Ecrã Principal"; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var v = inflater.Inflate (Resource.Layout.FragmentHome, null);

			// Get flipper
			flipper = v.FindViewById<ViewFlipper> (Resource.Id.Home_Flipper);

			// Get selected button to display
			selectedButton = Arguments.GetInt (SELECTED_BUTTON_KEY, Resource.Id.Home_btnOfertas);

			// Get buttons and set listeners
			btnSelection = v.FindViewById<ImageButton> (Resource.Id.Home_btnOfertas);
			btnSelection.Click += btnSelection_Click;
			var btnTop = v.FindViewById<ImageButton> (Resource.Id.Home_btnTop);
			btnTop.Click += btnTop_Click;
			var btnFeed = v.FindViewById<ImageButton> (Resource.Id.Home_btnFeed);
			btnFeed.Click += btnFeed_Click;

			// Highlite selected button
			var button = v.FindViewById (selectedButton);
			// Marking the button selected is what makes LoadData's Selected checks choose the
			// matching branch.
			button.Selected = true;

			// Get top sales pager
			var pager = v.FindViewById<ViewPager> (Resource.Id.TopSales_Pager);
			// Keeps one page on each side of the current one alive.
			pager.OffscreenPageLimit = 1;
			// Converts -50 dp to pixels. With density 2.0 this gives -100 + 0.5 = -99.5, and the
			// int cast truncates toward zero to -99. The negative margin lets neighbouring pages
			// overlap into view.
			pager.PageMargin = (int) (-50f * this.Resources.DisplayMetrics.Density + 0.5f);

			// Home ListView
			var highlightsList = v.FindViewById<ListView> (Resource.Id.Highlights_List);
			highlightsList.ItemClick += HomeItem_Click;
			highlightsAdapter = new HighlightsAdapter (this.Activity);
			// The adapter raises PagerItemClick for items inside its embedded pager, and those
			// taps go to HomeBigItem_Click.
			highlightsAdapter.PagerItemClick += HomeBigItem_Click;
			highlightsList.Adapter = highlightsAdapter;

			// Feed list
			var listFeed = v.FindViewById<ListView> (Resource.Id.Feed_List);
			listFeed.ItemClick += FeedItem_Click;
			var btnNewFeedsAvailable = v.FindViewById<ImageButton> (Resource.Id.Feed_BtnNew);
			// This button stays hidden until Feed_HasNewData shows it.
			btnNewFeedsAvailable.Click += btnLoadNewFeeds_Click;

			return v;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			// The first load runs on a new thread, while tab clicks call LoadData on the UI
			// thread, so most of LoadData's view work is posted with RunOnUiThread.
			new Thread (() => {
				LoadData ();
			}) .Start ();
		}

		/// <summary>
		/// async void, so exceptions escape to the caller's context. Only the offers branch catches
		/// them; a failed load of either list stops the loader.
		/// </summary>
		async void LoadData ()
		{
			// Track
			if ( btnSelection.Selected )
			{
				// Branches are checked in order: offers, then best sellers, then feed. If no
				// button is selected, nothing loads. The screen name becomes ViewControllerName,
				// ": " and the tab's label.
				var tracker = GoogleAnalytics.GetInstance (this.Activity).GetTracker ("UA-00000000-0");
				tracker.TrackView (ViewControllerName + ": " + Resources.GetString (Resource.String.nav_item_offers));
		
				Activity.RunOnUiThread (() => MainActivity.loader.Start (string.Empty));

				try
				{
					// Awaited without a cancellation token, so the load always runs to the end.
					var result = await this.homeHighlightsData.LoadSiteHomeHighlights ();
					if ( result.Success )
						HandleLoadedHomeHighlights (result.Data);
					else
						MainActivity.loader.Stop ();

					// Child 0 is shown even when the load fails; on success the loader is stopped
					// in HandleLoadedHomeHighlights.
					flipper.DisplayedChild = 0;
				}
				catch(Exception)
				{
					MainActivity.loader.Stop ();
				}
			}
			else
			{
				// The best sellers and feed buttons are found through this.View each time, which
				// must still exist after the await.
				var topSalesButton = this.View.FindViewById (Resource.Id.Home_btnTop);
				if ( topSalesButton.Selected ) 
				{
					var tracker = GoogleAnalytics.GetInstance (this.Activity).GetTracker ("UA-00000000-0");
					tracker.TrackView (ViewControllerName + ": " + Resources.GetString (Resource.String.nav_item_best_sellers));
		
					Activity.RunOnUiThread (() => MainActivity.loader.Start (string.Empty));

					var cancellationTokenSource = new CancellationTokenSource();
				
					// The token source is never cancelled here.
					var result = await categoriesData.LoadBestsellers (cancellationTokenSource.Token);
					if ( result.Success )
						HandleBestsellersLoaded (result.Data);
					else
						MainActivity.loader.Stop ();

					// Child 1 is the best sellers page, shown whether or not the load succeeded.
					Activity.RunOnUiThread (() => flipper.DisplayedChild = 1);
				}
				else
				{
					var feedButton = this.View.FindViewById (Resource.Id.Home_btnFeed);
					if ( feedButton.Selected )
					{
						var tracker = GoogleAnalytics.GetInstance (this.Activity).GetTracker ("UA-00000000-0");
						tracker.TrackView (ViewControllerName + ": " + Resources.GetString (Resource.String.nav_item_live));

						// The feed branch makes no request here; CreateFeedsAdapter starts the
						// adapter's own polling on the UI thread.
						Activity.RunOnUiThread (() => CreateFeedsAdapter ());
					}
				}
			}
		}

		private void Feed_HasNewData(object sender, EventArgs e)
		{
			// Posted to the UI thread so the event can be raised from any thread. New items stay
			// hidden until the user taps this button.
			Activity.RunOnUiThread (() => { View.FindViewById(Resource.Id.Feed_BtnNew).Visibility = ViewStates.Visible; });
		}

		public override void OnPause()
		{
			base.OnPause ();

			// Polling stops while paused. OnResume restarts it only if the feed tab is still
			// selected.
			if ( feedAdapter != null ) {
				feedAdapter.StopCheckingForNewData ();
			}
		}

		public override void OnResume()
		{
			base.OnResume ();

			// OnResume runs after OnCreateView, so View is available for this lookup.
			var feedButton = View.FindViewById<ImageButton> (Resource.Id.Home_btnFeed);
			if ( feedAdapter != null && feedButton.Selected ) 
			{
				feedAdapter.StartCheckingForNewData ();
			}
		}

		public override void OnStop ()
		{
			base.OnStop ();

			// Save selected layout for recreating the view
			this.Arguments.PutInt (SELECTED_BUTTON_KEY, selectedButton);
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();

			// Dispose event handlers
			btnSelection.Click -= btnSelection_Click;
			// Only the three tab-button handlers are removed here.
			var btnTop = View.FindViewById<ImageButton> (Resource.Id.Home_btnTop);
			btnTop.Click -= btnTop_Click;
			var btnFeed = View.FindViewById<ImageButton> (Resource.Id.Home_btnFeed);
			btnFeed.Click -= btnFeed_Click;
		}

		public override void OnActivityResult(int requestCode, int resultCode, Intent data)
		{
			// Any other request code is ignored.
			if(requestCode == SOCIAL_QUESTION_ACTIVITY_RESULT)
			{
				if(resultCode == (int)Result.Ok)
				{
					// A missing extra defaults to 1 and counts as a refusal. Only 0 starts the
					// login; any other value stores the "0" opt-out marker.
					int result = data.GetIntExtra("android.intent.extra.RETURN_RESULT", 1);
					if(result == 0)
						LoginWithFacebook ();
					else
					{
						var prefsEditor = Activity.GetSharedPreferences ("user-shared-prefs", FileCreationMode.Private).Edit ();
						prefsEditor.PutString (USER_FB_ID_PREF, "0"); // 0 means the user doesn't use social login
						prefsEditor.Commit ();
					}
				}
			}
		}

		#region UI Events

		void btnSelection_Click (object sender, EventArgs e)
		{
			// Tapping the tab that is already selected returns early, so nothing reloads.
			if ( ((ImageButton) sender).Selected )
				return;

			var btnTop = View.FindViewById<ImageButton> (Resource.Id.Home_btnTop);
			var btnFeed = View.FindViewById<ImageButton> (Resource.Id.Home_btnFeed);

			((ImageButton) sender).Selected = true;
			btnTop.Selected = false;
			btnFeed.Selected = false;

			// If the user decided to no longer use feed in another button, stop checking for new items
			if ( feedAdapter != null ) {
				feedAdapter.StopCheckingForNewData ();
			}

			// LoadData reads the buttons' Selected flags, not selectedButton, so updating the
			// field afterwards does not change which branch runs.
			LoadData ();
			selectedButton = Resource.Id.Home_btnOfertas;
		}

		void btnTop_Click (object sender, EventArgs e)
		{
			if ( ((ImageButton) sender).Selected )
				return;

			var btnFeed = View.FindViewById<ImageButton> (Resource.Id.Home_btnFeed);

			((ImageButton) sender).Selected = true;
			btnSelection.Selected = false;
			btnFeed.Selected = false;

			// If the user decided to no longer use feed in another button, stop checking for new items
			if ( feedAdapter != null ) {
				feedAdapter.StopCheckingForNewData ();
			}

			LoadData ();
			selectedButton = Resource.Id.Home_btnTop;
		}
		
		void LoginWithFacebook()
		{
			// Arguments are the client ID, an empty scope, the authorize URL and the redirect URL.
			auth = new OAuth2Authenticator (
					"YOUR_FACEBOOK_APP_ID",
					string.Empty,
					new System.Uri("https://m.facebook.com/dialog/oauth/"),
					new System.Uri("http://www.facebook.com/connect/login_success.html"));

			auth.Completed += (sender, e) => 
			{
				// When Account is null, nothing is stored.
				if(e.Account != null)
				{
					// expires_in is in seconds. For example, "3600" gives an expiry one hour from
					// now.
					var aExipreValue = System.Convert.ToDouble(e.Account.Properties["expires_in"]);
					var expiresAt = DateTime.Now + TimeSpan.FromSeconds(aExipreValue);
					userToken = e.Account.Properties["access_token"];
			
					AccountStore accountStore = AccountStore.Create (Activity);
					// The account is saved under the service name "Facebook" and read back under
					// the same name just below; First takes the first stored account.
					accountStore.Save (e.Account, "Facebook");
	
					// Get user ID and user name
					var accounts = AccountStore.Create (Activity).FindAccountsForService ("Facebook");
					var queryFacebook = new OAuth2Request ("GET", new System.Uri ("https://graph.facebook.com/me"), null, accounts.First());
					// The continuation is not awaited, so the ID and name can be written after the
					// USER_SOCIAL_PREF write below. It reads the "id" and "name" fields from the
					// returned JSON.
					queryFacebook.GetResponseAsync().ContinueWith(t => 
					{
						var stringResult = t.Result.GetResponseText();
						var userJson = JObject.Parse (stringResult);
						var userId = (string) userJson["id"];
						var userName = (string) userJson["name"];

						var userPrefsEditor = Activity.GetSharedPreferences ("user-shared-prefs", FileCreationMode.Private).Edit ();
						userPrefsEditor.PutString (USER_FB_ID_PREF, userId);
						userPrefsEditor.PutString (USER_FB_NAME_PREF, userName);
						userPrefsEditor.Commit ();
					});
	
					var prefsEditor = Activity.GetSharedPreferences ("user-shared-prefs", FileCreationMode.Private).Edit ();
					prefsEditor.PutBoolean (USER_SOCIAL_PREF, true);
					prefsEditor.Commit ();
				}
			};
			
			// Launches the login UI. The Completed handler above runs when it finishes.
			StartActivity(auth.GetUI(Activity));
		}

		void btnFeed_Click (object sender, EventArgs e)
		{
			if ( ((ImageButton) sender).Selected )
				return;

			var btnTop = View.FindViewById<ImageButton> (Resource.Id.Home_btnTop);

			((ImageButton) sender).Selected = true;
			btnTop.Selected = false;
			btnSelection.Selected = false;

			// Hide New btn by default
			var btnNew = View.FindViewById (Resource.Id.Feed_BtnNew);
			// Hidden whenever the feed tab opens, until Feed_HasNewData reveals it again.
			btnNew.Visibility = ViewStates.Gone;

			LoadData ();
			selectedButton = Resource.Id.Home_btnFeed;
		}

		void HomeItem_Click (object sender, AdapterView.ItemClickEventArgs e)
		{
			// List items are wrapped in Holder<SiteHomeHighlight>.
			var home = ((AdapterView)sender).GetItemAtPosition(e.Position) as Holder<SiteHomeHighlight>;
			var highlight = home.Value;

			// Send args to activity
			var args = new NavigationArgs 
			{ 
				Title = highlight.Title,
				IsLeaf = highlight.IsLeaf,
				ProductId = highlight.ID,
				CategoryId = highlight.MobileCategory
			};

			((BaseFragmentActivity)Activity).ShowData (args);
		}

		void HomeBigItem_Click (object sender, SiteHomeHighlight item)
		{
			// A pager item with no product ID and category 0 has nowhere to go, so the tap is
			// ignored.
			if (item.ID == null && item.MobileCategory == 0)
				return;

			((BaseFragmentActivity)Activity).ShowData (new NavigationArgs { ProductId = item.ID, IsLeaf = item.IsLeaf , Title = item.Title , CategoryId = item.MobileCategory});
		}

		void TopSalesItem_Click(object sender, AdapterView.ItemClickEventArgs e)
		{
			// The adapter's item ID is used as the product id. CommitAllowingStateLoss lets the
			// transaction commit even after the activity's state has been saved.
			MainActivity.loader.Start (string.Empty);

			var productFragment = new FragmentProduct ();
			var productArgs = new Bundle ();
			productArgs.PutString ("product_id", e.Id.ToString());
			productArgs.PutString ("product_title", String.Empty);
			productFragment.Arguments = productArgs;

			Activity.SupportFragmentManager
				.BeginTransaction ()
				.SetCustomAnimations(Resource.Animation.Animation_slide_in_left, Resource.Animation.Animation_slide_out_left, Resource.Animation.Animation_slide_in_right, Resource.Animation.Animation_slide_out_right)
				.AddToBackStack (null)
				.Replace (Resource.Id.Content_View, productFragment)
				.CommitAllowingStateLoss ();
		}

		void FeedItem_Click(object sender, AdapterView.ItemClickEventArgs e)
		{
			var feed = ((AdapterView)sender).GetItemAtPosition(e.Position) as Holder<FeedItemV2>;
			var feedItem = feed.Value;

			// Send args to activity
			var productFragment = new FragmentProduct ();
			var productArgs = new Bundle ();
			// Uses the same argument keys as TopSalesItem_Click, with an empty title.
			productArgs.PutString ("product_id", feedItem.ProductId.ToString());
			productArgs.PutString ("product_title", String.Empty);
			productFragment.Arguments = productArgs;

			Activity.SupportFragmentManager
				.BeginTransaction ()
				.SetCustomAnimations(Resource.Animation.Animation_slide_in_left, Resource.Animation.Animation_slide_out_left, Resource.Animation.Animation_slide_in_right, Resource.Animation.Animation_slide_out_right)
				.AddToBackStack (null)
				.Replace (Resource.Id.Content_View, productFragment)
				.Commit ();
		}

		void btnLoadNewFeeds_Click(object sender, EventArgs e)
		{
			// Hides the button, refreshes the list so it shows the data the adapter has gathered,
			// and scrolls to the first item after any header.
			Activity.RunOnUiThread (() => 
			{ 
				var button = (View) sender;
				button.Visibility = ViewStates.Gone; 

				feedAdapter.NotifyDataSetChanged ();

				var listFeed = View.FindViewById<ListView> (Resource.Id.Feed_List);
				listFeed.SetSelectionAfterHeaderView ();
			});
		}

		#endregion

		#region Loaders

		void HandleLoadedHomeHighlights (SiteHomeHighlightsResponse response)
		{
			// Called off the UI thread, so the new list, the notify and the loader stop are all
			// posted to the UI thread.
			Activity.RunOnUiThread (() => { highlightsAdapter.Children = response.SiteHighlights; highlightsAdapter.NotifyDataSetChanged (); MainActivity.loader.Stop (); });
		}

		void HandleBestsellersLoaded (CategoryResponse result)
		{
			// Looked up before posting, so View must still exist when this method is called.
			var topSalesPager = View.FindViewById<ViewPager> (Resource.Id.TopSales_Pager);

			Activity.RunOnUiThread (() => 
			{ 
				var adapter = new TopSalesPageAdapter (this.Activity, result.categories);
				// Each new adapter gets its own click subscription.
				adapter.ItemClick += TopSalesItem_Click;
				topSalesPager.Adapter = adapter;

				MainActivity.loader.Stop ();

			});
		}

		void CreateFeedsAdapter ()
		{
			// Each call builds a new adapter and replaces the field. Switching to another tab
			// through its button stops the current adapter's polling.
			feedAdapter = new HomeFeedListAdapter (this.Activity);
		
			var listFeed = View.FindViewById<ListView> (Resource.Id.Feed_List);
			listFeed.Adapter = feedAdapter;
			feedAdapter.HasNewData += Feed_HasNewData;
			feedAdapter.StartCheckingForNewData ();
			
			// Flipper children are 0 for offers, 1 for best sellers and 2 for the feed.
			flipper.DisplayedChild = 2;

			var accounts = AccountStore.Create (Activity).FindAccountsForService ("Facebook");

			var userPrefs = Activity.GetSharedPreferences ("user-shared-prefs", FileCreationMode.Private);
			// Defaults to true when no value has been stored.
			var userSocial = userPrefs.GetBoolean (USER_SOCIAL_PREF, true);

			// Check saved user ID
			var prefs = Activity.GetSharedPreferences ("user-shared-prefs", FileCreationMode.Private);
			// "0" is the opt-out marker written by OnActivityResult; an empty string means no ID
			// has been saved.
			var facebookId = prefs.GetString (USER_FB_ID_PREF, string.Empty);
			if (facebookId.Equals ("0")) 
				return;
		}
		#endregion
	}
}

/*
 * Provides the shared behaviour of the app's support-library fragments. On resume it shows or
 * hides the parent activity's tab bar. On view creation it fills in the title and a basket button
 * whose badge counts basket items, and wires that button to the hosting BaseFragmentActivity. The
 * checkout menu handlers send the shared MyApp.browser to a page and subscribe SimpleAction_Loaded
 * to the web client's Loaded event; once the page loads, it asks Util for the current step and
 * page data, then has the activity show that basket step.
 */
using System;
using Android.Support.V4.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Model;
using Android.App;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
	public abstract class BaseFragment : Android.Support.V4.App.Fragment
	{
		protected string title;
		private bool showBasket;
		private bool showTabBar;
		protected abstract string ViewControllerName { get; }
		/// <summary>
		/// Static, so every fragment sees the same user values; the static constructor starts both
		/// as empty strings rather than null.
		/// </summary>
		public static string fbUserId { get; set;}
		public static string fbUserName { get; set;}
		static BaseFragment()
		{
			fbUserId        = string.Empty;
			fbUserName      = string.Empty;
		}
		/// <summary>
		/// Leaves title null and both flags false, so OnResume hides the tab bar and OnViewCreated
		/// hides the basket button.
		/// </summary>
		public BaseFragment()
			: base() {}
		public BaseFragment( string title, bool showBasket, bool showTabBar=true)
			: base()
		{
			this.title = title;
			this.showBasket = showBasket;
			this.showTabBar = showTabBar;
		}
		public override void OnResume ()
		{	
			base.OnResume ();
			
			// The tab content and tab strip belong to the parent activity that hosts the tabs, so
			// both are looked up there rather than in this fragment's own activity.
			View table = ((Activity)Activity).Parent.FindViewById( Android.Resource.Id.TabContent );
			View tabhost = ((Activity)Activity).Parent.FindViewById( Android.Resource.Id.Tabs );
			
			if(showTabBar)
			{
				((Android.Widget.RelativeLayout.LayoutParams)table.LayoutParameters).BottomMargin = (int)Resources.GetDimension(Resource.Dimension.FooterSpace);
				tabhost.Visibility = ViewStates.Visible;
			}
			else
			{
				((Android.Widget.RelativeLayout.LayoutParams)table.LayoutParameters).BottomMargin = 0;
				tabhost.Visibility = ViewStates.Gone;
			}
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			TextView txtView = view.FindViewById<TextView>(Resource.Id.txtViewTitle);
			if(txtView != null && title != null)
			{
				txtView.Text = title.ToUpper();
			}

			Button btnBasket = view.FindViewById<Button>(Resource.Id.btnBasket);
			if(btnBasket != null)
			{
				// Badge count is product quantities plus one per promo entry: products with
				// quantities 3 and 1 and one promo give 5, so the button is selected and shows
				// "5"; a count of 0 leaves it unselected with empty text.
				int count = 0;
				foreach(Product p in MyApp.basketProducts.Values){
					count += p.QuantityToBuy;
				}

				count += MyApp.basketPromo.Count;

				btnBasket.Selected = count > 0;
				btnBasket.Text = count > 0 ? count.ToString() : string.Empty;

				// Attached on every view creation and detached in OnDestroyView, so each view's
				// button holds one subscription.
				btnBasket.Click += (((BaseFragmentActivity)Activity).btnBasket_Click);

				if(!showBasket){
					btnBasket.Visibility = ViewStates.Gone;
				}
			}

			base.OnViewCreated (view, savedInstanceState);
		}

		public void SetTitle(string title)
		{
			// Kept in the field so a recreated view shows the new title in OnViewCreated; needs
			// View to exist already.
			this.title = title;

			TextView txtView = View.FindViewById<TextView>(Resource.Id.txtViewTitle);
			if(txtView != null)
			{
				txtView.Text = title.ToUpper();
			}
		}
		public override void OnDestroyView ()
		{
			base.OnDestroyView ();

			Button btnBasket = View.FindViewById<Button>(Resource.Id.btnBasket);
			if(btnBasket != null)
			{
				btnBasket.Click -= (((BaseFragmentActivity)Activity).btnBasket_Click);
			}
		}
		/// <summary>
		/// Wires the menu entries for the steps before the given one: step 3 wires menuStep1 and
		/// menuStep2, while step 0 or 1 wires none.
		/// </summary>
		public void ConfigMenu(View view, byte step)
		{
			if(step > 1){
				var tb1 = view.FindViewById<TextView>(Resource.Id.menuStep1);
				tb1.Click += NavMenu1_Click;
				if(step > 2){
					var tb2 = view.FindViewById<TextView>(Resource.Id.menuStep2);
					tb2.Click += NavMenu2_Click;
					if(step > 3){
						var tb3 = view.FindViewById<TextView>(Resource.Id.menuStep3);
						tb3.Click += NavMenu3_Click;
					}
				}
			}
		}

		protected void NavigateFirstStep()
		{
			// Does nothing while a page is mid-load, that is, when Progress is neither 0 nor 100.
			if(MyApp.browser.Progress != 0 && MyApp.browser.Progress != 100)
				return;
			var url = "https://secure.shop.example/OrderPipe/genstep.aspx?step=DisplayBasket&pipe=default";
			MyApp.webViewClient.Loaded += SimpleAction_Loaded;
			MyApp.browser.LoadUrl(url);
		}

		void NavMenu1_Click (object sender, EventArgs e)
		{
			MainActivity.loader.Start(string.Empty);

			var url = "https://secure.shop.example/OrderPipe/genstep.aspx?step=DisplayBasket&pipe=default";
			MyApp.webViewClient.Loaded += SimpleAction_Loaded;
			MyApp.browser.LoadUrl(url);
		}

		void NavMenu2_Click (object sender, EventArgs e)
		{
			MainActivity.loader.Start(string.Empty);
			// Runs as JavaScript in the current page, so the navigation starts from that document.
			var url = "javascript:window.location = 'https://secure.shop.example/OrderPipe/genstep.aspx?step=DisplayLogin&pipe=default';";
			MyApp.webViewClient.Loaded += SimpleAction_Loaded;
			MyApp.browser.LoadUrl(url);
		}

		void NavMenu3_Click (object sender, EventArgs e)
		{
			MainActivity.loader.Start(string.Empty);
			// Follows the third link (index 2) under elements with class bc, using the page's own
			// $ function.
			var url = "javascript:window.location = $('.bc a').get(2).href;";
			MyApp.webViewClient.Loaded += SimpleAction_Loaded;
			MyApp.browser.LoadUrl(url);
		}

		protected void SimpleAction_Loaded(object sender, EventArgs e)
		{
			// Unsubscribes first so each navigation triggers this handler once.
			MyApp.webViewClient.Loaded -= SimpleAction_Loaded;
			// Posted through the app's browser, which outlives this fragment's activity.
			Util.DeterminateCurrentStep().ContinueWith (task => 
				Util.SelectDataFromPage().ContinueWith(t => MyApp.browser.Post(() => 
					{
						ShowBasketStep(MyApp.BasketStep);
						MainActivity.loader.Stop();	
					})));	
		}
		protected void ShowBasketStep(BasketSteps step)
		{
			// The fragment can be detached by the time the posted callback runs, leaving Activity
			// null.
			if(Activity != null)
			{
				((BaseFragmentActivity)Activity).ShowBasketStep(step);
			}
		}

		protected void SubscribeOnBackPressed(BaseFragmentActivity.BackPressedHandler eventHandler)
		{
			((BaseFragmentActivity)Activity).BackPressed += eventHandler;
		}

		protected void UnsubscribeOnBackPressed(BaseFragmentActivity.BackPressedHandler eventHandler)
		{
			((BaseFragmentActivity)Activity).BackPressed -= eventHandler;
		}
	}
}

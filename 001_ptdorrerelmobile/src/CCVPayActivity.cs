/*
 * Shows the credit card payment step by moving the app's shared MyApp.browser WebView into this
 * fragment's ll_root layout, where it fills all the space. The shared web client is pointed at
 * this fragment while it is shown, and the browser is detached again when the view is destroyed.
 * Back returns to the first checkout step.
 */
namespace pt.dorrerel.mobile
{
	using Android.Graphics;
	using Android.OS;
	using Android.Content.Res;
	using Android.Text;
	using Android.Util;
	using Android.Views;
	using Android.Webkit;
	using Android.Widget;
	using Com.Google.Analytics.Tracking.Android;

	using Logic;

	public class CCVPayActivity : BaseFragment
	{
		private Android.OS.Handler handler = new Android.OS.Handler();

		public CCVPayActivity() : base("PAGAMENTO", false, false)
		{
		}

		protected override string ViewControllerName
		{
			get
			{
				return "Cesto de Compras: Pagamento Com Cartão de Crédito";
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			ITracker t = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-00000000-0");

			t.TrackView(this.ViewControllerName);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			View v = inflater.Inflate(Resource.Layout.fragment_ccv_pay, null);

			MyApp.webViewClient.Parent = this;

			var c = v.FindViewById<LinearLayout>(Resource.Id.ll_root);

			c.AddView(MyApp.browser, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent));

			return v;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
		}

		public override void OnPause()
		{
			base.OnPause();

			UnsubscribeOnBackPressed(this.OnBackPressed);
		}

		public override void OnResume()
		{
			base.OnResume();

			SubscribeOnBackPressed(this.OnBackPressed);
		}

		private bool OnBackPressed()
		{
			NavigateFirstStep();

			return false;
		}


		public override void OnDestroyView()
		{
			base.OnDestroyView();

			var c = (LinearLayout)MyApp.browser.Parent;

			// An Android view can have only one parent, so the browser must be detached here
			// before another layout can add it.
			c.RemoveView(MyApp.browser);
		}
	}
}

/*
 * Shows the live feed as a code-built ListView backed by SearchFeedListAdapter. Tapping an item
 * that carries a search string records a SEARCHED_FOR feed action and opens SearchResultFragment
 * in the activity's main frame, on the back stack. It reports its view name to analytics when
 * created.
 */
using System;
using System.Linq;
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Model;
using Newtonsoft.Json;
using ZXing.Mobile;
using Com.Google.Analytics.Tracking.Android;
using Android.Preferences;
using Logic.Business;
using Utilities;

namespace pt.dorrerel.mobile
{
    public class SearchFeedFragment : BaseFragment
    {
        public SearchFeedFragment()
            : base(String.Empty, false, true)
        {
        }

        protected override String ViewControllerName
        {
            // This name is sent to analytics and is also used as the ViewName of the feed action.
            get { return "Search: Live!"; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Each search fragment looks the tracker up the same way and records its view name
            // once per creation.
            var tracker = GoogleAnalytics.GetInstance(base.Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // content is a listview of feed items
            ListView cView = new ListView(base.Activity);
            // Padding and divider are both 10 converted to pixels with the ToDPs extension, so the
            // spacing stays the same across screen densities.
            int padding = 10.ToDPs(base.Activity);
            cView.DividerHeight = 10.ToDPs(base.Activity);
            cView.SetPadding(padding, padding, padding, padding);
            cView.SetBackgroundResource(Resource.Color.FloralWhite);
            cView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            // Together with OutsideOverlay, the list scrolls under the padding, and the scrollbar
            // does not take up content width.
            cView.SetClipToPadding(false);

            cView.Adapter = new SearchFeedListAdapter(Activity);
            cView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(Item_Click);
            return cView;
        }

        private void Item_Click(object sender, AdapterView.ItemClickEventArgs e)
        {
            AdapterView av = (AdapterView)sender;
            // Items are Holder<FeedItemV2>. Items without a usable SearchString ignore the tap.
            if (!String.IsNullOrWhiteSpace((av.GetItemAtPosition(e.Position) as Holder<FeedItemV2>).Value.SearchString))
            {
                var searchTerm = (av.GetItemAtPosition(e.Position) as Holder<FeedItemV2>).Value.SearchString;

                FeedActionEventArgs fArgs = new FeedActionEventArgs();
                fArgs.ViewName = ViewControllerName;
                fArgs.ViewStep = "search from feed";
                fArgs.SearchTerm = searchTerm;

                // The action is logged before the navigation.
                Utilities.FeedFeeder.SetFeedActionV2(base.Activity, FeedActionEnum.SEARCHED_FOR, fArgs);

                // These are the same three keys that the other search paths put in the bundle for
                // SearchResultFragment.
                Bundle bundle = new Bundle();
                bundle.PutString("query", searchTerm);
                bundle.PutString("category", String.Empty);
                bundle.PutInt("category_level", 0);
                SearchResultFragment result = new SearchResultFragment();
                result.Arguments = bundle;
                // Replaces the whole activity frame, including the tabbed search screen, not just
                // the child holder. Back returns to it.
                Activity.SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.mainFrameLayout, result)
                        .AddToBackStack(null)
                            .Commit();
            }


        }
    }
}

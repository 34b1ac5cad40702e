/*
 * Hosts the three search tabs (new search, recent searches and the live feed) and swaps the
 * matching child fragment into the search_holder frame. Each tab button has one click handler. The
 * handler ignores a click on the tab that is already selected, marks its own button selected,
 * clears the other two and replaces the child fragment. OnCreateView selects the first tab with a
 * simulated click. Click handlers are attached when the view is created and detached when it is
 * destroyed. While the fragment is resumed, the back key first pops the child fragment stack.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;
using Android.Preferences;

namespace pt.dorrerel.mobile
{
    public class BaseSearch : BaseFragment
    {
        private const int MAX_SEARCH_HISTORY = 20;

        /// <summary>
        /// Holds the inflated layout. OnCreateView's PerformClick runs btnCurrentSearch_Click
        /// before OnCreateView returns, and the fragment's View property is only set after that, so
        /// that handler must look its buttons up through this field.
        /// </summary>
        View view;

        /// <summary>
        /// The given bundle becomes the fragment's Arguments. The three base arguments are an empty
        /// string and two flags whose meaning is defined in BaseFragment.
        /// </summary>
        public BaseSearch(Bundle bundle)
            : base(String.Empty, false, true)
        {
            Arguments = bundle;
        }

        /// <summary>
        /// An empty name, unlike the child tabs, which each report their own name.
        /// </summary>
        protected override String ViewControllerName
        {
            get { return String.Empty; }
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            // Inflated without a parent. The returned view is attached to the container by the
            // fragment manager.
            this.view = inflater.Inflate(Resource.Layout.search_tab, null);

            ImageButton tabSearch = this.view.FindViewById<ImageButton>(Resource.Id.search_tab_search);
            tabSearch.Click += new EventHandler(btnCurrentSearch_Click);

            ImageButton tabHistory = this.view.FindViewById<ImageButton>(Resource.Id.search_tab_history);
            tabHistory.Click += new EventHandler(btnLastSearch_Click);

            ImageButton tabFeed = this.view.FindViewById<ImageButton>(Resource.Id.search_tab_feed);
            tabFeed.Click += new EventHandler(btnFeedSearch_Click);

            // Selects the new-search tab and loads SearchFragment as the first child through the
            // same path a user click takes.
            tabSearch.PerformClick();

            return view;
        }

        /// <summary>
        /// Detaches the three handlers attached in OnCreateView. Removing a new delegate works
        /// because delegates with the same target and method are equal.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();

            ImageButton tabSearch = View.FindViewById<ImageButton>(Resource.Id.search_tab_search);
            tabSearch.Click -= new EventHandler(btnCurrentSearch_Click);

            ImageButton tabHistory = View.FindViewById<ImageButton>(Resource.Id.search_tab_history);
            tabHistory.Click -= new EventHandler(btnLastSearch_Click);

            ImageButton tabFeed = View.FindViewById<ImageButton>(Resource.Id.search_tab_feed);
            tabFeed.Click -= new EventHandler(btnFeedSearch_Click);
        }


        /// <summary>
        /// Shows the new-search tab. The other two handlers follow the same steps with their own
        /// button and fragment.
        /// </summary>
        private void btnCurrentSearch_Click(object sender, EventArgs e)
        {
            ImageButton button = (ImageButton)sender;
            // Without this guard, a second tap would rebuild the child fragment and lose what it
            // shows.
            if (button.Selected)
                return;
            button.Selected = true;

            ImageButton lastSearchButton = this.view.FindViewById<ImageButton>(Resource.Id.search_tab_history);
            lastSearchButton.Selected = false;

            ImageButton feedSearchButton = this.view.FindViewById<ImageButton>(Resource.Id.search_tab_feed);
            feedSearchButton.Selected = false;

            // Each switch makes a fresh child with an empty bundle. The replace is not added to
            // the back stack, so the back key does not return to the previous tab.
            SearchFragment fragment = new SearchFragment();
            fragment.Arguments = new Bundle();
            ChildFragmentManager.BeginTransaction()
                .Replace(Resource.Id.search_holder, fragment)
                .Commit();
        }

        private void btnLastSearch_Click(object sender, EventArgs e)
        {
            ImageButton button = (ImageButton)sender;
            if (button.Selected)
                return;
            button.Selected = true;

            ImageButton currentSearchButton = View.FindViewById<ImageButton>(Resource.Id.search_tab_search);
            currentSearchButton.Selected = false;

            ImageButton feedSearchButton = View.FindViewById<ImageButton>(Resource.Id.search_tab_feed);
            feedSearchButton.Selected = false;

            SearchHistoryFragment fragment = new SearchHistoryFragment();
            fragment.Arguments = new Bundle();
            ChildFragmentManager.BeginTransaction()
                .Replace(Resource.Id.search_holder, fragment)
                .Commit();


        }

        private void btnFeedSearch_Click(object sender, EventArgs e)
        {
            ImageButton button = (ImageButton)sender;
            if (button.Selected)
                return;
            button.Selected = true;

            ImageButton currentSearchButton = View.FindViewById<ImageButton>(Resource.Id.search_tab_search);
            currentSearchButton.Selected = false;

            ImageButton lastSearchButton = View.FindViewById<ImageButton>(Resource.Id.search_tab_history);
            lastSearchButton.Selected = false;


            SearchFeedFragment fragment = new SearchFeedFragment();
            fragment.Arguments = new Bundle();
            ChildFragmentManager.BeginTransaction()
                .Replace(Resource.Id.search_holder, fragment)
                .Commit();
        }

        /// <summary>
        /// The back handler is registered only while resumed, and OnPause removes it again, so a
        /// paused fragment never consumes back presses.
        /// </summary>
        public override void OnResume()
        {
            base.SubscribeOnBackPressed(OnBackPressed);
            base.OnResume();
        }

        public override void OnPause()
        {
            base.UnsubscribeOnBackPressed(OnBackPressed);
            base.OnPause();
        }

        /// <summary>
        /// Saves nothing and skips the base call, so no fragment state is written to the bundle.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
        }

        /// <summary>
        /// Returns true when it consumed the back press by popping one child back-stack entry. With
        /// an empty stack it returns false, which leaves the press to other handlers.
        /// </summary>
        private Boolean OnBackPressed()
        {
            if (ChildFragmentManager.BackStackEntryCount > 0)
            {
                ChildFragmentManager.PopBackStack();
                return true;
            }

            return false;
        }
    }
}

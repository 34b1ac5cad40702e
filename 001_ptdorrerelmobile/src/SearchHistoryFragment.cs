/*
 * Lists past searches saved by SearchFragment.SaveHistory, newest first. Tapping one runs that
 * search again in the activity's main frame. It records its view name with analytics on creation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;

namespace pt.dorrerel.mobile
{
    public class SearchHistoryFragment : BaseFragment
    {
        /// <summary>
        /// The same file name that SearchFragment uses when it writes the history.
        /// </summary>
        public const String SEARCH_HISTORY_FILE = "sHistory.txt";


        public SearchHistoryFragment()
            : base(String.Empty, false, true)
        {
        }

        protected override String ViewControllerName
        {
            get { return "Search: Recentes"; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var tracker = GoogleAnalytics.GetInstance(base.Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            // Loads sHistory.txt into a ListView with the newest query first. Tapping an entry
            // opens SearchResultFragment for it in the activity's main frame.
            List<String> history = new List<String>();

            try
            {
                using (StreamReader sr = new StreamReader(base.Activity.OpenFileInput(SEARCH_HISTORY_FILE)))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        history.Add(line);
                    }
                }
            }
            catch { }

            ListView list = new ListView(base.Activity);
            // With no history, the list gets no adapter and no click handler, so it shows nothing.
            if (history.Count > 0)
            {
                // The file is stored oldest first, so reversing it puts the most recent search at
                // the top.
                history.Reverse();
                list.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(Item_Click);
                SearchHistoryListAdapter adapter = new SearchHistoryListAdapter(base.Activity, history);
                list.Adapter = adapter;
            }

            return list;
        }

        private void Item_Click(object sender, AdapterView.ItemClickEventArgs e)
        {
            AdapterView av = (AdapterView)sender;

            // Uses the adapter item's string form as the query, and blank entries are ignored.
            String query = ((sender as ListView).Adapter.GetItem(e.Position)).ToString();

            if (!String.IsNullOrWhiteSpace(query))
            {
                Bundle bundle = new Bundle();
                bundle.PutString("query", query);
                bundle.PutString("category", String.Empty);
                bundle.PutInt("category_level", 0);
                SearchResultFragment result = new SearchResultFragment();
                result.Arguments = bundle;
                // Replaces the whole search screen in the activity frame. Back returns to it.
                Activity.SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.mainFrameLayout, result)
                        .AddToBackStack(null)
                            .Commit();
            }
        }
    }
}

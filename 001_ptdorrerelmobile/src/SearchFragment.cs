/*
 * Handles the new-search tab, where there are three ways to search. Submitting the text (button or
 * keyboard action) saves the query to a history file and opens SearchResultFragment in the
 * activity's main frame. Typing more than two characters starts a one-shot 150 ms timer, which
 * shows inline results in a child holder. Scanning an EAN-13 barcode looks the code up on a web
 * service and opens a product page. The timer's thread hands each tick to the UI thread, and
 * OnDestroyView stops the timer, so no tick acts on a destroyed view. The history file written
 * here is the one SearchHistoryFragment reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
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
    public class SearchFragment : BaseFragment
    {
        /// <summary>
        /// Upper bound on lines kept in the history file by SaveHistory.
        /// </summary>
        private const int MAX_SEARCH_HISTORY = 20;

        /// <summary>
        /// Created per view in OnCreateView and cleared in OnDestroyView.
        /// </summary>
        private MobileBarcodeScanner scanner;

        private System.Timers.Timer searchTimer;

        public SearchFragment() : base(String.Empty, false, true) { }

        protected override String ViewControllerName
        {
            get { return "Search: Nova"; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var tracker =GoogleAnalytics.GetInstance(base.Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            
           // Inflated without a parent, and the fragment manager attaches it. The handlers below
           // are wired before returning.
           View _view = inflater.Inflate(Resource.Layout.search_tab_search, null);
            Button button = _view.FindViewById<Button>(Resource.Id.search_tab_search_button);
            button.Click += new EventHandler(btnSearch_Click);

            Button cancelButton = _view.FindViewById<Button>(Resource.Id.search_tab_search_cancel);
            cancelButton.Click += new EventHandler(btnCancel_Click);

            EditText text = _view.FindViewById<EditText>(Resource.Id.search_tab_search_text);
            text.EditorAction += new EventHandler<TextView.EditorActionEventArgs>(txtSearch_EditorAction);
            text.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(txtSearch_TextChanged);

            Button scanButton = _view.FindViewById<Button>(Resource.Id.search_tab_search_scan);
            // Needs the hosting activity to open the camera screen.
            scanner = new MobileBarcodeScanner(base.Activity);
            scanButton.Click += new EventHandler(btnScan_Click);

            // 150 ms delay before the inline search; it stays stopped until typing starts it. The
            // timer's thread hands each tick to the UI thread, while the view still exists.
            searchTimer = new System.Timers.Timer(150);
            searchTimer.Stop();
            // The null-conditional skips ticks after the fragment is detached. The View check
            // skips them after the view is gone.
            searchTimer.Elapsed += (timer, elapsed) => Activity?.RunOnUiThread(() => { if (View != null) HandleSearchTimerElapsed(timer, elapsed); });

            return _view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
        }

        /// <summary>
        /// The back handler is active only between resume and pause, which keeps registration
        /// balanced.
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
        /// Stopping the timer first keeps later ticks from reaching HandleSearchTimerElapsed.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            searchTimer.Stop();
            scanner = null;
            EditText text = View.FindViewById<EditText>(Resource.Id.search_tab_search_text);
            text.EditorAction -= new EventHandler<TextView.EditorActionEventArgs>(txtSearch_EditorAction);
        }
        

        /// <summary>
        /// Logs a SEARCHED_FOR action only when StartSearch accepted the text. A rejected query
        /// only shows a toast.
        /// </summary>
        private void btnSearch_Click(Object sender, EventArgs e)
        {
            if (StartSearch())
            {
                var searchTerm = View.FindViewById<EditText>(Resource.Id.search_tab_search_text).Text;

                FeedActionEventArgs fArgs = new FeedActionEventArgs();
                fArgs.ViewName = "Search";
                fArgs.ViewStep = "search button click";
                fArgs.SearchTerm = searchTerm;

                Utilities.FeedFeeder.SetFeedActionV2(base.Activity, FeedActionEnum.SEARCHED_FOR, fArgs);
            }
        }

        private void txtSearch_EditorAction(Object sender, TextView.EditorActionEventArgs e)
        {

            // Other editor actions, such as Done or Next, are ignored.
            if (e.ActionId == ImeAction.Search)
            {
                if (StartSearch())
                {
                    // Reads the raw text again, so the logged term can include spaces that
                    // StartSearch trimmed off.
                    var searchTerm = View.FindViewById<EditText>(Resource.Id.search_tab_search_text).Text;

                    FeedActionEventArgs fArgs = new FeedActionEventArgs();
                    fArgs.ViewName = "Search";
                    fArgs.ViewStep = "search button click";
                    fArgs.SearchTerm = searchTerm;

                    Utilities.FeedFeeder.SetFeedActionV2(base.Activity, FeedActionEnum.SEARCHED_FOR, fArgs);
                }
            }
        }

        private void txtSearch_TextChanged(Object sender, Android.Text.TextChangedEventArgs e)
        {
            // Runs on every edit, including the clearing done by btnCancel_Click.
            EditText text = (EditText)sender;

            Button go = View.FindViewById<Button>(Resource.Id.search_tab_search_button);
            Button cancel = View.FindViewById<Button>(Resource.Id.search_tab_search_cancel);
            // Any text shows the go button; an emptied field shows the cancel button instead.
            if (text.Text.Length > 0 )
            {
                go.Visibility = ViewStates.Visible;
                cancel.Visibility = ViewStates.Gone;
            }
            else
            {
                go.Visibility = ViewStates.Gone;
                cancel.Visibility = ViewStates.Visible;
            }

            // Any edit hides the scan button, and only btnCancel_Click shows it again.
            Button scan = View.FindViewById<Button>(Resource.Id.search_tab_search_scan);
            scan.Visibility = ViewStates.Gone;

            // Searching starts with the third character, so texts of up to 2 characters do not
            // trigger the timer. Starting a timer that is already running does not reset it, so
            // bursts of typing fire one search about 150 ms after the first qualifying change.
            if (text.Text.Length > 2)
                searchTimer.Start();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // Uses the library's own overlay with the two texts below.
            scanner.UseCustomOverlay = false;

            scanner.TopText = "Mantenha a câmera do seu telemóvel em posição paralela ao código de barras.";
            scanner.BottomText = "Aguarde a leitura";

            // Only EAN-13 codes are accepted, the 13-digit retail barcode format.
            MobileBarcodeScanningOptions options = new MobileBarcodeScanningOptions() { PossibleFormats = new List<ZXing.BarcodeFormat>() { ZXing.BarcodeFormat.EAN_13 } };
            scanner.Scan(options).ContinueWith((result) =>
            {
                // A cancelled scan, or one with no text, ends here without any request.
                if (result.Result != null && !String.IsNullOrWhiteSpace(result.Result.Text))
                {
                    
                    String ean = String.Format("{0:D13}", result.Result.Text);
                    StringBuilder implodedArgs = new StringBuilder(Constants.UrlSearch);
                    // The code and a fixed lc value are appended directly to the base search URL.
                    implodedArgs.AppendFormat("{0}&lc={1}", ean, "small");

                    // this will raise HandleEanSearchCompleted
                    using (ShortTimeoutWebClient wc = new ShortTimeoutWebClient(15))
                    {
                        // The handler is attached before the download starts, so the completion
                        // event cannot be missed.
                        wc.DownloadStringCompleted += new DownloadStringCompletedEventHandler(HandleEanSearchCompleted);
                        wc.DownloadStringAsync(new Uri(implodedArgs.ToString()));
                    }
                }
            });
        }

        private void HandleEanSearchCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // Every outcome opens FragmentProduct. A match passes the first result's id and title,
            // and anything else passes id "0" with an empty title.
            SearchResult2 result = null;
            try
            {
                // Reading e.Result throws when the download failed, so network errors also end in
                // the catch block below.
                result = JsonConvert.DeserializeObject<SearchResult2>(e.Result);
                if (result.PageOfResults != null && result.PageOfResults.Count > 0)
                {
                    FragmentProduct detailsFragment = new FragmentProduct();
                    Bundle bundle = new Bundle();
                    bundle.PutString("product_id",result.PageOfResults[0].Prid.Id.ToString());
                    bundle.PutString("product_title",result.PageOfResults[0].Title);
                    detailsFragment.Arguments = bundle;

                    base.Activity.SupportFragmentManager.BeginTransaction()
                        .SetCustomAnimations(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out,
                                            Resource.Animation.slide_left_in, Resource.Animation.slide_left_out)
                      .AddToBackStack(null)
                      .Replace(Resource.Id.mainFrameLayout, detailsFragment)
                      .CommitAllowingStateLoss();
                }
                else
                {
                    FragmentProduct detailsFragment = new FragmentProduct();
                    Bundle bundle = new Bundle();
                    bundle.PutString("product_id","0");
                    bundle.PutString("product_title",String.Empty);
                    detailsFragment.Arguments = bundle;

                    base.Activity.SupportFragmentManager.BeginTransaction()
                        .SetCustomAnimations(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out,
                                            Resource.Animation.slide_left_in, Resource.Animation.slide_left_out)
                      .AddToBackStack(null)
                      .Replace(Resource.Id.mainFrameLayout, detailsFragment)
                      .CommitAllowingStateLoss();
                }

            }
            catch (Exception)
            {
                // error searching ean on ws
                FragmentProduct detailsFragment = new FragmentProduct();
                Bundle bundle = new Bundle();
                bundle.PutString("product_id", "0");
                bundle.PutString("product_title", String.Empty);
                detailsFragment.Arguments = bundle;

                base.Activity.SupportFragmentManager.BeginTransaction()
                    .SetCustomAnimations(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out,
                                        Resource.Animation.slide_left_in, Resource.Animation.slide_left_out)
                  .AddToBackStack(null)
                  .Replace(Resource.Id.mainFrameLayout, detailsFragment)
                  .CommitAllowingStateLoss();
            }
        }

        /// <summary>
        /// Clearing the text runs txtSearch_TextChanged, which sees an empty field and makes the
        /// cancel button visible. The lines below hide it again and bring back the scan button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            EditText text = View.FindViewById<EditText>(Resource.Id.search_tab_search_text);
            text.Text = String.Empty;

            Button cancel = (Button)sender;
            cancel.Visibility = ViewStates.Gone;
            Button scan = View.FindViewById<Button>(Resource.Id.search_tab_search_scan);
            scan.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Rewrites sHistory.txt with oldest first and the newest query last. An existing equal
        /// line is dropped so the query moves to the end. Example: with 20 stored lines and a new
        /// query, the first line is removed and the query is appended, giving 20. With the query
        /// already stored, it is removed (19 left), nothing else is dropped, and it is appended (20
        /// again).
        /// </summary>
        private void SaveHistory(String query)
        {
            List<String> history = new List<String>();

            try
            {
                using (StreamReader sr = new StreamReader(base.Activity.OpenFileInput("sHistory.txt")))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Equals(query))
                            continue;

                        history.Add(line);
                    }
                }
            }
            catch { }


            // At most one line is dropped, which keeps the count at MAX_SEARCH_HISTORY as long as
            // the file was written by this method.
            if (history.Count >= MAX_SEARCH_HISTORY)
                history.RemoveAt(0);

            // We're using history as Queue
            history.Add(query);

            using (StreamWriter sw = new StreamWriter(Activity.OpenFileOutput("sHistory.txt", FileCreationMode.Private)))
            {
                foreach (var item in history)
                    sw.WriteLine(item);
            }


        }

        /// <summary>
        /// Returns false and shows a toast when the trimmed text is shorter than 2 characters.
        /// Otherwise it saves the trimmed query, hides the keyboard, opens results in the activity
        /// frame on the back stack and returns true. The results get the untrimmed text.
        /// </summary>
        private Boolean StartSearch()
        {
            EditText text = View.FindViewById<EditText>(Resource.Id.search_tab_search_text);
            // Example: "  a " trims to "a", which is 1 character and is rejected. "ab" passes.
            if (text.Text.Trim().Length < 2)
            {
                Util.CreateToast(base.Activity, "Insira pelo menos 2 carateres", ToastLength.Short).Show();
                return false;
            }

            // Needed if SearchFragment inline search results loaded and the search bar still
            // has focus, thus it wouldn't pop above the inline search results.
            if (ChildFragmentManager.BackStackEntryCount > 0)
                ChildFragmentManager.PopBackStackImmediate(null, (int)PopBackStackFlags.Inclusive);

            SaveHistory(text.Text.Trim());
            InputMethodManager mgr = (InputMethodManager)base.Activity.GetSystemService(Context.InputMethodService);
            // Hides the soft keyboard through the search field's window token.
            mgr.HideSoftInputFromWindow(text.WindowToken, 0);

            Bundle bundle = new Bundle();
            bundle.PutString("query", text.Text);
            bundle.PutString("category", String.Empty);
            bundle.PutInt("category_level", 0);
            SearchResultFragment result = new SearchResultFragment();
            result.Arguments = bundle;
            base.Activity.SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.mainFrameLayout, result)
                    .AddToBackStack(null)
                        .Commit();

            return true;
        }
        /// <summary>
        /// Consumes the back press by closing the inline results when any are on the child back
        /// stack. Otherwise it returns false so the press goes elsewhere.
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

        /// <summary>
        /// Runs on the UI thread, handed on from the timer's thread, and opens the inline results,
        /// or reloads those already shown for the new text.
        /// </summary>
        private void HandleSearchTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The view is known to exist here because the tick lambda checks View first.
            EditText text = this.View.FindViewById<EditText>(Resource.Id.search_tab_search_text);

            // Turns the timer off so each start gives one tick. The next qualifying text change
            // starts it again.
            searchTimer.Enabled = false;

            // Looked up by tag, so an inline result that is already showing is kept and reloaded
            // with the new query.
            SearchResultFragment searchResultFragment = (SearchResultFragment)ChildFragmentManager.FindFragmentByTag("inline_search");

            Bundle bundle = new Bundle();
            bundle.PutString("query", text.Text);
            bundle.PutString("category", String.Empty);
            bundle.PutInt("category_level", 0);
            // The inline list runs without actions and without pagination.
            bundle.PutBoolean("actions_hidden", true);
            bundle.PutBoolean("pagination_enabled", false);
            if (searchResultFragment == null)
            {
                searchResultFragment = new SearchResultFragment();
                searchResultFragment.Arguments = bundle;
                // On this fragment's own back stack, which a search or the back key pops.
                ChildFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.search_tab_feed_holder, searchResultFragment, "inline_search")
                        .AddToBackStack(null)
                        .Commit();
                
            }
            else
            {
                // An added fragment's arguments can't be replaced, so the new text goes into them.
                searchResultFragment.Arguments.PutString("query", text.Text);
                searchResultFragment.Reload();
            }

        }
    }
}

/*
 * Shows search results as an expandable list with a categories group and a products group, using
 * arguments read in OnCreate and again in Reload. Each new list adapter starts fetching at once
 * and reports its pages through DataLoaded. When a page is empty and nothing came before it, the
 * list is cleared and the filter and sort actions are hidden; otherwise the products group is
 * expanded and the shared loader is stopped. The filter and sort buttons open FragmentSearchAction
 * for a result whose string goes back into the adapter's ReloadData. Tapping a category opens
 * another instance of this fragment narrowed to that category, and tapping a product opens
 * FragmentProduct.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static Android.Widget.AdapterView;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.Text;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Model;
using Model.LogicResponses;
using Logic.DataLoaders;
using Android.Views.Animations;
using Java.Lang;
using String = System.String;
using Object = Java.Lang.Object;
using Com.Google.Analytics.Tracking.Android;

namespace pt.dorrerel.mobile
{
    public class SearchResultFragment : BaseFragment
    {
        public const int FILTER_REQUEST_CODE = 1;
        public const int SORT_REQUEST_CODE = 2;
        List<Model.Filter> filters;
        string searchQuery;
        string searchCategory;
        int categoryLevel;
        bool hideActions;
        bool paginationEnabled;
        ExpandableListView dataList;
        SearchResultListAdapter adapter;
        public const string QUERY_KEY = "query";
        public const string CATEGORY_KEY = "category";
        public const string CATEGORY_LEVEL_KEY = "category_level";
        public const string ACTIONS_HIDDEN_KEY = "actions_hidden";
        public const string PAGINATION_ENABLED_KEY = "pagination_enabled";
        View actions;
        /// <summary>
        /// Screen name sent to the analytics tracker in OnCreate.
        /// </summary>
        protected override string ViewControllerName => "Resultados Pesquisa";
        /// <summary>
        /// Created with the fragment and used to run the empty-result teardown on that thread's
        /// looper.
        /// </summary>
        Android.OS.Handler handler = new Android.OS.Handler();

        public SearchResultFragment() : base(string.Empty, false, true)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var tracker = GoogleAnalytics.GetInstance(this.Activity).GetTracker("UA-00000000-0");
            tracker.TrackView(ViewControllerName);

            // Arguments must already be set; OnCreateView builds its adapter from the values read
            // here.
            GetDataFromBundle();
        }

        /// <summary>
        /// Reads the arguments again (the inline search puts its new text into them) and loads
        /// their results into the list, as OnCreateView does.
        /// </summary>
        public void Reload()
        {
            GetDataFromBundle();
            // Needs OnCreateView to have run, because it reuses dataList; the old adapter is
            // simply replaced.
            MainActivity.loader.Start(string.Empty);
            adapter = new SearchResultListAdapter(Activity, searchQuery, searchCategory, categoryLevel, paginationEnabled);
            adapter.DataLoaded += SearchData_Loaded;
            dataList.SetAdapter(adapter);
        }

        void GetDataFromBundle()
        {
            searchQuery = Arguments.GetString(QUERY_KEY);
            searchCategory = Arguments.GetString(CATEGORY_KEY);

            // Missing keys fall back to level 0, actions shown and pagination on.
            categoryLevel = Arguments.GetInt(CATEGORY_LEVEL_KEY, 0);
            hideActions = Arguments.GetBoolean(ACTIONS_HIDDEN_KEY, false);
            paginationEnabled = Arguments.GetBoolean(PAGINATION_ENABLED_KEY, true);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.search_result_frag, null);

            // Stopped again from SearchData_Loaded, or from the adapter when a fetch fails.
            MainActivity.loader.Start(string.Empty);

            adapter = new SearchResultListAdapter(Activity, searchQuery, searchCategory, categoryLevel, paginationEnabled);
            adapter.DataLoaded += SearchData_Loaded;
            dataList = view.FindViewById<ExpandableListView>(Android.Resource.Id.List);

            dataList.SetAdapter(adapter);
            dataList.ChildClick += DataList_ChildClick;
            // The group listener keeps taps on the products header from collapsing that group.
            dataList.SetOnGroupClickListener(new GroupClickListener());
            dataList.EmptyView = view.FindViewById(Android.Resource.Id.Empty);

            // Filters button logic goes here
            ImageButton btnFilter = view.FindViewById<ImageButton>(Resource.Id.btnFilter);
            btnFilter.Click += this.btnFilter_Click;

            // Sorters button logic goes here
            ImageButton btnSort = view.FindViewById<ImageButton>(Resource.Id.btnSort);
            btnSort.Click += this.btnSort_Click;

            // Show / Hide search actions
            actions = view.FindViewById(Resource.Id.search_actions);
            if (hideActions)
                actions.Visibility = ViewStates.Gone;

            return view;
        }

        void SearchData_Loaded(object sender, SearchResponse result)
        {
            // DataLoaded is raised before the adapter merges the page, so Data here is what was
            // shown before it: null on the first page or after a reload.
            if (adapter.Data == null || adapter.Data.PageOfResults.Count == 0)
            {
                // Nothing before and nothing now means the search has no results, so the adapter
                // is detached from the list and the filter and sort actions are hidden.
                if (result.PageOfResults.Count == 0)
                {
                    handler.Post(() =>
                    {
                        adapter = null;
                        dataList.SetAdapter((IExpandableListAdapter)null);
                        actions.Visibility = ViewStates.Gone;
                        MainActivity.loader.Stop();
                    });
                    return;
                }
            }

            // Only the first response's filters are kept; later pages and reloads leave them as
            // they are.
            if (filters == null)
                filters = result.Filters;


            // The fragment is detached, so no UI thread is available and the result is left
            // unshown; the loader it started is stopped.
            if (Activity == null)
            {
                MainActivity.loader.Stop();
                return;
            }


            Activity.RunOnUiThread(() =>
            {
                // Every loaded page expands the products group again.
                dataList.ExpandGroup(1);
                MainActivity.loader.Stop();
            });
        }


        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == (int)Result.Ok)
            {
                // Each result reloads with only the string that changed; ReloadData keeps the
                // other one because it ignores null.
                if (requestCode == SORT_REQUEST_CODE)
                {
                    var sort = data.GetStringExtra("result_data");
                    adapter.ReloadData(sort, null);
                }

                if (requestCode == FILTER_REQUEST_CODE)
                {
                    var filterData = data.GetStringExtra("result_data");
                    adapter.ReloadData(null, filterData);
                }
            }
        }

        void btnFilter_Click(object sender, EventArgs e)
        {
            // The filter list is passed through a static member. The intent carries the action
            // type and the current selection, which stays null until a filter result has come
            // back.
            FragmentSearchAction.Filters = filters;

            // Start action_result_activity
            //
            Intent actionResultIntent = new Intent(Activity, typeof(FragmentSearchAction));
            actionResultIntent.PutExtra("search_action", (int)SearchAction.Filter);
            actionResultIntent.PutExtra("selected_data", adapter.Filters);
            StartActivityForResult(actionResultIntent, FILTER_REQUEST_CODE);
        }

        void btnSort_Click(object sender, EventArgs e)
        {
            // Start action_result_activity
            // 
            Intent actionResultIntent = new Intent(Activity, typeof(FragmentSearchAction));
            actionResultIntent.PutExtra("search_action", (int)SearchAction.Sort);
            actionResultIntent.PutExtra("selected_data", adapter.Sorters);
            StartActivityForResult(actionResultIntent, SORT_REQUEST_CODE);
        }

        void DataList_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            // Group 0 children are categories that the adapter's GetChild wraps in Holder.
            if (e.GroupPosition == 0)
            {
                // Categories
                //
                var category = ((Holder<Category>)adapter.GetChild(e.GroupPosition, e.ChildPosition)).Value;

                Bundle args = new Bundle();
                args.PutString(SearchResultFragment.QUERY_KEY, searchQuery);
                // Only the query, category and level are passed, so the new fragment shows its
                // actions and pages by default.
                args.PutString(SearchResultFragment.CATEGORY_KEY, category.IdFr.ToString());
                args.PutInt(SearchResultFragment.CATEGORY_LEVEL_KEY, category.Level);

                SearchResultFragment frag = new SearchResultFragment { Arguments = args };

                Activity.SupportFragmentManager.BeginTransaction()
                            .Replace(Resource.Id.fragment_container, frag).AddToBackStack(null).Commit();
            }

            if (e.GroupPosition == 1)
            {
                // Products
                //
                FragmentProduct frag = new FragmentProduct();

                Bundle args = new Bundle();
                // e.Id comes from the adapter's GetChildId, which gives the product's Prid id.
                args.PutString("product_id", e.Id.ToString());
                args.PutString("product_title", string.Empty);

                frag.Arguments = args;

                // CommitAllowingStateLoss lets the commit go through even after the activity state
                // is saved, where Commit would throw.
                Activity.SupportFragmentManager.BeginTransaction()
                    .SetCustomAnimations(Resource.Animation.view_right_in, Resource.Animation.view_left_out,
                                         Resource.Animation.view_left_in, Resource.Animation.view_right_out)
                        .AddToBackStack(null)
                        .Replace(Resource.Id.fragment_container, frag).CommitAllowingStateLoss();
            }
        }

        class GroupClickListener : Java.Lang.Object, ExpandableListView.IOnGroupClickListener
        {
            public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
            {
                // Returning true consumes the click on the products header, so only the categories
                // group expands and collapses when tapped.
                if (groupPosition == 1)
                {
                    return true;
                }

                return false;
            }
        }
    }
}

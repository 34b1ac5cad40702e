/*
 * Activity that hosts the tabbed search screen (BaseSearch) with an empty bundle in the shared
 * fragment layout.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace pt.dorrerel.mobile
{
    [Activity]
    public class SearchActivity : BaseFragmentActivity
    {
        public SearchActivity() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_activity);
            // BaseSearch takes its arguments through its constructor instead of an Arguments
            // assignment.
            BaseSearch fc = new BaseSearch(new Bundle());
            SupportFragmentManager.BeginTransaction().Add(Resource.Id.mainFrameLayout, fc).Commit();

        }

        /// <summary>
        /// Saves nothing and does not call base.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
        }
    }
}

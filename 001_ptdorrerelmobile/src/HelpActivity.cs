/*
 * Activity whose only job is to host FragmentHelp in the shared fragment_activity layout, with
 * empty arguments.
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
    public class HelpActivity : BaseFragmentActivity
    {
        public HelpActivity() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_activity);
            FragmentHelp fc = new FragmentHelp();
            fc.Arguments = new Bundle();
            // Added rather than replaced, because the frame is empty right after SetContentView.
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

/*
 * Activity that hosts FragmentHome and keeps a static reference to the latest instance. Other code
 * uses that reference to set a count on tab indicator 2 of the parent TabHost.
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
    public class HomeActivity : BaseFragmentActivity
    {
        public HomeActivity() { }

        /// <summary>
        /// Set in OnCreate to the most recently created instance. This is the only way the static
        /// badge method reaches an activity.
        /// </summary>
        private static HomeActivity current;

        /// <summary>
        /// Shows the number of new live-feed items on the home tab (its indicator's tag); called
        /// from the feed's timer thread.
        /// </summary>
        public static void UpdateNotificationsBadge(int count)
        {
            // Reads the static field once into a local, so the check and the UI-thread lambda use
            // the same instance even if another OnCreate replaces it.
            HomeActivity home = current;
            // Does nothing until an instance exists and runs inside a parent activity, which holds
            // the TabHost.
            if (home == null || home.Parent == null)
                return;
            home.RunOnUiThread(() =>
            {
                TabHost host = home.Parent.FindViewById<TabHost>(Android.Resource.Id.TabHost);
                // Only the tag is set. Any visual change depends on code that reads the
                // indicator's tag.
                host.TabWidget.GetChildAt(2).Tag = count;
            });
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Assigned before base.OnCreate, so the reference exists as early as possible.
            current = this;
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_activity);
            FragmentHome fc = new FragmentHome();
            fc.Arguments = new Bundle();
            SupportFragmentManager.BeginTransaction().Add(Resource.Id.mainFrameLayout, fc).Commit();
        }

        /// <summary>
        /// These overrides only forward to the base class.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Saves nothing and does not call base.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}

/*
 * Activity that hosts FragmentPromo in the shared fragment_activity layout with empty arguments.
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
    public class PromoActivity : BaseFragmentActivity
    {
        public PromoActivity() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_activity);
            FragmentPromo fc = new FragmentPromo();
            fc.Arguments = new Bundle();
            // The frame is empty right after SetContentView, so an add is enough.
            SupportFragmentManager.BeginTransaction().Add(Resource.Id.mainFrameLayout, fc).Commit();
        }
        /// <summary>
        /// Saves nothing and does not call base, so no state is kept for recreation.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
        }
    }


}

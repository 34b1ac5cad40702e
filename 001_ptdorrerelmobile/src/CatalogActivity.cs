/*
 * Activity that shows the catalog by adding FragmentCategory to its frame layout, starting at
 * category_id 0.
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
    public class CatalogActivity : BaseFragmentActivity
    {
        public CatalogActivity() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_activity);

            // main catalog
            FragmentCategory fc = new FragmentCategory();
            Bundle b = new Bundle();
            // Category 0 is the starting category for this screen.
            b.PutInt("category_id",0);
            fc.Arguments = b;
            // The tag lets the top-level category fragment be found later with FindFragmentByTag.
            SupportFragmentManager.BeginTransaction().Add(Resource.Id.mainFrameLayout, fc, "main_categories").Commit();

        }

        /// <summary>
        /// Left empty, without calling base, so nothing is saved for recreation.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
        }

	}	
}

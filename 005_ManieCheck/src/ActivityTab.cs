/*
 * Builds the home screen as a tab host with three tabs, each running its own activity inside the
 * tab. OnCreate sets up a custom title bar, then calls addTab once per tab; addTab picks the
 * activity from the label, inflates a title-and-icon indicator and registers the tab. OnStart and
 * OnStop report the screen's visibility to the analytics tracker.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;

namespace ManieCheck
{
    [Activity(Label = "Activity Home", Theme = "@style/CustomTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActivityTab : TabActivity
    {
        private Button btnTop;

        public string ClassName { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Window features must be requested before SetContentView; requesting one later
            // throws.
            RequestWindowFeature(WindowFeatures.CustomTitle);

            SetContentView(Resource.Layout.LayoutTab);

            // The custom title layout can only be set after the content view, once the feature has
            // been requested.
            Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.window_title);

            TabWidget.SetDividerDrawable(Resource.Drawable.TabStreep);

            addTab("Manisch-depressief",Resource.Drawable.Tab_Bipo);
            addTab("Zelftest",Resource.Drawable.Tab_Zelftest);
            addTab("Informatie",Resource.Drawable.Tab_Informatie);

            // Opens on the first tab added, the Manisch-depressief one.
            TabHost.CurrentTab = 0;
        }

        private void addTab(string label, int tabresource)
        {
            Intent schermIntent;

            // The activity is chosen by exact label text: any label other than the first two, such
            // as Informatie, opens ActivityInformatie.
            if (label == "Manisch-depressief")
            {
                schermIntent = new Intent(this, typeof(ActivityBiPo));
            }
            else if (label == "Zelftest")
            {
                schermIntent = new Intent(this, typeof(ActivityScreenerStart));
            }
            else
            {
                schermIntent = new Intent(this, typeof(ActivityInformatie));
            } 

            var tabSpec = TabHost.NewTabSpec(label);

            // Inflated with TabWidget as parent so its layout attributes apply, but not attached;
            // AddTab attaches it.
            var tabIndicator = LayoutInflater.From(this).Inflate(Resource.Layout.tab_indicator, TabWidget, false);
            var title = (TextView)tabIndicator.FindViewById(Resource.Id.tab_title);
            title.Text = label;
            var icon = (ImageView)tabIndicator.FindViewById(Resource.Id.tab_icon);
            icon.SetImageResource(tabresource);
            tabSpec.SetIndicator(tabIndicator);
            tabSpec.SetContent(schermIntent);
            TabHost.AddTab(tabSpec);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // ActivityStart here and ActivityStop in OnStop are paired so the tracker sees when
            // this screen is visible.
            EasyTracker.Instance.ActivityStart(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            EasyTracker.Instance.ActivityStop(this);
        }
    }
}

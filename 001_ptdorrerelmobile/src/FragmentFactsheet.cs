/*
 * Shows a product's technical specification as a stack of name/value rows. The constructor stores
 * the list of Properties, OnCreate records a screen view with Google Analytics, and OnCreateView
 * inflates one item_property row per entry into the layout's viewGroup, in list order. A property
 * whose PropertyText holds three entries shows them as three lines in its value field.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.Lib;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;
using Model;

namespace pt.dorrerel.mobile {
    public class FragmentFactsheet : BaseFragment {
        /// <summary>
        /// Set only by the constructor and read in OnCreateView; a null list would throw in the
        /// foreach there.
        /// </summary>
        List<Properties> specs;

        public FragmentFactsheet(List<Properties> specs) :
            base("Ficha técnica", false, false) {
            this.specs = specs;
        }

        protected override string ViewControllerName {
            get {
                return "Especificações de Produto";
            }
        }

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            ITracker myTracker = GoogleAnalytics
                    .GetInstance(Activity)
                    .GetTracker("UA-00000000-0");
            myTracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle) {
            // Inflated without a root, so the fragment container attaches it after OnCreateView
            // returns.
            View view = inflater.Inflate(Resource.Layout.fragment_factsheet, null);
            LinearLayout viewGroup = view.FindViewById<LinearLayout>(Resource.Id.viewGroup);
            foreach (Properties properties in specs) {
                LinearLayout itemView = (LinearLayout)inflater.Inflate(Resource.Layout.item_property, null);
                // Top padding from Extensions.ToDPs(3, Activity) separates consecutive rows.
                itemView.SetPadding(0, Extensions.ToDPs(3, Activity), 0, 0);
                TextView key = itemView.FindViewById<TextView>(Resource.Id.key);
                key.Text = properties.PropertyName;

                TextView value = itemView.FindViewById<TextView>(Resource.Id.value);
                // For example, PropertyText ["A4", "Colour"] becomes "A4\nColour".
                value.Text = string.Join("\n", properties.PropertyText);

                // Each row fills the parent's width and takes only the height its content needs.
                viewGroup.AddView(itemView, LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            }

            return view;
        }

        public override void OnDestroyView() {
            base.OnDestroyView();
        }
    }
}

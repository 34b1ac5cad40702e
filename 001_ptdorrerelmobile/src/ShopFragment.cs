/*
 * Shows one store's details: a fixed map centred on its pin, its region, address, coordinates and
 * opening hours. When the store has an email, it also shows a link that starts a send intent.
 * Everything is filled in OnCreateView from the Store given to the constructor. The embedded
 * MapView needs the fragment's lifecycle passed on to it: its OnCreate is called from
 * OnCreateView, then OnResume, OnDestroy and OnLowMemory follow.
 */
using System;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Common;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Util;
using Java.Lang;
using Model;
using Android.Content;
using Android.Text.Method;
using Android.Telephony;

namespace pt.dorrerel.mobile
{
    public  class ShopFragment : BaseFragment
    {
        //Variavel que contém a loja que é suposto estar a visualizar
        private Store shop;
        private MapView mapView;

        public ShopFragment(Store shop)
            : base(shop.Name, true, true)
        {
            this.shop = shop;
        }

        protected override string ViewControllerName
        {
            get { return "Detalhes de Loja"; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            //Ir buscar a vista do fragment
			View v = inflater.Inflate(Resource.Layout.shopFragment, null);

            try
            {
                // Maps must be initialized before BitmapDescriptorFactory and CameraUpdateFactory
                // are used below. If Play Services are missing, the failure is only logged and the
                // view is still built.
                MapsInitializer.Initialize(Activity);
            }
            catch (GooglePlayServicesNotAvailableException e)
            {
                System.Console.WriteLine("Address Map could not initialize google play");
            }

            int response = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(Activity);
            // The map fills the screen height less two dimension resources. On a 1920-pixel screen
            // with Height 150 and ArrowDown 60, it is 1710 pixels tall, cast to int.
            var availableSpace = Resources.DisplayMetrics.HeightPixels - Resources.GetDimension(Resource.Dimension.Height) - Resources.GetDimension(Resource.Dimension.ArrowDown);
            mapView = v.FindViewById<MapView>(Resource.Id.map);
            mapView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)availableSpace);
            // The saved state goes to the MapView before its Map is read.
            mapView.OnCreate(savedInstanceState);

            if (mapView != null)
            {
                var map = mapView.Map;
                map.UiSettings.MyLocationButtonEnabled = false;
                map.MyLocationEnabled = false;
                // Gestures, zoom controls and the location button are off, so the map only shows
                // the store and cannot be moved.
                map.UiSettings.SetAllGesturesEnabled(false);
                map.UiSettings.ZoomControlsEnabled = false;

                //coordenadas da loja
                var lat = shop.Location.Coordinates.Latitude;
                var lng = shop.Location.Coordinates.Longitude;

                map.AddMarker(new MarkerOptions()
                    .InvokeIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin))
                    .SetPosition(new LatLng(lat, lng)));

                // Uses zoom 15, centred on the same point as the pin.
                CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(new LatLng(lat, lng), 15);
                map.AnimateCamera(cameraUpdate);
            }

            //vista que contém a cidade da loja
            TextView lblRegion = v.FindViewById<TextView>(Resource.Id.shop_dorrerelPortugal_location);
		    lblRegion.Text = shop.Location.Region.ToUpper();

            //vista que contém a morada da loja
            TextView lblAddress = v.FindViewById<TextView>(Resource.Id.adress);
            // Each address line goes on its own line of the label.
            lblAddress.Text = string.Join("\n", shop.Location.Address);

            //vista que contém as coordenadas da loja
            TextView lblCoordinates = v.FindViewById<TextView>(Resource.Id.coordinates);
            lblCoordinates.Text = shop.Location.Coordinates.ToString();
            
            //vista que contém o horário da loja
            TextView lblScheldule = v.FindViewById<TextView>(Resource.Id.online_shop_schedule);
            // Each schedule appends two lines to whatever text the label already holds. For
            // example, Period "Mon-Fri" with hours 9 and 19 adds "Mon-Fri", a newline, "9h-19h"
            // and another newline.
            shop.Schedules.ForEach(schedule =>
            {
                lblScheldule.Text += schedule.Period + "\n" + string.Format("{0}h-{1}h", schedule.OpeningHour, schedule.ClosingHour) + "\n";              
            });

            //Vista que contém o email da loja
            if(!string.IsNullOrEmpty(shop.Email))
            {
                // The movement method is built with the same "#email" target the link below uses,
                // and its Click event goes to emailLink_Click.
                CustomLinkMovementMethod mMethod = new CustomLinkMovementMethod("#email");
                mMethod.Click += emailLink_Click;

                TextView lblEmail = v.FindViewById<TextView>(Resource.Id.online_shop_email);
                lblEmail.TextFormatted = Html.FromHtml("Email: <a href='#email'>" + shop.Email + "</a>");
                lblEmail.MovementMethod = mMethod;
                Util.RemoveUnderlines((SpannableString)lblEmail.TextFormatted);
            }
            else
            {
                // Without an email, the title view is hidden, and the email label itself is left
                // as the layout has it.
                View emailTitleView = v.FindViewById(Resource.Id.emailTitle);
                emailTitleView.Visibility = ViewStates.Gone;
            }


            return v;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
        }
		
		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);
		}

        public override void OnResume()
        {
            // The MapView is resumed before the base call and destroyed after it.
            mapView.OnResume();
            base.OnResume();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            mapView.OnDestroy();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            mapView.OnLowMemory();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        private void emailLink_Click(object sender)
        {
            // Builds a text/plain ACTION_SEND intent with the store's email as recipient, and
            // Android starts an app that handles it.
            Intent mIntent = new Intent(Intent.ActionSend);
            mIntent.SetType("text/plain");

            mIntent.PutExtra(Intent.ExtraEmail, new[] { shop.Email });

            StartActivity(mIntent);
        }
    }
}

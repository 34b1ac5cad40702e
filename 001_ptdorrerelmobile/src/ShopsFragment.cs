/*
 * Shows the stores in three modes chosen by three image buttons. Near mode shows stores within 3
 * km of the device's network location on a map, list mode shows all stores as a list, and map mode
 * puts all stores on a map. The stores are read once from a JSON raw resource through the Shops
 * property and cached in the shops field. Markers are mapped to store indexes, so tapping a
 * marker's info window opens ShopFragment for that store, as tapping a list row does. The chosen
 * button is kept in Arguments from OnStop to the next OnCreateView, and location updates run only
 * while near mode is chosen and the fragment is resumed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Android.Support.V4.View;
using Model;
using Model.LogicResponses;
using Logic.DataLoaders;
using Android.Support.V4.App;

namespace pt.dorrerel.mobile
{
    public class ShopsFragment : BaseFragment, ILocationListener, GoogleMap.IOnInfoWindowClickListener
    {
        private LocationManager locationManager;

        /// <summary>
        /// When true, OnDestroyView leaves the map fragment in the activity's fragment manager.
        /// </summary>
        public static bool isAppClosed;
        /// <summary>
        /// This is in kilometres; ShowShopsInRadius divides metre distances by 1000 before
        /// comparing.
        /// </summary>
        private const int SEARCH_RADIUS = 3; //3 km de distância da localização atual

        private SupportMapFragment mapFragment;
        /// <summary>
        /// Holds the resource id of the chosen mode button, which OnStop stores in Arguments under
        /// SELECTED_BUTTON_KEY.
        /// </summary>
        private int selectedButton;
        private const string SELECTED_BUTTON_KEY = "selected_button";

        /// <summary>
        /// Maps each marker's GetHashCode to its store's index in Shops. It is cleared each time
        /// the map is cleared, so no entries for removed markers remain.
        /// </summary>
        private Dictionary<int, int> markers = new System.Collections.Generic.Dictionary<int, int>();
        List<Store> shops;

        public ShopsFragment()
            : base("LOJAS DORREREL", true, true)
        {

        }

        protected override string ViewControllerName
        {
            get { return "Listagem de Lojas"; }
        }

        /// <summary>
        /// Each network location update recentres the map at zoom 12 and redraws the nearby stores.
        /// </summary>
        public void OnLocationChanged(Android.Locations.Location location)
        {
            CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(new LatLng(location.Latitude, location.Longitude), 12);
            mapFragment.Map.AnimateCamera(cameraUpdate);

            ShowShopsInRadius(location);
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            locationManager = (LocationManager)Activity.GetSystemService(Context.LocationService);

            var tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.shops, null);

            ImageButton btnNear = v.FindViewById<ImageButton>(Resource.Id.btnNear);
            btnNear.Click += btnNear_Click;

            ImageButton btnShops = v.FindViewById<ImageButton>(Resource.Id.btnShops);
            btnShops.Click += btnShops_Click;

            ImageButton btnMap = v.FindViewById<ImageButton>(Resource.Id.btnMap);
            btnMap.Click += btnMap_Click;

            //retrieve last selected button
            selectedButton = Arguments.GetInt(SELECTED_BUTTON_KEY, Resource.Id.btnNear);
            View selected = v.FindViewById(selectedButton);
            selected.Selected = true;

            // The map fragment is looked up in the activity's fragment manager, not this
            // fragment's, which is why OnDestroyView removes it there.
            mapFragment = (SupportMapFragment)Activity.SupportFragmentManager.FindFragmentById(Resource.Id.map);
            mapFragment.Map.UiSettings.ZoomControlsEnabled = false;

            return v;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            LoadData();
        }

        /// <summary>
        /// Efectua o parsing do ficheiro raw que contém a informação de todas as lojas.
        /// </summary>
        private List<Store> Shops
        {
            get
            {
                try
                {
                    // The file is parsed only once. A failed read or parse leaves an empty list
                    // cached, so later reads don't try again.
                    if (shops == null)
                    {
                        using (var reader = new StreamReader(Resources.OpenRawResource(Resource.Raw.lojas_dorrerel_original)))
                        {
                            string result = reader.ReadToEnd();
                            shops = JsonConvert.DeserializeObject<List<Store>>(result);
                        }
                    } 
                }
                catch (Exception)
                {
                    shops = new List<Store>();
                }
                
                return shops;
            }
            set
            {
                shops = value;
            }
        }

        private async void LoadData()
        {
            ViewSwitcher switcher = View.FindViewById<ViewSwitcher>(Resource.Id.switcher);
            ImageButton btnNear = View.FindViewById<ImageButton>(Resource.Id.btnNear);

            // Each button's selected state picks what is loaded. Near shows the map (child 0) with
            // no markers until a location arrives. List fills the ListView and shows child 1. Map
            // draws every store and shows child 0. Each mode also records a screen view with its
            // own suffix.
            if (btnNear.Selected)
            {
                var tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
                tracker.TrackView(ViewControllerName + ": Loja mais próxima");

                switcher.DisplayedChild = 0;
            }

            ImageButton btnShops = View.FindViewById<ImageButton>(Resource.Id.btnShops);
            if (btnShops.Selected)
            {
                var tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
                tracker.TrackView(ViewControllerName + ": Lista de lojas");

                HandleShopsListLoaded(Shops);
                switcher.DisplayedChild = 1;
            }

            ImageButton btnMap = View.FindViewById<ImageButton>(Resource.Id.btnMap);
            if (btnMap.Selected)
            {
                var tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
                tracker.TrackView(ViewControllerName + ": Mapa de lojas");

                ShowShops(Shops);
                switcher.DisplayedChild = 0;
            }
        }

        private void HandleShopsListLoaded(List<Store> shops)
        {
            ShopListAdapter shopListAdapter = new ShopListAdapter(Activity, shops);
            ListView list = View.FindViewById<ListView>(Android.Resource.Id.List);
            // Removing the handler before adding it keeps exactly one handler when LoadData runs
            // again.
            list.ItemClick -= ShopListItem_Click;
            list.ItemClick += ShopListItem_Click;
            list.Adapter = shopListAdapter;
        }

        private void ShowShops(List<Store> shops)
        {
            // addMarkers reads the shops field directly, and the Shops read in LoadData just
            // before this call fills it.
            addMarkers();
        }

        #region Map

        private void addMarkers()
        {
            markers.Clear();
            mapFragment.Map.Clear();
            LatLngBounds.Builder lbuilder = new LatLngBounds.Builder();

            for (int i = 0; i < shops.Count; i++)
            {
                Store shop = Shops[i];

                // The snippet shows the first schedule's hours, so OpeningHour 9 and ClosingHour
                // 19 give "9h - 19h". Each store needs at least one schedule.
                Marker marker = mapFragment.Map.AddMarker(new MarkerOptions()
                    .InvokeIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin))
                    .SetPosition(new LatLng(shop.Location.Coordinates.Latitude, shop.Location.Coordinates.Longitude))
                    .SetTitle(shop.Name)
                    .SetSnippet(shop.Schedules[0].OpeningHour + "h - " + shop.Schedules[0].ClosingHour + "h"));
                markers.Add(marker.GetHashCode(), i);

                // Every pin goes into the bounds so the camera can fit all of them.
                lbuilder.Include(marker.Position);
            }

            // Before layout the view's width is 0, and the camera is left where it is. Otherwise
            // the camera fits all pins into the view's size with no padding.
            if (View.Width > 0)
            {
                CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngBounds(lbuilder.Build(),
                    View.Width, View.Height, 0);
                mapFragment.Map.MoveCamera(cameraUpdate);
            }
        }

        private void btnNear_Click(object sender, System.EventArgs e)
        {
            ImageButton btnNear = (ImageButton)sender;

            // A tap on the mode already chosen does nothing.
            if (btnNear.Selected)
            {
                return;
            }

            mapFragment.Map.Clear();

            // The network provider is asked for every update, with no minimum time or distance,
            // and each update reaches OnLocationChanged.
            LocationProvider provider = locationManager.GetProvider(LocationManager.NetworkProvider);
            locationManager.RequestLocationUpdates(provider.Name, 0, 0, this);

            btnNear.Selected = true;

            ImageButton btnShops = View.FindViewById<ImageButton>(Resource.Id.btnShops);
            btnShops.Selected = false;

            ImageButton btnMap = View.FindViewById<ImageButton>(Resource.Id.btnMap);
            btnMap.Selected = false;

            // LoadData reads the Selected flags just set, so they must be updated before this
            // call.
            LoadData();

            selectedButton = Resource.Id.btnNear;
        }

        private void btnShops_Click(object sender, System.EventArgs e)
        {
            ImageButton btnShops = (ImageButton)sender;

            if (btnShops.Selected)
            {
                return;
            }

            // Leaving near mode stops location updates, so no later update redraws nearby stores
            // over this mode.
            locationManager.RemoveUpdates(this);

            btnShops.Selected = true;

            ImageButton btnNear = View.FindViewById<ImageButton>(Resource.Id.btnNear);
            btnNear.Selected = false;

            ImageButton btnMap = View.FindViewById<ImageButton>(Resource.Id.btnMap);
            btnMap.Selected = false;

            LoadData();

            selectedButton = Resource.Id.btnShops;
        }

        private void btnMap_Click(object sender, System.EventArgs e)
        {
            ImageButton btnMap = (ImageButton)sender;

            if (btnMap.Selected)
            {
                return;
            }

            locationManager.RemoveUpdates(this);

            btnMap.Selected = true;

            
            ImageButton btnNear = View.FindViewById<ImageButton>(Resource.Id.btnNear);
            btnNear.Selected = false;

            ImageButton btnShops = View.FindViewById<ImageButton>(Resource.Id.btnShops);
            btnShops.Selected = false;

            LoadData();

            selectedButton = Resource.Id.btnMap;
        }

        private void ShopListItem_Click(object sender, AdapterView.ItemClickEventArgs e)
        {
            ShopFragment w = new ShopFragment(shops[e.Position]);
            w.Arguments = new Bundle();
            Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, w).AddToBackStack(null).Commit();
        }

        public void OnInfoWindowClick(Marker marker)
        {
            int i = 0;
            int key = marker.GetHashCode();

            // A marker whose hash is not in the dictionary leaves i at 0, which opens the first
            // store.
            foreach (int hashMarker in markers.Keys)
            {
                if (key == hashMarker)
                {
                    i = markers[key];
                }
            }

            ShopFragment w = new ShopFragment(shops[i]);
            w.Arguments = new Bundle();
            Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, w).AddToBackStack(null).Commit();
        }

        #endregion

		public override void OnResume ()
		{
			base.OnResume ();

            ImageButton btnNear = View.FindViewById<ImageButton>(Resource.Id.btnNear);
            if (btnNear.Selected)
            {
                // Restarts the updates that OnPause removed, if near mode is still chosen.
                LocationProvider provider = locationManager.GetProvider(LocationManager.NetworkProvider);
                locationManager.RequestLocationUpdates(provider.Name, 0, 0, this);
            }

            mapFragment.Map.MyLocationEnabled = true;
            // Info window taps are handled only between here and OnPause, which clears the
            // listener.
            mapFragment.Map.SetOnInfoWindowClickListener(this);
		}
		
		public override void OnPause ()
		{
			base.OnPause ();
            locationManager.RemoveUpdates(this);
            mapFragment.Map.SetOnInfoWindowClickListener(null);
		}

        public override void OnStop()
        {
            base.OnStop();
            // Saves the chosen mode into Arguments for the next OnCreateView to restore.
            Arguments.PutInt(SELECTED_BUTTON_KEY, selectedButton);
        }

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();

            // Unless isAppClosed is set, this removes the map fragment found in OnCreateView from
            // the activity's fragment manager.
            if (!isAppClosed)
            {
                Activity.SupportFragmentManager.BeginTransaction().Remove(mapFragment).Commit();
            }
            else
            {
                isAppClosed = true;
            }
		}

        //Método que efectua cálculo de distâncias e mostra as lojas, dentro de um perímetro, num mapa
        private void ShowShopsInRadius(Android.Locations.Location currentLocation)
        {
			// The work runs on a new thread, but each map and dictionary change is posted back to
			// the UI thread. The clearing is posted first, so it runs before the new markers are
			// added.
			new System.Threading.Thread(new System.Threading.ThreadStart(delegate {
				//outra logica com nova thread

				//clear do utlimo mapa
				// The markers are cleared on the UI thread too, where they are added and read.
				Activity?.RunOnUiThread(() => {
					markers.Clear();
					mapFragment.Map.Clear();
				});
				//melhor provider de localização
				var provider = locationManager.GetBestProvider(new Criteria(), false);
				// If the fragment no longer has an activity, nothing more is posted.
				if(Activity == null) return;
				//colocar na tela uma por uma
				Activity.RunOnUiThread(() =>
				{
					for (var i = 0; i < Shops.Count; i++)
					{
						Store shop = Shops[i];

						Android.Locations.Location shopLocation = new Android.Locations.Location("shopLocation");
						shopLocation.Latitude = shop.Location.Coordinates.Latitude;
						shopLocation.Longitude = shop.Location.Coordinates.Longitude;

						// DistanceTo gives metres. So 2500 m becomes 2.5 km and is shown, while
						// 3200 m becomes 3.2 km and is not.
						var distance = currentLocation.DistanceTo(shopLocation) / 1000;

						if (distance <= SEARCH_RADIUS)
						{

							Marker marker = mapFragment.Map.AddMarker(new MarkerOptions()
								.InvokeIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin))
								.SetPosition(new LatLng(shop.Location.Coordinates.Latitude, shop.Location.Coordinates.Longitude))
								.SetTitle(shop.Name)
								.SetSnippet(shop.Schedules[0].OpeningHour + "h - " + shop.Schedules[0].ClosingHour + "h"));
							// i is the index in Shops, so OnInfoWindowClick opens the matching
							// store.
							markers.Add(marker.GetHashCode(), i);

						}
					}
				});
			})).Start();
        }


    }
}

// Stand-in for Google Play services' maps (Android.Gms.Maps): a map keeps its markers and its
// camera, draws nothing, and the screen lists the markers; tapping a marker's line is a tap on
// its info window.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps.Model;

namespace Android.Gms.Common
{
    /// <summary>
    /// Play services are reported present, and maps keep markers, camera text and the info-window
    /// listener in place of drawing anything.
    /// </summary>
    public static class GooglePlayServicesUtil
    {
        /// <summary>
        /// This always gives 0, the success code, whatever the device, whereas Play services checks
        /// that it is installed and current.
        /// </summary>
        public static int IsGooglePlayServicesAvailable(Context context) { return 0; }
    }

    public class GooglePlayServicesNotAvailableException : Exception
    {
    }
}

namespace Android.Gms.Maps
{
    public static class MapsInitializer
    {
        public static void Initialize(Context context) { }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal string Text;
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate { Text = latLng + " zoom " + zoom.ToString(CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// Width, height and padding are ignored, and the camera text names only the bounds,
        /// whereas Google Maps fits the bounds into that size with that padding.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding)
        {
            return new CameraUpdate { Text = bounds.ToString() };
        }
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool MyLocationButtonEnabled { get; set; }
        public bool ZoomControlsEnabled { get; set; }
        public void SetAllGesturesEnabled(bool enabled) { }
    }

    public class GoogleMap : Java.Lang.Object
    {
        internal readonly List<Marker> Markers = new List<Marker>();
        internal IOnInfoWindowClickListener InfoWindowListener;
        internal string Camera = "";

        public UiSettings UiSettings { get; } = new UiSettings();
        public bool MyLocationEnabled { get; set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var m = new Marker(options);
            Markers.Add(m);
            return m;
        }

        public void AnimateCamera(CameraUpdate update) { Camera = update.Text; }
        public void MoveCamera(CameraUpdate update) { Camera = update.Text; }
        public void Clear() { Markers.Clear(); }
        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) { InfoWindowListener = listener; }

        public interface IOnInfoWindowClickListener : Android.Runtime.IJavaObject
        {
            void OnInfoWindowClick(Marker marker);
        }
    }

    public class MapView : FrameLayout
    {
        public MapView(Context context) : base(context) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public GoogleMap Map { get; } = new GoogleMap();

        public void OnCreate(Bundle bundle) { }
        public void OnResume() { }
        public void OnDestroy() { }
        public void OnLowMemory() { }

        internal override void Render(System.Text.StringBuilder screen, int depth)
        {
            if (Visibility != ViewStates.Visible)
                return;
            screen.Append(' ', depth * 2).AppendLine("Map" + (StandIn.Device.Current.IsAppId(Id) ? " " + StandIn.Device.Current.IdName(Id) : "") + ": camera " + Map.Camera + ", " + Map.Markers.Count + " markers");
            foreach (var m in Map.Markers)
                screen.Append(' ', depth * 2 + 2).AppendLine("marker \"" + m.Title + "\" " + m.Position + (m.Snippet != null ? " " + m.Snippet : ""));
        }

        /// <summary>Each marker is a line the user can tap: the tap opens its info window's action.</summary>
        internal override IEnumerable<View> VisibleChildren()
        {
            return Map.Markers.Select(m =>
            {
                var line = new TextView(Context) { Text = m.Title };
                line.Click += (s, e) => { if (Map.InfoWindowListener != null) Map.InfoWindowListener.OnInfoWindowClick(m); };
                return (View)line;
            }).ToList();
        }
    }

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        MapView view;

        public GoogleMap Map { get { return view == null ? null : view.Map; } }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return view = new MapView(Activity);
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }

        public override string ToString()
        {
            return "(" + Latitude.ToString("0.####", CultureInfo.InvariantCulture) + ", " + Longitude.ToString("0.####", CultureInfo.InvariantCulture) + ")";
        }
    }

    public class LatLngBounds : Java.Lang.Object
    {
        readonly LatLng southwest, northeast;

        LatLngBounds(LatLng southwest, LatLng northeast) { this.southwest = southwest; this.northeast = northeast; }

        public override string ToString() { return southwest + " to " + northeast; }

        public class Builder : Java.Lang.Object
        {
            readonly List<LatLng> points = new List<LatLng>();

            public Builder() { }

            public Builder Include(LatLng point) { points.Add(point); return this; }

            public LatLngBounds Build()
            {
                return new LatLngBounds(new LatLng(points.Min(p => p.Latitude), points.Min(p => p.Longitude)), new LatLng(points.Max(p => p.Latitude), points.Max(p => p.Longitude)));
            }
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) { return new BitmapDescriptor(); }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal string Title, Snippet;

        public MarkerOptions() { }

        /// <summary>
        /// The icon is dropped here, whereas Google Maps draws the marker with it.
        /// </summary>
        public MarkerOptions InvokeIcon(BitmapDescriptor icon) { return this; }
        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options)
        {
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
        }

        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
    }
}

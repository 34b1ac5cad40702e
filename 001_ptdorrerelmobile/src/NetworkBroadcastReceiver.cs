/*
 * On each connectivity broadcast, recomputes MyApp.noInternet from the active network and adds or
 * removes one notice on the window's decor view.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Views;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Follows the network: without it MyApp.noInternet is set and a notice covers the window.
	/// </summary>
	public class NetworkBroadcastReceiver : BroadcastReceiver
	{
		private Window window;
		private Activity activity;
		private TextView notice;

		public NetworkBroadcastReceiver(Window window, Activity activity)
		{
			this.window = window;
			this.activity = activity;
		}

		public override void OnReceive(Context context, Intent intent)
		{
			var connectivity = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
			NetworkInfo info = connectivity.ActiveNetworkInfo;
			// No active network counts as offline, just like a network that is not connected.
			MyApp.noInternet = info == null || !info.IsConnected;

			// The notice field keeps at most one notice, so repeated offline broadcasts add
			// nothing.
			if (MyApp.noInternet && notice == null)
			{
				notice = new TextView(activity) { Text = "Sem ligação à internet" };
				window.DecorView.AddView(notice);
			}
			else if (!MyApp.noInternet && notice != null)
			{
				window.DecorView.RemoveView(notice);
				notice = null;
			}
		}
	}
}

/*
 * Shows a list of help entries loaded in the background and opens a different screen for each
 * tapped entry. OnCreate records a screen view, OnCreateView inflates and styles the list, and
 * OnViewCreated starts LoadInfo. LoadInfo shows the shared loader from MainActivity, awaits the
 * entries, and hands them to HandleInfoLoaded, which sets the adapter and click handler and then
 * stops the loader. Item_Click picks its target by list position, and OnDestroyView removes the
 * click handler that HandleInfoLoaded added.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using Model;
using Model.LogicResponses;
using Logic.DataLoaders;

using Android.Support.V4.App;
using Android.Locations;
using Com.Google.Analytics.Tracking.Android;

namespace pt.dorrerel.mobile
{
	public class FragmentHelp : BaseFragment
	{
		/// <summary>
		/// Created once in the constructor and reused each time the view is rebuilt.
		/// </summary>
		InfoDataLoader infoData;

		public FragmentHelp () : base ("INFORMAÇÃO", true, true)
		{
			infoData = new InfoDataLoader ();
		}

		/// <summary>
		/// Used as the screen name recorded with the tracker in OnCreate.
		/// </summary>
		protected override string ViewControllerName 
		{
			get { return "Informação"; }
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// Track
			var tracker = GoogleAnalytics.GetInstance (this.Activity).GetTracker ("UA-00000000-0");
			tracker.TrackView (ViewControllerName);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			// Inflated with a null root, so the layout is not attached here; the framework
			// attaches the returned view.
			var view = inflater.Inflate (Resource.Layout.FragmentInfo, null);

			// GetDimension returns pixels as a float, and the cast truncates. The same value is
			// used for the gap between items and for the padding on all four sides.
			var dividerHeight = (int) this.Resources.GetDimension (Resource.Dimension.spacing_very_large);
			var dataList = view.FindViewById<ListView> (Android.Resource.Id.List);
			dataList.DividerHeight = dividerHeight;
			dataList.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
			// With clipping off, items scroll through the padding area, and the OutsideOverlay
			// style draws the scrollbar over that padding.
			dataList.SetClipToPadding(false);
			dataList.SetPadding(dividerHeight,dividerHeight,dividerHeight,dividerHeight);

			return view;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			// Runs on every view creation, so coming back from the back stack loads the list
			// again.
			LoadInfo ();
		}

		async void LoadInfo ()
		{
			Activity.RunOnUiThread (() => MainActivity.loader.Start (string.Empty));

			var cancellationTokenSource = new CancellationTokenSource ();
			// The token is never cancelled. On failure, or once the view is gone, the loader started
			// above is stopped and the list stays empty.
			var result = await this.infoData.LoadInfoList (cancellationTokenSource.Token);

			if (result.Success && View != null)
				HandleInfoLoaded (result.Data);
			else
				MainActivity.loader.Stop ();
		}

		void HandleInfoLoaded (InfoResponse result)
		{
			var dataList = View.FindViewById<ListView> (Android.Resource.Id.List);
			// Added once per loaded view and removed in OnDestroyView.
			dataList.ItemClick += Item_Click;

			Activity.RunOnUiThread (() => 
			{
				// Adapter positions must match the order of the help_items_list array, because
				// Item_Click reads its titles by the same index.
				var infoData = new HelpListAdapter (this.Activity, result.Infos);
				dataList.Adapter = infoData;

				MainActivity.loader.Stop ();
			});
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();

			var dataList = View.FindViewById<ListView> (Android.Resource.Id.List);
			dataList.ItemClick -= Item_Click;
		}

		void Item_Click (object sender, AdapterView.ItemClickEventArgs e)
		{
			// Positions 0 and 2 open fixed screens without reading the item. Every other position
			// shows that item's HTML.
			if ( e.Position == 0 )
			{
				var dorrerelFragment = new DorrerelParaMimFragment ();
				dorrerelFragment.Arguments = new Bundle ();
				Activity.SupportFragmentManager.BeginTransaction ()
					.SetCustomAnimations(Resource.Animation.Animation_slide_in_left, Resource.Animation.Animation_slide_out_left, Resource.Animation.Animation_slide_in_right, Resource.Animation.Animation_slide_out_right)
					.AddToBackStack (null)
					.Replace (Resource.Id.Content_View, dorrerelFragment)
					.Commit ();
			}
			else if ( e.Position == 2 ) {
				StartMapFragment ();
			}
			else
			{
				var dataList = (AdapterView) sender;
				// Adapter items are wrapped in Holder<Info>, so Value unwraps the entry.
				var info = ((Holder<Info>)dataList.GetItemAtPosition(e.Position)).Value;
				var webFragment = new WebViewFragment ();

				var fragmentArgs = new Bundle();
				fragmentArgs.PutString("web_content", info.HTML);
				// The title comes from the resource array at the tapped position. A position past
				// the array's end throws.
				fragmentArgs.PutString("web_title", this.Resources.GetStringArray(Resource.Array.help_items_list)[e.Position]);
				fragmentArgs.PutString("web_style", string.Empty);
				webFragment.Arguments = fragmentArgs;

				// Adding the transaction to the back stack lets Back return to this list. The four
				// animations are enter, exit, pop enter and pop exit.
				Activity.SupportFragmentManager.BeginTransaction ()
					.SetCustomAnimations(Resource.Animation.Animation_slide_in_left, Resource.Animation.Animation_slide_out_left, Resource.Animation.Animation_slide_in_right, Resource.Animation.Animation_slide_out_right)
					.AddToBackStack (null)
					.Replace (Resource.Id.Content_View, webFragment)
					.Commit ();
			}
		}

		void StartMapFragment ()
		{
			// Opened without the custom slide animations used by the other two branches.
			var f = new ShopsFragment ();
			f.Arguments = new Bundle ();

			Activity.SupportFragmentManager.BeginTransaction ()
			        .Replace (Resource.Id.Content_View, f)
			        .AddToBackStack (null)
			        .Commit ();
		}
	}
}

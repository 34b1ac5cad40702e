/*
 * Shows two pages in a ViewFlipper, campaigns and notifications, and each page has its own
 * ListView and empty view. The selected state of the two buttons marks the active tab. LoadData
 * reads that state, attaches a fresh adapter, starts the shared loader and awaits the matching
 * data loader. The handlers then log an analytics view and, on the UI thread, fill the adapter or
 * detach it before stopping the loader. Switching to notifications reloads and flips forward once
 * the data arrives; switching back flips without reloading. Item clicks build NavigationArgs for
 * the hosting activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using Logic.DataLoaders;
using Model.LogicResponses;
using Com.Google.Analytics.Tracking.Android;
using Android.Net.Wifi;
using System.Collections.Generic;
using System.Linq;

namespace pt.dorrerel.mobile
{
	public class FragmentPromo : BaseFragment
	{
		/// <summary>
		/// Both data loaders are created once here and reused for every load this fragment makes.
		/// </summary>
		public FragmentPromo() : base(string.Empty, true, true)
		{
			this.campaignsData = new ScreensDataLoader();
			this.notificationsData = new UserCampaignsDataLoader();
		}

		protected override string ViewControllerName
		{
			get
			{
				// Used as the prefix of the analytics view names, as in "Campanhas: Destaques".
				return "Campanhas";
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			View view = inflater.Inflate(Resource.Layout.FragmentPromo, null);
			ViewFlipper viewFlipper = view.FindViewById<ViewFlipper>(Resource.Id.flipper);
			// Forward-flip animations; btnCampaigns_Click swaps them for the reverse pair, and
			// HandleNotificationsLoaded restores them before it flips.
			viewFlipper.SetInAnimation(base.Activity, Resource.Animation.enter_from_left_animation);
			viewFlipper.SetOutAnimation(base.Activity, Resource.Animation.exit_to_right_animation);
			
			ImageButton btnCampaigns = view.FindViewById<ImageButton>(Resource.Id.btnCampaigns);
			// The campaign tab starts selected, so the first LoadData from OnViewCreated fetches
			// campaigns.
			btnCampaigns.Selected = true;
			btnCampaigns.Click += this.btnCampaigns_Click;

			ImageButton btnNotifications = view.FindViewById<ImageButton>(Resource.Id.btnNotifications);
			btnNotifications.Click += this.btnNotifications_Click;

			ListView campaignList = view.FindViewById<ListView>(Resource.Id.campaignList);
			campaignList.ItemClick += this.CampaignItem_Click; 
			// The empty view shows while the list has no items or no adapter; the load handlers
			// set the adapter to null when nothing comes back.
			campaignList.EmptyView = view.FindViewById(Resource.Id.campaignListEmpty);

			ListView notificationList = view.FindViewById<ListView>(Resource.Id.notificationList);
			notificationList.ItemClick += this.NotificationItem_Click; 
			notificationList.EmptyView = view.FindViewById(Resource.Id.notificationListEmpty);

			return view;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			this.LoadData();
		}

		/// <summary>
		/// async void: exceptions thrown after an await are not returned to any caller. A reply
		/// that comes after the view is gone only stops the loader.
		/// </summary>
		private async void LoadData()
		{
			// These buttons are looked up again here because their Selected flags are the only
			// record of which tab is active.
			var btnCampaigns = this.View.FindViewById<ImageButton>(Resource.Id.btnCampaigns);
			var btnNotifications = this.View.FindViewById<ImageButton>(Resource.Id.btnNotifications);

			if (btnCampaigns.Selected)
			{
				// On the notifications path, btnNotifications_Click has already called Start just
				// before LoadData.
				MainActivity.loader.Start(string.Empty);
				var campaignList = this.View.FindViewById<ListView>(Resource.Id.campaignList);
				// A fresh empty adapter clears the previous rows while the request runs.
				this.campaignAdapter = new CampaignListAdapter(this.Activity);
				campaignList.Adapter = this.campaignAdapter;

				WebserviceResponse<ScreenResponse> wResult = await this.campaignsData.LoadScreens(Model.DeviceType.Android);
				// After the await the fragment's view may be gone; only the loader is stopped
				// then, because the handler would touch the view.
				if (this.View == null)
					MainActivity.loader.Stop();
				else
					this.HandleCampaignsLoaded(wResult.Data);
			}
			else if (btnNotifications.Selected)
			{
				MainActivity.loader.Start(string.Empty);
				var notificationList = this.View.FindViewById<ListView>(Resource.Id.notificationList);
				this.notificationAdapter = new NotificationListAdapter(this.Activity);
				notificationList.Adapter = this.notificationAdapter;

				// The Wi-Fi MAC address, with its colons removed, is sent as the token that
				// identifies this device's notifications; with Wi-Fi off there is none.
				WifiManager wifiManager = (WifiManager)this.Activity.GetSystemService(Context.WifiService);
				// A null MAC address becomes an empty string, so an empty token is sent.
				string macAddress = wifiManager.ConnectionInfo.MacAddress ?? string.Empty;

				// For example, "AA:BB:CC:DD:EE:FF" is sent as "AABBCCDDEEFF".
				WebserviceResponse<UserCampaignResponse> wResult = await this.notificationsData.LoadUserCampaignByToken(macAddress.Replace(":", string.Empty));
				if (this.View == null)
					MainActivity.loader.Stop();
				else
					this.HandleNotificationsLoaded(wResult.Data);
			}
		}

		private void HandleCampaignsLoaded(ScreenResponse result)
		{
			ITracker tracker = GoogleAnalytics.GetInstance(base.Activity).GetTracker("UA-00000000-0");
			// Every campaign load, including one that returns nothing, is logged as "Campanhas:
			// Destaques".
			tracker.TrackView(this.ViewControllerName + ": Destaques");

			List<Model.Highlight> selectedHighlights = new List<Model.Highlight>();
			// Only screens of the Campaign type contribute, and all their highlights are merged
			// into one list. A failed load (no result or no screens) leaves the list empty.
			if (result != null && result.screens != null)
				result.screens.Where(screen => screen.type == (int)TypeOfCategory.Campaign).Select(screen => screen.highlights).ToList().ForEach(selectedHighlights.AddRange);

			// selectedHighlights is never null at this point, so only its count decides whether
			// the adapter gets rows or is detached.
			base.Activity.RunOnUiThread(() =>
				{
					if (selectedHighlights != null && selectedHighlights.Count > 0)
					{
						this.campaignAdapter.Children = selectedHighlights;
						this.campaignAdapter.NotifyDataSetChanged();
					}
					else
					{
						var campaignList = this.View.FindViewById<ListView>(Resource.Id.campaignList);
						// With the adapter removed, the list shows campaignListEmpty.
						campaignList.Adapter = null;
					}
					
					MainActivity.loader.Stop();
				});
		}

		private void HandleNotificationsLoaded(UserCampaignResponse result)
		{
			ITracker tracker = GoogleAnalytics.GetInstance(base.Activity).GetTracker("UA-00000000-0");
			tracker.TrackView(this.ViewControllerName + ": Notificações");
			
			base.Activity.RunOnUiThread(() =>
				{
					// A null result, missing campaigns or an empty list all lead to the empty
					// view.
					if (result != null && result.campaigns != null && result.campaigns.Count > 0)
					{
						this.notificationAdapter.Children = result.campaigns;
						this.notificationAdapter.NotifyDataSetChanged();
					}
					else
					{
						var notificationList = this.View.FindViewById<ListView>(Resource.Id.notificationList);
						notificationList.Adapter = null;
					}

					MainActivity.loader.Stop();
					
					// The animations are reset because a visit to the campaign tab leaves the
					// reverse pair set; the flip happens only after the data is in place.
					ViewFlipper viewFlipper = this.View.FindViewById<ViewFlipper>(Resource.Id.flipper);
					viewFlipper.SetInAnimation(base.Activity, Resource.Animation.enter_from_left_animation);
					viewFlipper.SetOutAnimation(base.Activity, Resource.Animation.exit_to_right_animation);
					viewFlipper.ShowNext();
				});
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();

			// The click handlers added in OnCreateView are removed so the buttons no longer call
			// into this fragment.
			ImageButton btnCampaigns = this.View.FindViewById<ImageButton>(Resource.Id.btnCampaigns);
			btnCampaigns.Click -= this.btnCampaigns_Click;

			ImageButton btnNotifications = this.View.FindViewById<ImageButton>(Resource.Id.btnNotifications);
			btnNotifications.Click -= this.btnNotifications_Click;
		}

		private void btnCampaigns_Click(object sender, EventArgs e)
		{
			var btnCampaigns = (ImageButton)sender;

			// Clicking the tab that is already active does nothing, so the flipper cannot step
			// past its first page.
			if (btnCampaigns.Selected)
			{
				return;
			}
			
			var btnNotifications = this.View.FindViewById<ImageButton>(Resource.Id.btnNotifications);

			btnCampaigns.Selected = true;
			btnNotifications.Selected = false;

			ViewFlipper viewFlipper = this.View.FindViewById<ViewFlipper>(Resource.Id.flipper);
			viewFlipper.SetInAnimation(base.Activity, Resource.Animation.enter_from_right_animation);
			viewFlipper.SetOutAnimation(base.Activity, Resource.Animation.exit_to_left_animation);
			// The campaign list is not reloaded and keeps the rows from its last load.
			viewFlipper.ShowPrevious();
		}
		
		private void btnNotifications_Click(object sender, EventArgs e)
		{
			var btnNotifications = (ImageButton)sender;

			if (btnNotifications.Selected)
			{
				return;
			}

			var btnCampaigns = this.View.FindViewById<ImageButton>(Resource.Id.btnCampaigns);

			btnNotifications.Selected = true;
			btnCampaigns.Selected = false;

			// The page does not flip here; HandleNotificationsLoaded flips it after the request
			// completes.
			MainActivity.loader.Start(string.Empty);

			this.LoadData();
		}

		private void CampaignItem_Click(object sender, AdapterView.ItemClickEventArgs e)
		{
			// The adapter is read from the clicked list, so the row index refers to its current
			// Children.
			var adapter = (CampaignListAdapter)(((ListView)sender).Adapter);
			var item = adapter.Children[e.Position];

			var args = new NavigationArgs
			{
				Title = item.text1,
				IsLeaf = item.isLeaf,
				ScreenType = (int)TypeOfCategory.Campaign,
				LinkId = item.linkID,
				Type = item.type
			};

			((BaseFragmentActivity)this.Activity).ShowData(args);
		}

		private void NotificationItem_Click(object sender, AdapterView.ItemClickEventArgs e)
		{
			var adapter = (NotificationListAdapter)(((ListView)sender).Adapter);
			var item = adapter.Children[e.Position];

			int type;
			int linkId;

			// A non-empty ProductId opens a product (type 1, with the id converted to int, for
			// example "123" gives LinkId 123); otherwise the category is opened (type 2).
			// Convert.ToInt32 throws on text that is not a number.
			if (item.ProductId != null && !item.ProductId.Equals(string.Empty))
			{
				type = 1;
				linkId = Convert.ToInt32(item.ProductId);
			}
			else
			{
				type = 2;
				linkId = item.CategoryId;
			}

			var args = new NavigationArgs
			{
				Title = item.Title,
				IsLeaf = item.IsLeaf,
				ScreenType = (int)TypeOfCategory.Campaign,
				LinkId = linkId,
				Type = type
			};

			((BaseFragmentActivity)this.Activity).ShowData(args);
		}

		/// <summary>
		/// Both adapters are replaced on every LoadData; the click handlers reach them through the
		/// list rather than through these fields.
		/// </summary>
		private CampaignListAdapter campaignAdapter;
		private NotificationListAdapter notificationAdapter;

		private ScreensDataLoader campaignsData;
		private UserCampaignsDataLoader notificationsData;
	}
}

/*
 * Pages a friends feed from IntegrationApi into a growing list and draws each item as a line such
 * as "<user> viu <product>", with the product or search text in bold and an avatar. The
 * constructor loads the first page; GetView asks for the next one as the user scrolls near the
 * end, and isLoading keeps only one fetch running. Results are handed to a Handler, which appends
 * them and notifies the list. Separately, a five-second timer, started and stopped by the caller,
 * counts feeds newer than the first item and pushes that count to HomeActivity's badge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Timers;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Text;
using Android.Text.Style;

using Logic.Business;
using Logic.UserPhotoFetchers;

using Model;
using Model.Facebook;
using Model.LogicResponses;
using Model.Twitter;

using Squareup.Picasso;

using Utilities;
using static Utilities.Constants.Integration;
using static Utilities.Constants.Social;
using Utilities.ExtensionMethods.Json;

namespace pt.dorrerel.mobile
{
	public class HomeFeedListAdapter : BaseAdapter
	{
		/// <summary>
		/// In milliseconds, the unit Timer.Interval uses.
		/// </summary>
		const double CheckForNewDataInterval = 5000.0; // 5 segundos


		public const string AnonimousName = "Um utilizador";

		private Context context;

		private List<FeedItemV2> children;

		/// <summary>
		/// Offset of the page last asked for; GetView moves it forward by take and a failed fetch
		/// moves it back.
		/// </summary>
		private int skip = 0;

		private int take = 15;

		private int actionId;

		/// <summary>
		/// Static, so every adapter instance shares one fetcher.
		/// </summary>
		private static FacebookUserPhotoFetcher _FacebookFetcher = new FacebookUserPhotoFetcher ();

		/// <summary>
		/// Volatile because GetView reads it on the UI thread while LoadNewData sets it around an
		/// await.
		/// </summary>
		volatile bool isLoading;

		/// <summary>
		/// Created when the adapter is built, so it posts back to that thread's Looper; LoadNewData
		/// changes children only through it.
		/// </summary>
		private Handler handler = new Handler ();

		// Timer para preguntar se há mais feeds
		protected readonly System.Timers.Timer timer;

		public event EventHandler<EventArgs> HasNewData;

		public HomeFeedListAdapter (Context context)
		{
			this.context = context;

			this.children = new List<FeedItemV2> ();



			// Built here but not started; StartCheckingForNewData starts it.
			this.timer = new Timer();
			this.timer.Interval = HomeFeedListAdapter.CheckForNewDataInterval;
			this.timer.Elapsed += this.HandleTimeElapsed;


			// First page: skip 0, take 15.
			LoadNewData (skip, take);
		}

		public void StartCheckingForNewData()
		{
			this.timer.Start();
		}

		public void StopCheckingForNewData()
		{
			this.timer.Stop();
		}

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, so CheckForNewData runs off
		/// the UI thread.
		/// </summary>
		private void HandleTimeElapsed(object sender, ElapsedEventArgs e)
		{
			CheckForNewData();
		}

		async void CheckForNewData()
		{
			try {
				long last_feed_id;
				// The first item's id is the reference for "newer"; with an empty list 0 is sent.
				if (this.children.Count > 0) {
					last_feed_id = this.children [0].Id;
				} else {
					last_feed_id = 0;
				}

				var total_feed_items = (await new DataLoaders.UserFeedDataLoader ().CountFeeds (last_feed_id, 0)).Data.NewFeedsCount;

				// A count of zero leaves the badge as it is.
				if (total_feed_items > 0) {
					HomeActivity.UpdateNotificationsBadge (total_feed_items);
				}
			} catch (System.Exception ex) {
				Utilities.Logger.debug ("CheckForNewData_Error");
			}
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return new Holder<FeedItemV2>(children[position]);
		}
		
		public override long GetItemId(int position)
		{
			// Row ids are the feed item ids.
			return children[position].Id;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// Same prefetch rule as the search feed: a new page is asked for once the row is fewer
			// than 4 from skip + take, and none while a fetch is running.
			if (take + skip - position < 4 && !isLoading) {
				skip += take;
				LoadNewData(skip, take);
			}

			if (convertView == null) {
				// create a new view
				convertView = LayoutInflater.From(context).Inflate(Resource.Layout.feed_item, null);
			}

			FeedItemV2 feedItem = this.children[position];

			ImageView social_photo = convertView.FindViewById<ImageView>(Resource.Id.social_photo);
			string photo_url = string.Empty;
			
			string action_string = string.Empty;
			
			TwitterUser twitter_user = null;
			FBUserPublic fb_user = null;
			
			// facebook feeds
			if (!feedItem.FacebookId.IsNullOrEmptyOrZero ()) {
				try {
					// Waits for the fetcher; any failure leaves photo_url empty, so the default
					// avatar is drawn.
					fb_user = _FacebookFetcher.GetPublicUserData (feedItem.FacebookId).Result;
					photo_url = fb_user.Picture.Data.URL;
				} catch (Exception ex) {

				}

				// A username matching the default anonymous one, ignoring case, is shown as the
				// internationalized "AUser" text.
				string user_name = !string.Equals(feedItem.FacebookUsername, Facebook.DefaultAnonimUser.Username, StringComparison.InvariantCultureIgnoreCase) ? 
					feedItem.FacebookUsername : "AUser"._Internationalize();

				action_string = GetActionBaseString (user_name, "viu", feedItem.Id.ToString(), Facebook.DefaultAnonimUser.Username);
			}
			// anonymous feeds
			else if(!(fb_user == null && !feedItem.TwitterId.IsNullOrEmptyOrZero()))
			{
				string user_name = AnonimousName;

				action_string = GetActionBaseString(
		            user_name,
		            "viu",
		            feedItem.Id.ToString(),
		            "none"
				);
			}

			SpannableStringBuilder actionText = new SpannableStringBuilder (action_string);

			if (string.IsNullOrWhiteSpace(feedItem.ProductName)) {
				// Written back into the item, so later redraws of this row skip the check.
				feedItem.ProductName = "um produto";
			}

			SpannableString productText;
			// A search string takes precedence over the product name.
			if (!string.IsNullOrWhiteSpace (feedItem.SearchString)) {
				productText = new SpannableString (feedItem.SearchString);
			} else {
				productText = new SpannableString (feedItem.ProductName);
			}
			productText.SetSpan (
				new StyleSpan (Android.Graphics.TypefaceStyle.Bold), 
				0, 
				productText.Length(),
				SpanTypes.ExclusiveExclusive
			);


			// preencher o texto
			actionText.Append (productText);
			
			TextView action = convertView.FindViewById<TextView>(Android.Resource.Id.Text1);
			action.TextFormatted = actionText;


			if(!string.IsNullOrWhiteSpace(photo_url))
			{
				Picasso.With(context).Load(photo_url).Into(social_photo);
			}else{
				social_photo.SetImageResource (Resource.Drawable.DefaultAvatarDorrerel);
			}

			return convertView;
		}


		async void LoadNewData(int skip, int take)
		{
			if (isLoading) {
				return;
			}

			try {
				isLoading = true;

				string user_id = DORREREL.UserHandler.GetMyDataFromInternalStorage ().Username;
				string url = IntegrationApi.GetFriendsFeed(user_id, true, skip, take);
				using (var client = new WebClient())
				{
					string response = await client.DownloadStringTaskAsync (url);
					UserFeedItemResponse result = response.JsonDeserialize<UserFeedItemResponse>();

					// Posted so AddRange and NotifyDataSetChanged run on the handler's thread.
					handler.Post (() => {
						this.HandleFeedsLoaded (result.Feeds);
					});
				}			
			} catch (Exception e) {
				// skip goes back, so the next rows drawn near the end ask for this page again.
				this.skip = skip - take;
			} finally {
				isLoading = false;
			}
		}

		/// <summary>
		/// The last two arguments do not appear in the returned text.
		/// </summary>
		private string GetActionBaseString(string user_name, string action, string debug_feed_id, string debug_service_name){
			return string.Format("{0} {1} ", user_name, action);
		}
		
		private void HandleFeedsLoaded(List<FeedItemV2> result)
		{
			// Pages are appended in arrival order.
			this.children.AddRange(result);
			NotifyDataSetChanged();
		}

		public override int Count 
		{
			get { return children.Count; }
		}
	}
}

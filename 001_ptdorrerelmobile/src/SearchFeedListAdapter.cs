using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Text;
using Android.Text.Style;

using Utilities.ExtensionMethods.Json;
using Newtonsoft.Json.Linq;
using Utilities;
using Model;
using Model.LogicResponses;
using Logic.UserPhotoFetchers;
using Model.Facebook;
using Model.Twitter;
using Logic.Business;
using static Utilities.Constants.Social;
using Squareup.Picasso;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// List adapter for the friends feed that pages items in from the integration API as the user
	/// scrolls, fifteen at a time.
	/// </summary>
	public class SearchFeedListAdapter : BaseAdapter
	{
		public const string AnonimousName = "Um utilizador";

		private Context context;

		public List<FeedItemV2> children;

		private int skip = 0;

		private int take = 15;

		private int actionId = (int)FeedActionEnum.SEARCHED_FOR;

		volatile bool isLoading;

		private Handler handler = new Handler ();

		public SearchFeedListAdapter (Context context)
		{
			this.context = context;

			this.children = new List<FeedItemV2>();

			MainActivity.loader.Start (string.Empty);

			LoadNewData (skip, take);
		}


		/// <summary>
		/// Fetches one page and appends it on the UI thread. A call made while a fetch is in flight
		/// returns at once; GetView makes none then. A page that fails is asked for again.
		/// </summary>
		async void LoadNewData(int skip, int take)
		{
			if (isLoading) {
				return;
			}

			try {
				isLoading = true;

				string user_id = DORREREL.UserHandler.GetMyDataFromInternalStorage ().Username;
				using (var client = new WebClient()){
					string response = await client.DownloadStringTaskAsync(Utilities.Constants.Integration.IntegrationApi.GetFriendsFeed(user_id, true, skip, take));

					UserFeedItemResponse result = response.JsonDeserialize<UserFeedItemResponse>();

					// The adapter's list and NotifyDataSetChanged must be touched on the thread
					// that owns the Handler, which is the UI thread that built the adapter.
					handler.Post(()=>{
						this.HandleDataLoaded(result.Feeds);

						if (MainActivity.loader.isVisible)
						{
							MainActivity.loader.Stop();
						}
					});
				}
			} catch (Exception e) {
				// skip goes back, so the next rows drawn near the end ask for this page again.
				this.skip = skip - take;
				MainActivity.loader.Stop();
			} finally {
				// This runs when the download and parse finish, before the posted append has run,
				// so a new fetch can start before the previous page is in the list.
				isLoading = false;
			}
		}

		/// <summary>
		/// Only the name and action reach the output; the trailing space keeps them apart from the
		/// bold product text appended after.
		/// </summary>
		private string GetActionBaseString(string user_name, string action, string debug_feed_id, string debug_service_name)
		{
			return string.Format("{0} {1} ", user_name, action);
		}

		private void HandleDataLoaded(List<FeedItemV2> result)
		{
			this.children.AddRange(result);

			NotifyDataSetChanged();
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return new Holder<FeedItemV2>(children[position]);
		}

		public override long GetItemId(int position)
		{
			return children[position].Id;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// Prefetch rule: with take 15 and skip 0, showing position 12 gives 15 + 0 - 12 = 3,
			// under 4, so skip becomes 15 and the next page is requested. While a fetch is running
			// skip stays, so no page is passed over.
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
		
			if (!string.IsNullOrWhiteSpace(photo_url))
			{
				Picasso.With(context).Load(photo_url).Into(social_photo);
			}

			// construir o texto
			string action_string = string.Empty;

			string user_name = AnonimousName;
			
			// Enum.GetName returns null for an ActionId outside FeedActionEnum, which shows no
			// action. A name like A_CATEGORIES becomes "a categories".
			string action_enum_name = (System.Enum.GetName (
				typeof(FeedActionEnum),
				feedItem.ActionId
			) ?? string.Empty).ToLower().Replace ('_', ' ');

			action_string = GetActionBaseString(
	            user_name,
	            action_enum_name,
	            feedItem.Id.ToString(),
	            "none"
			);

			SpannableStringBuilder actionText = new SpannableStringBuilder (
				action_string
			);

			// The fallback is written back into the shared item, so later binds see it as a real
			// product name.
			if (string.IsNullOrWhiteSpace(feedItem.ProductName)) {
				feedItem.ProductName = "um produto";
			}

			SpannableString productText;
			// A search entry shows its query; a viewed entry shows its product name.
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

			return convertView;
		}

		public override int Count 
		{
			get { return children.Count; }
		}
	}
}

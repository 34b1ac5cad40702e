/*
 * Fetches pages of user feed items and counts of new feed items from the feed web service. Both
 * calls go through the base GetResource, which adds the service URL in front and returns the
 * parsed JSON or the error inside a WebserviceResponse. Nothing here is cached.
 */
using System;
using System.Threading.Tasks;
using Model.LogicResponses;
using Logic.DataLoaders;
using System.Threading;

namespace DataLoaders
{
    [Obsolete("Using this class is slower than performing the request at hand...", false)]
	public class UserFeedDataLoader: AbstractDataLoader<UserFeedItemResponse>
	{
		public UserFeedDataLoader ()
		{
            
		}

        /// <summary>
        /// For take 10, skip 0 and feedType 3 the resource is
        /// userfeedsV2/getFeeds?skip=0&amp;take=10&amp;actionID=3&amp;format=json.
        /// </summary>
        public Task<WebserviceResponse<UserFeedItemResponse>> LoadFeeds(int take, int skip, long feedType, CancellationToken cancelToken = default(CancellationToken))
        {
			return this.GetResource("userfeedsV2/getFeeds?skip=" + skip + "&take=" + take + "&actionID=" + feedType + "&format=json", cancelToken);
		}

        public Task<WebserviceResponse<UserFeedItemResponse>> CountFeeds(long lastFeedId, int feedType, CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource("userfeedsV2/countNewFeeds/" + lastFeedId + "/?actionID=" + feedType + "&format=json", cancelToken);
		}

	}
}

using System;
using Model;

namespace Utilities
{
    /// <summary>
    /// Service addresses and app-wide values. The services' base address comes from the
    /// environment variable DORREREL_SERVICES_URL; its default is the replacement server on this
    /// machine (stubs/Server).
    /// </summary>
    public static class Constants
    {
        public const string ServicesUrlSetting = "DORREREL_SERVICES_URL";

        /// <summary>
        /// Ends in '/': every resource is appended to it.
        /// </summary>
        public static string UrlServices
        {
            get { return Environment.GetEnvironmentVariable(ServicesUrlSetting) ?? "http://127.0.0.1:5080/"; }
        }

        /// <summary>
        /// Ends at the query value: the search text is appended right after it.
        /// </summary>
        public static string UrlSearch
        {
            get { return UrlServices + "search?q="; }
        }

        public const string LocalizationCode = "PT";

        public static class Integration
        {
            public static class IntegrationApi
            {
                /// <summary>
                /// The address of a page of the live feed (newest first) as the user sees it:
                /// skip and take page it; includeAnonymous keeps anonymous users' actions.
                /// </summary>
                public static string GetFriendsFeed(string userId, bool includeAnonymous, int skip, int take)
                {
                    return UrlServices + "userfeedsV2/getFeeds?skip=" + skip + "&take=" + take + "&actionID=0&user=" + Uri.EscapeDataString(userId ?? "") + "&anonymous=" + includeAnonymous + "&format=json";
                }
            }
        }

        public static class Social
        {
            public static class Facebook
            {
                public static readonly InternalUserData DefaultAnonimUser = new InternalUserData { UserId = "0", Username = "AUser" };
            }

            public static class Twitter
            {
                public static readonly InternalUserData DefaultAnonimUser = new InternalUserData { UserId = "0", Username = "AUser" };
            }
        }
    }
}

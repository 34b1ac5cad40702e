/*
 * Reports a user action to the web service as a single GET request. SetFeedActionV2 packs the
 * action code, current Unix time, localization code, device IP, coordinates, view and optional
 * search term into one semicolon-separated path segment. It then appends the social and category
 * segments built by FeedActionEventArgs, followed by the product ID. The request is started but
 * not awaited, so the returned task completes before the server answers, and the HttpClient is
 * disposed when the request ends.
 */
using System;
using System.Text;
using Model;
using Utilities;
using System.Net.Http;
using System.Threading.Tasks;
using System.Globalization;

namespace Logic.Business
{
    public static class FeedFeeder
    {
        public static async Task SetFeedActionV2(FeedActionEnum action, FeedActionEventArgs args, double coordinateLatitude, double coordinateLongitude, string deviceIpAddress)
        {
            string viewName = string.Empty, viewStep = string.Empty;
            if (!string.IsNullOrWhiteSpace(args.ViewName))
            {
                // A combined name such as "Home:Step2" with no separate step yields view "Home"
                // and step "Step2"; any parts after a second colon are dropped.
                if (args.ViewName.Contains(":") && string.IsNullOrWhiteSpace(args.ViewStep))
                {
                    string[] tmpViewName = args.ViewName.Split(new[] { ':' });
                    viewName = tmpViewName[0];
                    viewStep = tmpViewName[1];
                }
                else
                {
                    viewName = args.ViewName;
                    viewStep = (!string.IsNullOrWhiteSpace(args.ViewStep) ? args.ViewStep : string.Empty);
                }
            }

            // Dots in the IP and the decimal comma that the pt-PT culture produces both become
            // underscores, so the values survive as path text: latitude 38.7 is sent as 38_7. A
            // coordinate of exactly 0 is sent as an empty field.
            string userFeedParam = "{0};{1};{2};{3};{4};{5};{6};{7}"._Format((int)action, Converters.GetCurrentUnixTimestampSeconds().ToString(), Constants.LocalizationCode, deviceIpAddress.Replace('.', '_'), (coordinateLatitude != 0 ? coordinateLatitude.ToString(new CultureInfo("pt-PT")).Replace(',', '_') : string.Empty), (coordinateLongitude != 0 ? coordinateLongitude.ToString(new CultureInfo("pt-PT")).Replace(',', '_') : string.Empty), viewName, viewStep);
            StringBuilder vParamsBuilder = new StringBuilder(userFeedParam);
            if (args.SearchTerm != null)
            {
                // The search term is a ninth field, present only when it is not null; an empty
                // string still adds the separator.
                vParamsBuilder.Append(";{0}"._Format(args.SearchTerm));
            }
            string socialPath = await args.GetSocialPath();

            // An empty or whitespace ProductId is sent as "0", so the last path segment is never
            // empty.
            string webServiceParams = "userfeedsV2/setFeed/{0}/{1}/{2}/{3}"._Format(vParamsBuilder.ToString(), socialPath, args.GetCategoryPath(), (string.IsNullOrWhiteSpace(args.ProductId) ? "0" : args.ProductId));
            
            Uri paramUri = new Uri(Constants.UrlServices + webServiceParams);
            var client = new HttpClient();
            // The continuation runs whatever the request's outcome, and all it does is dispose the
            // client.
            client.GetStringAsync(paramUri).ContinueWith(requestTask => client.Dispose());
        }
    }

    /// <summary>
    /// Carries the view, category, product, search and social-user details that SetFeedActionV2
    /// turns into path segments. Each property is a plain field-backed accessor.
    /// </summary>
    public class FeedActionEventArgs : EventArgs
    {
        private bool categoryIsLeaf;

        public bool CategoryIsLeaf
        {
            get { return categoryIsLeaf; }
            set { categoryIsLeaf = value; }
        }

        private String productId;

        public String ProductId
        {
            get { return productId; }
            set { productId = value; }
        }

        private String categoryId;

        public String CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        private String categoryName;

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        private String viewName;

        public string ViewName
        {
            get { return viewName; }
            set { viewName = value; }
        }

        private String viewStep;

        public string ViewStep
        {
            get { return viewStep; }
            set { viewStep = value; }
        }


        private String searchTerm;

        public String SearchTerm
        {
            get { return searchTerm; }
            set { searchTerm = value; }
        }

        private InternalUserData facebookUserData;

        public InternalUserData FacebookUserData
        {
            get { return facebookUserData; }
            set { facebookUserData = value; }
        }

        private InternalUserData twitterUserData;

        public InternalUserData TwitterUserData
        {
            get { return twitterUserData; }
            set { twitterUserData = value; }
        }

        private object argsLock = new object();

        public FeedActionEventArgs()
        {

        }

        /// <summary>
        /// Constroi uma string com o formato "{0};{1};{2}" com a categoryId, categoryName e categoryIsLeaf(categoryMaxLevel==1)
        /// </summary>
        /// <returns>Uma string com o formato "categoryId;categoryName;categoryIsLeaf".</returns>
        public string GetCategoryPath()
        {
            // Nulls become "0" and "none", and the flag is formatted by String.Format as True or
            // False, for example "12;Shoes;True".
            return "{0};{1};{2}"._Format(CategoryId ?? "0", CategoryName ?? "none", CategoryIsLeaf);
        }
        /// <summary>
        /// Constroi uma string com o formato "{0};{1};{2};{3}" com o idFacebookUser, usernameFacebookUser, idTwitterUser e usernameTwitterUser   Utilities.Constants.Social.Facebook.DefaultAnonimUser.
        /// </summary>
        /// <returns>Uma string com o formato "{0};{1};{2};{3}".</returns>
        public async Task<string> GetSocialPath()
        {
            // Always produces four fields, facebookId;facebookName;twitterId;twitterName. When a
            // network's data is null, that network's default anonymous user is used instead.
            StringBuilder userFeedParam = new StringBuilder();

            if (FacebookUserData != null)
            {
                userFeedParam.Append(FacebookUserData.UserId);
                userFeedParam.Append(";");
                userFeedParam.Append(FacebookUserData.Username);
            }
            else
            {
                userFeedParam.Append(Constants.Social.Facebook.DefaultAnonimUser.UserId);
                userFeedParam.Append(";");
                userFeedParam.Append(Constants.Social.Facebook.DefaultAnonimUser.Username);
            }

            if (TwitterUserData != null)
            {
                userFeedParam.Append(";");
                userFeedParam.Append(TwitterUserData.UserId);
                userFeedParam.Append(";");
                userFeedParam.Append(TwitterUserData.Username);
            }
            else
            {
                userFeedParam.Append(";");
                userFeedParam.Append(Constants.Social.Twitter.DefaultAnonimUser.UserId);
                userFeedParam.Append(";");
                userFeedParam.Append(Constants.Social.Twitter.DefaultAnonimUser.Username);
            }
            return userFeedParam.ToString();
        }
    }
}

// Stand-in for the Xamarin.Auth sign-in library: sign-in is a service that can't be had here, so
// the sign-in page is an intent for another app (logged by the device) and the sign-in completes
// without an account, as when the user does not sign in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Auth
{
    /// <summary>
    /// Accounts saved through AccountStore are held in a static in-memory table. They outlast the
    /// store object but not the process, unlike Xamarin.Auth's store on the device.
    /// </summary>
    public class Account
    {
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        internal AuthenticatorCompletedEventArgs(Account account) { Account = account; }
        public Account Account { get; private set; }
        public bool IsAuthenticated { get { return Account != null; } }
    }

    public class OAuth2Authenticator
    {
        readonly Uri authorizeUrl;

        public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl)
        {
            this.authorizeUrl = authorizeUrl;
        }

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public Intent GetUI(Context context)
        {
            StandIn.Device.Current.Post(() =>
            {
                var handler = Completed;
                if (handler != null)
                    handler(this, new AuthenticatorCompletedEventArgs(null));
            });
            return new Intent(Intent.ActionView, Android.Net.Uri.Parse(authorizeUrl.ToString()));
        }
    }

    public class AccountStore
    {
        static readonly Dictionary<string, List<Account>> accounts = new Dictionary<string, List<Account>>();

        public static AccountStore Create(Context context) { return new AccountStore(); }

        public void Save(Account account, string serviceId)
        {
            lock (accounts)
            {
                if (!accounts.ContainsKey(serviceId))
                    accounts[serviceId] = new List<Account>();
                accounts[serviceId].Add(account);
            }
        }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (accounts)
                return accounts.ContainsKey(serviceId) ? accounts[serviceId].ToList() : new List<Account>();
        }
    }

    public class Response
    {
        readonly string text;
        internal Response(string text) { this.text = text; }
        public string GetResponseText() { return text; }
    }

    public class OAuth2Request
    {
        readonly string method;
        readonly Uri url;

        /// <summary>
        /// The parameters and account are ignored, so the request carries neither them nor an
        /// access token, whereas Xamarin.Auth adds them.
        /// </summary>
        public OAuth2Request(string method, Uri url, IDictionary<string, string> parameters, Account account)
        {
            this.method = method;
            this.url = url;
        }

        public async Task<Response> GetResponseAsync()
        {
            using (var http = new HttpClient())
            using (var r = await http.SendAsync(new HttpRequestMessage(new HttpMethod(method), url)))
                return new Response(await r.Content.ReadAsStringAsync());
        }
    }
}

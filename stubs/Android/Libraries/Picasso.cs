// Stand-in for the Picasso image library (Squareup.Picasso): loads the picture at the URL over
// HTTP in the background into the ImageView, showing the placeholder until then, and the error
// image if it fails. As in Picasso, a later request for the same ImageView, or CancelRequest,
// cancels the earlier one. Pictures are not decoded: an ImageView keeps the address it shows.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;

namespace Squareup.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        Picasso() { }

        public static Picasso With(Context context) { return new Picasso(); }

        public RequestCreator Load(string path) { return new RequestCreator(path); }

        public void CancelRequest(ImageView view) { view.PicassoRequest = null; }

        internal static async Task<bool> Fetch(string url)
        {
            try
            {
                using (var r = await http.GetAsync(url))
                    return r.IsSuccessStatusCode;
            }
            catch (Exception) { return false; }
        }
    }

    public class RequestCreator : Java.Lang.Object
    {
        readonly string path;
        int placeholder, error;

        internal RequestCreator(string path) { this.path = path; }

        public RequestCreator Placeholder(int resourceId) { placeholder = resourceId; return this; }
        public RequestCreator Error(int resourceId) { error = resourceId; return this; }

        public void Into(ImageView target)
        {
            if (placeholder != 0)
                target.SetImageResource(placeholder);
            var device = StandIn.Device.Current;
            string url = path;
            object request = target.PicassoRequest = new object();
            Task.Run(async () =>
            {
                bool loaded = !string.IsNullOrEmpty(url) && await Picasso.Fetch(url);
                device.Post(() =>
                {
                    if (target.PicassoRequest != request)
                        return;
                    if (loaded)
                    {
                        target.SetImageResource(0);
                        target.ImageUrl = url;
                    }
                    else if (error != 0)
                        target.SetImageResource(error);
                });
            });
        }
    }
}

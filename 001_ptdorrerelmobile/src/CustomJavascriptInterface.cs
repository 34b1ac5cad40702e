using System.Collections.Concurrent;
using System.Threading.Tasks;
using Android.App;
using Android.Webkit;
using Java.Interop;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// The "cSharp" object of the hidden browser's pages: a page hands values back to the app
	/// through it (each with the id of the request that asked for it).
	/// </summary>
	public class CustomJavascriptInterface : Java.Lang.Object
	{
		private Activity activity;
		private ConcurrentDictionary<string, TaskCompletionSource<string>> pending = new ConcurrentDictionary<string, TaskCompletionSource<string>>();

		public CustomJavascriptInterface(Activity activity)
		{
			this.activity = activity;
		}

		internal Task<string> Expect(string requestId)
		{
			return pending.GetOrAdd(requestId, id => new TaskCompletionSource<string>()).Task;
		}

		internal void Forget(string requestId)
		{
			TaskCompletionSource<string> source;
			pending.TryRemove(requestId, out source);
		}

		[Export("result")]
		[JavascriptInterface]
		public void Result(string requestId, string value)
		{
			TaskCompletionSource<string> source;
			if (pending.TryRemove(requestId, out source))
				source.TrySetResult(value ?? string.Empty);
		}
	}
}

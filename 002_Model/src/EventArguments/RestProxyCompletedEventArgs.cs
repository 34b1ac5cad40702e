/*
 * Copies a framework async-completion outcome and a string result into this event-args type,
 * unwrapping the caller's token from a RestProxyToken, and clears all four values on disposal.
 */
namespace Model.EventArguments
{
	using System;
	using System.ComponentModel;

	public class RestProxyCompletedEventArgs : AbstractRestProxyCompletedEventArgs, IDisposable
	{
		public RestProxyCompletedEventArgs(AsyncCompletedEventArgs args, string result)
		{
			this.Cancelled = args.Cancelled;
			this.Error = args.Error;
			this.Result = result;
			// When UserState is not a RestProxyToken, this constructor leaves UserState unset.
			var restProxyToken = args.UserState as RestProxyToken;
			if (restProxyToken != null) 
			{
				this.UserState = restProxyToken.UserToken;
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Cancelled = false;
				this.Error = null;
				this.UserState = null;
				this.Result = null;
			}
		}

	}
}

/*
 * Puts an in-memory cache in front of AbstractDataLoader.GetResource, keyed by the relative
 * resource string. Before each request the whole cache is purged if more than 15 minutes have
 * passed since the last purge. A hit completes at once; a miss runs the base request and stores
 * the response only if it succeeded. The cache and the refresh time are static, and a generic
 * class has separate static fields for each T, so InfoDataLoader and ProductsDataLoader keep
 * separate caches, each shared by all instances of that loader.
 */
using System;
using Logic.DataLoaders;
using Model.LogicResponses;
using System.Threading.Tasks;
using System.Threading;
using Utilities;

namespace Logic.DataLoaders {

    public abstract class CachedDataLoader<T> : AbstractDataLoader<T> where T : class
    {

        /// <summary>
        /// Keys are resource strings without the service URL prefix. The value 4 is passed to the
        /// LRUCache constructor.
        /// </summary>
        private static LRUCache<string, DisposableResponseContainer<T>> cache = new LRUCache<string, DisposableResponseContainer<T>>(4);

		/// <summary>
		/// Starts as DateTime.MinValue, so the first GetResource call for each T always purges the
		/// cache and sets this time.
		/// </summary>
		private static DateTime lastCacheRefresh;

        protected CachedDataLoader()
        {

        }

		private static void PurgeCache()
		{
			cache.Purge ();
			lastCacheRefresh = DateTime.Now.ToUniversalTime ();
		}

		/// <summary>
		/// Compares the current UTC time with the last purge. If the last purge was at 10:00, a
		/// call at 10:15 exactly keeps the cache and a call at 10:15:30 purges it, because the gap
		/// must exceed 15 minutes. The method is virtual, so a subclass can change the rule.
		/// </summary>
		public virtual bool ShouldInvalidateCache()
		{
			DateTime currentDate = DateTime.Now.ToUniversalTime ();
			TimeSpan diff = currentDate.Subtract (lastCacheRefresh);
			if (diff.TotalMinutes > 15) {
				return true;
			}
			return false;
		}

		internal override System.Threading.Tasks.Task<WebserviceResponse<T>> GetResource (string resource, CancellationToken cancelToken = default(CancellationToken))
        {

			if (ShouldInvalidateCache ()) {
				PurgeCache ();
			}

            var tcs = new TaskCompletionSource<WebserviceResponse<T>>();

			// Lets return the cached resource
			DisposableResponseContainer<T> containerObj = CachedDataLoader<T>.cache [resource];

			// A cache hit completes synchronously with the stored response; only successful
			// responses are stored.
			if (containerObj != null) {
                // Every hit hands out the same stored response object, so all callers share it.
                tcs.TrySetResult(containerObj.RestResponse);
			} else {
				// the resource data isn't cached, lets fetch it...

                var task = base.GetResource(resource, cancelToken);
                // The continuation stores a successful result only, so a failed or cancelled request
                // is made again the next time.
                task.ContinueWith(previousTask =>
                {
                    // The base method returns failures as responses, so errors and cancellation
                    // normally reach the last branch with Success false and are not stored.
                    if (previousTask.IsFaulted)
                    {
                        if (previousTask.Exception != null)
                            tcs.TrySetException(previousTask.Exception);
                        else
                            tcs.TrySetException(new System.IO.IOException("Previous data loading failed"));
                    }
                    else if (previousTask.IsCanceled)
                    {
                        tcs.TrySetCanceled();
                    }
                    else
                    {
                        WebserviceResponse<T> response = previousTask.Result;

                        if (response.Success)
                            CachedDataLoader<T>.cache[resource] = new DisposableResponseContainer<T>(response);

                        tcs.TrySetResult(response);
                    }
				});
			}
           
            // Callers always get this task, never the base task, so a hit and a miss look the same
            // to them.
            return tcs.Task;
        }

    }
}

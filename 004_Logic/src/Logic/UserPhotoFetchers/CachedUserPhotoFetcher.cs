using Model.Facebook;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Logic.UserPhotoFetchers
{
    /// <summary>
    /// Utility class for fetching users' publicly-available userinfo from social-networks (like profile picture and nickname) 
    /// that stores recently fetched users for minimizing the amount of requests to the social-networks provider.
    /// </summary>
    /// <typeparam name="T">The user representation type that is going to be cached.</typeparam>
    public abstract class CachedUserPhotoFetcher<T> : IUserPhotoFetcherCommand<T>
    {
        protected readonly Dictionary<string, T> recentUsers;
        protected readonly object recentUsersLock = new object();
        public abstract void FetchAndSaveUser(string userIdentifier, TaskCompletionSource<T> taskCompletitionSource);

        public CachedUserPhotoFetcher()
        {
            // Starting capacity of 10 only; entries are never evicted, so the cache grows with
            // every distinct identifier fetched.
            recentUsers = new Dictionary<string, T>(10);
        }

        public Task<T> GetPublicUserData(string userIdentifier)
        {
            var fetcherTask = new TaskCompletionSource<T>();
            // A cached user completes the task at once with no request; an unknown one is handed
            // to FetchAndSaveUser, which must complete the task. The cache is read under the lock
            // that its writers take.
            lock (recentUsersLock)
            {
                if (recentUsers.ContainsKey(userIdentifier))
                {
                    T fetchedUser;
                    if (recentUsers.TryGetValue(userIdentifier, out fetchedUser))
                    {
                        fetcherTask.TrySetResult(fetchedUser);

                    }
                }
                else
                {
                    FetchAndSaveUser(userIdentifier, fetcherTask);
                }
            }
            return fetcherTask.Task;
        }

    }

    public class FacebookUserPhotoFetcher : CachedUserPhotoFetcher<FBUserPublic>, IDisposable
    {
        public FacebookUserPhotoFetcher()
            : base()
        {
        }

        public override void FetchAndSaveUser(string userIdentifier, TaskCompletionSource<FBUserPublic> taskCompletionSource)
        {
            string uri = "https://graph.facebook.com/v1.0/{0}?fields=id,name,picture.type(square)";
            var webClient = new System.Net.Http.HttpClient();
            try
            {
                var t = webClient.GetStringAsync(string.Format(uri, userIdentifier));
                // The continuation owns the client and disposes it whether the request succeeded
                // or failed.
                t.ContinueWith(prev_task =>
                {
                    webClient.Dispose();
                    if (prev_task.Exception != null)
                    {//Task is faulted, the exception is passed on directly.
                        // The AggregateException is passed as is, so callers see it wrapped rather
                        // than the inner HTTP error.
                        taskCompletionSource.TrySetException(prev_task.Exception);
                    }
                    else
                    {
                        try
                        {
                            var user = Newtonsoft.Json.JsonConvert.DeserializeObject<FBUserPublic>(prev_task.Result);
                            // Checked inside the lock, so two responses for the same identifier
                            // add one entry instead of Add throwing on a duplicate key.
                            lock (recentUsersLock)
                            {
                                if (!recentUsers.ContainsKey(userIdentifier))
                                {
                                    recentUsers.Add(userIdentifier, user);
                                }
                            }

                            //the next lines have to be executed after the http response completes to maintain a valid TaskCompletionSource status, and because they are start-CPU-only operations, and the update of the cache will be performed ASAP
                            taskCompletionSource.TrySetResult(user);
                        }
                        catch (Exception ex)
                        {
                            // A cancelled request (its Result throws) or an unreadable answer
                            // fails the task too, so no caller waits for ever.
                            taskCompletionSource.TrySetException(ex);
                        }
                    }
                });
            }
            catch(Exception ex)
            {
                // Reached only if starting the request throws synchronously; later failures are
                // handled in the continuation.
                webClient.Dispose();
                //The task must complete with a faulted result
                taskCompletionSource.TrySetException(ex);
            }
        }

        public void Dispose()
        {
            
        }
    }
}

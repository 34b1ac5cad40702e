/*
 * Checks the caching of the info list against a throwaway local HTTP server. The server fails its
 * first request with status 500 and answers every later one with a one-item info list, while a
 * counter records how many requests arrived. The test points the services address at that server
 * and resets the loader's private static last-refresh time by reflection. It then expects a
 * failure that is not cached, a fetched result reused by the next call, and a new fetch once the
 * stored time is 16 minutes old. Both settings are restored afterwards.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Logic.DataLoaders;
using Model.LogicResponses;
using Utilities;
using Xunit;

namespace Tests.Logic
{
    public class CacheTests
    {
        [Fact]
        public async Task SecondRequestComesFromCacheUntilFifteenMinutesPassButAFailureIsNotKept()
        {
            int port;
            // Binding port 0 makes the system pick a free port, which is read and then released
            // for the HttpListener to take.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start(); port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop();
            int requests = 0;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                _ = Task.Run(async () =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        try { ctx = await listener.GetContextAsync(); } catch { return; }
                        // Only the first request gets a 500, so the first load fails and the
                        // following loads succeed.
                        if (Interlocked.Increment(ref requests) == 1)
                        {
                            ctx.Response.StatusCode = 500;
                            ctx.Response.Close();
                            continue;
                        }
                        byte[] body = Encoding.UTF8.GetBytes("{\"infos\":[{\"id\":1,\"title\":\"Entregas\"}]}");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                });
                string old = Environment.GetEnvironmentVariable(Constants.ServicesUrlSetting);
                Environment.SetEnvironmentVariable(Constants.ServicesUrlSetting, "http://127.0.0.1:" + port + "/");
                // The field is static, so its value is shared by every InfoDataLoader instance
                // created below and survives between tests unless reset.
                FieldInfo refreshed = typeof(CachedDataLoader<InfoResponse>).GetField("lastCacheRefresh", BindingFlags.NonPublic | BindingFlags.Static);
                try
                {
                    // MinValue forces a refresh on the first load, whatever an earlier test left
                    // in the field.
                    refreshed.SetValue(null, DateTime.MinValue);
                    Assert.False((await new InfoDataLoader().LoadInfoList()).Success);
                    var first = await new InfoDataLoader().LoadInfoList();
                    var second = await new InfoDataLoader().LoadInfoList();
                    // Two requests means the failed one plus one successful fetch, so the second
                    // successful call was answered from the cache.
                    Assert.Equal(2, requests);
                    Assert.Same(first, second);
                    Assert.NotNull(first.Data);

                    // Sixteen minutes ago is beyond the fifteen-minute window, so the next load
                    // must go back to the server and becomes request 3.
                    refreshed.SetValue(null, DateTime.Now.ToUniversalTime().AddMinutes(-16));
                    var third = await new InfoDataLoader().LoadInfoList();
                    Assert.Equal(3, requests);
                    Assert.NotSame(first, third);
                }
                finally
                {
                    Environment.SetEnvironmentVariable(Constants.ServicesUrlSetting, old);
                    refreshed.SetValue(null, DateTime.MinValue);
                }
            }
        }
    }
}

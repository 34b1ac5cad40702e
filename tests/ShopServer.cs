/*
 * Starts the shop service stub as a separate dotnet process on free loopback ports and waits until
 * it answers. It then exports the service address through environment variables that the app
 * reads, and Dispose clears that address and kills the process. As the collection fixture of
 * "shop", one instance is created before the first test of that collection and disposed after the
 * last.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Utilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the replacement of the shop's REST service (stubs/Server) on a free port of this
    /// machine and points the app's services address at it.
    /// </summary>
    public sealed class ShopServer : IDisposable
    {
        readonly Process process;

        public ShopServer()
        {
            // One port serves the REST service, and the other the secure site mapped below.
            int port = FreePort(), sitePort = FreePort();
            // The build configuration is the name of the base directory's parent: for
            // .../bin/Debug/net10.0/ the trailing separator is trimmed and the parent is Debug.
            string config = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
            string root = AppContext.BaseDirectory;
            // Walks up from the base directory to the folder holding ClientApps.sln, where the
            // server's build path starts.
            while (!File.Exists(Path.Combine(root, "ClientApps.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var start = new ProcessStartInfo("dotnet", Path.Combine(root, "stubs", "Server", "bin", config, "net10.0", "Server.dll"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.Environment["DORREREL_SERVER_PORT"] = port.ToString();
            start.Environment["DORREREL_SITE_PORT"] = sitePort.ToString();
            process = Process.Start(start);
            Url = "http://127.0.0.1:" + port + "/";
            using (var client = new HttpClient())
                for (int i = 0; ; i++)
                {
                    // Polls the category endpoint every 100 ms. The filter swallows failures only
                    // while i < 100, so after about ten seconds the 101st failure propagates and
                    // the fixture fails.
                    try { client.GetAsync(Url + "category/0/").Result.EnsureSuccessStatusCode(); break; }
                    catch (Exception) when (i < 100) { Thread.Sleep(100); }
                }
            Environment.SetEnvironmentVariable(Constants.ServicesUrlSetting, Url);
            // The browser of the app reaches the shop's sites here, as a hosts file would.
            Environment.SetEnvironmentVariable("STANDIN_HOSTS", "secure.shop.example:443=127.0.0.1:" + sitePort + ",www.shop.example:80=127.0.0.1:" + port);
        }

        static int FreePort()
        {
            // Binding port 0 lets the operating system pick a free port, which is read back and
            // released for the server to take.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Sets whether the card gateway accepts payments (it refuses unless told otherwise).</summary>
        public void GatewayAccepts(bool accept)
        {
            using (var client = new HttpClient())
                client.PostAsync(Url + "test/gateway?accept=" + (accept ? "true" : "false"), null).Result.EnsureSuccessStatusCode();
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            // The address is cleared first; then the process is killed and waited for, so it does
            // not outlive the test run.
            Environment.SetEnvironmentVariable(Constants.ServicesUrlSetting, null);
            process.Kill();
            process.WaitForExit();
        }
    }

    [CollectionDefinition("shop")]
    public class ShopCollection : ICollectionFixture<ShopServer> { }
}

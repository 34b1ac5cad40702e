// Stand-in: a WebView with JavaScript on runs on headless Chromium (Debian's chromium package)
// through PuppeteerSharp. Page loads, javascript: addresses, the page's JavaScript interfaces and
// going back happen in a Chromium page of the WebView's own; the shop's host names reach the
// replacement site on this machine through the STANDIN_HOSTS setting, as a hosts file would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using PuppeteerSharp;

namespace Android.Webkit
{
    internal class ChromiumPage
    {
        static readonly object sync = new object();
        static Task<IBrowser> browser;

        readonly WebView view;
        readonly StandIn.Device device;
        readonly Task<IPage> page;
        Task queue = Task.CompletedTask;
        int navigating;

        /// <summary>The shop's host names and where they are on this machine ("host:port=ip:port", comma-separated).</summary>
        static string HostRules()
        {
            string hosts = Environment.GetEnvironmentVariable("STANDIN_HOSTS") ?? "secure.shop.example:443=127.0.0.1:5443,www.shop.example:80=127.0.0.1:5080";
            return string.Join(",", hosts.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(h => "MAP " + h.Replace("=", " ")));
        }

        static Task<IBrowser> Browser()
        {
            lock (sync)
            {
                if (browser == null)
                {
                    string data = Path.Combine(Path.GetTempPath(), "standin-chromium-" + Guid.NewGuid().ToString("N"));
                    browser = Puppeteer.LaunchAsync(new LaunchOptions
                    {
                        Headless = true,
                        ExecutablePath = Environment.GetEnvironmentVariable("STANDIN_CHROMIUM") ?? "/usr/lib/chromium/chromium",
                        UserDataDir = data,
                        Args = new[]
                        {
                            "--no-sandbox", "--disable-gpu", "--disable-background-networking", "--disable-component-update",
                            "--disable-sync", "--no-first-run", "--ignore-certificate-errors", "--host-resolver-rules=\"" + HostRules() + "\""
                        }
                    });
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { browser.Result.CloseAsync().Wait(5000); } catch (Exception) { } };
                }
                return browser;
            }
        }

        internal ChromiumPage(WebView view, StandIn.Device device)
        {
            this.view = view;
            this.device = device;
            page = Task.Run(async () =>
            {
                var context = await (await Browser()).CreateBrowserContextAsync();
                var p = await context.NewPageAsync();
                p.Request += (s, e) =>
                {
                    if (e.Request.IsNavigationRequest && e.Request.Frame == p.MainFrame && Interlocked.Exchange(ref navigating, 1) == 0)
                        device.BeginWork();
                };
                p.Load += (s, e) => Task.Run(() => Loaded(p));
                return p;
            });
            device.AddBusyCheck(() => Volatile.Read(ref navigating) == 1 || !queue.IsCompleted);
        }

        /// <summary>A finished main-frame load reaches the WebViewClient on the UI thread.</summary>
        async Task Loaded(IPage p)
        {
            string text = "";
            try { text = await p.EvaluateExpressionAsync<string>("document.body ? document.body.innerText : ''"); }
            catch (Exception) { }
            string url = p.Url;
            device.Post(() =>
            {
                if (Interlocked.Exchange(ref navigating, 0) == 1)
                    device.EndWork();
                view.ChromiumFinished(url, text);
            });
        }

        /// <summary>Runs the page operations one after another, off the UI thread.</summary>
        void Enqueue(Func<IPage, Task> operation)
        {
            lock (sync)
                queue = queue.ContinueWith(async _ =>
                {
                    try { await operation(await page); }
                    catch (Exception) { }
                }).Unwrap();
        }

        internal void Navigate(string url)
        {
            Interlocked.Exchange(ref navigating, 1);
            device.BeginWork();
            Enqueue(p => p.GoToAsync(url, new NavigationOptions { WaitUntil = new[] { WaitUntilNavigation.Load } }));
        }

        internal void Evaluate(string script)
        {
            Enqueue(p => p.EvaluateExpressionAsync(script));
        }

        internal void GoBack()
        {
            Enqueue(p => p.GoBackAsync());
        }

        /// <summary>Each [JavascriptInterface] method of the object is callable from the page as name.method(...).</summary>
        internal void AddInterface(Java.Lang.Object target, string name)
        {
            foreach (var method in target.GetType().GetMethods().Where(m => m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null))
            {
                var export = method.GetCustomAttribute<Java.Interop.ExportAttribute>();
                string jsName = export != null && export.Name != null ? export.Name : method.Name;
                string bridge = "__" + name + "_" + jsName;
                var m = method;
                Enqueue(async p =>
                {
                    await p.ExposeFunctionAsync(bridge, (string a, string b) => { m.Invoke(target, new object[] { a, b }.Take(m.GetParameters().Length).ToArray()); return (object)null; });
                    await p.EvaluateExpressionOnNewDocumentAsync("window." + name + " = window." + name + " || {}; window." + name + "." + jsName + " = function(a, b) { window." + bridge + "(a === undefined ? null : a, b === undefined ? null : b); };");
                });
            }
        }

        /// <summary>Fills or presses a field of the page, by its id, as the user of the device does.</summary>
        internal void Field(string id, string text, bool press)
        {
            string element = "document.getElementById(" + System.Text.Json.JsonSerializer.Serialize(id) + ")";
            Enqueue(p => p.EvaluateExpressionAsync(press ? element + ".click()" : element + ".value = " + System.Text.Json.JsonSerializer.Serialize(text)));
        }
    }
}

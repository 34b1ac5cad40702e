// Stand-in: the Android device that runs one app: its UI thread, the stack of activities with
// Android's lifecycle order, the app's resources and data, and the text picture of the screen.
// The shell (stubs/Device) and the tests drive it as a user would.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public partial class Device
    {
        public static Device Current { get; private set; }

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread ui;
        readonly UiContext context;
        int running, operations;
        readonly Type resource;
        readonly string appDir;
        readonly Dictionary<int, string> idNames = new Dictionary<int, string>();

        public Assembly App { get; private set; }
        public List<Activity> Stack { get; private set; }
        public List<Exception> Crashes { get; private set; }
        public string PackageName { get; private set; }
        public string DataDir { get; private set; }
        public AssetManager Assets { get; private set; }
        public PackageManager PackageManager { get; private set; }
        public Activity Top { get { lock (Stack) return Stack.LastOrDefault(); } }

        Device(Assembly app, bool clearData)
        {
            App = app;
            Stack = new List<Activity>();
            Crashes = new List<Exception>();
            appDir = Path.Combine(Path.GetDirectoryName(app.Location), app.GetName().Name);
            resource = app.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null);
            var manifest = XDocument.Load(Path.Combine(appDir, "Properties", "AndroidManifest.xml")).Root;
            PackageName = (string)manifest.Attribute("package");
            PackageManager = new PackageManager(new PackageInfo
            {
                PackageName = PackageName,
                VersionName = (string)manifest.Attribute(XName.Get("versionName", "http://schemas.android.com/apk/res/android"))
            });
            Assets = new AssetManager(Path.Combine(appDir, "Assets"));
            // Data lives under STANDIN_DATA_DIR or the temp folder, one folder per package, not in
            // Android's per-app data directory.
            string root = Path.GetFullPath(Environment.GetEnvironmentVariable("STANDIN_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "standin-device"));
            DataDir = Path.Combine(root, PackageName);
            if (clearData && Directory.Exists(DataDir))
                Directory.Delete(DataDir, true);
            Directory.CreateDirectory(Path.Combine(DataDir, "files"));
            // SpecialFolder.Personal is the app's files folder, as on a phone.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Path.Combine(DataDir, "files"));
            context = new UiContext(this);
            ui = new Thread(Loop) { IsBackground = true, Name = "ui" };
        }

        /// <summary>Starts the app's MainLauncher activity on a new device.</summary>
        public static Device Start(Assembly app, bool clearData = false, bool networkOn = true)
        {
            if (Current != null)
                Current.Stop();
            var device = Current = new Device(app, clearData);
            device.NetworkOn = networkOn;
            device.ui.Start();
            var launcher = app.GetTypes().First(t => t.GetCustomAttributes<ActivityAttribute>().Any(a => a.MainLauncher));
            device.Post(() => device.Launch(new Intent(null, launcher)));
            device.WaitIdle();
            return device;
        }

        /// <summary>Ends the app as Android does: the top activity is paused and stopped, every activity
        /// on the stack is destroyed, then the UI thread ends.</summary>
        public void Stop()
        {
            // Every activity gets onDestroy here, which Android does not promise when it ends an
            // app's process.
            Post(() =>
            {
                List<Activity> left;
                lock (Stack) { left = Enumerable.Reverse(Stack).ToList(); Stack.Clear(); }
                for (int i = 0; i < left.Count; i++)
                {
                    left[i].IsFinishing = true;
                    if (i == 0) { left[i].DispatchPause(); left[i].DispatchStop(); }
                    left[i].DispatchDestroy();
                }
            });
            queue.CompleteAdding();
            if (!OnUiThread)
                ui.Join(30000);
        }

        // ---- the UI thread ----

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(context);
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Crash(e); }
                finally { Interlocked.Decrement(ref running); }
            }
        }

        /// <summary>
        /// Unlike Android, where an uncaught exception ends the app's process, the failed action is
        /// only recorded and logged; the loop goes on with the next queued action and the
        /// activities stay as they were.
        /// </summary>
        internal void Crash(Exception e)
        {
            lock (Crashes) Crashes.Add(e);
            DeviceLog.Write("crash: " + e);
        }

        public bool OnUiThread { get { return Thread.CurrentThread == ui; } }

        /// <summary>
        /// Once Stop has completed the queue, Add throws and the action is dropped with no sign to
        /// the caller, where Android's Handler.post would return false.
        /// </summary>
        public void Post(Action action)
        {
            Interlocked.Increment(ref running);
            try { queue.Add(action); }
            catch (InvalidOperationException) { Interlocked.Decrement(ref running); }
        }

        public void RunOnUiThread(Action action)
        {
            if (OnUiThread) action(); else Post(action);
        }

        /// <summary>Runs on the UI thread and answers once the device is idle again.</summary>
        public void Run(Action action)
        {
            if (OnUiThread)
            {
                action();
                return;
            }
            Post(action);
            WaitIdle();
        }

        public T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        readonly List<Func<bool>> busyChecks = new List<Func<bool>>();

        /// <summary>Work of the device outside the UI thread (a browser page loading) that idle waits for.</summary>
        internal void BeginWork() { Interlocked.Increment(ref operations); }
        internal void EndWork() { Interlocked.Decrement(ref operations); }
        internal void AddBusyCheck(Func<bool> busy) { lock (busyChecks) busyChecks.Add(busy); }

        bool Busy()
        {
            lock (busyChecks)
                return busyChecks.Any(b => b());
        }

        /// <summary>Returns once nothing is queued on the UI thread and no async work of it is pending.</summary>
        public void WaitIdle(int timeoutMs = 30000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            int quiet = 0;
            while (quiet < 3)
            {
                if (Volatile.Read(ref running) == 0 && Volatile.Read(ref operations) == 0 && !Busy()) quiet++;
                else quiet = 0;
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("the device did not become idle");
                Thread.Sleep(10);
            }
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public bool WaitFor(Func<bool> condition, int timeoutMs = 30000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                WaitIdle(timeoutMs);
                if (Run(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        class UiContext : SynchronizationContext
        {
            readonly Device device;
            public UiContext(Device device) { this.device = device; }
            public override void Post(SendOrPostCallback d, object state) { device.Post(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state)
            {
                if (device.OnUiThread) d(state);
                else { var done = new ManualResetEventSlim(); device.Post(() => { try { d(state); } finally { done.Set(); } }); done.Wait(); }
            }
            public override void OperationStarted() { Interlocked.Increment(ref device.operations); }
            public override void OperationCompleted() { Interlocked.Decrement(ref device.operations); }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        // ---- activities ----

        internal Activity NewActivity(Intent intent)
        {
            var a = (Activity)Activator.CreateInstance(intent.Component);
            a.Intent = intent;
            return a;
        }

        static bool NoHistory(Activity a)
        {
            var attr = a.GetType().GetCustomAttribute<ActivityAttribute>();
            return attr != null && attr.NoHistory;
        }

        /// <summary>An intent for a class of the app starts it; any other goes to the log.</summary>
        internal void StartActivity(Context from, Intent intent, Action<int, Result, Intent> resultTo = null, int requestCode = 0)
        {
            // Only a component of the app that is an Activity is launched; intents meant for other
            // apps, implicit ones included, are just logged, so no other screen opens and resultTo
            // is never called for them.
            if (intent.Component != null && typeof(Activity).IsAssignableFrom(intent.Component))
                Post(() => Launch(intent, resultTo, requestCode));
            else if (intent.Action == Intent.ActionChooser)
                DeviceLog.Write("chooser \"" + intent.Extras.GetString(Intent.ExtraTitle) + "\": " + intent.Extras.Get(Intent.ExtraIntent));
            else
                DeviceLog.Write("intent: " + intent);
        }

        void Launch(Intent intent, Action<int, Result, Intent> resultTo = null, int requestCode = 0)
        {
            var previous = Top;
            if (previous != null)
                previous.DispatchPause();
            var a = NewActivity(intent);
            a.ResultTo = resultTo;
            a.RequestCode = requestCode;
            lock (Stack) Stack.Add(a);
            a.DispatchCreate();
            a.DispatchStart();
            a.DispatchResume();
            a.OnAttachedToWindow();
            if (previous != null)
            {
                previous.DispatchStop();
                if (NoHistory(previous))
                {
                    previous.IsFinishing = true;
                    lock (Stack) Stack.Remove(previous);
                    previous.DispatchDestroy();
                }
            }
        }

        internal void Finish(Activity a)
        {
            Post(() =>
            {
                if (a.IsFinishing || !Stack.Contains(a))
                    return;
                a.IsFinishing = true;
                if (a != Top)
                {
                    lock (Stack) Stack.Remove(a);
                    a.DispatchDestroy();
                    return;
                }
                a.DispatchPause();
                lock (Stack) Stack.Remove(a);
                var next = Top;
                if (a.ResultTo != null)
                    a.ResultTo(a.RequestCode, a.ResultCode, a.ResultData);
                if (next != null)
                {
                    next.DispatchRestart();
                    next.DispatchStart();
                    next.DispatchResume();
                }
                a.DispatchStop();
                a.DispatchDestroy();
                if (next == null)
                    DeviceLog.Write("the app has closed");
            });
        }

        // ---- resources ----

        static readonly string[] kinds = { "id:Id", "layout:Layout", "string:String", "drawable:Drawable", "color:Color", "dimen:Dimension", "array:Array", "plurals:Plurals", "raw:Raw", "anim:Animation", "style:Style", "menu:Menu", "bool:Boolean", "integer:Integer" };

        /// <summary>The id of a reference such as @+id/name, @layout/name or @android:id/name.</summary>
        public int ResourceId(string reference)
        {
            // Platform names are matched ignoring case against the few fields of Android.Resource,
            // so most android.R names throw KeyNotFoundException here.
            bool platform = reference.StartsWith("@android:");
            string[] parts = reference.Substring(platform ? 9 : 1).TrimStart('+').Split('/');
            string kind = kinds.First(k => k.StartsWith(parts[0] + ":")).Split(':')[1];
            var flags = BindingFlags.Public | BindingFlags.Static | (platform ? BindingFlags.IgnoreCase : 0);
            var owner = (platform ? typeof(Android.Resource) : resource).GetNestedType(kind);
            var field = owner == null ? null : owner.GetField(parts[1], flags);
            if (field == null)
                throw new KeyNotFoundException("no resource " + reference);
            return (int)field.GetValue(null);
        }

        string ResourceName(string kind, int id)
        {
            var owner = resource.GetNestedType(kind);
            var field = owner == null ? null : owner.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id);
            if (field == null)
                throw new KeyNotFoundException("no " + kind + " resource " + id);
            return field.Name;
        }

        /// <summary>The name of a view id, for the screen text and the shell.</summary>
        public string IdName(int id)
        {
            lock (idNames)
            {
                string name;
                if (!idNames.TryGetValue(id, out name))
                {
                    var f = resource.GetNestedType("Id").GetFields().Concat(typeof(Android.Resource.Id).GetFields())
                        .FirstOrDefault(x => x.FieldType == typeof(int) && (int)x.GetValue(null) == id);
                    idNames[id] = name = f == null ? id.ToString() : f.Name;
                }
                return name;
            }
        }

        public string DrawableName(int id) { return ResourceName("Drawable", id); }

        /// <summary>An id of the app's own resources (not 0, not a platform id).</summary>
        public bool IsAppId(int id)
        {
            // Only the ids in Android.Resource.Id count as platform ids, so a platform layout or
            // color id from that class would pass as the app's own.
            return id != 0 && !typeof(Android.Resource.Id).GetFields().Any(f => (int)f.GetValue(null) == id);
        }

        /// <summary>
        /// Reads the project's layout source, .axml first and then .xml, from Resources/layout
        /// only; Android uses compiled layouts and may pick a qualified folder such as layout-land,
        /// which is never looked at here.
        /// </summary>
        public XDocument Layout(int id)
        {
            string name = ResourceName("Layout", id);
            string path = Path.Combine(appDir, "Resources", "layout", name + ".axml");
            if (!File.Exists(path))
                path = Path.ChangeExtension(path, ".xml");
            return XDocument.Load(path);
        }

        /// <summary>A layout attribute's text: a @string/ reference is looked up in the values.</summary>
        public string ResolveString(string text)
        {
            // Only @string/ references are resolved, from the unqualified values folder, first
            // match in file order; other references such as @color/ come back as their raw text,
            // and locale folders are never consulted.
            if (!text.StartsWith("@string/"))
                return text;
            string name = text.Substring(8);
            foreach (var file in Directory.GetFiles(Path.Combine(appDir, "Resources", "values"), "*.xml"))
            {
                var e = XDocument.Load(file).Root.Elements("string").FirstOrDefault(x => (string)x.Attribute("name") == name);
                if (e != null)
                    return e.Value;
            }
            throw new KeyNotFoundException("no resource " + text);
        }

        public Type ViewType(string element)
        {
            Type t = element.Contains('.')
                ? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(element)).FirstOrDefault(x => x != null)
                : new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select(ns => typeof(View).Assembly.GetType(ns + element)).FirstOrDefault(x => x != null);
            if (t == null)
                throw new KeyNotFoundException("no view type " + element);
            return t;
        }

        /// <summary>
        /// Stored as a JSON file under this device's DataDir, where Android keeps shared
        /// preferences as XML.
        /// </summary>
        public ISharedPreferences Preferences(string name)
        {
            return new FilePreferences(Path.Combine(DataDir, "shared_prefs", name + ".json"));
        }
    }
}
